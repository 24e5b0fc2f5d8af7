using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Automation.Util.Configuration
{
    /// <summary>
    /// The public settings (group/section/key), kept in PublicSettings.xml beside the program.
    /// </summary>
    public static class CommonConfiguration
    {
        public static string PublicSettingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublicSettings.xml");

        public static string GetValueFromPublicSettings(string group, string section, string key, string defaultValue)
        {
            if (!File.Exists(PublicSettingsFilePath))
                return defaultValue;
            XElement setting = XDocument.Load(PublicSettingsFilePath).Root.Elements(group).Elements(section).Elements(key).FirstOrDefault();
            return setting == null ? defaultValue : setting.Value;
        }
    }
}
