using System;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using TALRETRA.Main.Properties;

namespace TALRETRA.Main.WindowLogin
{
    /// <summary>
    /// Tells that a schedule needs the Windows password; Yes closes the log-in without credentials, No goes back to it.
    /// </summary>
    public class frmPasswordRequiredMsgBox : AAForm
    {
        private Label lblMessage;
        private Button btnYes;
        private Button btnNo;

        public frmPasswordRequiredMsgBox()
        {
            this.lblMessage = new Label { Location = new Point(12, 12), Size = new Size(330, 60), Text = Resources.ValidationMsgNoPasswordInSchedule };
            this.btnYes = new Button { Location = new Point(176, 80), Size = new Size(80, 26), Text = "&Yes", DialogResult = DialogResult.Yes };
            this.btnNo = new Button { Location = new Point(262, 80), Size = new Size(80, 26), Text = "&No", DialogResult = DialogResult.No };
            this.Controls.AddRange(new Control[] { this.lblMessage, this.btnYes, this.btnNo });
            this.AcceptButton = this.btnNo;
            this.CancelButton = this.btnNo;
            this.ClientSize = new Size(354, 116);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Automation.Resources.UiStrings.ProductTitle;
        }
    }
}
