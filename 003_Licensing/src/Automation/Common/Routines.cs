using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using Automation.Common.Configuration;
using IntelliLock.Licensing;

namespace Automation.Common
{
    /// <summary>
    /// Product-wide facts: installed product and its folders, licence state as found on disk, images and help.
    /// </summary>
    public static partial class Routines
    {
        #region Enums

        public enum ProductTypes
        {
            None, Standard, Professional, Enterprise, ENTERPRISE, EnterpriseClient, CLIENT, Client_WorkManager, Server,
            Control, Control_Room, ControlRoomEdition, Controller, ControllerWithRF, Community, CommunityEdition,
            CommunityLicense, AAE, AAPLUS, Agent, Attended, BOTINSIGHT, BOT_Insight, Bot_Insight, BOT_Runner, BotRunner, Bot,
            BUILDDERNET, CR_Studio, CWAutomationHub, CWLocalAutomationHub, CWRpaMasterLicense, Commercial, CommercialTrial,
            Desktop, DevEdition, Developer, EE, ENTERPRISE_A2019, EnterpriseEdition, EnterpriseWithAnalytics,
            EnterprisewithOutAnalytics, Full, IQBot, LicensedCompleted, LinuxClient, ListedCertified, MasterBOT, MyBot, PA,
            PaidLicense, RemoteDesigner, Runtime, RuntimeOnly, Simulation, SmallBusiness, Standalone, StarterLicense, Studio,
            StudioSDK, StudioX, TMA_A2019, TrainEdition, Trial, UpdateOnlyClient, WLM, Workgroup, SelfLearning, CrossCheck_Studio,
            CrossCheck_Runtime
        }

        public enum CertificateTypes
        {
            None, NONE, Unknown, Neutral, Trial, Evaluation, NMonthEvaluation, Expired, Free, Community, Professional,
            Enterprise, EnterpriseClient, Standalone, StandAlonePerpetual, Studio, Runtime, Unlimited, Console, ControlRoom,
            Node, WorkStation, UnAttended, BOT_AGENT, CORPORATE_EDITION, DEVELOPMENT, Deployment_Only,
            Development_Deployment, Development_Only, Development_Only_DevelopmentOnly, ESL, FIVE, ONE, ZERO,
            IQBOT_COMMUNITY, IQBOT_DEVELOPER, IQBOT_RUNTIME, IQBOT_TRIAL, LEARNER, ORCHESTRATOR, RPAEnterprise,
            SELF_ENABLEMENT
        }

        public enum PlayerTypes { None, Player, EnhancedPlayer, StandardRuntime, UnattendedIndividual }

        public enum StartUpModes { Normal, SilentStartUp, CloseRequest }

        public enum HelpSourceFile
        {
            Default, ControlPanelHelp, DownloadClient, Help_ACC, MainApplication, NO_SOURCE, None, PrimaryHelp,
            RailBotHelp, RelWiseHelp, USERS_HELP
        }

        #endregion

        #region Settings read from the product configuration

        private const string ProductSection = "Product";
        /// <summary>Name of the licence file beside the program.</summary>
        public static string LicenseFileName = "ElveRo.lic";

        public static StartUpModes StartUpMode = StartUpModes.Normal;
        public static IntPtr EditorHandle = IntPtr.Zero;

        private static string Product(string key, string defaultValue)
        {
            return ProductConfiguration.GetValue(ProductComponents.Common, ProductSection, key, defaultValue);
        }

        private static bool ProductFlag(string key)
        {
            bool value;
            return bool.TryParse(Product(key, "false"), out value) && value;
        }

        private static int ProductNumber(string key, int defaultValue)
        {
            int value;
            return int.TryParse(Product(key, defaultValue.ToString()), out value) ? value : defaultValue;
        }

        public static string ProductVersion { get { return Product("Version", "1.0.0"); } }
        public static string BuildNo { get { return Product("BuildNo", "0"); } }
        public static int PlayerType { get { return (int)ParseEnum(Product("PlayerType", PlayerTypes.StandardRuntime.ToString()), PlayerTypes.StandardRuntime); } }
        public static int MTPCount { get { return ProductNumber("MTPCount", 1); } }
        public static bool IsIPEnabled { get { return ProductFlag("IPEnabled"); } }
        public static bool IsSAPEnabled { get { return ProductFlag("SAPEnabled"); } }
        public static bool IsSMARTAdaptorEnabled { get { return ProductFlag("SMARTAdaptorEnabled"); } }
        public static bool IsSMARTRecorderEnabled { get { return ProductFlag("SMARTRecorderEnabled"); } }
        public static bool IsUnicode { get { return ProductFlag("Unicode"); } }
        public static bool IsAddonSupported { get { return ProductFlag("AddonSupported"); } }
        public static bool IsADUserSupportOn { get { return ProductFlag("ADUserSupport"); } }
        public static bool IsChatEnabled { get { return ProductFlag("ChatEnabled"); } }

