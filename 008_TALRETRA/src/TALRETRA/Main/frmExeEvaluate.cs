/*
 * Shows a fixed-size evaluation dialog whose layout and wording depend on the certificate type
 * reported by Routines. Load fills in the heading and join text, then either rearranges the
 * controls for an evaluation certificate or extends the license hint. The join button and the
 * join-text button share one handler. Under evaluation it opens the free-license link and leaves
 * the dialog open; otherwise it returns OK and stores a user preference. Every other way out
 * leaves the result as Cancel.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Automation.Util;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Util.Configuration;

namespace TALRETRA.Main
{
    public class frmExeEvaluate : AAForm
    {
        /// <summary>
        /// Set only by the non-evaluation join path. FormClosing reads it to decide whether to
        /// overwrite the result with Cancel.
        /// </summary>
        private bool _isNormalClosure = false;
        private System.ComponentModel.IContainer components = null;
        private AAPanel panel;
        private AALabel lblDontNotification;
        private AALabel lblHead;
        private AACommandButton btnJoin;
        private AACommandButton lblJoinText;
        private AACommandButton btnClose;
        private AALabel lblEvaluationMsg;
        private LinkLabel lblSeriaNumberBuy;
        private AALabel lblHaveLicenseText;
        private AALabel lblLearnMore;

        public frmExeEvaluate()
        {
            InitializeComponent();
            this.Icon = Routines.GetWindowIcon();
        }

        private void frmProductEvaluate_Load(object sender, EventArgs e)
        {
            lblHead.Text = "Evaluate CLIENT_NAME";
            btnJoin.Text = "Join " + Routines.GetProductTitle();

            // Runs after the generic texts are set, so under evaluation it replaces
            // lblHaveLicenseText but keeps the heading and join text set above.
            SetCertificateSpecificText();

            this.CancelButton = btnClose;
        }

        private void SetCertificateSpecificText()
        {
            if (Routines.GetCertificateType() == Routines.CertificateTypes.Evaluation)
            {
                // The evaluation layout makes the panel 53 pixels taller (233 to 286) and
                // repositions its children. Close and the buy link sit on the form, outside the
                // panel, so they move separately; Close moves down by the same 53 (245 to 298).
                this.Size = new System.Drawing.Size(762, 355);
                panel.Size = new System.Drawing.Size(748, 286);                
                btnClose.Location = new System.Drawing.Point(350, 298);
                btnJoin.Location = new System.Drawing.Point(203, 230);
                lblJoinText.Location = new System.Drawing.Point(203, 198);
                lblLearnMore.Location = new System.Drawing.Point(25, 169);
                lblEvaluationMsg.Location = new System.Drawing.Point(24, 105);
                lblDontNotification.Location = new System.Drawing.Point(24, 73);
                lblHaveLicenseText.Location = new System.Drawing.Point(24, 21);
                lblSeriaNumberBuy.Location = new System.Drawing.Point(25, 258);
                lblHead.Location = new System.Drawing.Point(25, 52);

                lblHaveLicenseText.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                // The buy link is outside the panel, so it copies the panel's inner colour from a
                // label inside it.
                lblSeriaNumberBuy.BackColor = lblHaveLicenseText.BackColor;
                lblHaveLicenseText.Text = "Already have a license? Enter that in";
                lblSeriaNumberBuy.Text = "Don't have a license? Buy now and automate faster";
                lblJoinText.Text = "OR, join and automate even faster with the community editio";
    
                // InitializeComponent hides Learn more, so it shows only under evaluation.
                lblLearnMore.Visible = true;

                // Gives the join-text button the initial focus.
                lblJoinText.Select();
            }
            else
            {
                // Without an evaluation certificate the designed layout stays and only this hint
                // grows, naming the product and the menu path.
                lblHaveLicenseText.Text = "Already have a license? Enter that in " + Routines.GetProductTitle() + ".\r\n(Buttons on Welcome Screen or Help menu option > Enter Serial Number)";
            }
        }
        
        private void btnJoin_OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                // This is the same check as SetCertificateSpecificText, so the action matches the
                // layout shown. Here the link opens, but the dialog stays open and
                // _isNormalClosure stays false, so a later close still yields Cancel.
                if (Routines.GetCertificateType() == Routines.CertificateTypes.Evaluation)
                {
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(Automation.Util.Configuration.WebLinksConfiguration.ComponentName.Product, Automation.Util.Configuration.WebLinksConfiguration.LinkName.GetLicenseFree));                    
                }
                else
                {
                    // The result is set before the flag. Under ShowDialog the form closes only
                    // after this handler returns, so FormClosing sees the flag as true and keeps
                    // OK.
                    this.DialogResult = DialogResult.OK;
                    _isNormalClosure = true;

                    // The preference is written only on this non-evaluation path.
                    Automation.Common.Configuration.UserConfiguration.SetValue(
                    Automation.Common.Configuration.ProductComponents.None,
                    "Preference",
                    "ShowExpiredDialogAllow",
                    "yes");
                }
            }
            catch (Exception err)
            {
                // Failures from opening the link or writing the preference are logged and not
                // rethrown.
                Automation.Common.Log.Write(Log.Modules.UI, Log.LogTypes.Error, "frmProductEvaluate:btnJoin_OnButtonClick", string.Empty, err);
            }
        }

      

        private void btnClose_OnButtonClick(object sender, EventArgs e)
        {
            evaluationPeriodExpired();
        }
        

        private void frmExeEvaluate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close that skipped the non-evaluation join path ends as Cancel, whatever result
            // was set before. This includes the title bar, Close, and closing after an evaluation
            // join.
            if (!_isNormalClosure)
                evaluationPeriodExpired();
        }

        private void seriaNumberBuy_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(Automation.Util.Configuration.WebLinksConfiguration.ComponentName.Product, Automation.Util.Configuration.WebLinksConfiguration.LinkName.OnlyPurchase));
        }

        private void evaluationPeriodExpired()
        {           
            this.DialogResult = DialogResult.Cancel;
        }
       
        private void lblLearnMore_Click(object sender, EventArgs e)
        {
            string URL = "";
            // Enterprise and any product type not listed fall to the default link.
            switch (Routines.GetProductType())
            {
                case Automation.Common.Routines.ProductTypes.Client_WorkManager:
                    URL = WebLinksConfiguration.GetLinkURL(Automation.Util.Configuration.WebLinksConfiguration.ComponentName.Product, Automation.Util.Configuration.WebLinksConfiguration.LinkName.ClientWorkManagerWhatIsCWM);
                    break;
                case Automation.Common.Routines.ProductTypes.Bot_Insight:
                    URL = WebLinksConfiguration.GetLinkURL(Automation.Util.Configuration.WebLinksConfiguration.ComponentName.Product, Automation.Util.Configuration.WebLinksConfiguration.LinkName.BotInsightWhatIsBI);
                    break;
                case Automation.Common.Routines.ProductTypes.Enterprise:
                default:
                    URL = WebLinksConfiguration.GetLinkURL(Automation.Util.Configuration.WebLinksConfiguration.ComponentName.Product, Automation.Util.Configuration.WebLinksConfiguration.LinkName.WhatIsABotUsingRPA);
                    break;
            }

            // Process.Start hands the URL to the shell, which opens it with its default handler.
            System.Diagnostics.Process.Start(URL);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExeEvaluate));
            this.panel = new AAPanel();
            this.lblLearnMore = new AALabel();
            this.lblHead = new AALabel();
            this.lblDontNotification = new AALabel();
            this.lblJoinText = new AACommandButton();
            this.btnJoin = new AACommandButton();
            this.lblEvaluationMsg = new AALabel();
            this.lblHaveLicenseText = new AALabel();
            this.btnClose = new AACommandButton();
            this.lblSeriaNumberBuy = new LinkLabel();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.panel.Controls.Add(this.lblHaveLicenseText);
            this.panel.Controls.Add(this.lblEvaluationMsg);
            this.panel.Controls.Add(this.btnJoin);
            this.panel.Controls.Add(this.lblJoinText);
            this.panel.Controls.Add(this.lblDontNotification);
            this.panel.Controls.Add(this.lblHead);
            this.panel.Controls.Add(this.lblLearnMore);
            this.panel.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.panel.IsFixed3D = false;
            this.panel.IsRoundedPanel = false;
            this.panel.Location = new System.Drawing.Point(4, 4);
            this.panel.Name = "panel";
            this.panel.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.panel.Radius = 20;
            this.panel.Size = new System.Drawing.Size(748, 233);
            this.panel.TabIndex = 0;
            this.panel.XPosition = 3;
            this.panel.YPosition = 3;
            // 
            // lblLearnMore
            // 
            this.lblLearnMore.AutoSize = true;
            this.lblLearnMore.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblLearnMore.DoNotChangeFont = false;
            this.lblLearnMore.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLearnMore.ForeColor = System.Drawing.Color.Black;
            this.lblLearnMore.IsUnicodeSupportOn = false;
            this.lblLearnMore.Location = new System.Drawing.Point(26, 157);
            this.lblLearnMore.Name = "lblLearnMore";
            this.lblLearnMore.Size = new System.Drawing.Size(325, 14);
            this.lblLearnMore.TabIndex = 44;
            this.lblLearnMore.Text = "Learn more";
            this.lblLearnMore.Visible = false;
            this.lblLearnMore.Click += new EventHandler(this.lblLearnMore_Click);
            // 
            // lblHead
            // 
            this.lblHead.AutoSize = true;
            this.lblHead.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblHead.DoNotChangeFont = false;
            this.lblHead.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHead.ForeColor = System.Drawing.Color.Black;
            this.lblHead.IsUnicodeSupportOn = false;
            this.lblHead.Location = new System.Drawing.Point(24, 30);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(454, 14);
            this.lblHead.TabIndex = 37;
            this.lblHead.Text = "Evaluate CLIENT_NAME";
            // 
            // lblDontNotification
            // 
            this.lblDontNotification.AutoSize = true;
            this.lblDontNotification.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblDontNotification.DoNotChangeFont = false;
            this.lblDontNotification.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDontNotification.ForeColor = System.Drawing.Color.Black;
            this.lblDontNotification.IsUnicodeSupportOn = false;
            this.lblDontNotification.Location = new System.Drawing.Point(24, 65);
            this.lblDontNotification.Name = "lblDontNotification";
            this.lblDontNotification.Size = new System.Drawing.Size(679, 28);
            this.lblDontNotification.TabIndex = 38;
            this.lblDontNotification.Text = "Notification";
            // 
            // lblJoinText
            // 
            this.lblJoinText.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblJoinText.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblJoinText.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.lblJoinText.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.lblJoinText.ButtonBackGroundImage = null;
            this.lblJoinText.ButtonDisableImage = null;
            this.lblJoinText.ButtonEnabled = true;
            this.lblJoinText.ButtonText = "Join";
            this.lblJoinText.ButtonTextFont = null;
            this.lblJoinText.Cursor = Cursors.Default;
            this.lblJoinText.IsDefault = false;
            this.lblJoinText.Location = new System.Drawing.Point(203, 164);
            this.lblJoinText.MousePointer = AACommandButton.MouseSymbol.Default;
            this.lblJoinText.Name = "lblJoinText";
            this.lblJoinText.Size = new System.Drawing.Size(342, 21);
            this.lblJoinText.TabIndex = 39;
            this.lblJoinText.Text = "Join";
            this.lblJoinText.ToolTip = "";
            this.lblJoinText.UseVisualStyleBackColor = false;
            this.lblJoinText.OnButtonClick += new EventHandler(this.btnJoin_OnButtonClick);
            // 
            // btnJoin
            // 
            this.btnJoin.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnJoin.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnJoin.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnJoin.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnJoin.ButtonBackGroundImage = null;
            this.btnJoin.ButtonDisableImage = null;
            this.btnJoin.ButtonEnabled = true;
            this.btnJoin.ButtonText = "Join";
            this.btnJoin.ButtonTextFont = null;
            this.btnJoin.Cursor = Cursors.Default;
            this.btnJoin.IsDefault = false;
            this.btnJoin.Location = new System.Drawing.Point(203, 196);
            this.btnJoin.MousePointer = AACommandButton.MouseSymbol.Default;
            this.btnJoin.Name = "btnJoin";
            this.btnJoin.Size = new System.Drawing.Size(342, 21);
            this.btnJoin.TabIndex = 40;
            this.btnJoin.Text = "Join";
            this.btnJoin.ToolTip = "";
            this.btnJoin.UseVisualStyleBackColor = false;
            this.btnJoin.OnButtonClick += new EventHandler(this.btnJoin_OnButtonClick);
            // 
            // lblEvaluationMsg
            // 
            this.lblEvaluationMsg.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblEvaluationMsg.DoNotChangeFont = false;
            this.lblEvaluationMsg.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEvaluationMsg.ForeColor = System.Drawing.Color.Black;
            this.lblEvaluationMsg.IsUnicodeSupportOn = false;
            this.lblEvaluationMsg.Location = new System.Drawing.Point(24, 96);
            this.lblEvaluationMsg.Name = "lblEvaluationMsg";
            this.lblEvaluationMsg.Size = new System.Drawing.Size(699, 59);
            this.lblEvaluationMsg.TabIndex = 41;
            this.lblEvaluationMsg.Text = resources.GetString("lblEvaluationMsg.Text");
            // 
            // lblHaveLicenseText
            // 
            this.lblHaveLicenseText.AutoSize = true;
            this.lblHaveLicenseText.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblHaveLicenseText.DoNotChangeFont = false;
            this.lblHaveLicenseText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHaveLicenseText.ForeColor = System.Drawing.Color.Black;
            this.lblHaveLicenseText.IsUnicodeSupportOn = false;
            this.lblHaveLicenseText.Location = new System.Drawing.Point(24, 46);
            this.lblHaveLicenseText.Name = "lblHaveLicenseText";
            this.lblHaveLicenseText.Size = new System.Drawing.Size(356, 14);
            this.lblHaveLicenseText.TabIndex = 42;
            this.lblHaveLicenseText.Text = "Already have a license? Enter that in";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnClose.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnClose.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnClose.ButtonBackGroundImage = null;
            this.btnClose.ButtonDisableImage = null;
            this.btnClose.ButtonEnabled = true;
            this.btnClose.ButtonText = "Close";
            this.btnClose.ButtonTextFont = null;
            this.btnClose.Cursor = Cursors.Default;
            this.btnClose.IsDefault = false;
            this.btnClose.Location = new System.Drawing.Point(347, 245);
            this.btnClose.MousePointer = AACommandButton.MouseSymbol.Default;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(58, 21);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.ToolTip = "";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.OnButtonClick += new EventHandler(this.btnClose_OnButtonClick);
            // 
            // lblSeriaNumberBuy
            // 
            this.lblSeriaNumberBuy.AutoSize = true;
            this.lblSeriaNumberBuy.Location = new System.Drawing.Point(32, 247);
            this.lblSeriaNumberBuy.Name = "lblSeriaNumberBuy";
            this.lblSeriaNumberBuy.Size = new System.Drawing.Size(159, 13);
            this.lblSeriaNumberBuy.TabIndex = 2;
            this.lblSeriaNumberBuy.TabStop = true;
            this.lblSeriaNumberBuy.Text = "Buy now";
            this.lblSeriaNumberBuy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.seriaNumberBuy_Click);
            // 
            // frmExeEvaluate
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(756, 276);
            this.Controls.Add(this.lblSeriaNumberBuy);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "Office 2007 Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExeEvaluate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Evaluate";
            this.FormClosing += new FormClosingEventHandler(this.frmExeEvaluate_FormClosing);
            this.Load += new EventHandler(this.frmProductEvaluate_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
