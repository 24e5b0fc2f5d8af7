using System;
using System.IO;

namespace Automation.Common.Configuration
{
    /// <summary>
    /// Machine-wide product settings, kept in the XML file AAConfigurationFilePath.
    /// </summary>
    public static class ProductConfiguration
    {
        private static string filePath;
        private static readonly ConfigurationFile file = new ConfigurationFile(() => AAConfigurationFilePath);

        /// <summary>The settings file; by default AA.Settings.xml beside the program.</summary>
        public static string AAConfigurationFilePath
        {
            get { return filePath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AA.Settings.xml"); }
            set { filePath = value; }
        }

        public static string GetValue(ProductComponents component, string section, string key, string defaultValue)
        {
            return file.GetValue(defaultValue, component.ToString(), section, key);
        }

        public static string GetValue(ProductComponents component, string key, string defaultValue)
        {
            return file.GetValue(defaultValue, component.ToString(), key);
        }

        public static void SetValue(ProductComponents component, string section, string key, string value)
        {
            file.SetValue(value, component.ToString(), section, key);
        }

        /// <summary>Whether the health monitor is switched on (Player/HealthMonitor/Enabled).</summary>
        public static bool IsHealthMonitorEnabled()
        {
            bool enabled;
            return bool.TryParse(GetValue(ProductComponents.Player, "HealthMonitor", "Enabled", "false"), out enabled) && enabled;
        }
    }
}
