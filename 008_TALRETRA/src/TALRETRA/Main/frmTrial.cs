/*
 * Shows a trial-license dialog that lets the user continue, open a purchase link or install a
 * license file. On load it sets the logo, window title and a message chosen by product type. The
 * caller reads DialogResult: OK when the system is compatible and the user continues or presses
 * Escape, Cancel when it is incompatible or after the purchase link opens. For one product type,
 * continuing also posts a trial notification through a notification service backed by a database
 * file in the application folder. A successful license install exits the whole application instead
 * of returning a result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Util.Configuration;
using System.Diagnostics;
using TALRETRA.EditorX.UI;
using Automation.Common;
using TALRETRA.Main.Properties;
using System.Linq;
using TALRETRA.Main;
using TALRETRA.IdleTimeOut;
using ElveRo.Notification;

namespace TALRETRA.Main
{
    public class frmTrial : AAForm
    {

        #region Private Members

        private IContainer components;
        private AACommandButton btnClose;
        private AACommandButton btnLink;
        private Panel pnlMain;
        private Panel pnlContact;
        private Label lblValue2;
        private Label lblCaption2;
        private Label lblValue1;
        private Label lblContactLink;
        private Label lblCaption1;
        private Label lblContactNote;
        private Label lblContactTitle;
        private PictureBox pbLogo;
        private Panel pnlMessage;
        private Label lblInfo2;
        private Label lblInfo1;
        private Label lblMessage;
        private Label lblTitle0;
        private AACommandButton btnLicenseFile;
        private OpenFileDialog ofdLicense;

        #endregion

        #region Constructors

        public frmTrial()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void frmProgress_Load(object sender, EventArgs e)
        {
            pbLogo.Image = Automation.Common.Routines.GetImage("502");
            
            this.Text = Automation.Common.Routines.GetProductTitle() + Resources.StartPageTitle;

            //show proper message for the product type
            switch (Automation.Common.Routines.GetProductType())
            {
                // Product types without a case keep the designer text of lblMessage, and only the
                // runner case also replaces lblTitle0.
                case Automation.Common.Routines.ProductTypes.CR_Studio:
                    lblMessage.Text = Resources.CR_TrialMessage;
                    break;
                case Automation.Common.Routines.ProductTypes.BOT_Insight:
                    lblMessage.Text = Resources.BOT_InsightTrialMessage;
                    break;
                case Automation.Common.Routines.ProductTypes.BOT_Runner:
                    lblTitle0.Text = Resources.BOTRunner_LicenseConfMessage0;
                    lblMessage.Text = Resources.BOT_RunnerTrialMessage;
                    break;
            }
            
            this.Icon = Automation.Common.Routines.GetWindowIcon();
            this.Text = Automation.Common.Routines.GetProductTitle() + Resources.StartPageTitle;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Compatibility decides the result: an incompatible system always closes with Cancel,
            // whatever the product type.
            if (CommonMethods.IsSystemCompatible())
            {
                if (Automation.Common.Routines.GetProductType().Equals(Automation.Common.Routines.ProductTypes.BOT_Runner))
                {
                    // Only the runner product type raises a trial notification here;
                    // InitializeNotificationService catches and logs its own exceptions, so a
                    // failure there still lets the dialog close with OK.
                    InitializeNotificationService();
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void InitializeNotificationService()
        {
            try
            {
                INotificationService notificationService = new NotificationService(Automation.Common.Routines.GetApplicationPath() + @"\\Automation.db", NotificationServiceUtil.GetProductType(Automation.Common.Routines.GetProductType().ToString()));
                // The current day counts as a remaining day, e.g. ExpirationDays 30 and
                // ExpirationDays_Current 28 give 30 - 28 + 1 = 3.
                var daysLeft = (Automation.Common.Routines.ExpirationDays - Automation.Common.Routines.ExpirationDays_Current) + 1;
                
                // The same daysLeft drives both the decision and the message text, so they always
                // agree on whether the trial is treated as expired.
                if (ShouldNotify(notificationService, daysLeft))
                {
                    notificationService.Notify(GetNotificationDetails(daysLeft));
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Startup, Automation.Common.Log.LogTypes.Error, "Startup: Exception on TRIAL NOTIFICATION", string.Empty, ex);
            }
        }

        private NotificationDetail GetNotificationDetails(int daysLeft)
        {
            // Values of 1 or less are reported as expired, e.g. 3 gives "3 TRIAL DAYS LEFT", while
            // 1 or 0 gives "TRIAL EXPIRED".
            var suffix = daysLeft > 1 ? daysLeft.ToString() + " TRIAL DAYS LEFT" : "TRIAL EXPIRED";
            var notificationDetail = new NotificationDetail
            {
                Summary = string.Format(Resources.TrialNotificationSummary_Days, Environment.NewLine + suffix),
                Status = NotificationStatus.Info.ToString(),
                Type = NotificationType.Trial.ToString(),
                ProductType = NotificationServiceUtil.GetProductType(Automation.Common.Routines.GetProductType().ToString()).ToString(),
                TrialDetails = new TrialNotificationDetail { DaysLeft = daysLeft.ToString() }
            };

            return notificationDetail;
        }

        private bool ShouldNotify(INotificationService notificationService, int daysLeft)
        {
            bool doNotify = false;

            // While days remain, notifications are limited to one per local calendar day; the
            // expired case skips this check and notifies on every call.
            if (daysLeft > 1)
            {
                var notifications = notificationService.GetAllNotifications();

                // Stored CDate values are converted to local time before their date is compared
                // with today's local date, so the day boundary follows the user's clock; only
                // notifications of the Trial type count.
                if (notifications.Where(ss => ss.CDate.ToLocalTime().Date.Equals(DateTime.Now.Date) && ss.Type.Equals(NotificationType.Trial.ToString())).Count() == 0) //if we have no notification for the day.
                        doNotify = true;
            }
            else //trial expired
            { 
                doNotify = true;
            }

            return doNotify;
        }

        private void btnLink_Click(object sender, EventArgs e)
        {
            //open browser window
            Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.IF, WebLinksConfiguration.LinkName.BuyLicense));
            // The purchase link closes the dialog with Cancel, the same result as an incompatible
            // system.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmTrial_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so this handler sees keys even when a
            // button has focus; on an incompatible system any key closes with Cancel.
            if (!CommonMethods.IsSystemCompatible())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnLicenseFile_Click(object sender, EventArgs e)
        {
            // Without elevation the handler returns at once and the dialog stays open.
            if (!Routines.CheckUACStatus("you need administrator privileges in order to install license."))
                return;
            // An empty or null result means the install succeeded; any other text is a message for
            // the user.
            string installMessage = CommonMethods.InstallLicense();

            if (string.IsNullOrEmpty(installMessage))
            {
                MessageBox.Show(Resources.InstallationCompleteMessage + Automation.Common.Routines.GetProductTitle() + ".If you don't start the application automatically please start it mannualy", Automation.Common.Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Success ends the application instead of closing the dialog, so the caller never
                // receives a DialogResult on this path.
                CommonMethods.allowExitApplication = true;
                Application.Exit();
            }
            else if (!installMessage.ToLower().Equals("installation cancelled")) //if user clicks on cancel then Operation cancelled message shows otherwise error message...
                MessageBox.Show(installMessage, Automation.Common.Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }      

        #endregion

        #region Designer

        /// <summary>
        /// Only the components container is disposed here; the child controls are disposed by the
        /// base Form through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while positions and sizes are set and resumed at the end, so the
        /// form lays out once; the custom buttons raise OnButtonClick rather than Click, which is
        /// why their handlers are wired to that event.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTrial));
            this.btnLink = new AACommandButton();
            this.btnClose = new AACommandButton();
            this.pnlMain = new Panel();
            this.pnlContact = new Panel();
            this.lblValue2 = new Label();
            this.lblCaption2 = new Label();
            this.lblValue1 = new Label();
            this.lblContactLink = new Label();
            this.lblCaption1 = new Label();
            this.lblContactNote = new Label();
            this.lblContactTitle = new Label();
            this.pbLogo = new PictureBox();
            this.pnlMessage = new Panel();
            this.lblInfo2 = new Label();
            this.lblInfo1 = new Label();
            this.lblMessage = new Label();
            this.lblTitle0 = new Label();
            this.btnLicenseFile = new AACommandButton();
            this.ofdLicense = new OpenFileDialog();
            this.pnlMain.SuspendLayout();
            this.pnlContact.SuspendLayout();
            ((ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLink
            // 
            this.btnLink.BackColor = Color.FromArgb(214, 211, 206);
            this.btnLink.ButtonBackGroundImage = null;
            this.btnLink.ButtonDisableImage = null;
            this.btnLink.ButtonEnabled = true;
            this.btnLink.ButtonText = "Buy Now";
            this.btnLink.ButtonTextFont = null;
            this.btnLink.Cursor = Cursors.Hand;
            this.btnLink.IsDefault = false;
            this.btnLink.Location = new Point(362, 222);
            this.btnLink.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnLink.Name = "btnLink";
            this.btnLink.Size = new Size(90, 26);
            this.btnLink.TabIndex = 3;
            this.btnLink.Text = "Buy Now";
            this.btnLink.ToolTip = "";
            this.btnLink.UseVisualStyleBackColor = false;
            this.btnLink.OnButtonClick += new EventHandler(this.btnLink_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(214, 211, 206);
            this.btnClose.ButtonBackGroundImage = null;
            this.btnClose.ButtonDisableImage = null;
            this.btnClose.ButtonEnabled = true;
            this.btnClose.ButtonText = "Continue";
            this.btnClose.ButtonTextFont = null;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.IsDefault = false;
            this.btnClose.Location = new Point(167, 222);
            this.btnClose.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Continue";
            this.btnClose.ToolTip = "";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.OnButtonClick += new EventHandler(this.btnClose_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.FromArgb(238, 238, 230);
            this.pnlMain.Controls.Add(this.pnlContact);
            this.pnlMain.Controls.Add(this.pnlMessage);
            this.pnlMain.Location = new Point(6, 6);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(606, 210);
            this.pnlMain.TabIndex = 4;
            // 
            // pnlContact
            // 
            this.pnlContact.BackColor = Color.FromArgb(238, 238, 230);
            this.pnlContact.BorderStyle = BorderStyle.FixedSingle;
            this.pnlContact.Controls.Add(this.lblValue2);
            this.pnlContact.Controls.Add(this.lblCaption2);
            this.pnlContact.Controls.Add(this.lblValue1);
            this.pnlContact.Controls.Add(this.lblContactLink);
            this.pnlContact.Controls.Add(this.lblCaption1);
            this.pnlContact.Controls.Add(this.lblContactNote);
            this.pnlContact.Controls.Add(this.lblContactTitle);
            this.pnlContact.Controls.Add(this.pbLogo);
            this.pnlContact.Location = new Point(10, 12);
            this.pnlContact.Name = "pnlContact";
            this.pnlContact.Size = new Size(191, 187);
            this.pnlContact.TabIndex = 7;
            // 
            // lblValue2
            // 
            this.lblValue2.AutoSize = true;
            this.lblValue2.ForeColor = Color.Blue;
            this.lblValue2.Location = new Point(81, 156);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new Size(82, 13);
            this.lblValue2.TabIndex = 7;
            this.lblValue2.Text = "sales@example.com";
            // 
            // lblCaption2
            // 
            this.lblCaption2.AutoSize = true;
            this.lblCaption2.Location = new Point(1, 156);
            this.lblCaption2.Name = "lblCaption2";
            this.lblCaption2.Size = new Size(79, 13);
            this.lblCaption2.TabIndex = 6;
            this.lblCaption2.Text = "Email:";
            // 
            // lblValue1
            // 
            this.lblValue1.AutoSize = true;
            this.lblValue1.ForeColor = Color.Blue;
            this.lblValue1.Location = new Point(81, 135);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new Size(82, 13);
            this.lblValue1.TabIndex = 5;
            this.lblValue1.Text = "+1 555 0100";
            // 
            // lblContactLink
            // 
            this.lblContactLink.AutoSize = true;
            this.lblContactLink.ForeColor = Color.Blue;
            this.lblContactLink.Location = new Point(1, 81);
            this.lblContactLink.Name = "lblContactLink";
            this.lblContactLink.Size = new Size(174, 13);
            this.lblContactLink.TabIndex = 4;
            this.lblContactLink.Text = "www.example.com";
            // 
            // lblCaption1
            // 
            this.lblCaption1.AutoSize = true;
            this.lblCaption1.Location = new Point(1, 135);
            this.lblCaption1.Name = "lblCaption1";
            this.lblCaption1.Size = new Size(82, 13);
            this.lblCaption1.TabIndex = 3;
            this.lblCaption1.Text = "Phone:";
            // 
            // lblContactNote
            // 
            this.lblContactNote.AutoSize = true;
            this.lblContactNote.Font = new Font(Automation.Util.FontConfig.FontFamily, 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNote.Location = new Point(1, 100);
            this.lblContactNote.Name = "lblContactNote";
            this.lblContactNote.Size = new Size(181, 12);
            this.lblContactNote.TabIndex = 2;
            this.lblContactNote.Text = "Contact us to buy a license";
            // 
            // lblContactTitle
            // 
            this.lblContactTitle.AutoSize = true;
            this.lblContactTitle.Font = new Font(Automation.Util.FontConfig.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblContactTitle.Location = new Point(1, 60);
            this.lblContactTitle.Name = "lblContactTitle";
            this.lblContactTitle.Size = new Size(101, 14);
            this.lblContactTitle.TabIndex = 0;
            this.lblContactTitle.Text = "Contact Sales";
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImageLayout = ImageLayout.None;
            this.pbLogo.Location = new Point(70, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(32, 32);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = Color.FromArgb(238, 238, 230);
            this.pnlMessage.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMessage.Controls.Add(this.lblInfo2);
            this.pnlMessage.Controls.Add(this.lblInfo1);
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Controls.Add(this.lblTitle0);
            this.pnlMessage.Location = new Point(199, 12);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new Size(399, 187);
            this.pnlMessage.TabIndex = 6;
            // 
            // lblInfo2
            // 
            this.lblInfo2.Font = new Font(Automation.Util.FontConfig.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo2.Location = new Point(-6, 150);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new Size(404, 22);
            this.lblInfo2.TabIndex = 3;
            this.lblInfo2.Text = "If you already have a license, install it now.";
            this.lblInfo2.TextAlign = ContentAlignment.TopCenter;
            this.lblInfo2.UseCompatibleTextRendering = true;
            // 
            // lblInfo1
            // 
            this.lblInfo1.Font = new Font(Automation.Util.FontConfig.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo1.Location = new Point(-6, 126);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new Size(404, 22);
            this.lblInfo1.TabIndex = 2;
            this.lblInfo1.Text = "Buy a license to keep using the product.";
            this.lblInfo1.TextAlign = ContentAlignment.TopCenter;
            this.lblInfo1.UseCompatibleTextRendering = true;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new Font(Automation.Util.FontConfig.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new Point(9, 60);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(375, 56);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = resources.GetString("lblMessage.Text");
            this.lblMessage.TextAlign = ContentAlignment.TopCenter;
            this.lblMessage.UseCompatibleTextRendering = true;
            // 
            // lblTitle0
            // 
            this.lblTitle0.Font = new Font(Automation.Util.FontConfig.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle0.Location = new Point(-2, 12);
            this.lblTitle0.Name = "lblTitle0";
            this.lblTitle0.Size = new Size(404, 43);
            this.lblTitle0.TabIndex = 0;
            this.lblTitle0.Text = "Thank you for trying the product.";
            this.lblTitle0.TextAlign = ContentAlignment.TopCenter;
            this.lblTitle0.UseCompatibleTextRendering = true;
            // 
            // btnLicenseFile
            // 
            this.btnLicenseFile.BackColor = Color.FromArgb(214, 211, 206);
            this.btnLicenseFile.ButtonBackGroundImage = null;
            this.btnLicenseFile.ButtonDisableImage = null;
            this.btnLicenseFile.ButtonEnabled = true;
            this.btnLicenseFile.ButtonText = "Install License";
            this.btnLicenseFile.ButtonTextFont = null;
            this.btnLicenseFile.Cursor = Cursors.Hand;
            this.btnLicenseFile.IsDefault = false;
            this.btnLicenseFile.Location = new Point(259, 222);
            this.btnLicenseFile.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnLicenseFile.Name = "btnLicenseFile";
            this.btnLicenseFile.Size = new Size(100, 26);
            this.btnLicenseFile.TabIndex = 5;
            this.btnLicenseFile.Text = "Install License";
            this.btnLicenseFile.ToolTip = "";
            this.btnLicenseFile.UseVisualStyleBackColor = false;
            this.btnLicenseFile.OnButtonClick += new EventHandler(this.btnLicenseFile_Click);
            // 
            // ofdLicense
            // 
            this.ofdLicense.FileName = "openFileDialog1";
            // 
            // frmTrial
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(210, 210, 190);
            this.ClientSize = new Size(619, 252);
            this.ControlBox = false;
            this.Controls.Add(this.btnLicenseFile);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnLink);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTrial";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmProgress_Load);
            this.KeyDown += new KeyEventHandler(this.frmTrial_KeyDown);
            this.pnlMain.ResumeLayout(false);
            this.pnlContact.ResumeLayout(false);
            this.pnlContact.PerformLayout();
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlMessage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
