using System;
using System.IO;

namespace Automation.Common.Configuration
{
    /// <summary>
    /// The current user's settings, kept in the XML file FilePath under the user's application data.
    /// </summary>
    public static class UserConfiguration
    {
        private static string filePath;
        private static readonly ConfigurationFile file = new ConfigurationFile(() => FilePath);

        public static string FilePath
        {
            get
            {
                return filePath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    EnvironmentVariables.ApplicationName, "AA.UserSettings.xml");
            }
            set { filePath = value; }
        }

        public static string GetValue(ProductComponents component, string section, string key, string defaultValue)
        {
            return file.GetValue(defaultValue, component.ToString(), section, key);
        }

        /// <summary>The entries of a fixed list (e.g. recently used files).</summary>
        public static string[] GetValue(ProductComponents component, string key)
        {
            return file.GetList(component.ToString(), key);
        }

        public static void SetValue(ProductComponents component, string section, string key, string value)
        {
            file.SetValue(value, component.ToString(), section, key);
        }

        public static void DeleteEntryInFixedList(ProductComponents component, string key, string value)
        {
            file.DeleteFromList(value, component.ToString(), key);
        }
    }
}
