using System;
using System.Drawing;
using System.Windows.Forms;
using Automation.Resources;

namespace TALRETRA.Main
{
    /// <summary>
    /// Asks for a folder name (new folder or new name of a folder); OK takes only a name a folder can have.
    /// </summary>
    public class frmFolderCreateOrRename : Form
    {
        private readonly TextBox nameTextBox = new TextBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        /// <summary>The dialog for a folder in (or the folder) folderPath.</summary>
        public frmFolderCreateOrRename(string folderPath)
        {
            ClientSize = new Size(300, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            nameTextBox.SetBounds(10, 12, 280, 20);
            okButton.SetBounds(130, 45, 75, 25);
            okButton.Text = "OK";
            okButton.Click += OnOkClick;
            cancelButton.SetBounds(215, 45, 75, 25);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { nameTextBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public string FolderName
        {
            get { return nameTextBox.Text.Trim(); }
            set { nameTextBox.Text = value; }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (FolderName.Length == 0 || !Global.IsValidFileName(FolderName))
            {
                MessageBox.Show("Please enter a valid folder name.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
