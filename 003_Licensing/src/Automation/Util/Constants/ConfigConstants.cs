namespace Automation.Util.Constants
{
    /// <summary>Values stored for switches in the configuration.</summary>
    public static class ConfigConstants
    {
        public const string CONST_ENABLED = "True";
    }
}
