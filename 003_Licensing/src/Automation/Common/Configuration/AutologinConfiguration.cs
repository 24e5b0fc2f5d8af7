namespace Automation.Common.Configuration
{
    /// <summary>Auto-login settings, kept in the product configuration under their component and section.</summary>
    public static class AutologinConfiguration
    {
        public static string GetValue(ProductComponents component, string section, ConfigNames key, string defaultValue)
        {
            return ProductConfiguration.GetValue(component, section, key.ToString(), defaultValue);
        }

        public static void SetValue(ProductComponents component, string section, ConfigNames key, string value)
        {
            ProductConfiguration.SetValue(component, section, key.ToString(), value);
        }
    }
}
