/*
 * Asks whether to download a given help file version and returns the choice as Yes, No or Cancel
 * through DialogResult. The constructor puts the version into the designer label after
 * InitializeComponent, then sets the product title and icon. The window class style takes away the
 * close option, so the user answers with one of the buttons.
 */
using TALRETRA.CustomControls;
using Automation.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using Automation.Util;
using Automation.Resources;

namespace TALRETRA.Main
{
    public partial class frmHelpDialogue : AAForm
    {
        private const int CS_NOCLOSE = 512;
        public string _version;

        public frmHelpDialogue(string version)
        {
            this._version = version;
            this.InitializeComponent();
            this.Text = UiStrings.ProductTitle;
            lblUpdateAvailable.Text = string.Format(lblUpdateAvailable.Text, version);
            pictureBox1.Image = Routines.GetImage("Upgrade.ico");
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // OR-ing CS_NOCLOSE into the class style disables the Close item of the window
                // menu for this window.
                createParams.ClassStyle |= CS_NOCLOSE;
                return createParams;
            }
        }

        private void btnCancel_OnButtonClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnYes_OnButtonClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Yes;
            base.Close();
        }

        private void btnNo_OnButtonClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.No;
            base.Close();
        }
    }
}
