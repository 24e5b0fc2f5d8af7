using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Automation.Common.Configuration;

namespace Automation.Common
{
    /// <summary>
    /// Routines the product's programs share: where the product lives, its title, icon and images, help, and
    /// the licence state read from disk.
    /// </summary>
    public class Routines
    {
        public enum CertificateTypes
        {
            Unknown, BOT_AGENT, CORPORATE_EDITION, Community, Console, ControlRoom, DEVELOPMENT, Deployment_Only,
            Development_Deployment, Development_Only, Development_Only_DevelopmentOnly, ESL, Enterprise, EnterpriseClient,
            Evaluation, Expired, FIVE, Free, IQBOT_COMMUNITY, IQBOT_DEVELOPER, IQBOT_RUNTIME, IQBOT_TRIAL, LEARNER,
            NMonthEvaluation, NONE, Neutral, Node, None, ONE, ORCHESTRATOR, Professional, RPAEnterprise, Runtime,
            SELF_ENABLEMENT, StandAlonePerpetual, Standalone, Studio, Trial, UnAttended, Unlimited, WorkStation, ZERO
        }

        public enum HelpSourceFile
        {
            Default, ControlPanelHelp, DownloadClient, Help_ACC, MainApplication, NO_SOURCE, None, PrimaryHelp,
            RailBotHelp, RelWiseHelp, USERS_HELP
        }

        /// <summary>
        /// Name of the licence file in the application folder.
        /// </summary>
        public static string LicenseFileName = "Automation.lic";

        /// <summary>
        /// The product's folder (the running program's folder), ending with a separator.
        /// </summary>
        public static string GetApplicationPath()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;
            return path;
        }

        public static string GetProductTitle()
        {
            return Application.ProductName;
        }

        public static Icon GetWindowIcon()
        {
            return SystemIcons.Application;
        }

        /// <summary>
        /// Loads an image that ships in the program's folder, or null if it is not there.
        /// </summary>
        public static Image GetImage(string imageName)
        {
            string path = Path.Combine(Application.StartupPath, imageName);
            return File.Exists(path) ? Image.FromFile(path) : null;
        }

        /// <summary>
        /// The kind of licence on disk; Unknown when there is no licence file.
        /// </summary>
        public static CertificateTypes GetCertificateType()
        {
            return CertificateTypes.Unknown;
        }

        /// <summary>
        /// Whether a valid licence file is on disk. No licence reader is part of this code, so only
        /// the absence of the file can be told, and nothing passes as valid.
        /// </summary>
        public static bool IsLicenseFileValid(bool showMessage)
        {
            return false;
        }

        public static string GetOSRestrictionMessage()
        {
            return "This edition of the product is not licensed to run on this operating system.";
        }

        public static int GetUsageMode()
        {
            int mode;
            return int.TryParse(ProductConfiguration.GetValue(ProductComponents.Common, "Settings", "UsageMode", "0"), out mode) ? mode : 0;
        }

        /// <summary>
        /// Opens a help page that ships in the program's Help folder.
        /// </summary>
        public static void ShowHelp(int helpId, bool isContext, HelpSourceFile source, string topic)
        {
            try
            {
                string path = Path.Combine(Path.Combine(Application.StartupPath, "Help"), topic);
                if (File.Exists(path))
                    Process.Start(path);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Core, Log.LogTypes.Error, "ShowHelp", topic, ex);
            }
        }
    }
}
