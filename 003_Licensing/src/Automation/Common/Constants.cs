namespace Automation.Common
{
    /// <summary>Configuration sections, keys and names shared by the product's programs.</summary>
    public static partial class Constants
    {
        public const string AutoLoginPipeName = "ElveRo.AutoLogin.";
        public const string REGISTRY_KEY = @"SOFTWARE\ElveRo";
        public const string gMessagesToUserAccessControl = "You need administrator rights to do this. Please restart the program as administrator.";

        public static class TaskExtList
        {
            public const string VALUE = "8080";
        }

        public static class PublicSettingGroup
        {
            public const string STAGE_AS_PEODUCTION = "StageAsProduction";
            public const string VALUE = "Value";
        }

        public static class ProductName
        {
            public const string PortalEntProductName = "ElveRo Enterprise";
        }

        public static class Sections
        {
            public const string UpdateChecker = "UpdateChecker";
        }

        public static class Keys
        {
            public const string UpdateCheckerTimer = "UpdateCheckerTimer";
            public const string LastNotificationSyncTime = "LastNotificationSyncTime";
        }

        public static class DefaultValues
        {
            public const string UpdateCheckTime = "1440";
        }

        public static class ExceptionMessages
        {
            public const string ErrorDisplayingNotificationUI = "Error while displaying the notification panel";
        }

        public static class Assembles
        {
            public const string DataAnalytics = "ElveRo.DataAnalytics.exe";
            public const string DataAnalyticsUI = "ElveRo.DataAnalytics.UI.exe";
        }
    }
}
