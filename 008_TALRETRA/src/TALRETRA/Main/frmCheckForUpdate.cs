/*
 * A dialog for viewing and changing update settings held by an UpdateChecker.UpdateService
 * instance. On load it puts the product title into the caption and labels, reads the stored
 * settings and checks the matching radio buttons. One button writes the radio choices back and
 * saves them, another launches the updater, and the third button and Esc simply close. All
 * handlers share the single service instance created in the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Util;

namespace TALRETRA.Main
{
    public class frmCheckForUpdate : AAForm
    {
        #region Private Members

        /// <summary>
        /// Represents the one class for help to check the update
        /// </summary>
        private UpdateChecker.UpdateService clsUpdateChecker;

        /// <summary>
        /// Represents the container for the component(s).
        /// </summary>
        private System.ComponentModel.IContainer components;

        private TALRETRA.CustomControls.AAPanel pnlCheckUpdate;
        private CustomControls.AACommandButton CancelButton;
        private TALRETRA.CustomControls.AACommandButton btnUpdateNow;
        private TALRETRA.CustomControls.AACommandButton btnHelp;
        private TALRETRA.CustomControls.AALabel opLabelDescription;
        private TALRETRA.CustomControls.AALabel opLabelTitle;
        /// <summary>
        /// Each radio pair sits in its own Panel, so WinForms treats the two choices in a panel as
        /// one exclusive group, independent of the other pair.
        /// </summary>
        private System.Windows.Forms.Panel groupBox7;
        private System.Windows.Forms.RadioButton rdbManualUpdate;
        private System.Windows.Forms.RadioButton rdbAutoUpdate;
        private System.Windows.Forms.Panel groupBox8;
        private System.Windows.Forms.RadioButton rdbOnlyNewerComponents;
        private System.Windows.Forms.RadioButton rdbAllComponents;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public frmCheckForUpdate()
        {
            InitializeComponent();
            // The service must exist before the form is shown, because the Load handler reads
            // settings from it.
            this.clsUpdateChecker = new UpdateChecker.UpdateService();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Occurs on click of OK button
        /// Saves the selected update settings and closes the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnHelp's OnButtonClick runs this handler. Mode is Auto only when rdbAutoUpdate is
            // checked, and any other state saves Manual; AllUpdate follows rdbAllComponents the
            // same way.
            if (rdbAutoUpdate.Checked)
                this.clsUpdateChecker.SetUpdateMode(UpdateChecker.UpdateService.UpdateModes.Auto);
            else
                this.clsUpdateChecker.SetUpdateMode(UpdateChecker.UpdateService.UpdateModes.Manual);
            if (rdbAllComponents.Checked)
                clsUpdateChecker.AllUpdate = true;
            else
                clsUpdateChecker.AllUpdate = false;
            // Both values are set before SaveSettings, so one save stores them together before the
            // form closes.
            this.clsUpdateChecker.SaveSettings();
            this.Close();
        }

        /// <summary>
        /// Occurs on click of Cancel button
        /// Closes the form
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Occurs on click of Update Now button
        /// Launches the updater and closes the form.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // btnUpdateNow's OnButtonClick runs this handler; radio changes are not saved first,
            // so unsaved choices are dropped.
            this.clsUpdateChecker.LaunchUpdater();
            this.Close();
        }

        /// <summary>
        /// Occurs on Load event of this form
        /// Loads Settings of Update Checker Framework
        /// </summary>
        private void frmCheckForUpdate_Load(object sender, EventArgs e)
        {
            try
            {
                // Appending "" turns a null title into an empty string rather than null.
                this.opLabelTitle.Text = Routines.GetProductTitle() + "";
                this.opLabelDescription.Text = "The method you use to check for and download fixes and updates for "+Routines.GetProductTitle()+" can be set below.Some updates are large and may take a long time to download";
                this.Text = Routines.GetProductTitle() + " - Check for Updates";
                // LoadSettings must run before GetUpdateMode and AllUpdate are read so the radios
                // reflect stored values. If any step throws, the error is logged, and radios not
                // yet set keep their designer defaults (Auto and All).
                this.clsUpdateChecker.LoadSettings();
                UpdateChecker.UpdateService.UpdateModes automod = this.clsUpdateChecker.GetUpdateMode();
                if (automod == UpdateChecker.UpdateService.UpdateModes.Auto)
                    rdbAutoUpdate.Checked = true;
                else
                    rdbManualUpdate.Checked = true;

                if (clsUpdateChecker.AllUpdate)
                    rdbAllComponents.Checked = true;
                else
                    rdbOnlyNewerComponents.Checked = true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.EWS, Log.LogTypes.ERROR, "frmCheckForUpdate_Load: ", string.Empty, ex);
            }

        }

        /// <summary>
        /// This method checks event on ESC press and fires abort on escape press (ESC Key pressed.)
        /// </summary>
        /// <param name="sender">Represents the form instance</param>
        /// <param name="e">Represents the event argument.</param>
        private void frmCheckForUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            // This works even when a child control has focus, because KeyPreview is set to true in
            // InitializeComponent.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        #endregion

        #region Dispose Form

        /// <summary>
        /// Disposes the form and its components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// rdbAutoUpdate and rdbAllComponents start checked here, which is what the dialog shows if
        /// loading settings fails.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlCheckUpdate = new TALRETRA.CustomControls.AAPanel();
            this.groupBox7 = new System.Windows.Forms.Panel();
            this.rdbManualUpdate = new System.Windows.Forms.RadioButton();
            this.rdbAutoUpdate = new System.Windows.Forms.RadioButton();
            this.opLabelTitle = new TALRETRA.CustomControls.AALabel();
            this.groupBox8 = new System.Windows.Forms.Panel();
            this.rdbOnlyNewerComponents = new System.Windows.Forms.RadioButton();
            this.rdbAllComponents = new System.Windows.Forms.RadioButton();
            this.btnUpdateNow = new TALRETRA.CustomControls.AACommandButton();
            this.btnHelp = new TALRETRA.CustomControls.AACommandButton();
            this.CancelButton = new TALRETRA.CustomControls.AACommandButton();
            this.opLabelDescription = new TALRETRA.CustomControls.AALabel();
            this.pnlCheckUpdate.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCheckUpdate
            // 
            this.pnlCheckUpdate.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlCheckUpdate.Controls.Add(this.groupBox8);
            this.pnlCheckUpdate.Controls.Add(this.opLabelTitle);
            this.pnlCheckUpdate.Controls.Add(this.groupBox7);
            this.pnlCheckUpdate.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlCheckUpdate.IsRoundedPanel = true;
            this.pnlCheckUpdate.Location = new System.Drawing.Point(3, 3);
            this.pnlCheckUpdate.Name = "";
            this.pnlCheckUpdate.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlCheckUpdate.Size = new System.Drawing.Size(440, 235);
            this.pnlCheckUpdate.TabIndex = 0;
            this.pnlCheckUpdate.XPosition = 3;
            this.pnlCheckUpdate.YPosition = 3;
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.groupBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox7.Controls.Add(this.rdbManualUpdate);
            this.groupBox7.Controls.Add(this.rdbAutoUpdate);
            this.groupBox7.Location = new System.Drawing.Point(17, 82);
            this.groupBox7.Name = "";
            this.groupBox7.Size = new System.Drawing.Size(403, 65);
            this.groupBox7.TabIndex = 38;
            // 
            // rdbManualUpdate
            // 
            this.rdbManualUpdate.Location = new System.Drawing.Point(6, 39);
            this.rdbManualUpdate.Name = "";
            this.rdbManualUpdate.Size = new System.Drawing.Size(182, 24);
            this.rdbManualUpdate.TabIndex = 1;
            this.rdbManualUpdate.TabStop = true;
            this.rdbManualUpdate.Text = "";
            this.rdbManualUpdate.UseVisualStyleBackColor = true;
            // 
            // rdbAutoUpdate
            // 
            this.rdbAutoUpdate.Checked = true;
            this.rdbAutoUpdate.Location = new System.Drawing.Point(6, 3);
            this.rdbAutoUpdate.Name = "";
            this.rdbAutoUpdate.Size = new System.Drawing.Size(393, 33);
            this.rdbAutoUpdate.TabIndex = 0;
            this.rdbAutoUpdate.TabStop = true;
            this.rdbAutoUpdate.Text = "";
            this.rdbAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // opLabelTitle
            // 
            this.opLabelTitle.AutoSize = true;
            this.opLabelTitle.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.opLabelTitle.DoNotChangeFont = false;
            this.opLabelTitle.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.opLabelTitle.ForeColor = System.Drawing.Color.Black;
            this.opLabelTitle.Location = new System.Drawing.Point(17, 18);
            this.opLabelTitle.Name = "";
            this.opLabelTitle.Size = new System.Drawing.Size(332, 14);
            this.opLabelTitle.TabIndex = 37;
            this.opLabelTitle.Text = "";
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.groupBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox8.Controls.Add(this.rdbOnlyNewerComponents);
            this.groupBox8.Controls.Add(this.rdbAllComponents);
            this.groupBox8.Location = new System.Drawing.Point(17, 158);
            this.groupBox8.Name = "";
            this.groupBox8.Size = new System.Drawing.Size(403, 58);
            this.groupBox8.TabIndex = 39;
            // 
            // rdbOnlyNewerComponents
            // 
            this.rdbOnlyNewerComponents.Location = new System.Drawing.Point(6, 30);
            this.rdbOnlyNewerComponents.Name = "";
            this.rdbOnlyNewerComponents.Size = new System.Drawing.Size(183, 24);
            this.rdbOnlyNewerComponents.TabIndex = 3;
            this.rdbOnlyNewerComponents.TabStop = true;
            this.rdbOnlyNewerComponents.Text = "";
            this.rdbOnlyNewerComponents.UseVisualStyleBackColor = true;
            // 
            // rdbAllComponents
            // 
            this.rdbAllComponents.Checked = true;
            this.rdbAllComponents.Location = new System.Drawing.Point(6, -1);
            this.rdbAllComponents.Name = "";
            this.rdbAllComponents.Size = new System.Drawing.Size(393, 33);
            this.rdbAllComponents.TabIndex = 2;
            this.rdbAllComponents.TabStop = true;
            this.rdbAllComponents.Text = "";
            this.rdbAllComponents.UseVisualStyleBackColor = true;
            // 
            // btnUpdateNow
            // 
            this.btnUpdateNow.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnUpdateNow.ButtonBackGroundImage = null;
            this.btnUpdateNow.ButtonDisableImage = null;
            this.btnUpdateNow.ButtonEnabled = true;
            this.btnUpdateNow.ButtonText = "";
            this.btnUpdateNow.ButtonTextFont = null;
            this.btnUpdateNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateNow.IsDefault = false;
            this.btnUpdateNow.Location = new System.Drawing.Point(209, 240);
            this.btnUpdateNow.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnUpdateNow.Name = "";
            this.btnUpdateNow.Size = new System.Drawing.Size(80, 24);
            this.btnUpdateNow.TabIndex = 1;
            this.btnUpdateNow.Text = "";
            this.btnUpdateNow.UseVisualStyleBackColor = false;
            this.btnUpdateNow.OnButtonClick += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnHelp.ButtonBackGroundImage = null;
            this.btnHelp.ButtonDisableImage = null;
            this.btnHelp.ButtonEnabled = true;
            this.btnHelp.ButtonText = "";
            this.btnHelp.ButtonTextFont = null;
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelp.IsDefault = false;
            this.btnHelp.Location = new System.Drawing.Point(294, 240);
            this.btnHelp.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnHelp.Name = "";
            this.btnHelp.Size = new System.Drawing.Size(68, 24);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.OnButtonClick += new System.EventHandler(this.btnCancel_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.CancelButton.ButtonBackGroundImage = null;
            this.CancelButton.ButtonDisableImage = null;
            this.CancelButton.ButtonEnabled = true;
            this.CancelButton.ButtonText = "";
            this.CancelButton.ButtonTextFont = null;
            this.CancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelButton.IsDefault = false;
            this.CancelButton.Location = new System.Drawing.Point(367, 240);
            this.CancelButton.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.CancelButton.Name = "";
            this.CancelButton.Size = new System.Drawing.Size(68, 24);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.OnButtonClick += new System.EventHandler(this.btnClose_Click);
            // 
            // opLabelDescription
            // 
            this.opLabelDescription.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.opLabelDescription.DoNotChangeFont = false;
            this.opLabelDescription.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.opLabelDescription.ForeColor = System.Drawing.Color.Black;
            this.opLabelDescription.Location = new System.Drawing.Point(18, 38);
            this.opLabelDescription.Name = "";
            this.opLabelDescription.Size = new System.Drawing.Size(406, 41);
            this.opLabelDescription.TabIndex = 4;
            this.opLabelDescription.Text = "";
            this.opLabelDescription.UseCompatibleTextRendering = true;
            // 
            // frmCheckForUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.ClientSize = new System.Drawing.Size(447, 269);
            this.ControlBox = false;
            this.Controls.Add(this.opLabelDescription);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnUpdateNow);
            this.Controls.Add(this.pnlCheckUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.frmCheckForUpdate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCheckForUpdate_KeyDown);
            this.pnlCheckUpdate.ResumeLayout(false);
            this.pnlCheckUpdate.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
