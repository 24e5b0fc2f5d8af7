using System;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    /// <summary>
    /// The client's start: one instance per user (a second start hands its command line to the first), the
    /// product's settings and globals, then the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (SingleInstanceApplication.AlreadyExists)
            {
                SingleInstanceApplication.NotifyExistingInstance(Environment.GetCommandLineArgs());
                return;
            }
            SingleInstanceApplication.Initialize();
            try
            {
                CommonMethods.loadingForm = new frmLoading();
                CommonMethods.loadingForm.Show();
                Application.DoEvents();

                // An error of the first-run set-up (files copied into the application folder) is logged; the
                // window does not depend on those files.
                string error = Settings.LoadSettings();
                if (!string.IsNullOrEmpty(error))
                    Automation.Common.Log.Write(Automation.Common.Log.Modules.Startup, Automation.Common.Log.LogTypes.Error, "LoadSettings", error);
                GlobalVars.Initialize();
                frmMain mainWindow = new frmMain();
                SingleInstanceApplication.NewInstanceMessage += mainWindow.OnNewInstanceMessage;
                // Under Mono an exit from a modal dialog (Options > Unregister) ends that dialog's loop alone, and
                // its quit goes to the window it disposed: once the window is gone, the window's loop is told again.
                ApplicationContext context = new ApplicationContext(mainWindow);
                mainWindow.Disposed += delegate
                {
                    context.MainForm = null;
                    Timer quit = new Timer { Interval = 1 };
                    quit.Tick += delegate { Application.ExitThread(); };
                    quit.Start();
                };
                Application.Run(context);
            }
            finally
            {
                try
                {
                    SingleInstanceApplication.Close();
                }
                catch (InvalidCastException)
                {
                    // Mono cannot destroy the handle of a window that is no control; the process ends with it.
                }
            }
        }
    }
}
