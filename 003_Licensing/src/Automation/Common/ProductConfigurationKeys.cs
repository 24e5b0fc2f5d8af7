namespace Automation.Common
{
    /// <summary>
    /// Section and key names of the product configuration.
    /// </summary>
    public static class ProductConfigurationKeys
    {
        public const string ProductSettingsSectionName = "ProductSettings";
        public const string DefaultHostNameKey = "DefaultHostName";
        public const string NotificationServiceSectionName = "NotificationService";

        public static class Setting
        {
            public const string NotificationServicePort = "Port";
        }
    }
}