        public static ProductTypes GetProductType()
        {
            return ParseEnum(Product("ProductType", ProductTypes.Standard.ToString()), ProductTypes.Standard);
        }

        public static string GetProductName(bool withVersion)
        {
            string name = Product("ProductName", EnvironmentVariables.ApplicationName);
            return withVersion ? name + " " + ProductVersion : name;
        }

        public static string GetProductTitle()
        {
            return Product("ProductTitle", GetProductName(false));
        }

        public static string GetProductVersion()
        {
            return ProductVersion + "-" + BuildNo;
        }

        public static string GetServerId()
        {
            return Product("ServerId", string.Empty);
        }

        public static int GetUsageMode()
        {
            return ProductNumber("UsageMode", 0);
        }

        public static bool IsEnterpriseVersion()
        {
            ProductTypes type = GetProductType();
            return type == ProductTypes.Enterprise || type == ProductTypes.ENTERPRISE || type == ProductTypes.EnterpriseClient;
        }

        public static bool IsRuntimeClient()
        {
            return (PlayerTypes)PlayerType == PlayerTypes.StandardRuntime && GetProductType() == ProductTypes.Runtime;
        }

        private static T ParseEnum<T>(string value, T defaultValue) where T : struct
        {
            T result;
            return Enum.TryParse(value, true, out result) ? result : defaultValue;
        }

        #endregion

        #region Folders

        /// <summary>
        /// Start-up of the library: the folder the product runs from, which the licence and
        /// settings dialogs hand over before they read the product's files.
        /// </summary>
        public static void InitializeLibrary(string startupPath)
        {
            StartupPath = startupPath;
        }

        public static string StartupPath { get; private set; }

