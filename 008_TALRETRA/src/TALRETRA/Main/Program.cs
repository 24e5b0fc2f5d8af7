using System;
using System.Windows.Forms;
using Automation.Resources;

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

                string error = Settings.LoadSettings();
                if (!string.IsNullOrEmpty(error))
                {
                    CommonMethods.loadingForm.Close();
                    MessageBox.Show(error, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                GlobalVars.Initialize();
                Application.Run(new frmMain());
            }
            finally
            {
                SingleInstanceApplication.Close();
            }
        }
    }
}
