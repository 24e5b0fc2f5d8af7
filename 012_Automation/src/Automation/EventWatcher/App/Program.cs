using System;
using System.Windows.Forms;
using Automation.EventWatcher.App.Global;

namespace Automation.EventWatcher.App
{
    static class Program
    {
        /// <summary>
        /// Starts the event watcher: reads its settings, then runs its form, which starts the monitors on load.
        /// </summary>
        [STAThread]
        static void Main()
        {
            GlobalVars.Initialize();
            frmEventWatcher window = new frmEventWatcher();
            // Under Mono a DoEvents after the window has closed (its licence gate closes it in its Load) takes the
            // loop's quit: once the window is gone, the loop is told again until it ends.
            ApplicationContext context = new ApplicationContext(window);
            Timer quit = new Timer { Interval = 1 };
            quit.Tick += delegate { Application.ExitThread(); };
            window.Disposed += delegate { context.MainForm = null; quit.Start(); };
            Application.Run(context);
            quit.Dispose();
        }
    }
}
