/*
 * Drives application startup. LoadSettings initializes shared core state and adds this program's
 * own executable paths to the shared window-title exclusion list. It then sets up analytics on the
 * calling thread and starts a background STA thread for cloud features, the launch event and
 * startup statistics before running the installer. Failures come back to the caller as a message
 * string rather than as exceptions. ReadServerSettings and ValidateRuntime are separate entry
 * points: the first reads the communicator server settings, the second checks the player type and
 * the application folder.
 */
using System;
using System.Collections.Generic;
using Automation.Core.Shared;
using System.IO;
using Microsoft.Win32;
using Automation.Common;
using Automation.Resources;
using System.Threading;
using System.Windows.Forms;
using ApplicationSetup;
using ElveRo.DataAnalytics.Recorders;
using ElveRo.DataAnalytics.Schema.FactEntities;
using Automation.Common.Configuration;
using ElveRo.DataAnalytics;
using ElveRo.RestService;
using SSO = Automation.SSO;
using CloudFeatureConfig = Automation.Util.Configuration;

namespace TALRETRA.Main
{
    /// <summary>
    /// Static holder for startup routines; it keeps no state of its own apart from the cached
    /// thread delegate at the bottom of the class.
    /// </summary>
    public class Settings
    {
        /// <summary>Configuration section of the task recorder's hotkeys.</summary>
        public const string ComponentTaskRecorder = "TaskRecorder";

        #region GlobalMethods

        /// <summary>
        /// Win32 call that reports whether the given window handle has the visible style set.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        #region LoadSettings

