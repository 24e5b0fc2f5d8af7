using TALRETRA.CustomControls;
using Automation.Resources;
using System;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    public partial class frmOptions : AAForm
    {
        void BrowsePathButton_Click(object sender, EventArgs e)
        {
            if (IsCallFromTest)
                return;

            try
            {
                if (Global.GetOSName() != OsNameEnum.Windows_2K)
                {
                    using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                    {
                        folderBrowserDialog.Description = "Choose Base Folder for BotCreatorStudio Deployment Package:";
                        folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);


                        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            ApplicationPathMethods appPathMethods = new ApplicationPathMethods();

                            ApplicationPathMethods.NewApplicationPath = Path.Combine(folderBrowserDialog.SelectedPath, "BotCreatorStudio");

                            string strErrorMessage = appPathMethods.ValidatePath();
                            if (!strErrorMessage.Equals(string.Empty))
                            {
                                MessageBox.Show(strErrorMessage, Automation.Common.Routines.GetProductTitle(), MessageBoxButtons.OK);
                                return;
                            }

                            Main.ToolsOptions.frmOptionWinLogin frmWinOptLogin = new ToolsOptions.frmOptionWinLogin();
                            if (frmWinOptLogin.ShowDialog() == DialogResult.Yes)
                            {
                                if ((Convert.ToBoolean(frmWinOptLogin.IsWindowLogOn)))
                                {
                                    txtDirPath.Text = ApplicationPathMethods.NewApplicationPath;
                                    lastServerAddress = frmWinOptLogin.Username;
                                    lastUserName = frmWinOptLogin.Password;
                                }
                                frmWinOptLogin.Dispose();
                            }
                            else
                                return;
                        }
                        else
                            return;
                    }
                }
                else
                    MessageBox.Show("\"" + Automation.CommonUtilities.Configuration.ProductName_PROJECTION + "\" may not be installed on Windows XP and Windows Vista. ", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);


                if (txtDirPath.Text.IndexOf(pendingSettingsText) != -1)
                {
                    MessageBox.Show("Cannot install " + Automation.CommonUtilities.Configuration.ProductName_PROJECTION + "in the current Installation Folder which is on the subpath of Installation"
                                     + "base " + pendingSettingsText + "Please select the another Install Directory the path on which is not the subpath of current Installation path", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtDirPath.Focus();
                }

                EnableDisable(true);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Default, Automation.Common.Log.LogTypes.Error, "frmOptions.txtDirPath_DoubleClick", string.Empty, ex);
                throw;
            }
        }

        void chkBox_CheckedChanged(object sender, EventArgs e)
        {
            EmailEnabled = true;
            EnableDisable(true);
        }

        void OnGeneralOptionCheckChanged(object sender, EventArgs e)
        {
            EmailEnabled = true;
            EnableDisable(true);
        }

        void OnGeneralOptionTextChanged(object sender, EventArgs e)
        {
            EmailEnabled = true;
            EnableDisable(true);
        }

        void OnGeneralOptionSelected(object sender, EventArgs e)
        {
            EmailEnabled = true;
            EnableDisable(true);
        }

        void OnGeneralOptionValueChanged(object sender, EventArgs e)
        {
            EmailEnabled = true;
            EnableDisable(true);
        }

        void OnGeneralOptionEdited(object sender, EventArgs e)
        {
            EmailEnabled = true;
            EnableDisable(true);
        }

        void OnAutoLoginChanged(object sender, EventArgs e)
        {
            serverSettingsDirty = true;
            EnableDisable(true);
        }

        void OnAutoLoginCheckChanged2(object sender, EventArgs e)
        {
            serverSettingsDirty = true;
            EnableDisable(true);
        }

        void OnAutoLoginTextChanged(object sender, EventArgs e)
        {
            serverSettingsDirty = true;
            EnableDisable(true);
        }

        void OnAdvancedOptionChanged(object sender, EventArgs e)
        {
            ServerEnabled = true;
            EnableDisable(true);
        }

        void OnAdvancedOptionEdited(object sender, EventArgs e)
        {
            ServerEnabled = true;
            EnableDisable(true);
        }

        void OnRuntimeOptionChanged(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        void OnEmailOptionChanged(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        void OnOptionRefresh(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        void OnOptionUpdated(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        void SyncDependentControlEnabled(object sender, EventArgs e)
        {
            if (showStatusBarCheckBox.Checked == true)
            {
                registerButton.Enabled = true;
            }
            else
            {
                registerButton.Enabled = false;
            }
        }

        private void LoadOptionsIntoForm()
        {
            if (IsCallFromTest) 
                return;

            try
            {
                ApplicationPathMethods.IsChangeApplicationPath = false;
                TaskStopHotkey.DefaultHotKey = "Alt + P";
                _userSetOptions = new AAoptions();
                applicationPaths = new ApplicationPathMethods();
                optionErrorMessage = new AAOptionErrMsg();

                UpdatePanelVisibility();

                ProductType = Automation.Common.Routines.GetProductType();
                currentCertificateType = Automation.Common.Routines.GetCertificateType();

                pendingSettingsText = Automation.Common.Routines.GetApplicationPath();

                savedProxy = string.Empty;
                savedLicenseKey = string.Empty;
                savedUserName = string.Empty;
                savedSettingValue = string.Empty;

                logoPictureBox.Image = Global.GetImage("option_Green.gif");
                bannerPictureBox.Image = Global.GetImage("option_Red.gif");
                iconPictureBox.Image = Global.GetImage("option_green1.gif");

                switch (ProductType)
                {
                    case Automation.Common.Routines.ProductTypes.Standalone:
                        savedPassword = "Option";
                        savedPort = "http://www.vendor.example";
                        break;

                    case Automation.Common.Routines.ProductTypes.ListedCertified:
                        savedPassword = "Certification Lab";
                        savedPort = "http://www.partners.vendor.example/";
                        break;

                    case Automation.Common.Routines.ProductTypes.LicensedCompleted:
                        savedPassword = "Control Room";
                        savedPort = "http://www.vendor.example";
                        break;
                }
                
                if (this.ProductType == Automation.Common.Routines.ProductTypes.LicensedCompleted || this.ProductType == Automation.Common.Routines.ProductTypes.ListedCertified)
                {
                    if (Global.ClientInfo != null)
                    {
                        suppressChanges = Global.svrCommunication.GetCreatePermission();
                    }
                    else
                    {
                        suppressChanges = true;
                    }
                    this.isReadOnlyMode = true;
                    this.RoiEnabled = true;
                }
                else
                {
                    suppressChanges = true;
                    this.isReadOnlyMode = false;
                    this.RoiEnabled = false;
                }

                this.AcceptButton = this.startHotkeyButton;
                this.CancelButton = this.stopHotkeyButton;

                linksPictureBox.Image = Automation.Common.Routines.GetImage("picSecurity.png");
                serverBannerPictureBox.Image = Automation.Common.Routines.GetImage("picAdvanced.png");
                aboutPictureBox.Image = Automation.Common.Routines.GetImage("picAutologin.png");
                supportPictureBox.Image = Automation.Common.Routines.GetImage("setting.png");
                updateIconPictureBox.Image = Automation.Common.Routines.GetImage("picWaitTime.png");
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Default, Automation.Common.Log.LogTypes.Error, "frmOptions.ConfigLookAndFeel", string.Empty, ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// Checking of Auto Login  option is selected or not
        private bool ValidateAndSaveAutoLogin()
        {
            try
            {
                if (Automation.Common.FeatureAvailibility.AutologinFeature)
                {
                    if (chkAutologin.Checked)
                    {
                        if (loginUserNameTextBox.Text == string.Empty)
                        {
                            MessageBox.Show("Please enter the Autologin user name as it is absent.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            skipUserNameCheck = true;
                            SelectJavaItem("Autologin");
                            loginUserNameTextBox.Focus();
                            return false;
                        }
                        else if (loginPasswordTextBox.Text == string.Empty)
                        {
                            MessageBox.Show("Please enter the Autologin password as it is empty.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SelectJavaItem("Autologin");
                            loginPasswordTextBox.Focus();
                            return false;
                        }
                        else if (autoLoginKeystrokesTextBox.Text == string.Empty)
                        {
                            MessageBox.Show("Please enter the Auto login keystrokes as it is empty.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SelectJavaItem("Autologin");
                            autoLoginKeystrokesTextBox.Focus();
                            return false;
                        }
                        else if (loginUserTextBox.Text == string.Empty)
                        {
                            MessageBox.Show("Please enter the Auto unlock keystrokes as it is empty.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SelectJavaItem("Autologin");
                            loginUserTextBox.Focus();
                            return false;
                        }

                        if (!IsPasswordValid(autoLoginKeystrokesTextBox.Text))
                        {
                            MessageBox.Show("Please enter the Auto login keystrokes correctly.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SelectJavaItem("Autologin");
                            autoLoginKeystrokesTextBox.Focus();
                            return false;
                        }
                        if (!IsPasswordValid(loginUserTextBox.Text))
                        {
                            MessageBox.Show("Please enter the Auto unlock keystrokes correctly.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SelectJavaItem("Autologin");
                            loginUserTextBox.Focus();
                            return false;
                        }
                    }
                    if (serverSettingsDirty)
                    {
                        if (chkAutologin.Checked)
                        {
                            serverSettingsDirty = false;
                            _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_Autologin = "true";
                            _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_UserName = loginUserNameTextBox.Text;
                            _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_Password = loginPasswordTextBox.Text;
                            _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_LoginKeystrokes = autoLoginKeystrokesTextBox.Text;
                            _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_UnlockKeystrokes = loginUserTextBox.Text;
                        }
                        else
                            _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_Autologin = "false";
                        _userSetOptions._optAutoLogin.isChanged = true;
                    }
                }
                _userSetOptions._optAutoLogin.val_aaOpt_AutoLogin_LegalDisclaimers = (confirmSharedAccessCheckBox.Checked) ? "true" : "false";
            }
            catch (Exception e)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Default, Automation.Common.Log.LogTypes.Error, "frmOptions.IsAutoLoginOptionFine", string.Empty, e);
                throw;
            }
            return true;
        }

        /// Checking of Advance Settings options is completed or not
        private bool SaveAdvancedSettings()
        {
            try
            {
                if (darkThemeCheckBox.Checked)
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseMove = "true";
                else
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseMove = "false";

                if (compactModeCheckBox.Checked)
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseClicks = "true";
                else
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseClicks = "false";

                if (showTooltipsCheckBox.Checked)
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordKeystrokes = "true";
                else
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordKeystrokes = "false";

                if (showToolbarCheckBox.Checked)
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord = "true";
                else
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord = "false";


                if (sendStatsCheckBox.Checked)
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EditOnDoubleClick = "true";
                else
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EditOnDoubleClick = "false";

                if (acceptTermsCheckBox.Visible)
                {
                    if (acceptTermsCheckBox.Checked)
                        _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EnableLogging = "true";
                    else
                        _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EnableLogging = "false";
                }

                _userSetOptions._optAdvanceSettings.isChanged = true;

                if (this.showStatusBarCheckBox.Checked && txtDirPath.Text != pendingSettingsText)
                {
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_ApplicationPath = txtDirPath.Text;
                    clientRegistered = true;
                }

                if (javaDebugCheckBox.Checked)
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_WRRecordMouseDown = "true";
                else
                    _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_WRRecordMouseDown = "false";

                return true;


            }
            catch (Exception e)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Default, Automation.Common.Log.LogTypes.Error, "frmOptions.IsAdvanceSettingsFine", string.Empty, e);
                throw;
            }

        }

        /// Checking of Runtime Settings is completed or not
        private bool SaveRuntimeSettings()
        {
            try
            {
                if (useJavaCheckBox.Checked)
                    _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutCheck = "true";
                else
                    _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutCheck = "false";

                if (pluginEnabledCheckBox.Checked)
                    _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay = "true";
                else
                    _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay = "false";

                if (javaAutoDetectCheckBox.Checked)
                    _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_RunTaskAsAdmin = "true";
                else
                    _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_RunTaskAsAdmin = "false";

                if (javaEnabledCheckBox.Checked)
                    _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTaskCheck = "true";
                else
                    _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTaskCheck = "false";

                _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutValue = javaPathTextBox.Text;
                _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTask = javaHomeTextBox.Text;

                _userSetOptions._optRuntimeSettings.isChanged = true;
                isCredentialsChanged = false;
                return true;
            }
            catch (Exception e)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Default, Automation.Common.Log.LogTypes.Error, "frmOptions.IsRuntimeSettingsFine", string.Empty, e);
                throw;
            }
        }

        /// Checking of Email server Settings options is fine or not
        private bool ValidateAndSaveEmailSettings()
        {
            try
            {
                if (rememberPasswordCheckBox.Checked && serverPortTextBox.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter a valid Email Address as it is empty.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SelectJavaItem("EmailServer");
                    serverPortTextBox.Focus();
                    return false;
                }
                if (!Automation.Common.Routines.CheckForNetFrameworkVersion4_0())
                {
                    MessageBox.Show("Please install .Net 4.0 Framework for Email Notification", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    SelectJavaItem("EmailServer");
                    proxyTextBox.Focus();
                    return false;
                }
                if (autoStartCheckBox.Checked)
                    _userSetOptions._optEmailSettings.val_aaOpt_UseSSL = "true";
                else
                    _userSetOptions._optEmailSettings.val_aaOpt_UseSSL = "false";

                if (autoLoginCheckBox.Checked)
                    _userSetOptions._optEmailSettings.val_aaOpt_ShowGreenImage = "true";
                else
                    _userSetOptions._optEmailSettings.val_aaOpt_ShowGreenImage = "false";

                _userSetOptions._optEmailSettings.val_aaOpt_HostServer = proxyUserTextBox.Text.Trim();
                _userSetOptions._optEmailSettings.val_aaOpt_User = serverPortTextBox.Text.Trim();
                _userSetOptions._optEmailSettings.val_aaOpt_port = proxyTextBox.Text.Trim();
                _userSetOptions._optEmailSettings.val_aaOpt_PassWord = serverAddressTextBox.Text.Trim();

                _userSetOptions._optEmailSettings.isChanged = true;
            }
            catch (Exception e)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Default, Automation.Common.Log.LogTypes.Error, "frmOptions.IsEmailOptionsFine", string.Empty, e);
                throw;
            }

            return true;
        }
    }
}
