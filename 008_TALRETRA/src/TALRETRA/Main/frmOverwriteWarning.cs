using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    /// <summary>
    /// Asks before a file whose server copy differs is overwritten: Overwrite answers Ignore, Cancel answers Cancel.
    /// </summary>
    public class frmOverwriteWarning : TALRETRA.CustomControls.AAForm
    {
        private Label lblMessage;
        private Button btnOverwrite;
        private Button btnCancel;

        public frmOverwriteWarning(string fileName, string serverFolder, string clientFolder)
        {
            InitializeComponent();
            lblMessage.Text = string.Format("The file '{0}' in the server folder '{1}' differs from the one in '{2}'.\nDo you want to overwrite it?", fileName, serverFolder, clientFolder);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnOverwrite = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(376, 60);
            this.btnOverwrite.Text = "Overwrite";
            this.btnOverwrite.DialogResult = DialogResult.Ignore;
            this.btnOverwrite.Location = new Point(212, 80);
            this.btnOverwrite.Size = new Size(85, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(303, 80);
            this.btnCancel.Size = new Size(85, 26);
            this.AcceptButton = this.btnOverwrite;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 118);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOverwrite);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOverwriteWarning";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Overwrite";
            this.ResumeLayout(false);
        }
    }
}