        /// <summary>
        /// Returns an empty string on success, or the installer's error text or the caught
        /// exception's message on failure, so callers test the result with string.IsNullOrEmpty.
        /// </summary>
        public static string LoadSettings()
        {
            try
            {
                // Runs first because the exclusion list, date formats and feature list below all
                // live on this shared Common class.
                Automation.Core.Shared.Common.Initialize(Constants.DEFAULT_LICENSE_DAYS, Routines.ProductVersion, Routines.BuildNo, Routines.GetProductType(), Routines.GetCertificateType(), Routines.IsAddonSupported);
                Automation.Core.Shared.Common.ExcludeWindowsAppTitles.Add(Application.ExecutablePath);
                Automation.Core.Shared.Common.ExcludeWindowsAppTitles.Add(Path.Combine(System.Windows.Forms.Application.StartupPath, Commons.BotForm));
                Automation.Core.Shared.Common.ExcludeWindowsAppTitles.Add(Path.Combine(System.Windows.Forms.Application.StartupPath, Commons.DieForm));
                Automation.Core.Shared.Common.ExcludeWindowsAppTitles.Add(Path.Combine(System.Windows.Forms.Application.StartupPath, Commons.LogForm));
                // The player install path is the parent of the startup folder, so the agent
                // executable is looked up one level above this program.
                string PlayerInstallPath = System.IO.Directory.GetParent(System.Windows.Forms.Application.StartupPath).FullName;
                Automation.Core.Shared.Common.ExcludeWindowsAppTitles.Add(Path.Combine(PlayerInstallPath, Travcommon.EnterpriseBotAgentName));
                // Exact date patterns; a date matching none of them is not accepted by code that
                // reads this list.
                Automation.Core.Shared.Common.validDateFormats = new string[] { "ddMMyyyy", "ddMMMyyyy", "ddMMMdyyyy", "dMMMyyyy" };

                Automation.Common.FeatureAvailibility.Initialize();
                Automation.Common.Routines.GetApplicationPath();
                Automation.EventWatcherLibrary.GlobalMembers.InitializeLibrary(Application.StartupPath);
                Automation.Common.Routines.InitializeLibrary(Application.StartupPath);

                // Analytics is set up synchronously, so the session token and product variables
                // are filled in before the background thread pushes the launch event.
                InitializeAnalytics();
                // From here the background work runs concurrently with the installer and registry
                // steps below.
                ExecuteAsycMethods();

                ApplicationInstaller obj = new ApplicationInstaller();
                CheckElveRoProcess();

                // A non-empty result stops startup early, and the feature flags after it are then
                // not added.
                string err = obj.Install();
                if (!string.IsNullOrEmpty(err))
                    return err;


                if (Automation.Common.Routines.IsSAPEnabled)
                {
                    Automation.Core.Shared.Common.AvailableFeatures.Add(Automation.Core.Shared.Enums.FeatureTypes.SAP);
                }
                if (Automation.Common.Routines.IsSMARTAdaptorEnabled)
                {
                    Automation.Core.Shared.Common.AvailableFeatures.Add(Automation.Core.Shared.Enums.FeatureTypes.SMARTAdaptor);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Does nothing when plug-and-play is supported. Otherwise, if the registry marks this
        /// build's file GUID as uninstalled and the recorded folder still exists, it deletes that
        /// folder and clears the marker.
        /// </summary>
        private static void CheckElveRoProcess()
        {
            if (!Configuration.SupportPlugAndPlay)
            {
                string path32Bit = @"HKEY_LOCAL_MACHINE\SOFTWARE\ElveRo";
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(path32Bit, RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.ExecuteKey);

                if (reg != null && reg.GetValue("Uninstalled") != null)
                {
                    // Both values must be present, and the Uninstalled value must equal this
                    // build's GUID; any other value leaves the folder and marker untouched.
                    if (reg.GetValue("Uninstalled").ToString().Equals(Commons.FILEGUID) && reg.GetValue("UninstalledPath") != null)
                    {
                        string path = reg.GetValue("UninstalledPath").ToString();
                        if (Directory.Exists(path))
                        {
                            try
                            {
                                // The current application folder is never deleted, but the marker
                                // is still cleared when the recorded path equals it.
                                if (!path.Equals(Routines.GetApplicationPath()))
                                    Directory.Delete(path, true);
                                reg.Close();


                                // The key is reopened with write rights because the first handle
                                // was opened read-only.
                                reg = Registry.CurrentUser.OpenSubKey(path32Bit, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.SetValue);
                                reg.SetValue("Uninstalled", "");
                                reg.Close();

                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns three strings in a fixed order: index 0 is the IP address, index 1 the port and
        /// index 2 the server name.
        /// </summary>
        public static string[] ReadServerSettings()
        {
            var ans = new string[3];
            ans[0] = ProductConfiguration.GetValue(ProductComponents.Communicator, "IPAddress", AAOptionEnums.IPAddress.ToString(), string.Empty);
            ans[1] = ProductConfiguration.GetValue(ProductComponents.Communicator, "ServerPort", AAOptionEnums.ServerPort.ToString(), UiStrings.DefaultServerPort);
            ans[2] = ProductConfiguration.GetValue(ProductComponents.Communicator, "ServerName", AAOptionEnums.ServerName.ToString(), string.Empty);
            // If the lookup returns null or empty for the port, the default port is substituted,
            // so index 1 falls back to the default.
            if (string.IsNullOrEmpty(ans[1]))
            {
                ans[1] = UiStrings.DefaultServerPort;
            }
            return ans;
        }
        #endregion
        #region ValidateRuntime For PlugAndPlay

        /// <summary>
        /// Returns false when the player type is not the standard runtime, when the user declines
        /// setup, when folder selection fails, or when an exception is logged. An access error on
        /// the application path is only shown to the user and still returns true.
        /// </summary>
        public static bool ValidateRuntime()
        {
            try
            {
                bool ClientMachineSetupDone = false;

                if (((Routines.PlayerTypes)Routines.PlayerType) != Routines.PlayerTypes.StandardRuntime)
                {
                    CommonMethods.loadingForm.Visible = false;
                    MessageBox.Show("This computer is already used in another Bot Runner configuration and cannot be used for " + Routines.GetProductTitle() + ". To change your computer's existing Bot Runner configuration, please contact technical support.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LicenseValidationDialog.ShowMessage(Commons.Exiting);
                    return false;
                }

                // Example: the application folder is missing but its parent exists, so setup
                // counts as done and only the access check runs. If the parent is also missing and
                // the user accepts and picks a folder, the flag stays false, the access check is
                // skipped and the method returns true.
                if (!Directory.Exists(Routines.GetApplicationPath()))
                {
                    if (!Directory.Exists(Path.GetDirectoryName(Routines.GetApplicationPath())))
                    {
                        CommonMethods.loadingForm.Visible = false;
                        if (MessageBox.Show("ElveRo is currently not available on this machine. You need to configure this machine and copy Elvero files to your local drive to execute automation on this machine." + "\r\n" + "Build TALRETRA files on " + System.IO.Path.GetDirectoryName(Global.ClientConfigurationPath) + "? This may take a few minutes.", UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            ApplicationInstaller obj = new ApplicationInstaller();
                            if (!obj.ChooseApplicationFolder())
                            {
                                if (CommonMethods.loadingForm != null)
                                    CommonMethods.loadingForm.Close();
                                return false;
                            }
                        }
                        else
                        {
                            if (CommonMethods.loadingForm != null)
                                CommonMethods.loadingForm.Close();
                            return false;
                        }
                    }
                    else
                        ClientMachineSetupDone = true;
                }
                else
                    ClientMachineSetupDone = true;

                if (ClientMachineSetupDone)
                {
                    ApplicationPathMethods ApplicationPath = new ApplicationPathMethods();
                    // The path is set on a static member before the instance check, which reads
                    // the new path from there.
                    ApplicationPathMethods.NewApplicationPath = Routines.GetApplicationPath();
                    string ApplicationPathErr = ApplicationPath.CheckAccessOfApplicationPath(false);
                    if (!string.IsNullOrEmpty(ApplicationPathErr))
                    {
                        CommonMethods.loadingForm.Visible = false;
                        MessageBox.Show(ApplicationPathErr, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Auto, Log.LogTypes.Error, string.Empty, string.Empty, ex, new object[0]);
                return false;
            }
        }
        #endregion
        #endregion

        #region AnalyticsIntialization

        /// <summary>
        /// Any failure is logged and swallowed, so analytics problems never stop LoadSettings.
        /// </summary>
        private static void InitializeAnalytics()
        {
            try
            {
                new DataAnalyticsService();
                LoadProductVariables();
                LoadMachineSettings();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Auto, Log.LogTypes.Error, string.Empty, string.Empty, ex, new object[0]);
            }
        }

        private static void LoadProductVariables()
        {
            AARestService.ApplicationContext.ProductType = Convert.ToString(Routines.GetProductType());
            AARestService.ApplicationContext.CertificateType = Convert.ToString(Routines.GetCertificateType());
            AARestService.ApplicationContext.ProductVersion = Convert.ToString(Routines.ProductVersion);
            AARestService.ApplicationContext.IsTrialVersion = Convert.ToString(Routines.IsTrialVersion());
            AARestService.ApplicationContext.BuildNumber = Automation.Util.CommonMethods.GetBuildNumber(Routines.GetProductVersion());
            AARestService.ApplicationContext.ServerId = Routines.GetServerId();
        }

        /// <summary>
        /// The SSO token is stored only when a non-empty token passes validation. The AA id is
        /// always assigned, and becomes empty when anything in the block throws.
        /// </summary>
        private static void LoadMachineSettings()
        {
            try
            {
                string token = SSO.CookieUtil.GetSessionToken();
                if (!string.IsNullOrEmpty(token))
                {
                    SSO.SSORequest ssoRequest = new SSO.SSORequest();
                    if (ssoRequest.IsValidToken(token))
                    {
                        AARestService.UserSession.SSO_Token = token;
                    }
                }
                AARestService.UserSession.AAId = SSO.CookieUtil.GetAAID();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AISCall, Log.LogTypes.Error, ElveRo.Resource.AARes.Analytics_GetAAID_Error_ExceptionMessage, ex.Message);
                AARestService.UserSession.AAId = string.Empty;
            }
        }

        private static void PushEvent()
        {
            DataAnalyticsService service = new DataAnalyticsService();
            service.PushEvent(new LaunchEvent(new Dictionary<string, object>() { }));
        }

        private static void PersistStartupInfo()
        {
            IUsageStatisticsService usageStatisticsService = new UsageStatisticsService(Routines.GetApplicationPath());
            usageStatisticsService.PersistStartupInfo();
        }

        private static void LoadCloudFeatureVariables()
        {
            CloudFeatures cf = new CloudFeatures();
            cf.IntilializeCloudFeatures();
            // For the Enterprise product type, the user-session upload setting is forced to
            // disabled after the cloud features are initialized.
            if (Routines.GetProductType() == Routines.ProductTypes.Enterprise)
            {
                CloudFeatureConfig.CloudFeatureConfiguration.SetValue(Commons.CloudFeatureSection, Commons.IsUserSessionUploadEnabled, Constants.DISABLE);
            }
        }

        #endregion

        #region asyncMethods(AnalyticsEvents,CloudFeatures,machineNotification)

        /// <summary>
        /// Each call starts a new thread; only the delegate is cached. Failures to start the thread
        /// are logged, not thrown.
        /// </summary>
        private static void ExecuteAsycMethods()
        {
            try
            {
                if (asyncThreadStart == null)
                {
                    asyncThreadStart = new ThreadStart(AsyncProcessing);
                }
                ThreadStart threadStart = asyncThreadStart;
                Thread thread = new Thread(threadStart);

                // The thread is set to STA before it is started, since the apartment state cannot
                // be changed once the thread is running.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Auto, Log.LogTypes.Error, string.Empty, string.Empty, ex, new object[0]);
            }

        }

        /// <summary>
        /// Runs in a fixed order inside one try block, so an exception in an earlier step skips the
        /// later ones and is logged.
        /// </summary>
        private static void AsyncProcessing()
        {
            try
            {
                LoadCloudFeatureVariables();

                PushEvent();
                PersistStartupInfo();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Auto, Log.LogTypes.Error, string.Empty, string.Empty, ex, new object[0]);
            }
        }

        /// <summary>
        /// Created lazily on the first call to ExecuteAsycMethods and reused by later calls.
        /// </summary>
        private static ThreadStart asyncThreadStart;

        #endregion
    }
}
