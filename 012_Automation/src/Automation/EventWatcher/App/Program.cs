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
            Application.Run(new frmEventWatcher());
        }
    }
}
