using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Automation.Util.Configuration
{
    /// <summary>
    /// The cloud feature settings (section/key/value), kept in CloudFeatureConfiguration.xml beside the program.
    /// </summary>
    public static class CloudFeatureConfiguration
    {
        public static string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudFeatureConfiguration.xml");

        static XElement Setting(XDocument document, string section, string key)
        {
            return document.Root.Elements(section).Elements(key).FirstOrDefault();
        }

        static XDocument Load()
        {
            return File.Exists(FilePath) ? XDocument.Load(FilePath) : new XDocument(new XElement("Configuration"));
        }

        public static string GetValue(string section, string key, string defaultValue)
        {
            XElement setting = Setting(Load(), section, key);
            return setting == null ? defaultValue : setting.Value;
        }

        public static void SetValue(string section, string key, string value)
        {
            XDocument document = Load();
            XElement setting = Setting(document, section, key);
            if (setting == null)
            {
                XElement sectionElement = document.Root.Element(section);
                if (sectionElement == null)
                    document.Root.Add(sectionElement = new XElement(section));
                sectionElement.Add(setting = new XElement(key));
            }
            setting.Value = value ?? string.Empty;
            document.Save(FilePath);
        }
    }
}
