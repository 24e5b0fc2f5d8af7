/*
 * Keeps the studio's option values in memory as groups of string fields and moves them between
 * memory and the product configuration store. GetOptionsFromSettings fills every group by reading
 * keys under the Studio component, with a default for each key that is absent.
 * SetOptionsToSettings writes the groups back: several groups only when their isChanged flag is
 * set, while hot keys, email notification and runtime values are written every time. Passwords are
 * decrypted on read and encrypted on write through SecurityMethods, using one shared key string.
 * Known Java runtime paths live as elements in the configuration XML file, which FillJavaSettings,
 * DeleteJavaSetting and SetJavaSettings load, edit and save directly.
 */
using Automation.Common.Configuration;
using Automation.Common.Security;
using System;
using System.Windows.Forms;
using System.Xml;

namespace TALRETRA.Main
{
    /// <summary>
    /// Nothing in this class sets an isChanged flag to true or clears one after saving. Code that
    /// edits a group must set that group's flag itself, or SetOptionsToSettings skips the flagged
    /// groups.
    /// </summary>
    public class AAoptions
    {
        /// <summary>
        /// Fallback for the notification message template when no BodyTemplateMsg value is stored.
        /// Because it is readonly, it can only be assigned by an initializer or a constructor.
        /// </summary>
        public readonly string defaultMsgBody;

        /// <summary>
        /// The groups are mutable structs held in public fields, so callers can change a member in
        /// place, for example _optJavaSettings.isChanged = true. If these became properties, each
        /// access would return a copy, and such member assignments would no longer compile.
        /// </summary>
        public JavaSettings _optJavaSettings;

        public ROI _optROI;
        public EmailSettings _optEmailSettings;
        public Hotkey _optHotkey;
        public View _optView;
        public AdvancedSettings _optAdvanceSettings;
        public EmailNotification _optEmailNotification;
        public AutoLogin _optAutoLogin;
        public ServerSettings _optServerSettings;
        public RuntimeSettings _optRuntimeSettings;

        /// <summary>
        /// Static, so a single value is shared by every instance; nothing in this class reads or
        /// writes it.
        /// </summary>
        public static int StartRecordingHotKeyID;

        /// <summary>
        /// Password holds plain text only in memory; it is encrypted just before it is written.
        /// LegalDisclaimers is lower-cased on read, so it holds "true" or "false" rather than the
        /// stored casing.
        /// </summary>
        public struct AutoLogin
        {
            public bool isChanged;
            public string val_aaOpt_AutoLogin_UserName;
            public string val_aaOpt_AutoLogin_Password;
            public string val_aaOpt_AutoLogin_UnlockKeystrokes;
            public string val_aaOpt_AutoLogin_LoginKeystrokes;
            public string val_aaOpt_AutoLogin_Autologin;
            public string val_aaOpt_AutoLogin_LegalDisclaimers;
        }

        /// <summary>
        /// ROIVal is read and written under the Options group with the key ROIVal, and defaults to
        /// "Auto".
        /// </summary>
        public struct ROI
        {
            public bool isChanged;
            public string val_aaOpt_ROIVal;
        }

        /// <summary>
        /// PassWord is kept decrypted here and is persisted under the EmailPassWord key in
        /// encrypted form. Flags such as UseSSL and ExchangeServer are the strings "True" or
        /// "False", not bools.
        /// </summary>
        public struct EmailSettings
        {
            public bool isChanged;
            public string val_aaOpt_HostServer;
            public string val_aaOpt_port;
            public string val_aaOpt_User;
            public string val_aaOpt_ShowGreenImage;
            public string val_aaOpt_ExchangeServer;
            public string val_aaOpt_UseSSL;
            public string val_aaOpt_PassWord;
        }

        /// <summary>
        /// All three members are written together, and only when isChanged is set.
        /// </summary>
        public struct ServerSettings
        {
            public bool isChanged;
            public string val_aaOpt_ServerSettings_HostName;
            public string val_aaOpt_ServerSettings_IPAddress;
            public string val_aaOpt_ServerSettings_Port;
        }

        /// <summary>
        /// Every member is written on each save, whatever isChanged says.
        /// </summary>
        public struct RuntimeSettings
        {
            public bool isChanged;
            public string val_aaOpt_Runtime_CaptureScreenShotPlay;
            public string val_aaOpt_Runtime_IETimeoutValue;
            public string val_aaOpt_Runtime_IETimeoutCheck;
            public string val_aaOpt_Runtime_RunTaskAsAdmin;
            public string val_aaOpt_Runtime_StartupPathToPlayTaskCheck;
            public string val_aaOpt_Runtime_StartupPathToPlayTask;
        }

