/*
 * Runs the options dialog, where a list box of option groups picks which settings panel is shown,
 * and edits across the panels are collected until the user saves them. Almost every change handler
 * reports the edit through EnableDisable(true), and the save paths (OK and reload) go through
 * TrySaveOptions, acting only when it returns true. Registration, login and unregistration buttons
 * show a startup message instead whenever Routines.IsIPEnabled is true, and otherwise open the
 * server dialogs and then refresh the server panel. Form_Load fills the form and option list
 * before loading settings and the Java list, and the private flags below carry state between these
 * handlers.
 */
namespace TALRETRA.Main
{
    using TALRETRA.CustomControls;
    using TALRETRA.Main.ServerCommunication;
    using TALRETRA.Main.UserControls;
    using Automation.Common;
    using Automation.Common.SystemLog;
    using Automation.Resources;
    using Automation.Util.Configuration;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class frmOptions : AAForm
    {
        /// <summary>
        /// Group and label texts used by the dialog; the public ones can also be read from outside
        /// the class.
        /// </summary>
        private const string NoneLabel = "[None]";
        private const string AutoLoginSettingsLabel = "Auto Login Settings";
        public const string constEmailNotification = "Email Notification";
        public const string constEmailSettings = "Email Settings";
        private const string constView = "View";
        private const string HotkeysLabel = "Hotkeys";
        private const string AdvancedSettingsLabel = "Advanced Settings";
        public const string constROI = "ROI Settings";
        public const string constServerSettings = "Server Settings";
        private const string RuntimeSettingsLabel = "Runtime Settings";
        private const string constPlugin = "Plugin Settings";
        public const string constJavaSettings = "Java Settings";
        private LogXml logXml;
        /// <summary>
        /// Option objects exposed publicly; _userSetOptions is reloaded from stored settings after
        /// a successful unregistration.
        /// </summary>
        public AAoptions _userSetOptions;
        public AAoptions _userGetOptions;
        private bool RoiEnabled;
        /// <summary>
        /// State flags shared by the handlers below; serverSettingsDirty is set whenever the server
        /// address or proxy settings are edited.
        /// </summary>
        private bool suppressChanges;
        private string savedUserName;
        private string savedPassword;
        private string savedAddress;
        private string savedPort;
        private string savedProxy;
        private string savedLicenseKey;
        private string _optionSetectedfrmPropertyBtn;
        private bool _panel_server;
        private string pendingSettingsText;
        private bool EmailEnabled;
        private bool serverSettingsDirty;
        private bool ServerEnabled;
        /// <summary>
        /// Public flags that record that a hotkey control held a key other than "None" when its
        /// change handler ran; they are only ever set to true here.
        /// </summary>
        public bool IsStartHotkeyChanged;
        public bool IsStopHotkeyChanged;
        public bool IsTaskStopHotkeyChanged;
        private bool isReadOnlyMode;
        private Routines.ProductTypes ProductType;
        private Routines.CertificateTypes currentCertificateType;
        private AAOptionErrMsg optionErrorMessage;
        private bool clientRegistered;
        /// <summary>
        /// One-shot flag: when true, the next UserName_Validating call clears it and skips the
        /// user-name comparison.
        /// </summary>
        private bool skipUserNameCheck;
        /// <summary>
        /// Set after a successful save from the reload handler, just before settings are loaded
        /// again.
        /// </summary>
        private bool reloadRequested;
        /// <summary>
        /// Controls whether checking the shared-access box asks for confirmation; see
        /// ConfirmSharedAccess_CheckedChanged.
        /// </summary>
        private bool confirmedSharedAccess;
        private string lastServerAddress;
        private string lastUserName;
        private bool isCredentialsChanged;
        /// <summary>
        /// Index of the option group last acted on, starting at -1 so that the first real selection
        /// (0 or above) always counts as a change.
        /// </summary>
        private int _group_selected_index = -1;
        private ApplicationPathMethods applicationPaths;
        /// <summary>
        /// Window handle passed to the help viewer when F1 is pressed.
        /// </summary>
        private int helpParentHandle;
        private string[] AltJavaFileNames;
        private string[] JavaFileNames;
        private string JavaFolderName;
        private string JavaInstallPath;
        private string AltJavaFolderName;
        private bool IsJavaSettingPending;
        private bool IsSelectionPending;
        private string JavaBit;
        private string licenseServerUrl;
        private IContainer components;
        private AAPanel mainPanel;
        private AAHeaderPanel headerPanel;
        private Panel generalPanel;
        private Panel loginPanel;
        private AACheckBox autoLoginCheckBox;
        private AALineControl separatorLine;
        private AALabel autoLoginLabel;
        private AACheckBox rememberPasswordCheckBox;
        private AACheckBox autoStartCheckBox;
        private Panel serverPanel;
        private AALabel serverAddressLabel;
        private AATextBox serverAddressTextBox;
        private AALabel serverPortLabel;
        private AATextBox serverPortTextBox;
        private AALabel serverTimeoutLabel;
        private AALabel proxyLabel;
        private AATextBox proxyTextBox;
        private AALabel proxyPortLabel;
        private AALabel proxyUserLabel;
        private AATextBox proxyUserTextBox;
        private AALabel proxyPasswordLabel;
        private Panel hotkeyPanel;
        private AALabel startHotkeyLabel;
        private AALabel stopHotkeyLabel;
        private AALabel taskStopHotkeyLabel;
        private AALabel hotkeyHintLabel;
        private AALabel hotkeyWarningLabel;
        private AATextBox PortTextBox;
        private AATextBox IpAddressTextBox;
        private AALabel hotkeyTitleLabel;
        private AALabel hotkeyDescriptionLabel;
        private Panel emailPanel;
        private AATextBox EmailMessageTextBox;
        private AATextBox EmailSubjectTextBox;
        private AALabel emailSubjectLabel;
        private AATextBox EmailBccTextBox;
        private AALabel logPathLabel;
        private AATextBox EmailCcTextBox;
        private AALabel pluginPathLabel;
        private AATextBox EmailToTextBox;
        private AALabel runtimeDirLabel;
        private AALabel maxThreadsLabel;
        private AATextBox maxThreadsTextBox;
        private AALabel advancedNoteLabel;
        private Panel roiPanel;
        private AALabel pluginListLabel;
        private AATextBox RoiValueTextBox;
        private AALabel pluginNameLabel;
        private AALabel pluginVersionLabel;
        private AALabel pluginDescriptionLabel;
        private Panel buttonPanel;
        private AACommandButton okButton;
        private AACommandButton cancelButton;
        private AACommandButton applyButton;
        private AALabel footerLabel1;
        private AALabel footerLabel2;
        private AALabel footerLabel3;
        private AALabel footerLabel4;
        private Panel footerPanel;
        private Panel viewPanel;
        private AALabel viewLabel;
        private AACheckBox showToolbarCheckBox;
        private AACheckBox showStatusBarCheckBox;
        private AACheckBox showTooltipsCheckBox;
        private AACheckBox compactModeCheckBox;
        private AACheckBox darkThemeCheckBox;
        private Panel hotkeyButtonPanel;
        private AACommandButton resetHotkeysButton;
        private AACommandButton importHotkeysButton;
        private AALabel hotkeyGroupLabel;
        private AALabel hotkeyNoteLabel;
        private AALabel productNoteLabel;
        private AATextBox loginUserTextBox;
        private AALabel loginUserLabel;
        private AATextBox autoLoginKeystrokesTextBox;
        private AALabel loginPasswordLabel;
        private AATextBox loginPasswordTextBox;
        private AALabel loginDomainLabel;
        private AATextBox loginUserNameTextBox;
        private AALabel loginHintLabel;
        private AACheckBox productOptionCheckBox;
        private AALabel productTitleLabel;
        private AACommandButton registerButton;
        private AATextBox registrationKeyTextBox;
        private Panel registrationPanel;
        private AACheckBox acceptTermsCheckBox;
        private AACheckBox sendStatsCheckBox;
        private Panel productPanel;
        private AALabel versionLabel;
        private AALabel copyrightLabel;
        private AALabel websiteLabel;
        private PictureBox logoPictureBox;
        private PictureBox iconPictureBox;
        private PictureBox bannerPictureBox;
        private HotkeyControl TaskStopHotkey;
        private HotkeyControl StopHotkey;
        private HotkeyControl StartHotkey;
        private Panel hotkeyControlPanel;
        private AACommandButton startHotkeyButton;
        private AACommandButton stopHotkeyButton;
        private AACommandButton actionButton;
        private Panel pluginButtonPanel;
        private PictureBox pluginIconPictureBox;
        private AACheckBox ShowErrorCheckBox;
        private AACheckBox ShowIntroCheckBox;
        private AACheckBox loadOnStartupCheckBox;
        private AACheckBox RunTimeWindowCheckBox;
        private Panel pluginListPanel;
        private AAListBox pluginListBox;
        private Panel pluginSettingsPanel;
        private AACheckBox pluginEnabledCheckBox;
        private AACommandButton pluginConfigButton;
        private AALabel javaPathLabel;
        private AATextBox javaHomeTextBox;
        private AATextBox javaPathTextBox;
        private AACheckBox javaEnabledCheckBox;
        private AALabel javaVersionLabel;
        private AACheckBox javaAutoDetectCheckBox;
        private AACheckBox useJavaCheckBox;
        private AACheckBox javaDebugCheckBox;
        private AALabel javaNoteLabel;
        private Panel javaPanel;
        private TableLayoutPanel javaLayoutPanel;
        private Panel aboutPanel;
        private PictureBox aboutPictureBox;
        private AALabel aboutTitleLabel;
        private AALabel aboutVersionLabel;
        private Panel linksPanel;
        private PictureBox linksPictureBox;
        private AALabel linksLabel;
        private Panel supportPanel;
        private PictureBox supportPictureBox;
        private PictureBox forumPictureBox;
        private LinkLabel homeLinkLabel;
        private LinkLabel helpLinkLabel;
        private LinkLabel forumLinkLabel;
        private AACommandButton checkUpdateButton;
        private AACommandButton activateButton;
        private AALabel updateStatusLabel;
        private AALabel updateDescriptionLabel;
        private Panel updatePanel;
        private Panel updateInfoPanel;
        private Panel updateButtonPanel;
        private PictureBox updateIconPictureBox;
        private PictureBox updateBannerPictureBox;
        private LinkLabel updateLinkLabel;
        private AACommandButton logButton;
        private AALabel clientStatusLabel;
        private AALabel clientInfoLabel;
        private Panel clientPanel;
        private AACommandButton JavaSelectButton;
        private AALabel clientNameLabel;
        private AALabel createPermissionLabel;
        private AACommandButton unregisterClientButton;
        private AATextBox JavaPathTextBox;
        private AALabel clientKeyLabel;
        private AALabel clientEmailLabel;
        private AAListView JavaListView;
        private PictureBox serverIconPictureBox;
        private PictureBox serverBannerPictureBox;
        private AACheckBox confirmSharedAccessCheckBox;
        private Panel sharedAccessPanel;
        private AALabel sharedAccessLabel;
        private AALabel sharedAccessNoteLabel;
        private AALabel serverNameLabel;
        private AALabel serverStatusLabel;
        private AALabel serverVersionLabel;
        private AALabel serverUserLabel;
        private AALabel serverLicenseLabel;

        /// <summary>
        /// Win32 hotkey registration, paired with UnregisterHotKey below; SetLastError allows the
        /// Win32 error to be read after a failed call.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);
        /// <summary>
        /// Win32 shell call that opens a file or link with the given verb.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, long nShowCmd);
        [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true)]
        private static extern int UnregisterHotKey(IntPtr hWnd, int id);

