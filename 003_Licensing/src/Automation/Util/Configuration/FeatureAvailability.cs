namespace Automation.Util.Configuration
{
    /// <summary>
    /// Feature switches of the product; the cloud switches are updated from the cloud feature settings.
    /// </summary>
    public static class FeatureAvailability
    {
        public static bool IsAutoRegistrationEnabled { get; set; }
        public static bool IsDataAnalyticsEnabled { get; set; }
        public static bool IsCloudDashboardDataAnalyticsEnabled { get; set; }
        public static bool IsChatEnabledForProduct { get; set; }
        public static bool IsSSOEnabled { get; set; }
        public static bool IsCumulusIntegrationEnabled { get; set; }
        public static bool IsExternalNotificationsEnabled { get; set; }
        public static bool IsInternalNotificationsEnabled { get; set; }

        public static bool IsChatEnabled()
        {
            return IsChatEnabledForProduct;
        }
    }
}