        /// <summary>
        /// There is no isChanged flag, so SetHotKeySettings writes all three values on every save.
        /// The values are numeric key codes held as strings.
        /// </summary>
        public struct Hotkey
        {
            public string val_aaOpt_Hotkey_RecStart;
            public string val_aaOpt_Hotkey_RecStop;
            public string val_aaOpt_Hotkey_TaskStop;
        }

        /// <summary>
        /// Each member defaults to "True" when nothing is stored.
        /// </summary>
        public struct View
        {
            public bool isChanged;
            public string val_aaOpt_View_RunTimeWin;
            public string val_aaOpt_View_QueWin;
            public string val_aaOpt_View_ShowError;
            public string val_aaOpt_View_ShowIntro;
        }

        /// <summary>
        /// WRRecordMouseDown is persisted under the RecordFromMouseDown key. The getter and the
        /// setter must keep using the same key, or the saved value will not be read back.
        /// </summary>
        public struct AdvancedSettings
        {
            public bool isChanged;
            public string val_aaOpt_Advanced_RecordMouseMove;
            public string val_aaOpt_Advanced_RecordMouseClicks;
            public string val_aaOpt_Advanced_RecordKeystrokes;
            public string val_aaOpt_Advanced_EnableLogging;
            public string val_aaOpt_Advanced_CaptureScreenShotRecord;
            public string val_aaOpt_Advanced_EditOnDoubleClick;
            public string val_aaOpt_Advanced_ApplicationPath;
            public string val_aaOpt_Advanced_WRRecordMouseDown;
        }

        /// <summary>
        /// SetEmailNotificationSettings writes these members without looking at isChanged.
        /// </summary>
        public struct EmailNotification
        {
            public bool isChanged;
            public string val_aaOpt_EmailNotification_To;
            public string val_aaOpt_EmailNotification_From;
            public string val_aaOpt_EmailNotification_Bcc;
            public string val_aaOpt_EmailNotification_Cc;

            public string val_aaOpt_EmailNotification_Msg;

            public string val_aaOpt_EmailNotification_Subject;
        }

        /// <summary>
        /// JavaPath and Bit are the current selection, stored in the Options group. The list of
        /// known paths is kept separately as _pathBit elements in the XML file. Selected is neither
        /// read nor written in this class.
        /// </summary>
        public struct JavaSettings
        {
            public bool isChanged;
            public string val_aaOpt_JavaSettings_JavaPath;
            public string val_aaOpt_JavaSettings_Bit;
            public string val_aaOpt_JavaSettings_Selected;
        }

        /// <summary>
        /// Reads the ROI value and the server values inline, then calls each group getter in turn.
        /// Every getter logs and rethrows, so an exception stops the sequence, and the groups after
        /// it keep whatever values they held before.
        /// </summary>
        public void GetOptionsFromSettings()
        {
            _optROI.val_aaOpt_ROIVal = ProductConfiguration.GetValue(ProductComponents.Studio,
                ConfigurationGroups.Options, AAOptionEnums.ROIVal.ToString(), "Auto");

            // Entries 0, 1 and 2 of the returned server details become the defaults for IP
            // address, port and host name, in that order, so the result must hold at least three
            // entries. The defaults are used only when the key is missing from the ServerSettings
            // group.
            var serverDetails = Settings.ReadServerSettings();
            _optServerSettings.val_aaOpt_ServerSettings_IPAddress = ProductConfiguration.GetValue(
                ProductComponents.Studio, ConfigurationGroups.ServerSettings,
                AAOptionEnums.IPAddress.ToString(), serverDetails[0]);
            _optServerSettings.val_aaOpt_ServerSettings_Port = ProductConfiguration.GetValue(
                ProductComponents.Studio, ConfigurationGroups.ServerSettings,
                AAOptionEnums.ServerPort.ToString(), serverDetails[1]);
            _optServerSettings.val_aaOpt_ServerSettings_HostName = ProductConfiguration.GetValue(
                ProductComponents.Studio, ConfigurationGroups.ServerSettings,
                AAOptionEnums.ServerName.ToString(), serverDetails[2]);
            GetAdvancedSettings();
            GetEmailSettings();
            GetEmailNotificationSettings();
            GetHotKeySettings();
            // Reads Autologin and UserName only when the auto-login feature is available; the
            // other auto-login values are always read.
            GetAutoLoginAndLegalDisclaimerSettings();
            GetAdvancedSettings();
            GetViewSettings();
            GetRuntimeSettings();
            GetJavaSettings();
        }

