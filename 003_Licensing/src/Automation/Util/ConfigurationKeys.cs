namespace Automation.Util
{
    /// <summary>
    /// Key names of the product configuration.
    /// </summary>
    public static class ConfigurationKeys
    {
        public static class UIADUserSupport
        {
            public const string Value = "UIADUserSupport";
        }
    }
}
