namespace Automation.Util.Constants
{
    /// <summary>
    /// Names of the product's values under the current user's registry key.
    /// </summary>
    public static class RegistryKeys
    {
        public static class ApplicationAnalytics
        {
            public const string BotServerId = "BotServerId";
            public const string EnterpriseServerId = "EnterpriseServerId";
        }
    }
}