        /// <summary>
        /// Writes each group back in turn. A failing group throws, so the groups written before it
        /// stay persisted and the groups after it are not written.
        /// </summary>
        public void SetOptionsToSettings()
        {
            // ROI is persisted only when its flag is set.
            if (_optROI.isChanged)
            {
                ProductConfiguration.SetValue(ProductComponents.Studio, ConfigurationGroups.Options,
                    AAOptionEnums.ROIVal.ToString(), _optROI.val_aaOpt_ROIVal);
            }
            SetAdvancedSettings();
            SetAutoLoginAndLegalDisclaimerSettings();
            SetEmailNotificationSettings();
            SetEmailSettings();
            SetHotKeySettings();
            SetViewSettings();
            // The three server keys are written together under ServerSettings, and only when the
            // group is flagged.
            if (_optServerSettings.isChanged)
            {
                ProductConfiguration.SetValue(ProductComponents.Studio, ConfigurationGroups.ServerSettings,
                    AAOptionEnums.IPAddress.ToString(), _optServerSettings.val_aaOpt_ServerSettings_IPAddress);
                ProductConfiguration.SetValue(ProductComponents.Studio, ConfigurationGroups.ServerSettings,
                    AAOptionEnums.ServerPort.ToString(), _optServerSettings.val_aaOpt_ServerSettings_Port);
                ProductConfiguration.SetValue(ProductComponents.Studio, ConfigurationGroups.ServerSettings,
                    AAOptionEnums.ServerName.ToString(), _optServerSettings.val_aaOpt_ServerSettings_HostName);
            }

            SetRuntimeSettings();
            // SetJavaSettings may load and save the XML configuration file directly, so it runs
            // after all the key-value writes.
            SetJavaSettings();
        }