        /// <summary>
        /// The product's data folder, ending with a separator: the one the application-path move writes into the
        /// registry when it has moved the data there (the Options only stage a new folder), by default Documents/ProductName.
        /// </summary>
        public static string GetApplicationPath()
        {
            string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), GetProductName(false));
            string path = Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\" + Constants.REGISTRY_KEY + @"\Enterprise", "ApplicationPath", null));
            if (string.IsNullOrEmpty(path))
                path = defaultPath;
            return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }

        public static string GetSpecificApplicationPath(string specialFolder, string subFolder)
        {
            Environment.SpecialFolder folder;
            string root = Enum.TryParse(specialFolder, out folder) ? Environment.GetFolderPath(folder) : specialFolder;
            return Path.Combine(root, subFolder.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>The folders the data folder holds, relative to it.</summary>
        public static string[] GetDirectoryStructure()
        {
            string product = GetProductName(false);
            return new[] { product, Path.Combine(product, "Tasks"), Path.Combine(product, "Reports"), "Logs", "Temp" };
        }

        /// <summary>A path below the data folder as relative to it; other paths unchanged.</summary>
        public static string ConvertToRelativePath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;
            string root = GetApplicationPath().TrimEnd('\\', '/');
            if (path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                return path.Substring(root.Length).TrimStart('\\', '/');
            return path;
        }

        public static bool IsValidAAPath(string path)
        {
            return !string.IsNullOrEmpty(path) && Path.GetFullPath(path).StartsWith(Path.GetFullPath(GetApplicationPath()), StringComparison.OrdinalIgnoreCase);
        }

        public static string[] GetProductExensions()
        {
            return EnvironmentVariables.ValidProductExtensions.ToArray();
        }

        public static string GetHelpFilePath()
        {
            return Path.Combine(Application.StartupPath, GetProductName(false) + ".chm");
        }

        #endregion

        #region Licence (as found on disk)

        public static string GetLicenseName()
        {
            return LicenseFileName;
        }

        /// <summary>The licence file beside the program, judged as the licence providers judge theirs: a file found
        /// cannot be verified here (the vendor's key is not in the pieces), so it is refused like a missing one,
        /// and every check below refuses.</summary>
        public static bool IsLicenseFileValid(bool showMessage)
        {
            LicenseStatus status = File.Exists(Path.Combine(Application.StartupPath, GetLicenseName())) ? LicenseStatus.InvalidSignature : LicenseStatus.LicenseFileNotFound;
            bool valid = status == LicenseStatus.Licensed;
            if (!valid && showMessage)
                MessageBox.Show(GetOSRestrictionMessage(), GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return valid;
        }

        /// <summary>The certificate type named in the product settings, whatever the licence: the checks pair it with
        /// IsLicenseFileValid where a type without a valid licence must refuse.</summary>
        public static CertificateTypes GetCertificateType()
        {
            return ParseEnum(Product("CertificateType", CertificateTypes.None.ToString()), CertificateTypes.None);
        }

        /// <summary>A trial is a licence: without a valid licence file there is none.</summary>
        public static bool IsTrialVersion()
        {
            return IsLicenseFileValid(false) && GetCertificateType() == CertificateTypes.Trial;
        }

        public static bool IsCustomEnabled()
        {
            return IsLicenseFileValid(false) && ProductFlag("CustomEnabled");
        }

        public static bool ExpirationDate_Enabled { get { return IsLicenseFileValid(false) && ProductFlag("ExpirationEnabled"); } }
        public static DateTime ExpirationDate { get { return IsLicenseFileValid(false) ? File.GetLastWriteTime(Path.Combine(Application.StartupPath, GetLicenseName())).AddDays(ExpirationDays) : DateTime.MinValue; } }
        public static int ExpirationDays { get { return ProductNumber("ExpirationDays", 0); } }
        public static int ExpirationDays_Current { get { return IsLicenseFileValid(false) ? (int)(DateTime.Now - File.GetLastWriteTime(Path.Combine(Application.StartupPath, GetLicenseName()))).TotalDays : ExpirationDays + 1; } }
        public static int EditorCounter { get { return ComponentCounter(ProductComponents.Editor); } }
        public static int PlayerCounter { get { return ComponentCounter(ProductComponents.Player); } }

        private static int ComponentCounter(ProductComponents component)
        {
            int value;
            return int.TryParse(UserConfiguration.GetValue(component, "Usage", "Counter", "0"), out value) ? value : 0;
        }

        /// <summary>Counts one more use of a component (trial runs).</summary>
        public static void SetComponentCounter(ProductComponents component)
        {
            UserConfiguration.SetValue(component, "Usage", "Counter", (ComponentCounter(component) + 1).ToString());
        }

        /// <summary>A trial's 50 uses of a component are spent.</summary>
        public static bool IsMaxCountReached(ProductComponents component, bool showMessage)
        {
            bool reached = IsTrialVersion() && ComponentCounter(component) >= 50;
            if (reached && showMessage)
                MessageBox.Show(GetOSRestrictionMessage(), GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return reached;
        }

        public static string GetOSRestrictionMessage()
        {
            return "A valid licence for " + GetProductTitle() + " was not found on this computer.";
        }

        public static bool IsOSInValidForStandard()
        {
            return Environment.OSVersion.Platform != PlatformID.Win32NT;
        }

        public static bool CheckForNetFrameworkVersion4_0()
        {
            return Environment.Version.Major >= 4;
        }

        /// <summary>Whether the user has administrator rights; asks to restart with them otherwise.</summary>
        public static bool CheckUACStatus(string message)
        {
            bool admin = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            if (!admin)
                MessageBox.Show(message, GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return admin;
        }

        public static bool IsSAPPlugInInstalled()
        {
            return File.Exists(Path.Combine(Application.StartupPath, "SAPBAPIManager.exe"));
        }

        #endregion

        #region Images, processes, help

        /// <summary>An image file beside the program; a blank placeholder when it is not there.</summary>
        public static Image GetImage(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                string file = Path.Combine(Application.StartupPath, name);
                if (File.Exists(file))
                    return Image.FromFile(file);
            }
            return new Bitmap(16, 16);
        }

        public static Icon GetWindowIcon()
        {
            return SystemIcons.Application;
        }

        /// <summary>A running program of that exe name.</summary>
        public static Process GetProcessByName(string folder, string exeName, bool currentSessionOnly)
        {
            string name = Path.GetFileNameWithoutExtension(exeName);
            int session = Process.GetCurrentProcess().SessionId;
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    if (currentSessionOnly && process.SessionId != session)
                        continue;
                    if (string.Equals(process.ProcessName, name, StringComparison.OrdinalIgnoreCase))
                        return process;
                }
                catch (InvalidOperationException)
                {
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
            return null;
        }

        /// <summary>Opens a help page (a file, or a page in the program's Help folder), else the help file.</summary>
        public static void ShowHelp(int topicId, bool isPopup, HelpSourceFile source, string helpFileOrKey)
        {
            string helpFile = File.Exists(helpFileOrKey ?? string.Empty) ? helpFileOrKey : Path.Combine(Application.StartupPath, "Help", helpFileOrKey ?? string.Empty);
            if (!File.Exists(helpFile))
                helpFile = GetHelpFilePath();
            if (File.Exists(helpFile))
                Process.Start(helpFile);
            else
                Log.Write(Log.Modules.General, Log.LogTypes.Warning, "Help file not found", helpFile + " #" + topicId);
        }

        public static void NavigateToAskExpertLink()
        {
            string url = Product("AskExpertLink", string.Empty);
            if (!string.IsNullOrEmpty(url))
                Process.Start(url);
        }

        #endregion
    }
}
