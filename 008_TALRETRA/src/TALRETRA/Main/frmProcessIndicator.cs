using System;
using System.Drawing;
using System.Windows.Forms;
using Automation.Resources;

namespace TALRETRA.Main
{
    /// <summary>
    /// Moves the application folder to ApplicationPathMethods.NewApplicationPath step by step (check, lock, create,
    /// close programs, copy, verify, schedules, registry), shows the step it is at, and rolls back on an error.
    /// </summary>
    public class frmProcessIndicator : Form
    {
        private readonly Label stepLabel = new Label();

        public frmProcessIndicator()
        {
            Text = UiStrings.ProductTitle;
            ClientSize = new Size(360, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            stepLabel.Dock = DockStyle.Fill;
            stepLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(stepLabel);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ApplicationPathMethods methods = new ApplicationPathMethods();
            Func<string>[] steps =
            {
                methods.ValidatePath, methods.LockMutex,
                () => methods.CreateApplicationFolder(ApplicationPathMethods.NewApplicationPath),
                () => methods.CheckAccessOfApplicationPath(), methods.CloseApplications, methods.TransferFiles,
                methods.VerifyTransferFiles, methods.UpdateScheduleEntries, () => methods.UpdateRegistry(true)
            };
            string[] names = { "Checking the path", "Locking", "Creating the folder", "Checking access", "Closing programs",
                "Copying files", "Verifying files", "Updating schedules", "Updating settings" };
            string error = string.Empty;
            for (int i = 0; i < steps.Length && error.Length == 0; i++)
            {
                stepLabel.Text = names[i] + "...";
                Application.DoEvents();
                error = steps[i]() ?? string.Empty;
            }
            if (error.Length > 0)
            {
                methods.RollBack();
                MessageBox.Show(error, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            methods.ReleaseMutex();
            Close();
        }
    }
}