        public string OptionSetectedfrmPropertyBtn
        {
            get
            {
                return this._optionSetectedfrmPropertyBtn;
            }
            set
            {
                this._optionSetectedfrmPropertyBtn = value;
            }
        }

        /// <summary>
        /// The dialog closes with OK only when saving succeeds; if TrySaveOptions returns false the
        /// form stays open so the user can correct the values.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (this.TrySaveOptions())
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Saves, then reloads the settings into the form and passes false to EnableDisable, since
        /// nothing is pending after a successful save. On a failed save it passes true so the
        /// unsaved edits stay marked as pending.
        /// </summary>
        private void ReloadSettings_Click(object sender, EventArgs e)
        {
            if (this.TrySaveOptions())
            {
                this.reloadRequested = true;
                this.LoadSettings();
                this.EnableDisable(false);
            }
            else
            {
                this.EnableDisable(true);
            }
        }

        /// <summary>
        /// Closes without saving; any edits held only in the form's controls are dropped.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Filters keystrokes for number-only boxes. Keys for which char.IsNumber is true, plus
        /// backspace ('\b'), pass through and mark a change; every other key is swallowed by
        /// setting Handled. For example, typing '7' is accepted and reported, while 'a' is
        /// discarded and no change is recorded.
        /// </summary>
        private void NumericOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar) || (e.KeyChar == '\b'))
            {
                this.EnableDisable(true);
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any keystroke in a free-text box marks the options as changed, with no filtering.
        /// </summary>
        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.EnableDisable(true);
        }

        /// <summary>
        /// Registration is blocked with an informational message while IsIPEnabled is true.
        /// </summary>
        private void Register_Click(object sender, EventArgs e)
        {
            if (Routines.IsIPEnabled)
            {
                MessageBox.Show(UiStrings.StartupMessage, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The registration dialog is modal and is disposed explicitly afterwards, because
                // a form shown with ShowDialog is not disposed when it closes. The server panel is
                // reloaded whatever the dialog returned.
                frmClientRegistration registration = new frmClientRegistration();
                registration.ShowDialog();
                registration.Dispose();
                this.LoadServerSettings();
            }
        }

        /// <summary>
        /// Shows the client login dialog, passing it whether the client is registered and the
        /// autoLogoff choice. The success message appears only on OK, but the server settings are
        /// reloaded on every outcome so the panel reflects the current state.
        /// </summary>
        private void ShowClientLogin(bool autoLogoff = true)
        {
            frmClientLogin login = new frmClientLogin(ServerCommunicationMethods.CheckIfClientRegistered(), autoLogoff);
            if (login.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show(this, UiStrings.ClientSuccessfullyLoggedIn, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.LoadServerSettings();
        }

        /// <summary>
        /// Builds the login form with false as its argument and turns on its ShowMessage property.
        /// </summary>
        private void ShowSmLogin()
        {
            frmSMLogin login = new frmSMLogin(false);
            login.ShowMessage = true;
        }

        /// <summary>
        /// Chooses the login route. IsIPEnabled blocks it with a message, enabled auto-registration
        /// uses the client login dialog, and any other case uses ShowSmLogin.
        /// </summary>
        private void Login_Click(object sender, EventArgs e)
        {
            if (Routines.IsIPEnabled)
            {
                MessageBox.Show(UiStrings.StartupMessage, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (FeatureAvailability.IsAutoRegistrationEnabled)
            {
                this.ShowClientLogin(true);
            }
            else
            {
                this.ShowSmLogin();
            }
        }

        /// <summary>
        /// Unregisters the client after a Yes/No prompt, and is blocked like the other server
        /// actions while IsIPEnabled is true.
        /// </summary>
        private void Unregister_Click(object sender, EventArgs e)
        {
            if (Routines.IsIPEnabled)
            {
                MessageBox.Show(UiStrings.StartupMessage, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                string message = UiStrings.LogoffConditionMessage;
                DialogResult result = MessageBox.Show(message, UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than No proceeds; with Yes/No buttons that means Yes.
                if (result != DialogResult.No)
                {
                    // Nothing is reloaded when UnRegisterClient returns false, so the form keeps
                    // showing the previous registration state.
                    if (Global.svrCommunication.UnRegisterClient())
                    {
                        // Options are re-read from stored settings before the server panel is
                        // reloaded, so the panel shows the post-unregistration values.
                        this._userSetOptions.GetOptionsFromSettings();
                        this.LoadServerSettings();
                        // The create-permission label is shown only when the client is online and
                        // its granted permissions allow creation; in every other case it is
                        // hidden.
                        if (Global.IsOnline && Global.ClientInfo.PermissionsGranted.IsCreatePermitted)
                        {
                            this.createPermissionLabel.Visible = true;
                        }
                        else
                        {
                            this.createPermissionLabel.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the dialog when it opens: hooks F1 help, fills the form and option list, hides
        /// restricted controls, loads settings, then styles the hotkey controls and loads the Java
        /// list.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see F1 before the focused control does, so help opens from
            // any field.
            base.KeyPreview = true;
            base.KeyDown += new KeyEventHandler(this.Form_KeyDown);
            this.LoadOptionsIntoForm();
            // Fixes the option list height at 0xfc (252) pixels before the list is populated.
            this.pluginListBox.Height = 0xfc;
            this.PopulateOptionList();
            this.HideRestrictedControls();
            this.LoadSettings();
            // The action button is disabled after all the loading calls above, so it starts
            // disabled whatever those calls did.
            this.actionButton.ButtonEnabled = false;
            ApplicationSetup.ApplicationInstaller.IsSilentMode = false;
            // Chained assignments give the three hotkey buttons one shared back color (238, 238,
            // 230) and one shared width of 60.
            this.StopHotkey.btnHotKey.BackColor = this.StartHotkey.btnHotKey.BackColor = this.TaskStopHotkey.btnHotKey.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.StopHotkey.btnHotKey.Width = this.StartHotkey.btnHotKey.Width = this.TaskStopHotkey.btnHotKey.Width = 60;
            this.JavaSelectButton.ButtonBackGroundImage = Routines.GetImage("if_3_103bc581_c31c_4b8b_aa40_40ab8d61de2d_551850.png");
            this.InitializeJavaList();
        }

        /// <summary>
        /// F1 opens the main application's help at this dialog's topic, parented to
        /// helpParentHandle.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Routines.ShowHelp(this.helpParentHandle, true, Routines.HelpSourceFile.MainApplication, "efa7d42e-7b4a-4164-a55d-ed2b56fab9f7.htm");
            }
        }

        /// <summary>
        /// Switches the visible panel when a different option group is chosen.
        /// </summary>
        private void PluginList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-raised events for the index already handled are ignored. For example, going
                // from -1 to 2 shows item 2's panel and stores 2, and a second event with index 2
                // does nothing.
                if (this._group_selected_index != this.pluginListBox.SelectedIndex)
                {
                    // A cleared selection (-1) shows no panel, but it is still stored as the last
                    // index below.
                    if (this.pluginListBox.SelectedIndex >= 0)
                    {
                        // The panel is chosen by the item's display text, so list texts must match
                        // the panel names that ShowSelectedPanel recognises.
                        this.ShowSelectedPanel(this.pluginListBox.SelectedItem.ToString());
                    }
                    this._group_selected_index = this.pluginListBox.SelectedIndex;
                }
            }
            catch (Exception exception)
            {
                // Errors are logged rather than rethrown, so a panel that fails to load leaves the
                // dialog open.
                Automation.Common.Log.Write(Automation.Common.Log.Modules.AAIClient, Automation.Common.Log.LogTypes.Error, "Unable to load settings on opton page", string.Empty, exception);
            }
        }

        /// <summary>
        /// Generic change handlers: each one only marks the options as changed.
        /// </summary>
        private void OptionChangedTextbox_Changed(object sender, EventArgs e)
        {
            this.EnableDisable(true);
        }

        private void AdvancedSettings_Changed(object sender, EventArgs e)
        {
            this.EnableDisable(true);
        }

        private void PluginSettings_Changed(object sender, EventArgs e)
        {
            this.EnableDisable(true);
        }

        /// <summary>
        /// Calls ToggleEmailCredentials and then marks the options as changed.
        /// </summary>
        private void ResetHotkeys_Click(object sender, EventArgs e)
        {
            this.ToggleEmailCredentials();
            this.EnableDisable(true);
        }

        /// <summary>
        /// The three hotkey handlers share this pattern. The changed flag is set only if the
        /// control held a key other than "None", and the control's key is then set to "None" on
        /// every call.
        /// </summary>
        private void StartHotkey_Changed(object sender, EventArgs e)
        {
            if (this.StartHotkey.SelectedKey != "None")
            {
                this.IsStartHotkeyChanged = true;
            }
            this.StartHotkey.SelectedKey = "None";
            this.EnableDisable(true);
        }

        private void StopHotkey_Changed(object sender, EventArgs e)
        {
            if (this.StopHotkey.SelectedKey != "None")
            {
                this.IsStopHotkeyChanged = true;
            }
            this.StopHotkey.SelectedKey = "None";
            this.EnableDisable(true);
        }

        private void TaskStopHotkey_Changed(object sender, EventArgs e)
        {
            if (this.TaskStopHotkey.SelectedKey != "None")
            {
                this.IsTaskStopHotkeyChanged = true;
            }
            this.TaskStopHotkey.SelectedKey = "None";
            this.EnableDisable(true);
        }

        /// <summary>
        /// Refreshes the status image on demand.
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            this.UpdateStatusImage();
        }

        /// <summary>
        /// Ties the Java path box to the use-Java checkbox: checking enables the path and its
        /// label, and unchecking disables them and clears the path. isCredentialsChanged is set in
        /// both cases.
        /// </summary>
        private void UseJava_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisable(true);
            if (this.useJavaCheckBox.Checked)
            {
                this.javaPathTextBox.Enabled = true;
                this.javaPathLabel.Enabled = true;
            }
            else
            {
                this.javaPathTextBox.Enabled = false;
                this.javaPathTextBox.Text = "";
                this.javaPathLabel.Enabled = false;
            }
            this.isCredentialsChanged = true;
        }

        /// <summary>
        /// Editing the server address marks the server settings dirty and lets the auto-login
        /// controls update to match.
        /// </summary>
        private void ServerAddress_Changed(object sender, EventArgs e)
        {
            this.serverSettingsDirty = true;
            this.EnableDisable(true);
            this.UpdateAutoLoginControls();
        }

        /// <summary>
        /// The confirmation prompt appears only when the box becomes checked while
        /// confirmedSharedAccess is already true. Every other transition (checking while the flag
        /// is false, or unchecking) goes to the else branch and sets the flag to true.
        /// </summary>
        private void ConfirmSharedAccess_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisable(true);
            if (this.confirmSharedAccessCheckBox.Checked && this.confirmedSharedAccess)
            {
                DialogResult result = MessageBox.Show("", UiStrings.ProductTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                // Cancel clears the flag and unchecks the box; OK keeps the box checked and the
                // flag true.
                if (result == DialogResult.Cancel)
                {
                    this.confirmedSharedAccess = false;
                    this.confirmSharedAccessCheckBox.Checked = false;
                }
                else
                {
                    this.confirmedSharedAccess = true;
                }
            }
            else
            {
                this.confirmedSharedAccess = true;
            }
        }

        /// <summary>
        /// Adjusts the product area by product type. Enterprise clears the two product labels,
        /// moves the option checkbox to (11, 25) and shows the shared-access checkbox; every other
        /// type hides it.
        /// </summary>
        private void UpdateProductView()
        {
            if (Routines.GetProductType() == Routines.ProductTypes.Enterprise)
            {
                this.productTitleLabel.Text = "";
                this.productNoteLabel.Text = "";
                this.productOptionCheckBox.Location = new Point(11, 25);
                this.confirmSharedAccessCheckBox.Visible = true;
            }
            else
            {
                this.confirmSharedAccessCheckBox.Visible = false;
            }
        }

        /// <summary>
        /// Proxy edits mark the server settings dirty in the same way as address edits.
        /// </summary>
        private void ProxySettings_Changed(object sender, EventArgs e)
        {
            this.serverSettingsDirty = true;
            this.EnableDisable(true);
        }

        /// <summary>
        /// Warns when the entered user name differs from the Windows account name
        /// (Environment.UserName), unless skipUserNameCheck was set, in which case that flag is
        /// cleared and nothing else happens.
        /// </summary>
        private void UserName_Validating(object sender, EventArgs e)
        {
            if (this.skipUserNameCheck)
            {
                this.skipUserNameCheck = false;
                return;
            }
            // CompareTo is culture-sensitive and case-sensitive here, so a name differing only in
            // case from the Windows name still triggers the message.
            if (this.loginUserNameTextBox.Text.CompareTo(Environment.UserName) != 0)
            {
                MessageBox.Show("", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.EnableDisable(true);
        }

        /// <summary>
        /// Opens the keystroke editor modelessly and hands it this dialog's keystroke text box; the
        /// options are marked changed as soon as the editor opens.
        /// </summary>
        private void AutoLoginKeystrokes_Click(object sender, EventArgs e)
        {
            frmAutoLoginKeystrokes keystrokes = new frmAutoLoginKeystrokes();
            keystrokes.txtKeyStrokeObject = this.autoLoginKeystrokesTextBox;
            keystrokes.Show();
            this.EnableDisable(true);
        }
    }
}
