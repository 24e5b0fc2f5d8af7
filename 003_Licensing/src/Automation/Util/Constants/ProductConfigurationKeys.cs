namespace Automation.Util.Constants
{
    /// <summary>
    /// Section and key names of the cloud feature settings.
    /// </summary>
    public static class ProductConfigurationKeys
    {
        public const string CloudDashboardFeatureSectionName = "CloudDashboard";

        public static class Setting
        {
            public const string IsCloudDashboardDashboardFeatureEnabled = "IsCloudDashboardEventsEnabled";
            public const string IsChatbotFeatureEnabled = "IsChatbotEnabled";
            public const string IsChatbotFeatureEnabled_DefaultValue = "False";
        }
    }
}
