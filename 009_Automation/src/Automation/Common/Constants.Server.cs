namespace Automation.Common
{
    /// <summary>
    /// Product constants used by the client's server communication.
    /// </summary>
    public static partial class Constants
    {
        public const string REGISTRY_KEY = @"Software\ElveRo";

        public static class TaskExtList
        {
            public const string VALUE = ".atmx";
        }

        public static class PublicSettingGroup
        {
            public const string STAGE_AS_PEODUCTION = "StageAsProduction";
            public const string VALUE = "Value";
        }

        public static class ProductName
        {
            public const string PortalEntProductName = "ElveRo Enterprise Portal";
        }
    }
}
