using System;
using System.Windows.Forms;
using Automation.Common;

namespace TALRETRA.Main
{
    partial class frmOptions
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Event handlers
        private void ActivateClick(object sender, System.EventArgs e)
        {
            if (StringTable.Features.IsFeatureEnabled(1872))
            {
                try
                {
                    RunInstallerElevated(true);

                    if (HasRequiredRegistryKey())
                    {
                        MessageBox.Show(StringTable.Features.GetString(222306), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.activateButton.Visible = false;
                        this.serverIconPictureBox.Image = (System.Drawing.Image)Routines.GetImage(StringTable.Features.GetString(222410));
                        this.serverIconPictureBox.Visible = true;
                        this.helpLinkLabel.Visible = true;
                        this.forumLinkLabel.Visible = true;
                    }
                    else
                    {
                        MessageBox.Show(StringTable.Features.GetString(222430), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                }
                catch (Exception ex)
                {
                    Automation.Common.Log.Write(Log.Modules.Admin, Log.LogTypes.Error, "ProDevEdition activation error", string.Empty, ex);
                }
            }
        }


        private void DeactivateClick(object sender, System.EventArgs e)
        {
            try
            {
                RunInstallerElevated(false);

                if (!HasRequiredRegistryKey())
                {
                    MessageBox.Show(StringTable.Features.GetString(222840), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.activateButton.Visible = true;
                    this.serverIconPictureBox.Visible = false;
                    this.forumLinkLabel.Visible = false;
                    this.helpLinkLabel.Visible = false;
                }
                else
                {
                    MessageBox.Show(StringTable.Features.GetString(222948), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            { 
                Automation.Common.Log.Write(Log.Modules.Admin, Log.LogTypes.Error, "ProDevEdition deactivation error", string.Empty, ex);
            }
        }
        #endregion
    }
}
