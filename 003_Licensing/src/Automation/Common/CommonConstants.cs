namespace Automation.Common
{
    /// <summary>Configuration keys and values shared by the product's programs (system-log upgrade marker).</summary>
    public static class CommonConstants
    {
        public const string ApplicationConfigurationKey = "Application";
        public const string SystemLogUpdationKey = "SystemLogUpdation";
        public const string SystemLogUpdationValue = "Updated";
        public const string SystemLogNoteAttributeValue = "urn:elvero:systemlog";
    }
}
