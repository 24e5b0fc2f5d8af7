using Automation.Common.Configuration;

namespace Automation.Common
{
    /// <summary>
    /// Which product features are on (Common/Features/&lt;name&gt; in the product configuration), read by Initialize.
    /// </summary>
    public static class FeatureAvailibility
    {
        public static string FeatureName = "Feature";
        public static bool CreateExeFeature { get; set; } = true;
        public static bool EnableFileMonitor { get; set; } = true;
        public static bool ShowNotificationPanel { get; set; }
        public static bool PropartyUI { get; set; } = true;
        public static bool QueueingFeature { get; set; } = true;
        public static bool AutologinFeature { get; set; } = true;
        public static bool EmailNotificationFeature { get; set; } = true;
        public static bool SecurityFeature { get; set; } = true;
        public static bool EnhancedFeaturesinLogFile { get; set; } = true;
        public static bool ProjectTreeUI { get; set; } = true;
        public static bool SupportArrayVairable { get; set; } = true;

        public static void Initialize()
        {
            FeatureName = Routines.GetProductTitle();
            CreateExeFeature = Read("CreateExe", CreateExeFeature);
            EnableFileMonitor = Read("FileMonitor", EnableFileMonitor);
            ShowNotificationPanel = Read("NotificationPanel", ShowNotificationPanel);
            PropartyUI = Read("PropertyUI", PropartyUI);
            QueueingFeature = Read("Queueing", QueueingFeature);
            AutologinFeature = Read("Autologin", AutologinFeature);
            EmailNotificationFeature = Read("EmailNotification", EmailNotificationFeature);
            SecurityFeature = Read("Security", SecurityFeature);
            EnhancedFeaturesinLogFile = Read("EnhancedLogFile", EnhancedFeaturesinLogFile);
            ProjectTreeUI = Read("ProjectTreeUI", ProjectTreeUI);
            SupportArrayVairable = Read("ArrayVariable", SupportArrayVairable);
        }

        private static bool Read(string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse(ProductConfiguration.GetValue(ProductComponents.Common, "Features", name, defaultValue.ToString()), out value) ? value : defaultValue;
        }
    }
}
