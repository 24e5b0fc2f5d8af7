/*
 * Shows a fixed notice about email notification with a "do not show again" box and an Ok button.
 * The form has no control box, so clicking Ok is the way the form closes itself. Clicking Ok
 * stores one Assembler user-configuration value, chosen by the checkbox state, and then closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.Util;

namespace TALRETRA.Main
{
    /// <summary>
    /// Displays Email_Notification
    /// </summary>
    public class FrmEmailNotificationMSG : TALRETRA.CustomControls.AAForm
    {
        #region Data Members
        private IContainer components;
        private TALRETRA.CustomControls.AAPanel pnlEmailNotification;
        private CheckBox chkDisplayMsg;
        private TALRETRA.CustomControls.AALabel lblDisplayMsg;
        private PictureBox picEmailNotification;
        private TALRETRA.CustomControls.AACommandButton cmdClose;

        #endregion

        #region [Constructor]

        public FrmEmailNotificationMSG()
        {
            InitializeComponent();
            // The icon is loaded at run time because the designer leaves BackgroundImage unset.
            picEmailNotification.BackgroundImage = Automation.Common.Routines.GetImage("emailnotification_form_icon.gif");
        }

        #endregion

        #region Events

        /// <summary>
        /// Attached to cmdClose.OnButtonClick in InitializeComponent. The stored value is the
        /// inverse of the checkbox: checked stores FalseVarconstant, and unchecked stores
        /// TrueVarForsConstant. Either way the key is EmailNotificationConstant /
        /// ValidateFieldValueConstant, and the form closes afterwards.
        /// </summary>
        private void OkClick(object sender, EventArgs e)
        {
            if (chkDisplayMsg.Checked)
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Assembler, Constants.EmailNotificationConstant, Constants.ValidateFieldValueConstant, Constants.FalseVarconstant);
            else
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Assembler, Constants.EmailNotificationConstant, Constants.ValidateFieldValueConstant, Constants.TrueVarForsConstant);
          
            Close();
        }
        #endregion

        #region Private Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region [Designer Code]

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEmailNotificationMSG));
            this.pnlEmailNotification = new TALRETRA.CustomControls.AAPanel();
            this.chkDisplayMsg = new System.Windows.Forms.CheckBox();
            this.lblDisplayMsg = new TALRETRA.CustomControls.AALabel();
            this.picEmailNotification = new System.Windows.Forms.PictureBox();
            this.cmdClose = new TALRETRA.CustomControls.AACommandButton();
            this.pnlEmailNotification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmailNotification)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEmailNotification
            // 
            this.pnlEmailNotification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlEmailNotification.Controls.Add(this.picEmailNotification);
            this.pnlEmailNotification.Controls.Add(this.lblDisplayMsg);
            this.pnlEmailNotification.Controls.Add(this.chkDisplayMsg);
            this.pnlEmailNotification.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlEmailNotification.IsRoundedPanel = false;
            this.pnlEmailNotification.Location = new System.Drawing.Point(7, 4);
            this.pnlEmailNotification.Name = "pnlEmailNotification";
            this.pnlEmailNotification.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.pnlEmailNotification.Size = new System.Drawing.Size(399, 112);
            this.pnlEmailNotification.TabIndex = 0;
            this.pnlEmailNotification.XPosition = 3;
            this.pnlEmailNotification.YPosition = 3;
            // 
            // chkDisplayMsg
            // 
            this.chkDisplayMsg.AutoSize = true;
            this.chkDisplayMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.chkDisplayMsg.Location = new System.Drawing.Point(96, 75);
            this.chkDisplayMsg.Name = "chkDisplayMsg";
            this.chkDisplayMsg.Size = new System.Drawing.Size(175, 17);
            this.chkDisplayMsg.TabIndex = 40;
            this.chkDisplayMsg.Text = "Do not show this message again";
            this.chkDisplayMsg.UseVisualStyleBackColor = false;
            // 
            // lblDisplayMsg
            // 
            this.lblDisplayMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblDisplayMsg.DoNotChangeFont = false;
            this.lblDisplayMsg.Font = new Font(FontConfig.FontFamily, 8F, FontStyle.Regular);
            this.lblDisplayMsg.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayMsg.Location = new System.Drawing.Point(63, 21);
            this.lblDisplayMsg.Name = "lblDisplayMsg";
            this.lblDisplayMsg.Size = new System.Drawing.Size(290, 31);
            this.lblDisplayMsg.TabIndex = 41;
            this.lblDisplayMsg.Text = "If you enable the Email Notification option, ElveRo Enterprise will " +
                "send a verification notification email to your business unit administrator on y" +
                "our behalf for your approval.";
            // 
            // picEmailNotification
            // 
            this.picEmailNotification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.picEmailNotification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picEmailNotification.Location = new System.Drawing.Point(15, 13);
            this.picEmailNotification.Name = "picEmailNotification";
            this.picEmailNotification.Size = new System.Drawing.Size(42, 39);
            this.picEmailNotification.TabIndex = 42;
            this.picEmailNotification.TabStop = false;
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.cmdClose.ButtonBackGroundImage = null;
            this.cmdClose.ButtonDisableImage = null;
            this.cmdClose.ButtonEnabled = true;
            this.cmdClose.ButtonText = "&Ok";
            this.cmdClose.ButtonTextFont = null;
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClose.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.IsDefault = false;
            this.cmdClose.Location = new System.Drawing.Point(172, 121);
            this.cmdClose.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(68, 22);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = "&Ok";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.OnButtonClick += new EventHandler(OkClick);
            // 
            // FrmEmailNotificationMSG
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(411, 147);
            this.ControlBox = false;
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.pnlEmailNotification);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmEmailNotificationMSG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Email Notification";
            this.pnlEmailNotification.ResumeLayout(false);
            this.pnlEmailNotification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmailNotification)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion [Designer Code]
    }
}