        /// <summary>
        /// Each default is the member name of a RecordVal value: RecordVal.DoNotRecord.ToString()
        /// yields "DoNotRecord". Code reading these fields therefore compares against enum names.
        /// </summary>
        private void GetAdvancedSettings()
        {
            try
            {
                _optAdvanceSettings.val_aaOpt_Advanced_RecordMouseMove = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Advanced,
                    AAOptionEnums.RecordMouseMove.ToString(), RecordVal.DoNotRecord.ToString());

                _optAdvanceSettings.val_aaOpt_Advanced_RecordMouseClicks = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Advanced,
                    AAOptionEnums.RecordMouseClicks.ToString(), RecordVal.Record.ToString());
                // Keystrokes default to Replace, while mouse clicks, screenshots, double-click
                // editing and logging default to Record.
                _optAdvanceSettings.val_aaOpt_Advanced_RecordKeystrokes = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Advanced,
                    AAOptionEnums.RecordKeystrokes.ToString(), RecordVal.Replace.ToString());
                _optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Advanced,
                    AAOptionEnums.CaptureScreenShotRecord.ToString(), RecordVal.Record.ToString());
                _optAdvanceSettings.val_aaOpt_Advanced_EditOnDoubleClick = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Advanced,
                    AAOptionEnums.EditOnDoubleClick.ToString(), RecordVal.Record.ToString());
                _optAdvanceSettings.val_aaOpt_Advanced_EnableLogging = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Advanced,
                    AAOptionEnums.EnableLogging.ToString(), RecordVal.Record.ToString());

                // GetApplicationPath is evaluated as an argument before GetValue runs, so it is
                // called on every read even when a stored path exists.
                _optAdvanceSettings.val_aaOpt_Advanced_ApplicationPath = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Advanced,
                    AAOptionEnums.ApplicationPath.ToString(), Automation.Common.Routines.GetApplicationPath());
                // The field is named WRRecordMouseDown but is read under the RecordFromMouseDown
                // key, which SetAdvancedSettings also uses.
                _optAdvanceSettings.val_aaOpt_Advanced_WRRecordMouseDown = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Advanced,
                    AAOptionEnums.RecordFromMouseDown.ToString(), RecordVal.DoNotRecord.ToString());
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error getting options", string.Empty, ex);
                // Rethrowing with a bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Reads the SMTP-style email values with string defaults, then decrypts the stored
        /// password.
        /// </summary>
        private void GetEmailSettings()
        {
            try
            {
                _optEmailSettings.val_aaOpt_HostServer = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Email,
                    AAOptionEnums.HostServer.ToString(), string.Empty);
                // The port is kept as the string "25" by default and is not parsed or
                // range-checked here.
                _optEmailSettings.val_aaOpt_port = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Email,
                    AAOptionEnums.port.ToString(), "25");
                _optEmailSettings.val_aaOpt_ExchangeServer = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Email,
                    AAOptionEnums.ExchangeServer.ToString(), "False");
                _optEmailSettings.val_aaOpt_ShowGreenImage = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Email,
                    AAOptionEnums.ShowGreenImage.ToString(), "True");
                _optEmailSettings.val_aaOpt_UseSSL = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Email,
                    AAOptionEnums.UseSSL.ToString(), "False");
                _optEmailSettings.val_aaOpt_User = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Email,
                    AAOptionEnums.User.ToString(), string.Empty);

                // The stored value is ciphertext produced by SetEmailSettings. The same key string
                // is passed to DecryptString here and to EncryptString there, so both calls must
                // change together or previously saved passwords cannot be recovered.
                string result;
                string enc = ProductConfiguration.GetValue(ProductComponents.Studio,
                    ConfigurationGroups.Email, AAOptionEnums.EmailPassWord.ToString(), string.Empty);
                var sec = new SecurityMethods();
                result = sec.DecryptString(enc, "_!bot!57u4!_");

                _optEmailSettings.val_aaOpt_PassWord = result;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error getting email settings", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the list view from the _pathBit entries in the XML file, one row per entry. The
        /// list is cleared first, so repeated calls do not duplicate rows; it stays empty if
        /// loading then fails.
        /// </summary>
        public void FillJavaSettings(ListView listView)
        {
            try
            {
                listView.Items.Clear();
                var doc = new XmlDocument();
                // Reads the saved file itself rather than going through GetValue, so it shows only
                // what is currently on disk.
                doc.Load(Automation.Common.Configuration.ProductConfiguration.AAConfigurationFilePath);

                // The XPath is absolute, so only _pathBit elements under _javaPath directly below
                // the _configurationGroup root are listed.
                var nodes = doc.SelectNodes("/_configurationGroup/_javaPath/_pathBit");
                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        var item = new ListViewItem();
                        // An entry lacking a _Path or _Bit child makes the indexer return null,
                        // and the access throws; that exception is logged and rethrown.
                        item.Text = node["_Path"].InnerText;
                        // The bit value gets a suffix for display, so a stored "64" shows as
                        // "64-bit".
                        item.SubItems.Add(node["_Bit"].InnerText + "-bit");
                        listView.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error filling java paths", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Reads recipients, sender, subject and body template; Bcc and Cc default to empty
        /// strings.
        /// </summary>
        private void GetEmailNotificationSettings()
        {
            try
            {
                _optEmailNotification.val_aaOpt_EmailNotification_To = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.To.ToString(), "awuser@elvero.com");
                _optEmailNotification.val_aaOpt_EmailNotification_From = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.From.ToString(), "studio@elvero.com");
                _optEmailNotification.val_aaOpt_EmailNotification_Bcc = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.Bcc.ToString(), string.Empty);
                _optEmailNotification.val_aaOpt_EmailNotification_Cc = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.Cc.ToString(), string.Empty);
                _optEmailNotification.val_aaOpt_EmailNotification_Subject = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.Subject.ToString(), "ElveRo Notification");
                // The body template falls back to defaultMsgBody when no BodyTemplateMsg value is
                // stored.
                _optEmailNotification.val_aaOpt_EmailNotification_Msg = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.BodyTemplateMsg.ToString(), defaultMsgBody);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error getting email notification settings", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the selected Java path and bit from the Options group, where SetJavaSettings
        /// writes them.
        /// </summary>
        private void GetJavaSettings()
        {
            try
            {
                _optJavaSettings.val_aaOpt_JavaSettings_JavaPath = ProductConfiguration.GetValue(ProductComponents.Studio, ConfigurationGroups.Options, AAOptionEnums.JavaPath.ToString(), string.Empty);
                // The key is the lower-cased enum name. SetJavaSettings lower-cases it the same
                // way, so a value written there is found here.
                _optJavaSettings.val_aaOpt_JavaSettings_Bit = ProductConfiguration.GetValue(ProductComponents.Studio, ConfigurationGroups.Options, AAOptionEnums.Bit.ToString().ToLower(), string.Empty);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error getting java settings", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Hot keys are stored as numeric strings, with one default per action.
        /// </summary>
        private void GetHotKeySettings()
        {
            try
            {
                _optHotkey.val_aaOpt_Hotkey_RecStart = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.HotKeys,
                    AAOptionEnums.Start.ToString(), "120"); /*F9 Default Hot Key*/
                _optHotkey.val_aaOpt_Hotkey_RecStop = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.HotKeys,
                    AAOptionEnums.Stop.ToString(), "121"); /*F10 Default Hot Key*/
                _optHotkey.val_aaOpt_Hotkey_TaskStop = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.HotKeys,
                    AAOptionEnums.TaskStop.ToString(), "119"); /*F8 Default Hot Key*/
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error getting hot keys", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Loads the auto-login values, the decrypted password and the legal disclaimer flag.
        /// </summary>
        private void GetAutoLoginAndLegalDisclaimerSettings()
        {
            try
            {
                // When the feature is off, Autologin and UserName are left untouched, which is
                // null on a fresh instance.
                if (Automation.Common.FeatureAvailibility.AutologinFeature)
                {
                    _optAutoLogin.val_aaOpt_AutoLogin_Autologin = ProductConfiguration.GetValue(
                        ProductComponents.Studio, ConfigurationGroups.AutoLogin,
                        AAOptionEnums.Autologin.ToString(), "False");
                    // With no stored user name, the default is the current user name from
                    // Environment.UserName.
                    _optAutoLogin.val_aaOpt_AutoLogin_UserName = ProductConfiguration.GetValue(
                        ProductComponents.Studio, ConfigurationGroups.AutoLogin,
                        AAOptionEnums.UserName.ToString(), Environment.UserName);
                }
                _optAutoLogin.val_aaOpt_AutoLogin_LoginKeystrokes = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.AutoLogin,
                    AAOptionEnums.LoginKeystrokes.ToString(), "{LWINKEY down}{r}{LWINKEY up}");

                _optAutoLogin.val_aaOpt_AutoLogin_UnlockKeystrokes = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.AutoLogin,
                    AAOptionEnums.UnlockKeystrokes.ToString(), "{ESC}");

                // The stored password is decrypted with the same key string used by the email
                // settings and by SetAutoLoginAndLegalDisclaimerSettings.
                string result;
                string be;
                be = ProductConfiguration.GetValue(ProductComponents.Studio, ConfigurationGroups.AutoLogin,
                    AAOptionEnums.Password.ToString(), string.Empty);
                var securityMethods = new SecurityMethods();
                result = securityMethods.DecryptString(be, "_!bot!57u4!_");
                _optAutoLogin.val_aaOpt_AutoLogin_Password = result;


                // This flag comes from a separate AutologinConfiguration store under the AutoLogin
                // component. ToLower turns the default "False" into "false", so code comparing
                // this field must use lower case.
                _optAutoLogin.val_aaOpt_AutoLogin_LegalDisclaimers = Automation.Common.Configuration.AutologinConfiguration.GetValue(ProductComponents.AutoLogin, "LegalDisclaimers", Automation.Common.Configuration.ConfigNames.LegalDisclaimers, "False").ToLower();

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error getting auto login and legal disclaimers", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the four view toggles; each one defaults to "True".
        /// </summary>
        private void GetViewSettings()
        {
            try
            {
                _optView.val_aaOpt_View_RunTimeWin = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.View,
                    AAOptionEnums.RunTimeWin.ToString(), "True");
                _optView.val_aaOpt_View_QueWin = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.View,
                    AAOptionEnums.QueWin.ToString(), "True");

                _optView.val_aaOpt_View_ShowError = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.View,
                    AAOptionEnums.ShowError.ToString(), "True");
                _optView.val_aaOpt_View_ShowIntro = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.View,
                    AAOptionEnums.ShowIntro.ToString(), "True");
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error getting view settings", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the runtime options, all held as strings.
        /// </summary>
        private void GetRuntimeSettings()
        {
            try
            {
                _optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.CaptureScreenShotPlay.ToString(), "False");

                _optRuntimeSettings.val_aaOpt_Runtime_IETimeoutCheck = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.IETimeoutCheck.ToString(), "False");
                _optRuntimeSettings.val_aaOpt_Runtime_IETimeoutValue = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.IETimeoutValue.ToString(), "120000");

                _optRuntimeSettings.val_aaOpt_Runtime_RunTaskAsAdmin = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.RunTaskAsAdmin.ToString(), "False");

                // The default is the process working directory at the time of this read, so it
                // depends on where the process was started or last changed directory.
                _optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTask = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.StartUpPathToPlayTask.ToString(),
                    System.IO.Directory.GetCurrentDirectory());

                _optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTaskCheck = ProductConfiguration.GetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.StartupPathToPlayTaskCheck.ToString(), "False");
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error getting runtime settings", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Writes all six runtime values on every call, with no isChanged check.
        /// </summary>
        private void SetRuntimeSettings()
        {
            try
            {
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.CaptureScreenShotPlay.ToString(),
                    _optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay);

                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.IETimeoutCheck.ToString(), _optRuntimeSettings.val_aaOpt_Runtime_IETimeoutCheck);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.IETimeoutValue.ToString(), _optRuntimeSettings.val_aaOpt_Runtime_IETimeoutValue);

                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.RunTaskAsAdmin.ToString(), _optRuntimeSettings.val_aaOpt_Runtime_RunTaskAsAdmin);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.StartUpPathToPlayTask.ToString(),
                    _optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTask);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.Runtime,
                    AAOptionEnums.StartupPathToPlayTaskCheck.ToString(),
                    _optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTaskCheck);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error setting runtime settings", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Auto-login values are written only when the feature exists and the group is flagged. The
        /// legal disclaimer flag is written on every call.
        /// </summary>
        private void SetAutoLoginAndLegalDisclaimerSettings()
        {
            try
            {
                if (Automation.Common.FeatureAvailibility.AutologinFeature && _optAutoLogin.isChanged)
                {
                    string result;

                    var securityMethods = new SecurityMethods();
                    // The password is encrypted before any write, so only ciphertext reaches the
                    // Password key.
                    result = securityMethods.EncryptString(_optAutoLogin.val_aaOpt_AutoLogin_Password,
                        "_!bot!57u4!_");

                    ProductConfiguration.SetValue(ProductComponents.Studio,
                        ConfigurationGroups.AutoLogin, AAOptionEnums.Autologin.ToString(),
                        _optAutoLogin.val_aaOpt_AutoLogin_Autologin);
                    ProductConfiguration.SetValue(ProductComponents.Studio,
                        ConfigurationGroups.AutoLogin, AAOptionEnums.UserName.ToString(),
                        _optAutoLogin.val_aaOpt_AutoLogin_UserName);
                    ProductConfiguration.SetValue(ProductComponents.Studio,
                        ConfigurationGroups.AutoLogin, AAOptionEnums.Password.ToString(), result);
                    ProductConfiguration.SetValue(ProductComponents.Studio,
                        ConfigurationGroups.AutoLogin, AAOptionEnums.LoginKeystrokes.ToString(),
                        _optAutoLogin.val_aaOpt_AutoLogin_LoginKeystrokes);
                    ProductConfiguration.SetValue(ProductComponents.Studio,
                        ConfigurationGroups.AutoLogin, AAOptionEnums.UnlockKeystrokes.ToString(),
                        _optAutoLogin.val_aaOpt_AutoLogin_UnlockKeystrokes);

                }
                // This write runs outside the feature and flag check, so the disclaimer setting is
                // saved even when auto-login is unavailable.
                Automation.Common.Configuration.AutologinConfiguration.SetValue(ProductComponents.AutoLogin, "LegalDisclaimers", ConfigNames.LegalDisclaimers, _optAutoLogin.val_aaOpt_AutoLogin_LegalDisclaimers);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error setting auto login and legal disclaimers", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the eight advanced values together, or none of them.
        /// </summary>
        private void SetAdvancedSettings()
        {
            try
            {
                if (_optAdvanceSettings.isChanged)
                {
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Advanced,
                        AAOptionEnums.RecordMouseMove.ToString(), _optAdvanceSettings.val_aaOpt_Advanced_RecordMouseMove);

                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Advanced,
                        AAOptionEnums.RecordMouseClicks.ToString(), _optAdvanceSettings.val_aaOpt_Advanced_RecordMouseClicks);

                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Advanced,
                        AAOptionEnums.RecordKeystrokes.ToString(), _optAdvanceSettings.val_aaOpt_Advanced_RecordKeystrokes);

                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Advanced,
                        AAOptionEnums.CaptureScreenShotRecord.ToString(), _optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord);

                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Advanced,
                        AAOptionEnums.EditOnDoubleClick.ToString(), _optAdvanceSettings.val_aaOpt_Advanced_EditOnDoubleClick);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Advanced,
                        AAOptionEnums.EnableLogging.ToString(), _optAdvanceSettings.val_aaOpt_Advanced_EnableLogging);

                    // The application path is saved as edited; nothing here checks that it exists.
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Advanced,
                        AAOptionEnums.ApplicationPath.ToString(), _optAdvanceSettings.val_aaOpt_Advanced_ApplicationPath);

                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Advanced,
                        AAOptionEnums.RecordFromMouseDown.ToString(), _optAdvanceSettings.val_aaOpt_Advanced_WRRecordMouseDown);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error setting advanced settings", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Writes all six notification values on every call, whether or not isChanged is set.
        /// </summary>
        private void SetEmailNotificationSettings()
        {
            try
            {
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.To.ToString(), _optEmailNotification.val_aaOpt_EmailNotification_To);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.From.ToString(), _optEmailNotification.val_aaOpt_EmailNotification_From);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.Bcc.ToString(), _optEmailNotification.val_aaOpt_EmailNotification_Bcc);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.Cc.ToString(), _optEmailNotification.val_aaOpt_EmailNotification_Cc);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.BodyTemplateMsg.ToString(), _optEmailNotification.val_aaOpt_EmailNotification_Msg);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.EmailNotification,
                    AAOptionEnums.Subject.ToString(), _optEmailNotification.val_aaOpt_EmailNotification_Subject);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error setting email notification settings", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// When the group is flagged, encrypts the password and then writes every email value.
        /// </summary>
        private void SetEmailSettings()
        {
            try
            {
                if (_optEmailSettings.isChanged)
                {
                    string result;
                    var securityMethods = new SecurityMethods();
                    // The same key string must be used here and in GetEmailSettings for saved
                    // passwords to decrypt.
                    result = securityMethods.EncryptString(_optEmailSettings.val_aaOpt_PassWord,
                        "_!bot!57u4!_");
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Email,
                        AAOptionEnums.HostServer.ToString(), _optEmailSettings.val_aaOpt_HostServer);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Email,
                        AAOptionEnums.port.ToString(), _optEmailSettings.val_aaOpt_port);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Email,
                        AAOptionEnums.ExchangeServer.ToString(), _optEmailSettings.val_aaOpt_ExchangeServer);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Email,
                        AAOptionEnums.ShowGreenImage.ToString(), _optEmailSettings.val_aaOpt_ShowGreenImage);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Email,
                        AAOptionEnums.UseSSL.ToString(), _optEmailSettings.val_aaOpt_UseSSL);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Email,
                        AAOptionEnums.User.ToString(), _optEmailSettings.val_aaOpt_User);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.Email,
                        AAOptionEnums.EmailPassWord.ToString(), result);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error setting email settings", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Removes from the XML file every child of _javaPath that matches the path without regard
        /// to case, then saves the file. A null or empty path returns before the file is loaded.
        /// The Options selection stored by SetJavaSettings is not changed.
        /// </summary>
        public void DeleteJavaSetting(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }

                var doc = new XmlDocument();
                doc.Load(Automation.Common.Configuration.ProductConfiguration.AAConfigurationFilePath);

                // If there is no _javaPath element, nothing is removed and the file is not saved.
                var destNode = doc.SelectSingleNode("/_configurationGroup/_javaPath");
                if (destNode != null)
                {
                    for (var i = 0; i < destNode.ChildNodes.Count; i++)
                    {
                        // The outer check skips any child without a _Path element, so both match
                        // branches below apply only to children that have one.
                        if (destNode.ChildNodes[i]["_Path"] != null)
                        {
                            // A child matches when it is a _pathBit whose _Path text equals the
                            // path, or a _selected whose _Selected text equals it. The element
                            // name and both texts are compared in lower case.
                            if ((destNode.ChildNodes[i].Name.ToLower().Equals("_pathbit") &&
                                 destNode.ChildNodes[i]["_Path"].InnerText.ToLower().Equals(path.ToLower()))
                                ||
                                (destNode.ChildNodes[i].Name.ToLower().Equals("_selected") &&
                                 destNode.ChildNodes[i]["_Selected"].InnerText.ToLower().Equals(path.ToLower())))
                            {
                                destNode.RemoveChild(destNode.ChildNodes[i]);
                                // Removing a child shifts the later indices down, so i is set to
                                // -1 and the i++ makes the scan restart at index 0. For children
                                // [A, B, C] with B matching, B is removed and the scan resumes at
                                // A and then C, so duplicates are removed too.
                                i = -1;
                            }
                        }
                    }
                    // The file is saved whenever _javaPath exists, even if no child was removed.
                    doc.Save(Automation.Common.Configuration.ProductConfiguration.AAConfigurationFilePath);

                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error deleting java path", string.Empty, ex);
                throw;
            }

        }

        /// <summary>
        /// Records the flagged Java path and bit as the current selection in the Options group, and
        /// adds a new _pathBit entry to the XML file when that path and bit are not already listed.
        /// Nothing happens unless isChanged is set.
        /// </summary>
        public void SetJavaSettings()
        {
            try
            {
                if (_optJavaSettings.isChanged)
                {
                    // An empty or null path returns at once, so neither the XML file nor the
                    // Options values are written.
                    if (string.IsNullOrEmpty(_optJavaSettings.val_aaOpt_JavaSettings_JavaPath))
                    {
                        return;
                    }

                    var doc = new XmlDocument();
                    doc.Load(Automation.Common.Configuration.ProductConfiguration.AAConfigurationFilePath);
                    // Stays null unless _javaPath had to be created; it then holds the root
                    // element that the new _javaPath is attached to after its child is added.
                    XmlNode appends = null;

                    var destNode = doc.SelectSingleNode("/_configurationGroup/_javaPath");
                    // With no _javaPath element yet, a detached one is created here and is
                    // attached to the root after its first entry is added.
                    if (destNode == null)
                    {
                        appends = doc.SelectSingleNode("/_configurationGroup");
                        destNode = doc.CreateElement("_javaPath");
                    }
                    else
                    {
                        // The search for an existing entry compares path and bit
                        // case-insensitively. Bit must be non-null here, because ToLower is called
                        // on it.
                        foreach (XmlNode node in destNode.ChildNodes)
                        {
                            if (node["_Path"] != null && node["_Bit"] != null &&
                                node["_Path"].InnerText.ToLower().Equals(_optJavaSettings.val_aaOpt_JavaSettings_JavaPath.ToLower()) &&
                                node["_Bit"].InnerText.ToLower().Equals(_optJavaSettings.val_aaOpt_JavaSettings_Bit.ToLower())
                                )
                            {
                                // The pair is already listed, so only the Options selection is
                                // updated; the file is neither changed nor saved.
                                Automation.Common.Configuration.ProductConfiguration.SetValue(ProductComponents.Studio, ConfigurationGroups.Options, AAOptionEnums.JavaPath.ToString(), _optJavaSettings.val_aaOpt_JavaSettings_JavaPath);
                                Automation.Common.Configuration.ProductConfiguration.SetValue(ProductComponents.Studio, ConfigurationGroups.Options, AAOptionEnums.Bit.ToString().ToLower(), _optJavaSettings.val_aaOpt_JavaSettings_Bit);
                                return;
                            }
                        }
                    }

                    // No listed entry matched, so a new _pathBit with _Path and _Bit children is
                    // built from the current values.
                    var secondNode = doc.CreateElement("_pathBit");

                    {
                        var thirdNode = doc.CreateElement("_Path");
                        var node3 = doc.CreateElement("_Bit");
                        thirdNode.InnerText = _optJavaSettings.val_aaOpt_JavaSettings_JavaPath;
                        node3.InnerText = _optJavaSettings.val_aaOpt_JavaSettings_Bit;
                        secondNode.AppendChild(thirdNode);
                        secondNode.AppendChild(node3);

                        destNode.AppendChild(secondNode);
                        // appends is set only when _javaPath was just created. An existing
                        // _javaPath is already in the document, so adding the child to it is
                        // enough.
                        if (appends != null)
                        {
                            appends.AppendChild(destNode);
                        }
                        // The XML file is saved before the selection is recorded in Options, so
                        // the list holds the new entry before it becomes the current choice.
                        doc.Save(Automation.Common.Configuration.ProductConfiguration.AAConfigurationFilePath);

                        Automation.Common.Configuration.ProductConfiguration.SetValue(ProductComponents.Studio, ConfigurationGroups.Options, AAOptionEnums.JavaPath.ToString(), _optJavaSettings.val_aaOpt_JavaSettings_JavaPath);
                        Automation.Common.Configuration.ProductConfiguration.SetValue(ProductComponents.Studio, ConfigurationGroups.Options, AAOptionEnums.Bit.ToString().ToLower(), _optJavaSettings.val_aaOpt_JavaSettings_Bit);
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "Excetpion occured in Adding java paths.", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Writes all three hot keys on every call, since the group has no isChanged flag.
        /// </summary>
        private void SetHotKeySettings()
        {
            try
            {
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.HotKeys,
                    AAOptionEnums.Start.ToString(), _optHotkey.val_aaOpt_Hotkey_RecStart);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.HotKeys,
                    AAOptionEnums.Stop.ToString(), _optHotkey.val_aaOpt_Hotkey_RecStop);
                ProductConfiguration.SetValue(
                    ProductComponents.Studio, ConfigurationGroups.HotKeys,
                    AAOptionEnums.TaskStop.ToString(), _optHotkey.val_aaOpt_Hotkey_TaskStop);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error setting hot keys", string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the four view values only when the group is flagged.
        /// </summary>
        private void SetViewSettings()
        {
            try
            {
                if (_optView.isChanged)
                {
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.View,
                        AAOptionEnums.RunTimeWin.ToString(), _optView.val_aaOpt_View_RunTimeWin);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.View,
                        AAOptionEnums.QueWin.ToString(), _optView.val_aaOpt_View_QueWin);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.View,
                        AAOptionEnums.ShowError.ToString(), _optView.val_aaOpt_View_ShowError);
                    ProductConfiguration.SetValue(
                        ProductComponents.Studio, ConfigurationGroups.View,
                        AAOptionEnums.ShowIntro.ToString(), _optView.val_aaOpt_View_ShowIntro);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Core, Automation.Common.Log.LogTypes.Error, "error setting view settings", string.Empty, ex);
                throw;
            }
        }
    }
}
