namespace Automation.Common.Configuration
{
    /// <summary>Names of the auto-login settings.</summary>
    public enum ConfigNames
    {
        LegalDisclaimers
    }
}
