/*
 * Drives a two-page welcome window shown at startup, where panel1 carries the licence summary and
 * panel2 the getting-started links and chat. The Load handler chooses the page: trial installs get
 * panel1 filled from product type, certificate type and remaining usage, while other installs see
 * panel2 or close at once, depending on the stored ShowIntro setting. Continue moves from panel1
 * to panel2 or closes, and may first post a trial notification. The upgrade link switches the
 * certificate through SetCertToEntDev, which stops running processes, records the previous
 * certificate, reinitialises shared state and relaunches ElveRo.exe. Buttons record the user's
 * choice in IsAutomateTask or DialogResult before closing.
 */
using ElveRo.Notification;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Drawing;
using TALRETRA.CustomControls;
using Automation.Common.Configuration;
using Automation.Util.Chat;
using Automation.Common;
using Automation.Util.Configuration;

namespace TALRETRA.Main
{
    /// <summary>
    /// Welcome form whose two full-size pages, panel1 and panel2, sit at the same location and
    /// size, so only the Visible flags decide which page the user sees.
    /// </summary>
    public class frmWelcomeWizard : AAForm
    {
        #region Declare variables

        private const string StandardEditionFlag = "Standard";
        private const string PremierEditionFlag = "Premier";
        /// <summary>
        /// Count threshold: when the player or editor count shown in panel5 falls to this value or
        /// below, its digits and captions turn red.
        /// </summary>
        private const int maxUpgradeCount = 10;
        /// <summary>
        /// Chat address for both chat buttons. It is set only in ResetResourcesPanel, which
        /// SetTitle calls before panel2, the only page holding those buttons, becomes visible.
        /// </summary>
        private string m_SupportLink;
        /// <summary>
        /// Text for the organisation label. Only the exact empty string hides it; any other value,
        /// including null, is shown with " Organization" after it.
        /// </summary>
        public string UserName;
        /// <summary>
        /// Set to true only when the user picks "Automate a task". The form then closes, so the
        /// code that opened it can read this flag afterwards.
        /// </summary>
        public bool IsAutomateTask;

        #endregion Declare variables

        #region Constructor

