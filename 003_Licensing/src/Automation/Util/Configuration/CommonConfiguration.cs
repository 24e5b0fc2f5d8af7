using Automation.Common.Configuration;

namespace Automation.Util.Configuration
{
    /// <summary>Settings published for every product program (Common/PublicSettings in the product configuration).</summary>
    public static class CommonConfiguration
    {
        public static string GetValueFromPublicSettings(string group, string section, string key, string defaultValue)
        {
            return ProductConfiguration.GetValue(ProductComponents.Common, "PublicSettings", group + "." + section + "." + key, defaultValue);
        }
    }
}
