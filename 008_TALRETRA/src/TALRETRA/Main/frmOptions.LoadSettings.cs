/*
 * Fills the options list with the entries allowed by the current feature flags, product type and
 * certificate type. When an entry is chosen, it swaps the visible settings panel and help index.
 * It also copies each group of saved values in _userSetOptions into the form's controls.
 * ShowSelectedPanel hides every panel and shows the one whose case matches the chosen entry name,
 * so those names must equal the Constants used when PopulateOptionList fills the list. Each Load
 * method reads one options group and sets check states, text and sometimes layout, and several of
 * them reset flags such as serverSettingsDirty, isCredentialsChanged, EmailEnabled and
 * ServerEnabled afterwards. LoadEmailSettings ends by calling ToggleEmailCredentials, and
 * ShowSelectedPanel calls ResetLayout, which calls ShowBannerImage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Automation.Common;
using System.ServiceProcess;
using TALRETRA.CustomControls;
using Automation.Util;
using System.Data.SqlClient;

namespace TALRETRA.Main
{
    public partial class frmOptions : AAForm
    {
        #region LNR
        /// <summary>
        /// Builds the entries in list order: auto-login first when that feature is on, then six
        /// fixed entries, then entries gated by ROI, certificate and product type, with Advanced
        /// always last. Clearing the items first keeps repeated calls from adding duplicates.
        /// Errors are logged and rethrown.
        /// </summary>
        private void PopulateOptionList()
        {
            try
            {
                pluginListBox.Items.Clear();
                if (FeatureAvailibility.AutologinFeature)
                    pluginListBox.Items.Add(Constants.OPT_AUTO_LOGIN);
                // The Java note shows only for a Server product with certificate type ONE running
                // as a trial; any other combination hides it.
                if (Routines.GetProductType() == Routines.ProductTypes.Server && Routines.GetCertificateType() == Routines.CertificateTypes.ONE && Routines.IsTrialVersion())
                {
                    javaNoteLabel.Visible = true;
                }
                else
                {
                    javaNoteLabel.Visible = false;
                }
                pluginListBox.Items.Add(Constants.OPT_DEPLOYMENT);
                pluginListBox.Items.Add(Constants.OPT_RECORD_TASK_SETTINGS);
                pluginListBox.Items.Add(Constants.OPT_VIEW_SETTINGS);
                pluginListBox.Items.Add(Constants.OPT_SERVER_SETTINGS);
                pluginListBox.Items.Add(Constants.OPT_PLAY_TASK_SETTINGS);
                pluginListBox.Items.Add(Constants.OPT_EMAIL_SETTINGS);

                // Non-controller products leave these checkbox visibilities and the advanced
                // panel's position as they were.
                if (ProductType == Routines.ProductTypes.Controller || ProductType == Routines.ProductTypes.ControllerWithRF)
                {
                    darkThemeCheckBox.Visible = suppressChanges;

                    compactModeCheckBox.Visible = suppressChanges;

                    showTooltipsCheckBox.Visible = suppressChanges;

                    // For controller products the four checkboxes follow suppressChanges. When it
                    // is true the advanced panel is placed at (3, 95); otherwise it moves up to
                    // the dark-theme checkbox's top to fill the gap left by the hidden controls.
                    if (suppressChanges)
                    {
                        darkThemeCheckBox.Visible = true;
                        compactModeCheckBox.Visible = true;
                        showTooltipsCheckBox.Visible = true;
                        javaDebugCheckBox.Visible = true;
                        pnlAdvanceSettings.Location = new Point(3, 95);
                    }
                    else
                    {
                        darkThemeCheckBox.Visible = false;
                        compactModeCheckBox.Visible = false;
                        showTooltipsCheckBox.Visible = false;
                        javaDebugCheckBox.Visible = false;
                        pnlAdvanceSettings.Top = darkThemeCheckBox.Top;
                    }
                }
                // The SMART recorder entry needs RoiEnabled and a certificate type other than ZERO
                // and FIVE, while pnlWebRecorder below follows RoiEnabled alone.
                if (RoiEnabled && Routines.GetCertificateType() != Routines.CertificateTypes.ZERO && Routines.GetCertificateType() != Routines.CertificateTypes.FIVE)
                {
                    pluginListBox.Items.Add(Constants.OPT_SMARTRECORDER);
                }
                if (ProductType == Routines.ProductTypes.Controller || ProductType == Routines.ProductTypes.ControllerWithRF)
                {
                    pluginListBox.Items.Add(Constants.OPT_EMAIL_NOTIFICATION);
                    // ShowIntroCheckBox visibility is tied to suppressChanges only for controller
                    // products.
                    ShowIntroCheckBox.Visible = suppressChanges;
                }
                if (RoiEnabled)
                {
                    pnlWebRecorder.Visible = true;
                }
                else
                {
                    pnlWebRecorder.Visible = false;
                }

                // Queries the product type again through Routines rather than the ProductType
                // field, and adds the service entry only for ControllerWithRF with the SMART
                // recorder enabled.
                if (Automation.Common.Routines.GetProductType() == Routines.ProductTypes.ControllerWithRF && Automation.Common.Routines.IsSMARTRecorderEnabled)
                {
                    pluginListBox.Items.Add(Constants.OPT_SERVICE);
                }
                pluginListBox.Items.Add(Constants.OPT_ADVANCED);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.MAIN, Log.LogTypes.ERROR, ex.StackTrace, string.Empty, ex);
                throw;
            }

        }
        void SetVisible(Control e, bool i)
        {
            e.Visible = i;
        }
        void HideRestrictedControls()
        {
            // Certificate types ZERO and FIVE hide the start-up and terms checkboxes and return
            // early, so the Server rule below is never applied to them.
            if (Routines.GetCertificateType() == Routines.CertificateTypes.ZERO || Routines.GetCertificateType() == Routines.CertificateTypes.FIVE)
            {
                SetVisible(loadOnStartupCheckBox, false);
                SetVisible(acceptTermsCheckBox, false);
                return;
            }

            if (Routines.GetProductType() == Routines.ProductTypes.Server)
            {
                SetVisible(pluginEnabledCheckBox, false);
                SetVisible(showToolbarCheckBox, false);
            }
        }
        /// <summary>
        /// e is an entry name as added by PopulateOptionList. All eleven panels are hidden first,
        /// then the matching one is shown and its help index recorded. A name that no case matches
        /// leaves every panel hidden, pnl as a new parentless Panel, and helpParentHandle at its
        /// previous value. Errors are logged but not rethrown, unlike PopulateOptionList.
        /// </summary>
        void ShowSelectedPanel(string e)
        {
            try
            {
                hotkeyButtonPanel.Visible = false;
                buttonPanel.Visible = false;
                footerPanel.Visible = false;
                generalPanel.Visible = false;
                hotkeyPanel.Visible = false;
                pluginSettingsPanel.Visible = false;
                clientPanel.Visible = false;
                pnlWebRecorder.Visible = false;
                javaPanel.Visible = false;
                pluginButtonPanel.Visible = false;
                pnlDeployment.Visible = false;
                Panel pnl = new Panel();
                switch (e)
                {
                    case Constants.OPT_AUTO_LOGIN:
                        hotkeyButtonPanel.Visible = true;
                        pnl = hotkeyButtonPanel;
                        helpParentHandle = 1010;
                        break;
                    case Constants.OPT_DEPLOYMENT:
                        pnlDeployment.Visible = true;
                        pnl = pnlDeployment;
                        // The deployment and record-task entries share help index 126.
                        helpParentHandle = 126;
                        break;
                    case Constants.OPT_RECORD_TASK_SETTINGS:
                        generalPanel.Visible = true;
                        pnl = generalPanel;
                        helpParentHandle = 126;
                        break;
                    case Constants.OPT_PLAY_TASK_SETTINGS:
                        footerPanel.Visible = true;
                        pnl = footerPanel;
                        helpParentHandle = 3018;
                        break;
                    case Constants.OPT_SERVER_SETTINGS:
                        pluginButtonPanel.Visible = true;
                        pnl = pluginButtonPanel;
                        helpParentHandle = 132;
                        break;
                    case Constants.OPT_VIEW_SETTINGS:
                        buttonPanel.Visible = true;
                        pnl = buttonPanel;
                        helpParentHandle = 128;
                        break;
                    case Constants.OPT_SMARTRECORDER:
                        pnlWebRecorder.Visible = true;
                        pnl = pnlWebRecorder;
                        helpParentHandle = 3054;
                        break;
                    case Constants.OPT_EMAIL_NOTIFICATION:
                        hotkeyPanel.Visible = true;
                        pnl = hotkeyPanel;
                        helpParentHandle = 3055;
                        break;
                    case Constants.OPT_EMAIL_SETTINGS:
                        pluginSettingsPanel.Visible = true;
                        pnl = pluginSettingsPanel;
                        helpParentHandle = 130;
                        break;
                    case Constants.OPT_SERVICE:
                        clientPanel.Visible = true;
                        pnl = clientPanel;
                        // Focus moves to the list only when it has at least one item.
                        if (JavaListView.Items.Count > 0)
                        {
                            JavaListView.Focus();
                        }
                        helpParentHandle = 5211;
                        break;
                    case Constants.OPT_ADVANCED:
                        // Collapses the extra about and support panels before javaPanel is shown.
                        ResetLayout();
                        javaPanel.Visible = true;
                        pnl = javaPanel;
                        helpParentHandle = 5295;
                        break;
                }
                pnl.BringToFront();
                // helpParentHandle is cast to uint; every value assigned above is positive.
                headerPanel.HelpIndexRounded = (uint)helpParentHandle;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.MAIN, Log.LogTypes.ERROR, ex.StackTrace.ToString(), String.Empty, ex);
            }
        }
        /// <summary>
        /// Drops the layout to two rows and hides the links, about, support and update panels. It
        /// then sizes the layout to end 10 pixels above supportPanel's top, which is still read
        /// while that panel is hidden; for example, supportPanel.Top 250 gives a height of 240.
        /// </summary>
        void ResetLayout()
        {
            javaLayoutPanel.RowCount = 2;
            linksPanel.Visible = false;
            aboutPanel.Visible = false;
            supportPanel.Visible = false;
            updatePanel.Visible = false;
            javaLayoutPanel.Height = supportPanel.Top - 10;
            ShowBannerImage();
        }
        /// <summary>
        /// Changes something only when HasRequiredRegistryKey returns true. Otherwise the activate
        /// button, image and link labels keep whatever visibility they already had.
        /// </summary>
        void ShowBannerImage()
        {
            if (HasRequiredRegistryKey())
            {
                activateButton.Visible = false;
                serverIconPictureBox.Image = Routines.GetImage("ReleaseNotes.png");
                serverIconPictureBox.Visible = true;
                helpLinkLabel.Visible = true;
                forumLinkLabel.Visible = true;
            }
        }       

        /// <summary>
        /// Shows or hides the credential panel according to rememberPasswordCheckBox and restacks
        /// loginPanel under it. With serverPanel at Top 40 and Height 60, the checked state puts
        /// loginPanel at 102 and the unchecked state at 42.
        /// </summary>
        void ToggleEmailCredentials()
        {
            if (rememberPasswordCheckBox.Checked)
            {
                serverPanel.Visible = true;
                loginPanel.Top = serverPanel.Top + serverPanel.Height + 2;
            }
            else
            {
                serverPanel.Visible = false;
                loginPanel.Top = serverPanel.Top + 2;
                // Unchecking clears both credential text boxes, which LoadEmailSettings fills with
                // the stored user name and password.
                serverPortTextBox.Text = string.Empty;
                serverAddressTextBox.Text = string.Empty;
            }
        }


        private void LoadAutologinSettings()
        {
            if (FeatureAvailibility.AutologinFeature)
            {
                // The auto-login fields load, and serverSettingsDirty resets, only when the
                // auto-login feature is available.
                serverSettingsDirty = false;
                if (_userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_Autologin == Constants.aaOpt_ON)
                {
                    chkAutologin.Checked = true;
                    // The stored password is shown only when auto-login is ON; otherwise the box
                    // is emptied.
                    loginPasswordTextBox.Text = _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_Password;
                }
                else
                {
                    chkAutologin.Checked = false;
                    loginPasswordTextBox.Clear();
                }
                // Runs after the check state is set and before the user name and keystroke fields
                // are filled.
                UpdateAutoLoginControls();
                loginUserNameTextBox.Text = _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_UserName;
                autoLoginKeystrokesTextBox.Text = _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_LoginKeystrokes;
                loginUserTextBox.Text = _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_UnlockKeystrokes;
            }
            // Runs whether or not the feature is available. confirmedSharedAccess is the inverse
            // of the checkbox: a stored ON checks the box and sets confirmedSharedAccess to false.
            if (_userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_LegalDisclaimers.Equals(Constants.aaOpt_ON))
            {
                confirmedSharedAccess = false;
                confirmSharedAccessCheckBox.Checked = true;
            }
            else
            {
                confirmedSharedAccess = true;
                confirmSharedAccessCheckBox.Checked = false;
            }
        }
        /// <summary>
        /// Fixes checkbox visibility for the product type and read-only mode first, then loads the
        /// advanced options group into the checkboxes.
        /// </summary>
        void LoadAdvancedSettings()
        {
            // Server products hide two checkboxes and move registrationPanel up into
            // showToolbarCheckBox's place.
            if (ProductType == Routines.ProductTypes.Server)
            {
                pluginEnabledCheckBox.Visible = false;
                showToolbarCheckBox.Visible = false;
                registrationPanel.Top = showToolbarCheckBox.Top;
            }
            // Read-only mode shows both checkboxes again after the Server rule has run, but
            // registrationPanel keeps its moved position.
            if (isReadOnlyMode)
            {
                showToolbarCheckBox.Visible = true;
                pluginEnabledCheckBox.Visible = true;
            }
            // Each flag below checks its box only when it equals aaOpt_ON: CaptureScreenShotRecord
            // sets showToolbarCheckBox, RecordMouseMove sets darkThemeCheckBox, RecordMouseClicks
            // sets compactModeCheckBox and RecordKeystrokes sets showTooltipsCheckBox.
            if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord == Constants.aaOpt_ON)
            {
                showToolbarCheckBox.Checked = true;
            }
            else
            {
                showToolbarCheckBox.Checked = false;
            }

            if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseMove == Constants.aaOpt_ON)
            {
                darkThemeCheckBox.Checked = true;
            }
            else
            {
                darkThemeCheckBox.Checked = false;
            }

            if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseClicks == Constants.aaOpt_ON)
            {
                compactModeCheckBox.Checked = true;
            }
            else
            {
                compactModeCheckBox.Checked = false;
            }

            if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordKeystrokes == Constants.aaOpt_ON)
            {
                showTooltipsCheckBox.Checked = true;
            }
            else
            {
                showTooltipsCheckBox.Checked = false;
            }
            // For certificate types ZERO and FIVE the logging flag is not read at all; the
            // checkbox and pnlLevel are simply hidden.
            if (currentCertificateType == Routines.CertificateTypes.ZERO || currentCertificateType == Routines.CertificateTypes.FIVE)
            {
                acceptTermsCheckBox.Visible = false;
                pnlLevel.Visible = false;
            }
            else
            {
                if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EnableLogging == Constants.aaOpt_ON)
                {
                    acceptTermsCheckBox.Checked = true;
                }
                else
                {
                    acceptTermsCheckBox.Checked = false;
                }
                // pnlLevel is shown only while acceptTermsCheckBox is unchecked, that is, when
                // EnableLogging is not ON.
                if (acceptTermsCheckBox.Checked)
                {
                    pnlLevel.Visible = false;
                }
                else
                {
                    pnlLevel.Visible = true;
                }
            }
            if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EditOnDoubleClick == Constants.aaOpt_ON)
            {
                sendStatsCheckBox.Checked = true;
            }
            else
            {
                sendStatsCheckBox.Checked = false;
            }
            // These three take pendingSettingsText or fixed values rather than anything from the
            // advanced options group.
            txtDirPath.Text = pendingSettingsText;
            showStatusBarCheckBox.Checked = true;
            registerButton.Enabled = true;
            if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_WRRecordMouseDown == Constants.aaOpt_ON)
            {
                javaDebugCheckBox.Checked = true;
            }
            else
            {
                javaDebugCheckBox.Checked = false;
            }
        }
        /// <summary>
        /// Adjusts the start-up path layout for the product type, then loads the runtime options
        /// group.
        /// </summary>
        private void LoadRuntimeSettings()
        {
            try
            {
                // Except for ControllerWithRF, hides the start-up path controls and shifts
                // useJavaCheckBox, javaPathTextBox and javaPathLabel up by the gap off. With
                // useJavaCheckBox at Top 60 and javaEnabledCheckBox at 30, off is 30 and the text
                // box moves from 90 to 60. A second call finds off at 0, so the shift is not
                // repeated.
                if (ProductType != Routines.ProductTypes.ControllerWithRF)
                {
                    javaEnabledCheckBox.Visible = false;
                    javaHomeTextBox.Visible = false;
                    pluginConfigButton.Visible = false;
                    int off = useJavaCheckBox.Top - javaEnabledCheckBox.Top;
                    useJavaCheckBox.Top = javaEnabledCheckBox.Top;
                    javaPathTextBox.Top = javaPathTextBox.Top - off;
                    javaPathLabel.Top = javaPathLabel.Top - off;
                }
                else
                {
                    javaEnabledCheckBox.Visible = true;
                    javaHomeTextBox.Visible = true;
                    pluginConfigButton.Visible = true;
                }

                // Server hides pluginEnabledCheckBox, but its check state is still loaded below.
                if (ProductType == Routines.ProductTypes.Server)
                {
                    pluginEnabledCheckBox.Visible = false;
                }

                if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay == Constants.aaOpt_ON)
                {
                    pluginEnabledCheckBox.Checked = true;
                }
                else
                {
                    pluginEnabledCheckBox.Checked = false;
                }

                // The timeout text box is enabled only when the timeout check is ON, while its
                // value is loaded either way.
                if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutCheck == Constants.aaOpt_ON)
                {
                    useJavaCheckBox.Checked = true;
                    javaPathTextBox.Enabled = true;
                }
                else
                {
                    useJavaCheckBox.Checked = false;
                    javaPathTextBox.Enabled = false;
                }
                javaPathTextBox.Text = _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutValue;

                if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_RunTaskAsAdmin == Constants.aaOpt_ON)
                {
                    javaAutoDetectCheckBox.Checked = true;
                }
                else
                {
                    javaAutoDetectCheckBox.Checked = false;
                }

                if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTaskCheck == Constants.aaOpt_ON)
                {
                    javaEnabledCheckBox.Checked = true;
                }
                else
                {
                    javaEnabledCheckBox.Checked = false;
                }
                // pluginConfigButton is enabled only while javaEnabledCheckBox is checked.
                if (javaEnabledCheckBox.Checked == true)
                {
                    pluginConfigButton.Enabled = true;
                }
                else
                {
                    pluginConfigButton.Enabled = false;
                }
                javaHomeTextBox.Text = _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTask;
                // Reset only after every field has loaded. An exception skips this step and is
                // neither logged nor rethrown, so later controls keep their prior state.
                isCredentialsChanged = false;
            }
            catch (Exception e)
            {
            }
        }
        void LoadViewSettings()
        {
            try
            {
                // ShowIntroCheckBox is inverted: a stored ON leaves it unchecked.
                if (_userSetOptions._optView.val_aaOpt_View_ShowIntro == Constants.aaOpt_ON)
                {
                    ShowIntroCheckBox.Checked = false;
                }
                else
                {
                    ShowIntroCheckBox.Checked = true;
                }
                // loadOnStartupCheckBox is checked only when both RunTimeWin and QueWin are ON;
                // when RunTimeWin is off, QueWin is ignored.
                if (_userSetOptions._optView.val_aaOpt_View_RunTimeWin == Constants.aaOpt_ON)
                {
                    RunTimeWindowCheckBox.Checked = true;
                    if (_userSetOptions._optView.val_aaOpt_View_QueWin == Constants.aaOpt_ON)
                    {
                        loadOnStartupCheckBox.Checked = true;
                    }
                    else
                    {
                        loadOnStartupCheckBox.Checked = false;
                    }
                }
                else
                {
                    RunTimeWindowCheckBox.Checked = false;
                    loadOnStartupCheckBox.Checked = false;
                }

                if (_userSetOptions._optView.val_aaOpt_View_ShowError == Constants.aaOpt_ON)
                {
                    ShowErrorCheckBox.Checked = true;
                }
                else
                {
                    ShowErrorCheckBox.Checked = false;
                }
                // Runs after all check states are set. Errors are logged and rethrown.
                UpdateStatusImage();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.MAIN, Log.LogTypes.ERROR, ex.StackTrace, string.Empty, ex);
                throw;
            }
        }
        /// <summary>
        /// Copies the six notification fields into their text boxes, then clears EmailEnabled after
        /// the fields are filled.
        /// </summary>
        void LoadEmailNotificationSettings()
        {
            EmailToTextBox.Text = _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_To;
            txtFrom.Text = _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_From;
            EmailBccTextBox.Text = _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Bcc;
            EmailCcTextBox.Text = _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Cc;
            EmailSubjectTextBox.Text = _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Subject;
            EmailMessageTextBox.Text = _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Msg;
            EmailEnabled = false;

        }
        /// <summary>
        /// The host goes to proxyUserTextBox, the port to proxyTextBox and the password to
        /// serverAddressTextBox. The user name goes to serverPortTextBox, and checks
        /// rememberPasswordCheckBox, only when it is not empty.
        /// </summary>
        void LoadEmailSettings()
        {
            string Usernamne = string.Empty;
            proxyUserTextBox.Text = _userSetOptions._optEmailSettings.val_aaOpt_HostServer;
            proxyTextBox.Text = _userSetOptions._optEmailSettings.val_aaOpt_port;
            Usernamne = _userSetOptions._optEmailSettings.val_aaOpt_User;
            serverAddressTextBox.Text = _userSetOptions._optEmailSettings.val_aaOpt_PassWord;
            // With no stored user name the box stays unchecked, and ToggleEmailCredentials at the
            // end then clears the password loaded above. So a stored password with an empty user
            // name ends up as an empty box.
            if (Usernamne != string.Empty)
            {
                rememberPasswordCheckBox.Checked = true; 
                serverPortTextBox.Text = Usernamne;
            }
            else
            {
                rememberPasswordCheckBox.Checked = false;
            }
            // ShowGreenImage drives autoLoginCheckBox and UseSSL drives autoStartCheckBox; each
            // box is checked only when its value compares equal to aaOpt_ON.
            if (_userSetOptions._optEmailSettings.val_aaOpt_ShowGreenImage.CompareTo(Constants.aaOpt_ON) == 0)
            {
                autoLoginCheckBox.Checked = true;
            }
            else
            {
                autoLoginCheckBox.Checked = false;
            }

            if (_userSetOptions._optEmailSettings.val_aaOpt_UseSSL.CompareTo(Constants.aaOpt_ON) == 0)
            {
                autoStartCheckBox.Checked = true;       
            }
            else
            {
                autoStartCheckBox.Checked = false;
            }
            // Must run after rememberPasswordCheckBox is set, since it reads that check state to
            // place and clear the credential fields.
            ToggleEmailCredentials();
        }
        void LoadServerSettings()
        {
            // For controller products with auto-registration, the server labels and
            // sharedAccessPanel are shown. Without auto-registration, the stored IP address and
            // port are shown instead and the panel is hidden. ServerEnabled is reset in both
            // cases.
            if (ProductType == Routines.ProductTypes.Controller || ProductType == Routines.ProductTypes.ControllerWithRF)
            {
                if (Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled)
                {
                    LoadServerAddresses();
                    sharedAccessPanel.Visible = true;
                    LoadAutoRegistrationVisibility();
                }
                else
                { 
                    IpAddressTextBox.Text = _userSetOptions._optServerSettings.val_aaOpt_ServerSettings_IPAddress;
                    PortTextBox.Text = _userSetOptions._optServerSettings.val_aaOpt_ServerSettings_Port; 
                    sharedAccessPanel.Visible = false;
                }
                ServerEnabled = false;
            }
            // Applies to every product type: when IP is enabled, the address and port boxes are
            // disabled whatever was loaded into them.
            if (Routines.IsIPEnabled)
            {
                IpAddressTextBox.Enabled = false;
                PortTextBox.Enabled = false;
            }
        }
        void LoadAutoRegistrationVisibility()
        {
            bool enabled;
            // bool.TryParse leaves enabled false when the configured text is not "true" or "false"
            // in any letter case, so in that case the label stays hidden.
            bool.TryParse(Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Server, Constants.aaOpt_Section,
                                Constants.aaOpt_Key_Single_Tenant_DataAnalytics,
                               Constants.aaOpt_Value_Single_Tenant_DataAnalytics), out enabled);
                               
            taskStopHotkeyLabel.Visible = enabled;
        }
        void LoadServerAddresses()
        {
            // Expects at least three entries, read in order as status, name and version; a shorter
            // array throws IndexOutOfRangeException.
            string[] strListValues = Settings.ReadServerSettings();
            serverStatusLabel.Text = strListValues[0];
            serverNameLabel.Text = strListValues[1];
            serverVersionLabel.Text = strListValues[2];
        }
        #endregion
    }
}