        /// <summary>
        /// The user name is stored but only read once the Load handler runs, so it can be assigned
        /// here before the form is shown.
        /// </summary>
        public frmWelcomeWizard(string userName)
        {
            InitializeComponent();

            UserName = userName;

            // With no control box the window has no title-bar close button, so the form closes
            // only through its own handlers.
            this.ControlBox = false;
            this.Icon = Automation.Common.Routines.GetWindowIcon();
            pbAALogo.Image = Automation.Common.Routines.GetImage(AAImages.LiveComunityBanner);
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// This function gets welcome wizard page
        /// </summary>
        private void GetWelcomeWizardPage()
        {
            // Trial installs always see panel1. Other installs go straight to panel2 only when
            // ShowIntro equals the "show always" constant, and otherwise close while still
            // loading.
            if (Automation.Common.Routines.IsTrialVersion())
            {
                UpdateResourcesPanel();
                // UpdateFirstPanelForTrial hides the upgrade link before the edition checks run,
                // so it must come before anything that could show that link again.
                UpdateFirstPanelForTrial();
                // Its boolean result is not read here; only the panel4 or panel5 switching and
                // label updates matter on this path.
                ProductConfigIntro();
                UpdateUserName();
                panel1.Visible = true;
                panel2.Visible = false;
            }
            else
            {
                // "Standard" is the default returned when no ShowIntro value is stored, and it
                // differs from the "show always" constant, so a missing setting closes the form.
                var displayType = Automation.Common.Configuration.ProductConfiguration.GetValue(
                    Automation.Common.Configuration.ProductComponents.Enterprise_DevStudio, "ShowIntro", AAOptionEnums.ShowIntro.ToString(), "Standard");
                if (displayType.Equals(Constants.IntroScreensShowAlways))
                {
                    SetTitle();
                }
                else
                {
                    // Calling Close from within the Load handler ends the form before it is ever
                    // displayed.
                    Close();
                }
            }
        }

        /// <summary>
        /// This function sets Resources panel
        /// </summary>
        private void ResetResourcesPanel()
        {
            // Called only from SetTitle, so the forum image and the chat address are always chosen
            // before panel2 appears.
            btnLiveTutorial.ButtonBackGroundImage = Automation.Common.Routines.GetImage(AAImages.bgtheme);
            if (Automation.Common.Routines.IsTrialVersion())
            {
                btnLiveForum.ButtonBackGroundImage = Automation.Common.Routines.GetImage(AAImages.btnLiveForumOn);
                m_SupportLink = Properties.Resources.LiveChatLinkForTrialSolutions;
            }
            else
            {
                btnLiveForum.ButtonBackGroundImage = Automation.Common.Routines.GetImage(AAImages.btnLiveForumOff);
                m_SupportLink = Properties.Resources.LiveChatLinkForCommunity;
            }
        }

        /// <summary>
        /// This function UI for Resources panel
        /// </summary>
        private void UpdateResourcesPanel()
        {
            // The Continue button image reflects the same ShowIntro setting that later decides
            // whether Continue leads to panel2 or closes the form.
            var displayType = Automation.Common.Configuration.ProductConfiguration.GetValue(
                Automation.Common.Configuration.ProductComponents.Enterprise_DevStudio, "ShowIntro", AAOptionEnums.ShowIntro.ToString(), "Standard");
            if (displayType.Equals(Constants.IntroScreensShowAlways))
            {
                btnContinue.ButtonBackGroundImage = Automation.Common.Routines.GetImage(AAImages.btnLiveTutorialOn);
            }
            else
            {
                btnContinue.ButtonBackGroundImage = Automation.Common.Routines.GetImage(AAImages.btnLiveTutorialOff);
            }

            btnProductDocument.ButtonBackGroundImage = Automation.Common.Routines.GetImage(AAImages.btnProductDocumentOn);
            btnProductKnowledgebase.ButtonBackGroundImage = Automation.Common.Routines.GetImage(AAImages.btnProductKnowledgebaseOn);
        }

        /// <summary>
        /// This function sets first panel username UI
        /// </summary>
        private void UpdateUserName()
        {
            // Uses ordinal equality with the empty string, so a name of spaces only still shows
            // the label.
            if (!string.Empty.Equals(UserName))
            {
                lblOrgName.Text = UserName + " Organization";
                lblOrgName.Visible = true;
            }
            else
            {
                lblOrgName.Visible = false;
            }
        }

        /// <summary>
        /// This function sets first panel UI
        /// </summary>
        private void UpdateFirstPanelForTrial()
        {
            lblUpgradeToStandardLicense.Visible = false;

            // Trains and enterprise or unknown editions only set the message text. Only DevEdition
            // goes on to certificate-specific text and may show the upgrade link again.
            switch (Automation.Common.Routines.GetProductType())
            {
                case Routines.ProductTypes.DevEdition:
                    UpdateFirstPanelForCommunityEdition();
                    break;

                case Routines.ProductTypes.TrainEdition:
                    lblInstalledSuccess.Text = StandardEditionFlag + " Edition " + "license has been installed and reiterates full production functionality.";
                    break;

                case Routines.ProductTypes.EnterpriseEdition:
                default:
                    lblInstalledSuccess.Text = PremierEditionFlag + " Edition " + "license has been installed.\nThis license also includes the developer functionality for creating automation tasks.";
                    break;
            }
        }

        /// <summary>
        /// This function sets first panel for community edition UI
        /// </summary>
        private void UpdateFirstPanelForCommunityEdition()
        {
            // The upgrade link becomes visible only when the OS check passes. Otherwise it stays
            // hidden from UpdateFirstPanelForTrial, yet its text and Tag are still updated below.
            if (!Automation.Common.Routines.IsOSInValidForStandard())
            {
                lblUpgradeToStandardLicense.Visible = true;
            }

            var certificateType = Automation.Common.Routines.GetCertificateType();
            // The Tag chosen here is the switch that lnk_Upgrade_LinkClicked reads. "UpdatePanel"
            // leads to a switch to a Standalone certificate, and "UpdateToStandard" leads to a
            // switch to a Trial certificate.
            if ((certificateType == Routines.CertificateTypes.Trial) ||
                (certificateType == Routines.CertificateTypes.Community))
            {
                lblInstalledSuccess.Text = "Your license has been upgraded to Standard Edition for five days.";
                lblUpgradeToStandardLicense.Text = "Continue with Standard Edition";
                lblUpgradeToStandardLicense.Tag = "UpdatePanel";
            }
            else if (certificateType == Routines.CertificateTypes.Standalone
                || certificateType == Routines.CertificateTypes.StandAlonePerpetual)
            {
                lblInstalledSuccess.Text = "You are using our Community Edition with up to 2 concurrent robot runs!\nContact us for volume.";
                lblUpgradeToStandardLicense.Text = "Try Standard Edition for 5 days";
                lblUpgradeToStandardLicense.Tag = "UpdateToStandard";
            }
        }

        /// <summary>
        /// This function sets titlebar
        /// </summary>
        private void SetTitle()
        {
            // Apart from setting the title, this is the one place that shows panel2, so it also
            // refreshes the resources panel that panel2 depends on.
            this.Text = "Welcome - " + Automation.Common.Routines.GetProductTitle();
            ResetResourcesPanel();
            panel1.Visible = false;
            panel2.Visible = true;
        }

        /// <summary>
        /// This function sends the trial notification
        /// </summary>
        private void SendTrialNotification()
        {
            try
            {
                // The notification store lives in a "Notifications" folder under the application
                // path and is keyed by the product type mapped through NotificationServiceUtil.
                INotificationService notificationService = new NotificationService(
                    Automation.Common.Routines.GetApplicationPath() + "\\Notifications",
                    NotificationServiceUtil.GetProductType(Automation.Common.Routines.GetProductType().ToString()));
                // Counts the current day as remaining. Example: ExpirationDays 30 and
                // ExpirationDays_Current 28 give 30 - 28 + 1 = 3 days.
                int remainingDays = Automation.Common.Routines.ExpirationDays - Automation.Common.Routines.ExpirationDays_Current + 1;
                if (IsTrialNotificationRequired(notificationService, remainingDays))
                {
                    notificationService.Notify(CreateTrialNotification(remainingDays));
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.UI, Automation.Common.Log.LogTypes.Error, "SendTrialNotification: Error in sending trial notification.", string.Empty, ex);
            }
        }

        /// <summary>
        /// This function checks whether the trial notification has to be sent
        /// </summary>
        /// <param name="notificationService">notification service</param>
        /// <param name="remainingDays">remaining trial days</param>
        /// <returns>true/false</returns>
        private bool IsTrialNotificationRequired(INotificationService notificationService, int remainingDays)
        {
            bool isRequired = false;
            // With more than one day left, a notification is sent at most once per local calendar
            // day. On the last day, or with zero or negative days, one is sent on every call.
            if (remainingDays > 1)
            {
                List<NotificationDetail> notifications = notificationService.GetAllNotifications();
                // Example: with 4 days left and one Trial notification already created today, the
                // count is 1, so nothing is sent.
                if (notifications.Where(IsTodaysTrialNotification).Count() == 0)
                {
                    isRequired = true;
                }
            }
            else
            {
                isRequired = true;
            }
            return isRequired;
        }

        /// <summary>
        /// This function creates the trial notification
        /// </summary>
        /// <param name="remainingDays">remaining trial days</param>
        /// <returns>notification</returns>
        private NotificationDetail CreateTrialNotification(int remainingDays)
        {
            NotificationDetail notification = new NotificationDetail();
            // Any value of 1 or below, including 0 or negative, reads "1 day". Example: 4 gives "4
            // days", placed on a new line inside the summary format.
            string daysText = remainingDays > 1 ? remainingDays.ToString() + " days" : "1 day";
            notification.Summary = string.Format(Properties.Resources.TrialNotificationSummary_Days, Environment.NewLine + daysText);
            notification.Status = NotificationStatus.New.ToString();
            notification.Type = NotificationType.Trial.ToString();
            notification.ProductType = NotificationServiceUtil.GetProductType(Automation.Common.Routines.GetProductType().ToString()).ToString();
            // DaysLeft keeps the raw number even when the summary text says "1 day".
            notification.TrialDetails = new TrialNotificationDetail { DaysLeft = remainingDays.ToString() };
            return notification;
        }

        /// <summary>
        /// This function continues from the first panel
        /// </summary>
        private void btnContinue_OnButtonClick(object sender, EventArgs e)
        {
            // Only enterprise editions with no fixed expiration date post the notification,
            // because only they rely on the ExpirationDays counters used in SendTrialNotification.
            if (Automation.Common.Routines.GetProductType().Equals(Routines.ProductTypes.EnterpriseEdition) && !Automation.Common.Routines.ExpirationDate_Enabled)
            {
                SendTrialNotification();
            }

            // panel1 is hidden before the branch. On the close path the form then has no visible
            // page, which has no effect because it closes straight away.
            panel1.Visible = false;
            // Going on to panel2 needs both create permission from the server connection and
            // ShowIntro set to "show always"; if either is missing the form closes.
            if (Global.svrCommunication.GetCreatePermission() &&
                Automation.Common.Configuration.ProductConfiguration.GetValue(
                    Automation.Common.Configuration.ProductComponents.Enterprise_DevStudio, "ShowIntro", AAOptionEnums.ShowIntro.ToString(), "Standard").Equals(Constants.IntroScreensShowAlways))
            {
                SetTitle();
                return;
            }

            Close();
        }

        /// <summary>
        /// This function sets license installation
        /// </summary>
        private void licenseInstallation(object sender, EventArgs e)
        {
            // If the UAC prompt is declined or fails, nothing is installed and the form stays
            // open.
            if (!Automation.Common.Routines.CheckUACStatus("Do you want to install a license?"))
            {
                return;
            }

            string licenseError = CommonMethods.InstallLicense();
            // The comparison lowercases the returned text. A match shows the "No valid license
            // file found" box, allows the application to exit and closes with DialogResult.Abort.
            if (licenseError.ToLower().Equals("license installed"))
            {
                MessageBox.Show("No valid license file found.\nYou must install a license to use " + Automation.Common.Routines.GetProductTitle() + ".",
                    Automation.Common.Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CommonMethods.allowExitApplication = true;
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // An empty or null result shows no message and leaves the form open.
            if (string.IsNullOrEmpty(licenseError))
            {
                return;
            }

            MessageBox.Show(licenseError, Automation.Common.Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// This function opens link to upgrade to premier edition
        /// </summary>
        private void UpgradeToPremiereLink_LinkClicked(object sender, EventArgs e)
        {
            // Opens the purchase address from web-link configuration, then closes with Abort and
            // allowExitApplication set, as the license path above does.
            System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Misc, WebLinksConfiguration.LinkName.LBL_BUYPREMIER));
            CommonMethods.allowExitApplication = true;
            DialogResult = DialogResult.Abort;
            Close();
        }

        /// <summary>
        /// This function shows the remaining usage details for the product type
        /// </summary>
        private bool ProductConfigIntro()
        {
            // DevEdition and TrainEdition show run counts in panel5 when IsCustomEnabled is true,
            // and otherwise show days in panel4. EnterpriseEdition always shows days, and other
            // types change neither panel.
            Routines.ProductTypes productTypes = Routines.GetProductType();
            if ((Routines.ProductTypes.DevEdition).Equals(productTypes) || (Routines.ProductTypes.TrainEdition).Equals(productTypes))
            {
                if (Automation.Common.Routines.IsCustomEnabled())
                {
                    panel5.Visible = true;
                    panel4.Visible = false;
                    UpdateUpgradeToPlayer();
                    UpdateUpgradeToStorage();
                }
                else
                {
                    UpdateIsStorageOrPlayerDetails();
                    // True is returned only on the DevEdition or TrainEdition path where custom is
                    // not enabled.
                    return true;
                }
            }
            else if ((Routines.ProductTypes.EnterpriseEdition).Equals(productTypes))
            {
                UpdateIsStorageOrPlayerDetails();
            }
            return false;
        }

        /// <summary>
        /// This function sets UpgradeToStorage UI
        /// </summary>
        private void UpdateUpgradeToStorage()
        {
            // Shows a two-digit count in two boxes. Example: EditorCounter 43 gives 7, shown as
            // "0" and "7" in red because 7 <= 10. EditorCounter 12 gives 38, shown as "3" and "8"
            // in the default colour.
            int iEditorCount = 50 - Automation.Common.Routines.EditorCounter;
            string str = iEditorCount.ToString();
            // The red colour is set but never reset, so the labels keep it for as long as the form
            // is open.
            if (iEditorCount <= maxUpgradeCount)
            {
                lblUpgradeToStorageDays.ForeColor = Color.Red;
                lblUpgradeToStorageDays_Unit.ForeColor = Color.Red;
                lblUpgradeToStorageDaysWord.ForeColor = Color.Red;
                lblUpgradeToStorageDaysWord_Unit.ForeColor = Color.Red;
            }

            // Zero or negative counts show "00". A negative value would still pass the red check
            // above.
            if (iEditorCount > 0)
            {
                if (str.Length >= 2)
                {
                    lblUpgradeToStorageDays.Text = str.Substring(0, 1);
                    lblUpgradeToStorageDays_Unit.Text = str.Substring(1, 1);
                }
                else
                {
                    lblUpgradeToStorageDays.Text = "0";
                    lblUpgradeToStorageDays_Unit.Text = str;
                }
            }
            else
            {
                lblUpgradeToStorageDays.Text = "0";
                lblUpgradeToStorageDays_Unit.Text = "0";
            }
        }

        /// <summary>
        /// This function sets UpgradeToPlayer UI
        /// </summary>
        private void UpdateUpgradeToPlayer()
        {
            // Same digit split as UpdateUpgradeToStorage, using PlayerCounter. Example: 45 gives
            // 5, shown as "0" and "5" in red.
            int iPlayerCount = 50 - Automation.Common.Routines.PlayerCounter;
            string str = iPlayerCount.ToString();
            if (iPlayerCount <= maxUpgradeCount)
            {
                lblUpgradeToPlayer1.ForeColor = Color.Red;
                lblUpgradeToPlayer2.ForeColor = Color.Red;
                lblUpgradeToPlayerWord1.ForeColor = Color.Red;
                lblUpgradeToPlayerWord2.ForeColor = Color.Red;
            }

            if (iPlayerCount > 0)
            {
                if (str.Length >= 2)
                {
                    lblUpgradeToPlayer1.Text = str.Substring(0, 1);
                    lblUpgradeToPlayer2.Text = str.Substring(1, 1);
                }
                else
                {
                    lblUpgradeToPlayer1.Text = "0";
                    lblUpgradeToPlayer2.Text = str;
                }
            }
            else
            {
                lblUpgradeToPlayer1.Text = "0";
                lblUpgradeToPlayer2.Text = "0";
            }
        }

        /// <summary>
        /// This function sets panel4
        /// </summary>
        private void UpdateIsStorageOrPlayerDetails()
        {
            // panel4 and panel5 overlap at the same position, so showing one means hiding the
            // other.
            panel5.Visible = false;
            panel4.Visible = true;
            int iPlayerCount = 0;
            double days;
            if (Automation.Common.Routines.ExpirationDate_Enabled)
            {
                // With a fixed expiration date, the fractional days are rounded to the nearest
                // whole number by Convert.ToInt16. Example: 3.6 days becomes 4, and an expired
                // date gives a negative value.
                days = (Automation.Common.Routines.ExpirationDate - DateTime.Now).TotalDays;
                iPlayerCount = Convert.ToInt16(days);
            }
            else
            {
                // Without a fixed date the count includes today, as in SendTrialNotification.
                // Example: 14 - 10 + 1 = 5.
                iPlayerCount = Automation.Common.Routines.ExpirationDays - Automation.Common.Routines.ExpirationDays_Current + 1;
            }

            string str = iPlayerCount.ToString();
            // Days turn red at 5 or fewer, a lower threshold than the maxUpgradeCount used for run
            // counts.
            if (iPlayerCount <= 5)
            {
                lblRemainingDays2.ForeColor = Color.Red;
                lblRemainingDays3.ForeColor = Color.Red;
                lblRemainingDays4.ForeColor = Color.Red;
                lblRemainingDays5.ForeColor = Color.Red;
            }

            // Zero or negative days show "00". Example: 9 is shown as "0" and "9", and 12 as "1"
            // and "2".
            if (iPlayerCount > 0)
            {
                if (str.Length >= 2)
                {
                    lblRemainingDays2.Text = str.Substring(0, 1);
                    lblRemainingDays3.Text = str.Substring(1, 1);
                }
                else
                {
                    lblRemainingDays2.Text = "0";
                    lblRemainingDays3.Text = str;
                }
            }
            else
            {
                lblRemainingDays2.Text = "0";
                lblRemainingDays3.Text = "0";
            }
        }

        /// <summary>
        /// This function opens chat for support
        /// </summary>
        private void lnkSupport_LinkClicked(object sender, EventArgs e)
        {
            // m_SupportLink was set by SetTitle before panel2, the page holding this control,
            // became visible.
            ChatViewer.StartChat(m_SupportLink);
            Close();
        }

        /// <summary>
        /// This function check for remember setting preference
        /// </summary>
        private void chkRememberSetting_CheckedChanged(object sender, EventArgs e)
        {
            // The stored value is the same ShowIntro setting read by GetWelcomeWizardPage,
            // UpdateResourcesPanel and btnContinue_OnButtonClick, so it affects whether the form
            // appears at the next startup.
            if (chkRememberSetting.Checked.Equals(true))
            {
                ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Enterprise_DevStudio,
                    "ShowIntro", AAOptionEnums.ShowIntro.ToString(), Constants.IntroScreensShowAlways);
            }
            else
            {
                // Unchecking stores the "show none" constant. Any value other than "show always"
                // makes non-trial starts close the form.
                ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Enterprise_DevStudio,
                    "ShowIntro", AAOptionEnums.ShowIntro.ToString(), Constants.IntroScreensShowNone);
            }
        }

        /// <summary>
        /// This function closes form
        /// </summary>
        private void btnNoThanks_OnButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This function opens chat to topk to us
        /// </summary>
        private void btnOption2_OnButtonClick(object sender, EventArgs e)
        {
            // Same action as lnkSupport_LinkClicked; this handler is wired to the Live chat button
            // on panel2.
            ChatViewer.StartChat(m_SupportLink);
            Close();
        }

        /// <summary>
        /// This function opens link to upgrade to standard edition
        /// </summary>
        private void lnk_Upgrade_LinkClicked(object sender, EventArgs e)
        {
            // The Tag was set by UpdateFirstPanelForCommunityEdition. After the certificate
            // switch, that method runs again so the text and Tag match the new certificate type.
            if (lblUpgradeToStandardLicense.Tag.Equals("UpdatePanel"))
            {
                // The panel is refreshed only if the licence file check passes. Otherwise the
                // restriction dialog has already been shown and nothing changes.
                if (IsProductUpgradeToStandardPossible())
                {
                    UpdateFirstPanelForCommunityEdition();
                }
            }
            else if (lblUpgradeToStandardLicense.Tag.Equals("UpdateToStandard"))
            {
                SetCertToStandardEdition();
                UpdateFirstPanelForCommunityEdition();
            }
            // The label auto-sizes, so after its text changes it is moved to 3 pixels past the
            // right edge of lblInstalledSuccess.
            lblUpgradeToStandardLicense.Left = this.lblInstalledSuccess.Left + this.lblInstalledSuccess.Width + 3;
        }

        /// <summary>
        /// This function to set certificate to standard edition
        /// </summary>
        private void SetCertToStandardEdition()
        {
            // Invoke runs SetCertToEntDev on the form's UI thread and waits for it to finish, so
            // the panel refresh that follows sees its effects.
            this.Invoke(new Action<Routines.CertificateTypes>(SetCertToEntDev), Routines.CertificateTypes.Trial);
        }

        /// <summary>
        /// This function checks product is ready to upgrade to standard edition or not
        /// </summary>
        /// <returns>true/false</returns>
        private bool IsProductUpgradeToStandardPossible()
        {
            // An invalid licence file shows the modal restriction dialog and returns false, and
            // the certificate is left unchanged.
            if (!Automation.Common.Routines.IsLicenseFileValid(true))
            {
                frmOSRestrictionDialog restrictionForm = new frmOSRestrictionDialog();
                restrictionForm.ShowDialog();
                return false;
            }

            this.Invoke(new Action<Routines.CertificateTypes>(SetCertToEntDev), Routines.CertificateTypes.Standalone);
            return true;
        }

        /// <summary>
        /// This function will set certificate to standard edition
        /// </summary>
        /// <param name="type">Certificate path type</param>
        private void SetCertToEntDev(Routines.CertificateTypes type)
        {
            try
            {
                // If a visible aa.exe window is open, the switch stops with a message. An aa.exe
                // with no visible window is killed so the switch can go on.
                var process = Automation.Common.Routines.GetProcessByName(System.Windows.Forms.Application.StartupPath, "aa.exe", false);
                if (process != null)
                {
                    if (Settings.IsWindowVisible(process.MainWindowHandle))
                    {
                        MessageBox.Show(Properties.Resources.msgRunOnceAlreadyRunning1, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    process.Kill();
                }

                ApplicationPathMethods path = new ApplicationPathMethods();
                // A running Player also stops the switch. This check comes after aa.exe may
                // already have been killed.
                if (path.IsPlayerExeRunning())
                {
                    MessageBox.Show("You cannot update to Standard Edition because the Control Room or Player has previously run and is still running in this session. Please open a new session and run the Installer again. If the Player device does not have an AA license, then it defaults to Community Edition.",
                        Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Becomes true only for the Standalone, Trial and Community types. Any other type
                // returns after the process checks without writing config or restarting anything.
                bool bK = false;

                switch (type)
                {
                    case Routines.CertificateTypes.Standalone:
                        bK = true;
                        // Standalone records itself under the "CertType" key, while Trial and
                        // Community both record Trial under "PrevCertType"; both keys sit in the
                        // "PrevCert" section.
                        Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Enterprise_DevStudio, "PrevCert", "CertType", Routines.CertificateTypes.Standalone.ToString());
                        SetCBUserORAutomationUser();
                        break;

                    case Routines.CertificateTypes.Trial:
                    case Routines.CertificateTypes.Community:
                        bK = true;
                        Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Enterprise_DevStudio, "PrevCert", "PrevCertType", Routines.CertificateTypes.Trial.ToString());
                        SetCBUserORAutomationUser();
                        break;
                }

                if (bK)
                {
                    // Feature availability is reinitialised after the shared state is reset. The
                    // CBUser process is then killed before ElveRo.exe is started from the startup
                    // folder.
                    Automation.Common.FeatureAvailibility.Initialize();
                    KillAAExe("CBUser");
                    System.Diagnostics.Process.Start(Path.Combine(System.Windows.Forms.Application.StartupPath, "ElveRo.exe"));
                }
            }
            catch (Exception e)
            {
                // Any failure in the process or config steps is logged here and is not shown to
                // the user.
                Automation.Common.Log.Write(Automation.Common.Log.Modules.UI, Automation.Common.Log.LogTypes.Error, "SetCertToEntDev: Going to kill Control Room.", String.Empty, e);
            }
        }

        /// <summary>
        /// This function sets automation user
        /// </summary>
        private void SetCBUserORAutomationUser()
        {
            // Reinitialises shared state with DEFAULT_LICENSE_DAYS and the current version, build,
            // product type, certificate type and add-on flag.
            Automation.Core.Shared.Common.Initialize(
                Constants.DEFAULT_LICENSE_DAYS,
                Automation.Common.Routines.ProductVersion,
                Automation.Common.Routines.BuildNo,
                Automation.Common.Routines.GetProductType(),
                Automation.Common.Routines.GetCertificateType(),
                Automation.Common.Routines.IsAddonSupported);
        }

        /// <summary>
        /// This function closes old exe running
        /// </summary>
        /// <param name="processName">processName</param>
        /// <returns>string.Empty</returns>
        private string KillAAExe(string processName)
        {
            try
            {
                // Looks the process up by name under the startup folder. If none is found nothing
                // happens, and a failed kill is only logged.
                var process = Automation.Common.Routines.GetProcessByName(System.Windows.Forms.Application.StartupPath, processName, false);
                if (process != null)
                {
                    process.Kill();
                }
            }
            catch (Exception ee)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.TaskProcessor, Automation.Common.Log.LogTypes.Error, "KillAAExe: Error in closing old Player session. ", "", ee);
            }
            // Always returns the empty string, whatever happened above.
            return string.Empty;
        }

        private void lnkAutomationLib_LinkClicked(object sender, EventArgs e)
        {
            // The flag is set before Close so it is already true when the caller resumes after the
            // form closes.
            IsAutomateTask = true;
            Close();
        }

        /// <summary>
        /// Wired to the form's Load event, so the page choice, including a possible immediate
        /// Close, happens before the form is first displayed.
        /// </summary>
        private void WelcomeEventForm_Load(object sender, EventArgs e)
        {
            GetWelcomeWizardPage();
        }

        /// <summary>
        /// This function opens the learn more link
        /// </summary>
        private void lnkLearnMore_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Misc, WebLinksConfiguration.LinkName.LBL_LEARNMORE));
        }

        /// <summary>
        /// This function checks whether a trial notification was created today
        /// </summary>
        /// <param name="notification">notification</param>
        /// <returns>true/false</returns>
        private static bool IsTodaysTrialNotification(NotificationDetail notification)
        {
            // CDate is converted to local time before only its date part is kept, so both sides of
            // the comparison use the local calendar day.
            DateTime createdDate = notification.CDate.ToLocalTime().Date;
            // Both the creation day and the Trial type must match. Notifications of other types
            // created today are ignored.
            return createdDate.Equals(DateTime.Now.Date) && notification.Type.Equals(NotificationType.Trial.ToString());
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components created by the designer. It stays null unless the designer adds some,
        /// and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel panel1;
        private TALRETRA.CustomControls.AALabel lblUpgradeToStandardLicense;
        private TALRETRA.CustomControls.AALabel lblInstalledSuccess;
        private TALRETRA.CustomControls.AALabel lblInstalledHeading;
        private TALRETRA.CustomControls.AALabel lblWelcome;
        private TALRETRA.CustomControls.AACommandButton btnContinue;
        private System.Windows.Forms.Panel pnlLicenseButtons;
        private TALRETRA.CustomControls.AALabel lblLicenseInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlRememberSetting;
        private TALRETRA.CustomControls.AALabel lblNoThanks;
        private TALRETRA.CustomControls.AACheckBox chkRememberSetting;
        private TALRETRA.CustomControls.AALabel lblLiveForumInfo;
        private TALRETRA.CustomControls.AALabel lblLiveTutorialInfo;
        private TALRETRA.CustomControls.AACommandButton btnLiveTutorial;
        private TALRETRA.CustomControls.AACommandButton btnLiveForum;
        private TALRETRA.CustomControls.AALabel lblResourcesHeading;
        private TALRETRA.CustomControls.AALabel lblOrgName;
        private System.Windows.Forms.Panel panel5;
        private TALRETRA.CustomControls.AALabel lblUpgradeToPlayerWord1;
        private TALRETRA.CustomControls.AALabel lblUpgradeToPlayerWord2;
        private TALRETRA.CustomControls.AAPanel pnlPlayer2;
        private TALRETRA.CustomControls.AALabel lblUpgradeToPlayer2;
        private TALRETRA.CustomControls.AAPanel pnlPlayer1;
        private TALRETRA.CustomControls.AALabel lblUpgradeToPlayer1;
        private TALRETRA.CustomControls.AAPanel pnlStorageDays;
        private TALRETRA.CustomControls.AALabel lblUpgradeToStorageDays;
        private TALRETRA.CustomControls.AAPanel pnlStorageDaysUnit;
        private TALRETRA.CustomControls.AALabel lblUpgradeToStorageDays_Unit;
        private TALRETRA.CustomControls.AALabel lblUpgradeToStorageDaysWord_Unit;
        private TALRETRA.CustomControls.AALabel lblUpgradeToStorageDaysWord;
        private System.Windows.Forms.PictureBox pbAALogo;
        private TALRETRA.CustomControls.AACommandButton btnProductDocument;
        private TALRETRA.CustomControls.AACommandButton btnProductKnowledgebase;
        private System.Windows.Forms.Panel panel4;
        private TALRETRA.CustomControls.AALabel lblRemainingDays4;
        private TALRETRA.CustomControls.AALabel lblRemainingDays5;
        private TALRETRA.CustomControls.AAPanel pnlRemainingDays3;
        private TALRETRA.CustomControls.AALabel lblRemainingDays3;
        private TALRETRA.CustomControls.AAPanel pnlRemainingDays2;
        private TALRETRA.CustomControls.AALabel lblRemainingDays2;
        private TALRETRA.CustomControls.AATextBox txtFocus;
        private System.Windows.Forms.Label lblSeparator;
        private TALRETRA.CustomControls.AALabel lnkLearnMore;

        /// <summary>
        /// Disposes designer components only when called with disposing set to true, then lets the
        /// base form release its own resources.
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
        /// Builds every control at fixed positions. panel1 and panel2 share the location (0, 78),
        /// and panel4 and panel5 share (92, 134), so the handlers above choose what is visible by
        /// switching Visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWelcomeWizard));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pbAALogo = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOrgName = new TALRETRA.CustomControls.AALabel();
            this.pnlLicenseButtons = new System.Windows.Forms.Panel();
            this.btnProductKnowledgebase = new TALRETRA.CustomControls.AACommandButton();
            this.btnProductDocument = new TALRETRA.CustomControls.AACommandButton();
            this.lblLicenseInfo = new TALRETRA.CustomControls.AALabel();
            this.btnContinue = new TALRETRA.CustomControls.AACommandButton();
            this.lblUpgradeToStandardLicense = new TALRETRA.CustomControls.AALabel();
            this.lblInstalledSuccess = new TALRETRA.CustomControls.AALabel();
            this.lblInstalledHeading = new TALRETRA.CustomControls.AALabel();
            this.lblWelcome = new TALRETRA.CustomControls.AALabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlStorageDays = new TALRETRA.CustomControls.AAPanel();
            this.lblUpgradeToStorageDays = new TALRETRA.CustomControls.AALabel();
            this.pnlStorageDaysUnit = new TALRETRA.CustomControls.AAPanel();
            this.lblUpgradeToStorageDays_Unit = new TALRETRA.CustomControls.AALabel();
            this.lblUpgradeToPlayerWord1 = new TALRETRA.CustomControls.AALabel();
            this.lblUpgradeToStorageDaysWord_Unit = new TALRETRA.CustomControls.AALabel();
            this.lblUpgradeToPlayerWord2 = new TALRETRA.CustomControls.AALabel();
            this.lblUpgradeToStorageDaysWord = new TALRETRA.CustomControls.AALabel();
            this.pnlPlayer2 = new TALRETRA.CustomControls.AAPanel();
            this.lblUpgradeToPlayer2 = new TALRETRA.CustomControls.AALabel();
            this.pnlPlayer1 = new TALRETRA.CustomControls.AAPanel();
            this.lblUpgradeToPlayer1 = new TALRETRA.CustomControls.AALabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblRemainingDays4 = new TALRETRA.CustomControls.AALabel();
            this.lblRemainingDays5 = new TALRETRA.CustomControls.AALabel();
            this.pnlRemainingDays3 = new TALRETRA.CustomControls.AAPanel();
            this.lblRemainingDays3 = new TALRETRA.CustomControls.AALabel();
            this.pnlRemainingDays2 = new TALRETRA.CustomControls.AAPanel();
            this.lblRemainingDays2 = new TALRETRA.CustomControls.AALabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lnkLearnMore = new TALRETRA.CustomControls.AALabel();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.pnlRememberSetting = new System.Windows.Forms.Panel();
            this.lblNoThanks = new TALRETRA.CustomControls.AALabel();
            this.chkRememberSetting = new TALRETRA.CustomControls.AACheckBox();
            this.lblLiveForumInfo = new TALRETRA.CustomControls.AALabel();
            this.lblLiveTutorialInfo = new TALRETRA.CustomControls.AALabel();
            this.btnLiveTutorial = new TALRETRA.CustomControls.AACommandButton();
            this.btnLiveForum = new TALRETRA.CustomControls.AACommandButton();
            this.lblResourcesHeading = new TALRETRA.CustomControls.AALabel();
            this.txtFocus = new TALRETRA.CustomControls.AATextBox();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAALogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlLicenseButtons.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlStorageDays.SuspendLayout();
            this.pnlStorageDaysUnit.SuspendLayout();
            this.pnlPlayer2.SuspendLayout();
            this.pnlPlayer1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlRemainingDays3.SuspendLayout();
            this.pnlRemainingDays2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlRememberSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlHeader.Controls.Add(this.pbAALogo);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(464, 78);
            this.pnlHeader.TabIndex = 0;
            // 
            // pbAALogo
            // 
            this.pbAALogo.Location = new System.Drawing.Point(12, 10);
            this.pbAALogo.Name = "pbAALogo";
            this.pbAALogo.Size = new System.Drawing.Size(347, 63);
            this.pbAALogo.TabIndex = 0;
            this.pbAALogo.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.lblOrgName);
            this.panel1.Controls.Add(this.pnlLicenseButtons);
            this.panel1.Controls.Add(this.btnContinue);
            this.panel1.Controls.Add(this.lblUpgradeToStandardLicense);
            this.panel1.Controls.Add(this.lblInstalledSuccess);
            this.panel1.Controls.Add(this.lblInstalledHeading);
            this.panel1.Controls.Add(this.lblWelcome);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Location = new System.Drawing.Point(0, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 410);
            this.panel1.TabIndex = 3;
            // 
            // lblOrgName
            // 
            this.lblOrgName.AutoSize = true;
            this.lblOrgName.BackColor = System.Drawing.Color.Transparent;
            this.lblOrgName.DoNotChangeFont = false;
            this.lblOrgName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrgName.ForeColor = System.Drawing.Color.DimGray;
            this.lblOrgName.IsUnicodeSupportOn = false;
            this.lblOrgName.Location = new System.Drawing.Point(122, 22);
            this.lblOrgName.Name = "lblOrgName";
            this.lblOrgName.Size = new System.Drawing.Size(90, 27);
            this.lblOrgName.TabIndex = 12;
            this.lblOrgName.Text = "Organization";
            // 
            // pnlLicenseButtons
            // 
            this.pnlLicenseButtons.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlLicenseButtons.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlLicenseButtons.Controls.Add(this.btnProductKnowledgebase);
            this.pnlLicenseButtons.Controls.Add(this.btnProductDocument);
            this.pnlLicenseButtons.Controls.Add(this.lblLicenseInfo);
            this.pnlLicenseButtons.Location = new System.Drawing.Point(0, 347);
            this.pnlLicenseButtons.Name = "pnlLicenseButtons";
            this.pnlLicenseButtons.Size = new System.Drawing.Size(475, 62);
            this.pnlLicenseButtons.TabIndex = 11;
            // 
            // btnProductKnowledgebase
            // 
            this.btnProductKnowledgebase.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnProductKnowledgebase.ButtonBackGroundImage = null;
            this.btnProductKnowledgebase.ButtonDisableImage = null;
            this.btnProductKnowledgebase.ButtonEnabled = true;
            this.btnProductKnowledgebase.ButtonText = null;
            this.btnProductKnowledgebase.ButtonTextFont = null;
            this.btnProductKnowledgebase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductKnowledgebase.IsDefault = false;
            this.btnProductKnowledgebase.Location = new System.Drawing.Point(117, 17);
            this.btnProductKnowledgebase.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnProductKnowledgebase.Name = "btnProductKnowledgebase";
            this.btnProductKnowledgebase.Size = new System.Drawing.Size(64, 23);
            this.btnProductKnowledgebase.TabIndex = 55;
            this.btnProductKnowledgebase.Text = "Buy";
            this.btnProductKnowledgebase.ToolTip = "";
            this.btnProductKnowledgebase.UseVisualStyleBackColor = false;
            this.btnProductKnowledgebase.OnButtonClick += new System.EventHandler(this.UpgradeToPremiereLink_LinkClicked);
            // 
            // btnProductDocument
            // 
            this.btnProductDocument.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnProductDocument.ButtonBackGroundImage = null;
            this.btnProductDocument.ButtonDisableImage = null;
            this.btnProductDocument.ButtonEnabled = true;
            this.btnProductDocument.ButtonText = null;
            this.btnProductDocument.ButtonTextFont = null;
            this.btnProductDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductDocument.IsDefault = false;
            this.btnProductDocument.Location = new System.Drawing.Point(20, 17);
            this.btnProductDocument.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnProductDocument.Name = "btnProductDocument";
            this.btnProductDocument.Size = new System.Drawing.Size(90, 23);
            this.btnProductDocument.TabIndex = 54;
            this.btnProductDocument.Text = "Install license";
            this.btnProductDocument.ToolTip = "";
            this.btnProductDocument.UseVisualStyleBackColor = false;
            this.btnProductDocument.OnButtonClick += new System.EventHandler(this.licenseInstallation);
            // 
            // lblLicenseInfo
            // 
            this.lblLicenseInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenseInfo.DoNotChangeFont = true;
            this.lblLicenseInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenseInfo.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblLicenseInfo.IsUnicodeSupportOn = false;
            this.lblLicenseInfo.Location = new System.Drawing.Point(242, 8);
            this.lblLicenseInfo.Name = "lblLicenseInfo";
            this.lblLicenseInfo.Size = new System.Drawing.Size(222, 48);
            this.lblLicenseInfo.TabIndex = 53;
            this.lblLicenseInfo.Text = "Install a license or buy one to use all features.";
            // 
            // btnContinue
            // 
            this.btnContinue.BackColor = System.Drawing.Color.White;
            this.btnContinue.ButtonBackGroundImage = null;
            this.btnContinue.ButtonDisableImage = null;
            this.btnContinue.ButtonEnabled = true;
            this.btnContinue.ButtonText = null;
            this.btnContinue.ButtonTextFont = null;
            this.btnContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnContinue.IsDefault = false;
            this.btnContinue.Location = new System.Drawing.Point(126, 268);
            this.btnContinue.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(212, 40);
            this.btnContinue.TabIndex = 9;
            this.btnContinue.Text = "Continue";
            this.btnContinue.ToolTip = "";
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.OnButtonClick += new System.EventHandler(this.btnContinue_OnButtonClick);
            // 
            // lblUpgradeToStandardLicense
            // 
            this.lblUpgradeToStandardLicense.AutoSize = true;
            this.lblUpgradeToStandardLicense.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgradeToStandardLicense.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpgradeToStandardLicense.DoNotChangeFont = false;
            this.lblUpgradeToStandardLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeToStandardLicense.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblUpgradeToStandardLicense.IsUnicodeSupportOn = false;
            this.lblUpgradeToStandardLicense.Location = new System.Drawing.Point(286, 97);
            this.lblUpgradeToStandardLicense.Name = "lblUpgradeToStandardLicense";
            this.lblUpgradeToStandardLicense.Size = new System.Drawing.Size(124, 16);
            this.lblUpgradeToStandardLicense.TabIndex = 3;
            this.lblUpgradeToStandardLicense.Tag = "UpdatePanel";
            this.lblUpgradeToStandardLicense.Text = "Upgrade";
            this.lblUpgradeToStandardLicense.Click += new System.EventHandler(this.lnk_Upgrade_LinkClicked);
            // 
            // lblInstalledSuccess
            // 
            this.lblInstalledSuccess.AutoSize = true;
            this.lblInstalledSuccess.BackColor = System.Drawing.Color.Transparent;
            this.lblInstalledSuccess.DoNotChangeFont = false;
            this.lblInstalledSuccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstalledSuccess.ForeColor = System.Drawing.Color.DimGray;
            this.lblInstalledSuccess.IsUnicodeSupportOn = false;
            this.lblInstalledSuccess.Location = new System.Drawing.Point(36, 97);
            this.lblInstalledSuccess.Name = "lblInstalledSuccess";
            this.lblInstalledSuccess.Size = new System.Drawing.Size(240, 19);
            this.lblInstalledSuccess.TabIndex = 2;
            this.lblInstalledSuccess.Text = "License installed";
            // 
            // lblInstalledHeading
            // 
            this.lblInstalledHeading.AutoSize = true;
            this.lblInstalledHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblInstalledHeading.DoNotChangeFont = false;
            this.lblInstalledHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstalledHeading.ForeColor = System.Drawing.Color.DimGray;
            this.lblInstalledHeading.IsUnicodeSupportOn = false;
            this.lblInstalledHeading.Location = new System.Drawing.Point(18, 68);
            this.lblInstalledHeading.Name = "lblInstalledHeading";
            this.lblInstalledHeading.Size = new System.Drawing.Size(134, 18);
            this.lblInstalledHeading.TabIndex = 1;
            this.lblInstalledHeading.Text = "Congratulations!";
            // 
            // lblWelcome
            // 
            this.lblWelcome.AutoSize = true;
            this.lblWelcome.BackColor = System.Drawing.Color.Transparent;
            this.lblWelcome.DoNotChangeFont = false;
            this.lblWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcome.ForeColor = System.Drawing.Color.DimGray;
            this.lblWelcome.IsUnicodeSupportOn = false;
            this.lblWelcome.Location = new System.Drawing.Point(13, 22);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(119, 27);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Welcome";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pnlStorageDays);
            this.panel5.Controls.Add(this.pnlStorageDaysUnit);
            this.panel5.Controls.Add(this.lblUpgradeToPlayerWord1);
            this.panel5.Controls.Add(this.lblUpgradeToStorageDaysWord_Unit);
            this.panel5.Controls.Add(this.lblUpgradeToPlayerWord2);
            this.panel5.Controls.Add(this.lblUpgradeToStorageDaysWord);
            this.panel5.Controls.Add(this.pnlPlayer2);
            this.panel5.Controls.Add(this.pnlPlayer1);
            this.panel5.Location = new System.Drawing.Point(92, 134);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(280, 116);
            this.panel5.TabIndex = 13;
            // 
            // pnlStorageDays
            // 
            this.pnlStorageDays.BackColor = System.Drawing.Color.White;
            this.pnlStorageDays.Controls.Add(this.lblUpgradeToStorageDays);
            this.pnlStorageDays.InnerPanelColor = System.Drawing.Color.White;
            this.pnlStorageDays.IsFixed3D = false;
            this.pnlStorageDays.IsRoundedPanel = true;
            this.pnlStorageDays.Location = new System.Drawing.Point(162, 6);
            this.pnlStorageDays.Name = "pnlStorageDays";
            this.pnlStorageDays.OuterBorderColor = System.Drawing.Color.Gray;
            this.pnlStorageDays.Radius = 20;
            this.pnlStorageDays.Size = new System.Drawing.Size(46, 65);
            this.pnlStorageDays.TabIndex = 13;
            this.pnlStorageDays.XPosition = 3;
            this.pnlStorageDays.YPosition = 3;
            // 
            // lblUpgradeToStorageDays
            // 
            this.lblUpgradeToStorageDays.AutoSize = true;
            this.lblUpgradeToStorageDays.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgradeToStorageDays.DoNotChangeFont = false;
            this.lblUpgradeToStorageDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeToStorageDays.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblUpgradeToStorageDays.IsUnicodeSupportOn = false;
            this.lblUpgradeToStorageDays.Location = new System.Drawing.Point(7, 16);
            this.lblUpgradeToStorageDays.Name = "lblUpgradeToStorageDays";
            this.lblUpgradeToStorageDays.Size = new System.Drawing.Size(35, 37);
            this.lblUpgradeToStorageDays.TabIndex = 5;
            this.lblUpgradeToStorageDays.Text = "0";
            // 
            // pnlStorageDaysUnit
            // 
            this.pnlStorageDaysUnit.BackColor = System.Drawing.Color.White;
            this.pnlStorageDaysUnit.Controls.Add(this.lblUpgradeToStorageDays_Unit);
            this.pnlStorageDaysUnit.InnerPanelColor = System.Drawing.Color.White;
            this.pnlStorageDaysUnit.IsFixed3D = false;
            this.pnlStorageDaysUnit.IsRoundedPanel = true;
            this.pnlStorageDaysUnit.Location = new System.Drawing.Point(211, 6);
            this.pnlStorageDaysUnit.Name = "pnlStorageDaysUnit";
            this.pnlStorageDaysUnit.OuterBorderColor = System.Drawing.Color.Gray;
            this.pnlStorageDaysUnit.Radius = 20;
            this.pnlStorageDaysUnit.Size = new System.Drawing.Size(46, 65);
            this.pnlStorageDaysUnit.TabIndex = 14;
            this.pnlStorageDaysUnit.XPosition = 3;
            this.pnlStorageDaysUnit.YPosition = 3;
            // 
            // lblUpgradeToStorageDays_Unit
            // 
            this.lblUpgradeToStorageDays_Unit.AutoSize = true;
            this.lblUpgradeToStorageDays_Unit.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgradeToStorageDays_Unit.DoNotChangeFont = false;
            this.lblUpgradeToStorageDays_Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeToStorageDays_Unit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblUpgradeToStorageDays_Unit.IsUnicodeSupportOn = false;
            this.lblUpgradeToStorageDays_Unit.Location = new System.Drawing.Point(7, 16);
            this.lblUpgradeToStorageDays_Unit.Name = "lblUpgradeToStorageDays_Unit";
            this.lblUpgradeToStorageDays_Unit.Size = new System.Drawing.Size(35, 37);
            this.lblUpgradeToStorageDays_Unit.TabIndex = 5;
            this.lblUpgradeToStorageDays_Unit.Text = "0";
            // 
            // lblUpgradeToPlayerWord1
            // 
            this.lblUpgradeToPlayerWord1.AutoSize = true;
            this.lblUpgradeToPlayerWord1.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgradeToPlayerWord1.DoNotChangeFont = false;
            this.lblUpgradeToPlayerWord1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeToPlayerWord1.ForeColor = System.Drawing.Color.Gray;
            this.lblUpgradeToPlayerWord1.IsUnicodeSupportOn = false;
            this.lblUpgradeToPlayerWord1.Location = new System.Drawing.Point(27, 91);
            this.lblUpgradeToPlayerWord1.Name = "lblUpgradeToPlayerWord1";
            this.lblUpgradeToPlayerWord1.Size = new System.Drawing.Size(70, 15);
            this.lblUpgradeToPlayerWord1.TabIndex = 12;
            this.lblUpgradeToPlayerWord1.Text = "runs left";
            // 
            // lblUpgradeToStorageDaysWord_Unit
            // 
            this.lblUpgradeToStorageDaysWord_Unit.AutoSize = true;
            this.lblUpgradeToStorageDaysWord_Unit.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgradeToStorageDaysWord_Unit.DoNotChangeFont = false;
            this.lblUpgradeToStorageDaysWord_Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeToStorageDaysWord_Unit.ForeColor = System.Drawing.Color.Gray;
            this.lblUpgradeToStorageDaysWord_Unit.IsUnicodeSupportOn = false;
            this.lblUpgradeToStorageDaysWord_Unit.Location = new System.Drawing.Point(171, 74);
            this.lblUpgradeToStorageDaysWord_Unit.Name = "lblUpgradeToStorageDaysWord_Unit";
            this.lblUpgradeToStorageDaysWord_Unit.Size = new System.Drawing.Size(78, 15);
            this.lblUpgradeToStorageDaysWord_Unit.TabIndex = 15;
            this.lblUpgradeToStorageDaysWord_Unit.Text = "Editor";
            // 
            // lblUpgradeToPlayerWord2
            // 
            this.lblUpgradeToPlayerWord2.AutoSize = true;
            this.lblUpgradeToPlayerWord2.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgradeToPlayerWord2.DoNotChangeFont = false;
            this.lblUpgradeToPlayerWord2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeToPlayerWord2.ForeColor = System.Drawing.Color.Gray;
            this.lblUpgradeToPlayerWord2.IsUnicodeSupportOn = false;
            this.lblUpgradeToPlayerWord2.Location = new System.Drawing.Point(27, 74);
            this.lblUpgradeToPlayerWord2.Name = "lblUpgradeToPlayerWord2";
            this.lblUpgradeToPlayerWord2.Size = new System.Drawing.Size(72, 15);
            this.lblUpgradeToPlayerWord2.TabIndex = 11;
            this.lblUpgradeToPlayerWord2.Text = "Player";
            // 
            // lblUpgradeToStorageDaysWord
            // 
            this.lblUpgradeToStorageDaysWord.AutoSize = true;
            this.lblUpgradeToStorageDaysWord.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgradeToStorageDaysWord.DoNotChangeFont = false;
            this.lblUpgradeToStorageDaysWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeToStorageDaysWord.ForeColor = System.Drawing.Color.Gray;
            this.lblUpgradeToStorageDaysWord.IsUnicodeSupportOn = false;
            this.lblUpgradeToStorageDaysWord.Location = new System.Drawing.Point(171, 91);
            this.lblUpgradeToStorageDaysWord.Name = "lblUpgradeToStorageDaysWord";
            this.lblUpgradeToStorageDaysWord.Size = new System.Drawing.Size(70, 15);
            this.lblUpgradeToStorageDaysWord.TabIndex = 16;
            this.lblUpgradeToStorageDaysWord.Text = "runs left";
            // 
            // pnlPlayer2
            // 
            this.pnlPlayer2.BackColor = System.Drawing.Color.White;
            this.pnlPlayer2.Controls.Add(this.lblUpgradeToPlayer2);
            this.pnlPlayer2.InnerPanelColor = System.Drawing.Color.White;
            this.pnlPlayer2.IsFixed3D = false;
            this.pnlPlayer2.IsRoundedPanel = true;
            this.pnlPlayer2.Location = new System.Drawing.Point(67, 6);
            this.pnlPlayer2.Name = "pnlPlayer2";
            this.pnlPlayer2.OuterBorderColor = System.Drawing.Color.Gray;
            this.pnlPlayer2.Radius = 20;
            this.pnlPlayer2.Size = new System.Drawing.Size(46, 65);
            this.pnlPlayer2.TabIndex = 10;
            this.pnlPlayer2.XPosition = 3;
            this.pnlPlayer2.YPosition = 3;
            // 
            // lblUpgradeToPlayer2
            // 
            this.lblUpgradeToPlayer2.AutoSize = true;
            this.lblUpgradeToPlayer2.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgradeToPlayer2.DoNotChangeFont = false;
            this.lblUpgradeToPlayer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeToPlayer2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblUpgradeToPlayer2.IsUnicodeSupportOn = false;
            this.lblUpgradeToPlayer2.Location = new System.Drawing.Point(7, 16);
            this.lblUpgradeToPlayer2.Name = "lblUpgradeToPlayer2";
            this.lblUpgradeToPlayer2.Size = new System.Drawing.Size(35, 37);
            this.lblUpgradeToPlayer2.TabIndex = 5;
            this.lblUpgradeToPlayer2.Text = "0";
            // 
            // pnlPlayer1
            // 
            this.pnlPlayer1.BackColor = System.Drawing.Color.White;
            this.pnlPlayer1.Controls.Add(this.lblUpgradeToPlayer1);
            this.pnlPlayer1.InnerPanelColor = System.Drawing.Color.White;
            this.pnlPlayer1.IsFixed3D = false;
            this.pnlPlayer1.IsRoundedPanel = true;
            this.pnlPlayer1.Location = new System.Drawing.Point(18, 6);
            this.pnlPlayer1.Name = "pnlPlayer1";
            this.pnlPlayer1.OuterBorderColor = System.Drawing.Color.Gray;
            this.pnlPlayer1.Radius = 20;
            this.pnlPlayer1.Size = new System.Drawing.Size(46, 65);
            this.pnlPlayer1.TabIndex = 9;
            this.pnlPlayer1.XPosition = 3;
            this.pnlPlayer1.YPosition = 3;
            // 
            // lblUpgradeToPlayer1
            // 
            this.lblUpgradeToPlayer1.AutoSize = true;
            this.lblUpgradeToPlayer1.BackColor = System.Drawing.Color.Transparent;
            this.lblUpgradeToPlayer1.DoNotChangeFont = false;
            this.lblUpgradeToPlayer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeToPlayer1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblUpgradeToPlayer1.IsUnicodeSupportOn = false;
            this.lblUpgradeToPlayer1.Location = new System.Drawing.Point(7, 16);
            this.lblUpgradeToPlayer1.Name = "lblUpgradeToPlayer1";
            this.lblUpgradeToPlayer1.Size = new System.Drawing.Size(35, 37);
            this.lblUpgradeToPlayer1.TabIndex = 5;
            this.lblUpgradeToPlayer1.Text = "0";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblRemainingDays4);
            this.panel4.Controls.Add(this.lblRemainingDays5);
            this.panel4.Controls.Add(this.pnlRemainingDays3);
            this.panel4.Controls.Add(this.pnlRemainingDays2);
            this.panel4.Location = new System.Drawing.Point(92, 134);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(280, 116);
            this.panel4.TabIndex = 14;
            // 
            // lblRemainingDays4
            // 
            this.lblRemainingDays4.AutoSize = true;
            this.lblRemainingDays4.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingDays4.DoNotChangeFont = false;
            this.lblRemainingDays4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemainingDays4.ForeColor = System.Drawing.Color.Gray;
            this.lblRemainingDays4.IsUnicodeSupportOn = false;
            this.lblRemainingDays4.Location = new System.Drawing.Point(160, 55);
            this.lblRemainingDays4.Name = "lblRemainingDays4";
            this.lblRemainingDays4.Size = new System.Drawing.Size(70, 15);
            this.lblRemainingDays4.TabIndex = 12;
            this.lblRemainingDays4.Text = "remaining";
            // 
            // lblRemainingDays5
            // 
            this.lblRemainingDays5.AutoSize = true;
            this.lblRemainingDays5.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingDays5.DoNotChangeFont = false;
            this.lblRemainingDays5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemainingDays5.ForeColor = System.Drawing.Color.Gray;
            this.lblRemainingDays5.IsUnicodeSupportOn = false;
            this.lblRemainingDays5.Location = new System.Drawing.Point(160, 38);
            this.lblRemainingDays5.Name = "lblRemainingDays5";
            this.lblRemainingDays5.Size = new System.Drawing.Size(37, 15);
            this.lblRemainingDays5.TabIndex = 11;
            this.lblRemainingDays5.Text = "Days";
            // 
            // pnlRemainingDays3
            // 
            this.pnlRemainingDays3.BackColor = System.Drawing.Color.White;
            this.pnlRemainingDays3.Controls.Add(this.lblRemainingDays3);
            this.pnlRemainingDays3.InnerPanelColor = System.Drawing.Color.White;
            this.pnlRemainingDays3.IsFixed3D = false;
            this.pnlRemainingDays3.IsRoundedPanel = true;
            this.pnlRemainingDays3.Location = new System.Drawing.Point(106, 25);
            this.pnlRemainingDays3.Name = "pnlRemainingDays3";
            this.pnlRemainingDays3.OuterBorderColor = System.Drawing.Color.Gray;
            this.pnlRemainingDays3.Radius = 20;
            this.pnlRemainingDays3.Size = new System.Drawing.Size(46, 65);
            this.pnlRemainingDays3.TabIndex = 10;
            this.pnlRemainingDays3.XPosition = 3;
            this.pnlRemainingDays3.YPosition = 3;
            // 
            // lblRemainingDays3
            // 
            this.lblRemainingDays3.AutoSize = true;
            this.lblRemainingDays3.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingDays3.DoNotChangeFont = false;
            this.lblRemainingDays3.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemainingDays3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRemainingDays3.IsUnicodeSupportOn = false;
            this.lblRemainingDays3.Location = new System.Drawing.Point(7, 16);
            this.lblRemainingDays3.Name = "lblRemainingDays3";
            this.lblRemainingDays3.Size = new System.Drawing.Size(35, 37);
            this.lblRemainingDays3.TabIndex = 5;
            this.lblRemainingDays3.Text = "0";
            // 
            // pnlRemainingDays2
            // 
            this.pnlRemainingDays2.BackColor = System.Drawing.Color.White;
            this.pnlRemainingDays2.Controls.Add(this.lblRemainingDays2);
            this.pnlRemainingDays2.InnerPanelColor = System.Drawing.Color.White;
            this.pnlRemainingDays2.IsFixed3D = false;
            this.pnlRemainingDays2.IsRoundedPanel = true;
            this.pnlRemainingDays2.Location = new System.Drawing.Point(58, 25);
            this.pnlRemainingDays2.Name = "pnlRemainingDays2";
            this.pnlRemainingDays2.OuterBorderColor = System.Drawing.Color.Gray;
            this.pnlRemainingDays2.Radius = 20;
            this.pnlRemainingDays2.Size = new System.Drawing.Size(46, 65);
            this.pnlRemainingDays2.TabIndex = 9;
            this.pnlRemainingDays2.XPosition = 3;
            this.pnlRemainingDays2.YPosition = 3;
            // 
            // lblRemainingDays2
            // 
            this.lblRemainingDays2.AutoSize = true;
            this.lblRemainingDays2.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingDays2.DoNotChangeFont = false;
            this.lblRemainingDays2.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemainingDays2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRemainingDays2.IsUnicodeSupportOn = false;
            this.lblRemainingDays2.Location = new System.Drawing.Point(7, 16);
            this.lblRemainingDays2.Name = "lblRemainingDays2";
            this.lblRemainingDays2.Size = new System.Drawing.Size(35, 37);
            this.lblRemainingDays2.TabIndex = 5;
            this.lblRemainingDays2.Text = "0";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.lnkLearnMore);
            this.panel2.Controls.Add(this.lblSeparator);
            this.panel2.Controls.Add(this.pnlRememberSetting);
            this.panel2.Controls.Add(this.lblLiveForumInfo);
            this.panel2.Controls.Add(this.lblLiveTutorialInfo);
            this.panel2.Controls.Add(this.btnLiveTutorial);
            this.panel2.Controls.Add(this.btnLiveForum);
            this.panel2.Controls.Add(this.lblResourcesHeading);
            this.panel2.Location = new System.Drawing.Point(0, 78);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(475, 410);
            this.panel2.TabIndex = 11;
            // 
            // lnkLearnMore
            // 
            this.lnkLearnMore.AutoSize = true;
            this.lnkLearnMore.BackColor = System.Drawing.Color.White;
            this.lnkLearnMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkLearnMore.DoNotChangeFont = true;
            this.lnkLearnMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkLearnMore.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lnkLearnMore.IsUnicodeSupportOn = false;
            this.lnkLearnMore.Location = new System.Drawing.Point(40, 226);
            this.lnkLearnMore.Name = "lnkLearnMore";
            this.lnkLearnMore.Size = new System.Drawing.Size(127, 16);
            this.lnkLearnMore.TabIndex = 59;
            this.lnkLearnMore.Text = "Learn more";
            this.lnkLearnMore.Click += new System.EventHandler(this.lnkLearnMore_Click);
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparator.Location = new System.Drawing.Point(221, 139);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(25, 17);
            this.lblSeparator.TabIndex = 58;
            this.lblSeparator.Text = "or";
            // 
            // pnlRememberSetting
            // 
            this.pnlRememberSetting.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlRememberSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlRememberSetting.Controls.Add(this.lblNoThanks);
            this.pnlRememberSetting.Controls.Add(this.chkRememberSetting);
            this.pnlRememberSetting.Location = new System.Drawing.Point(0, 349);
            this.pnlRememberSetting.Name = "pnlRememberSetting";
            this.pnlRememberSetting.Size = new System.Drawing.Size(475, 62);
            this.pnlRememberSetting.TabIndex = 57;
            // 
            // lblNoThanks
            // 
            this.lblNoThanks.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblNoThanks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNoThanks.DoNotChangeFont = true;
            this.lblNoThanks.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoThanks.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblNoThanks.IsUnicodeSupportOn = false;
            this.lblNoThanks.Location = new System.Drawing.Point(385, 18);
            this.lblNoThanks.Name = "lblNoThanks";
            this.lblNoThanks.Size = new System.Drawing.Size(50, 18);
            this.lblNoThanks.TabIndex = 56;
            this.lblNoThanks.Text = "Close";
            this.lblNoThanks.Click += new System.EventHandler(this.btnNoThanks_OnButtonClick);
            // 
            // chkRememberSetting
            // 
            this.chkRememberSetting.BackColor = System.Drawing.Color.Transparent;
            this.chkRememberSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chkRememberSetting.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.chkRememberSetting.Location = new System.Drawing.Point(18, 18);
            this.chkRememberSetting.Name = "chkRememberSetting";
            this.chkRememberSetting.Size = new System.Drawing.Size(148, 17);
            this.chkRememberSetting.TabIndex = 0;
            this.chkRememberSetting.Text = "Show this at startup";
            this.chkRememberSetting.UseVisualStyleBackColor = false;
            this.chkRememberSetting.CheckedChanged += new System.EventHandler(this.chkRememberSetting_CheckedChanged);
            // 
            // lblLiveForumInfo
            // 
            this.lblLiveForumInfo.BackColor = System.Drawing.Color.White;
            this.lblLiveForumInfo.DoNotChangeFont = true;
            this.lblLiveForumInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLiveForumInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblLiveForumInfo.IsUnicodeSupportOn = false;
            this.lblLiveForumInfo.Location = new System.Drawing.Point(264, 187);
            this.lblLiveForumInfo.Name = "lblLiveForumInfo";
            this.lblLiveForumInfo.Size = new System.Drawing.Size(185, 65);
            this.lblLiveForumInfo.TabIndex = 52;
            this.lblLiveForumInfo.Text = "Chat with us about your automation needs.";
            // 
            // lblLiveTutorialInfo
            // 
            this.lblLiveTutorialInfo.BackColor = System.Drawing.Color.White;
            this.lblLiveTutorialInfo.DoNotChangeFont = true;
            this.lblLiveTutorialInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLiveTutorialInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblLiveTutorialInfo.IsUnicodeSupportOn = false;
            this.lblLiveTutorialInfo.Location = new System.Drawing.Point(40, 187);
            this.lblLiveTutorialInfo.Name = "lblLiveTutorialInfo";
            this.lblLiveTutorialInfo.Size = new System.Drawing.Size(185, 32);
            this.lblLiveTutorialInfo.TabIndex = 51;
            this.lblLiveTutorialInfo.Text = "Start with a ready-made task.";
            // 
            // btnLiveTutorial
            // 
            this.btnLiveTutorial.BackColor = System.Drawing.Color.White;
            this.btnLiveTutorial.ButtonBackGroundImage = null;
            this.btnLiveTutorial.ButtonDisableImage = null;
            this.btnLiveTutorial.ButtonEnabled = true;
            this.btnLiveTutorial.ButtonText = null;
            this.btnLiveTutorial.ButtonTextFont = null;
            this.btnLiveTutorial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLiveTutorial.IsDefault = false;
            this.btnLiveTutorial.Location = new System.Drawing.Point(30, 127);
            this.btnLiveTutorial.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnLiveTutorial.Name = "btnLiveTutorial";
            this.btnLiveTutorial.Size = new System.Drawing.Size(183, 40);
            this.btnLiveTutorial.TabIndex = 50;
            this.btnLiveTutorial.Text = "Automate a task";
            this.btnLiveTutorial.ToolTip = "";
            this.btnLiveTutorial.UseVisualStyleBackColor = false;
            this.btnLiveTutorial.OnButtonClick += new System.EventHandler(this.lnkAutomationLib_LinkClicked);
            // 
            // btnLiveForum
            // 
            this.btnLiveForum.BackColor = System.Drawing.Color.White;
            this.btnLiveForum.ButtonBackGroundImage = null;
            this.btnLiveForum.ButtonDisableImage = null;
            this.btnLiveForum.ButtonEnabled = true;
            this.btnLiveForum.ButtonText = null;
            this.btnLiveForum.ButtonTextFont = null;
            this.btnLiveForum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLiveForum.IsDefault = false;
            this.btnLiveForum.Location = new System.Drawing.Point(254, 118);
            this.btnLiveForum.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnLiveForum.Name = "btnLiveForum";
            this.btnLiveForum.Size = new System.Drawing.Size(192, 49);
            this.btnLiveForum.TabIndex = 9;
            this.btnLiveForum.Text = "Live chat";
            this.btnLiveForum.ToolTip = "";
            this.btnLiveForum.UseVisualStyleBackColor = false;
            this.btnLiveForum.OnButtonClick += new System.EventHandler(this.btnOption2_OnButtonClick);
            // 
            // lblResourcesHeading
            // 
            this.lblResourcesHeading.AutoSize = true;
            this.lblResourcesHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblResourcesHeading.DoNotChangeFont = false;
            this.lblResourcesHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResourcesHeading.ForeColor = System.Drawing.Color.DimGray;
            this.lblResourcesHeading.IsUnicodeSupportOn = false;
            this.lblResourcesHeading.Location = new System.Drawing.Point(26, 45);
            this.lblResourcesHeading.Name = "lblResourcesHeading";
            this.lblResourcesHeading.Size = new System.Drawing.Size(193, 27);
            this.lblResourcesHeading.TabIndex = 0;
            this.lblResourcesHeading.Text = "Getting started";
            // 
            // txtFocus
            // 
            this.txtFocus.ApplyWaterMark = false;
            this.txtFocus.BackColor = System.Drawing.Color.White;
            this.txtFocus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFocus.DefaultText = null;
            this.txtFocus.DoNotChangeFont = false;
            this.txtFocus.EnableF2Support = true;
            this.txtFocus.F2Form = null;
            this.txtFocus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFocus.ForeColor = System.Drawing.Color.Black;
            this.txtFocus.IsUnicodeSupportOn = false;
            this.txtFocus.Location = new System.Drawing.Point(-25, 0);
            this.txtFocus.Name = "txtFocus";
            this.txtFocus.Size = new System.Drawing.Size(10, 20);
            this.txtFocus.TabIndex = 1;
            this.txtFocus.ToolTip = "";
            // 
            // frmWelcomeWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 482);
            this.Controls.Add(this.txtFocus);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWelcomeWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welcome";
            this.Load += new System.EventHandler(this.WelcomeEventForm_Load);
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAALogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlLicenseButtons.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlStorageDays.ResumeLayout(false);
            this.pnlStorageDays.PerformLayout();
            this.pnlStorageDaysUnit.ResumeLayout(false);
            this.pnlStorageDaysUnit.PerformLayout();
            this.pnlPlayer2.ResumeLayout(false);
            this.pnlPlayer2.PerformLayout();
            this.pnlPlayer1.ResumeLayout(false);
            this.pnlPlayer1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlRemainingDays3.ResumeLayout(false);
            this.pnlRemainingDays3.PerformLayout();
            this.pnlRemainingDays2.ResumeLayout(false);
            this.pnlRemainingDays2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlRememberSetting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
    #endregion Private Methods
}
