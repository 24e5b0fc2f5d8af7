using Automation.Common.Configuration;

namespace AATools
{
    /// <summary>The user's choices that decide what the product records: whether the System Log is kept.</summary>
    public class ConfigurationUserData
    {
        /// <summary>Tools > Options > Advanced "enable logging" (Studio/Advanced/EnableLogging) is not switched off.</summary>
        public bool IsCaptureSystemLog
        {
            get { return ProductConfiguration.GetValue(ProductComponents.Studio, ConfigurationGroups.Advanced, "EnableLogging", "true") != "false"; }
        }
    }
}
