using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    /// <summary>
    /// Asks whether the earlier installation's data is to be migrated: Migrate answers OK, Cancel answers Cancel.
    /// </summary>
    public class frmMigrationConfirmation : TALRETRA.CustomControls.AAForm
    {
        private Label lblMessage;
        private Button btnMigrate;
        private Button btnCancel;

        public frmMigrationConfirmation(string message)
        {
            InitializeComponent();
            lblMessage.Text = message;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnMigrate = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(376, 60);
            this.btnMigrate.Text = "Migrate";
            this.btnMigrate.DialogResult = DialogResult.OK;
            this.btnMigrate.Location = new Point(212, 80);
            this.btnMigrate.Size = new Size(85, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(303, 80);
            this.btnCancel.Size = new Size(85, 26);
            this.AcceptButton = this.btnMigrate;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 118);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnMigrate);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMigrationConfirmation";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Migration";
            this.ResumeLayout(false);
        }
    }
}
