namespace Automation.Common.Configuration
{
    /// <summary>Sections of the product configuration under which Tools > Options keeps its pages.</summary>
    public static class ConfigurationGroups
    {
        public const string Advanced = "Advanced";
        public const string Email = "Email";
        public const string EmailNotification = "EmailNotification";
        public const string Runtime = "Runtime";
        public const string AutoLogin = "AutoLogin";
        public const string View = "View";
        public const string Options = "Options";
        public const string HotKeys = "HotKeys";
        public const string ServerSettings = "ServerSettings";
    }
}
