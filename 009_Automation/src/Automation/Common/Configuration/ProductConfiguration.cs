using System;
using System.IO;
using System.Xml;

namespace Automation.Common.Configuration
{
    /// <summary>
    /// The product's settings file: values by component, section and key
    /// (&lt;Configuration&gt;&lt;Component Name=".."&gt;&lt;Section Name=".."&gt;&lt;Key Name=".." Value=".."/&gt;).
    /// </summary>
    public static class ProductConfiguration
    {
        private static readonly object SyncRoot = new object();

        public static string AAConfigurationFilePath
        {
            get { return Path.Combine(Routines.GetApplicationPath(), "AA.Settings.xml"); }
        }

        public static string GetValue(ProductComponents component, string section, string key, string defaultValue)
        {
            lock (SyncRoot)
            {
                try
                {
                    if (!File.Exists(AAConfigurationFilePath))
                        return defaultValue;
                    XmlDocument doc = new XmlDocument();
                    doc.Load(AAConfigurationFilePath);
                    XmlElement element = FindKey(doc, component, section, key, false);
                    return element == null ? defaultValue : element.GetAttribute("Value");
                }
                catch (XmlException)
                {
                    return defaultValue;
                }
            }
        }

        public static void SetValue(ProductComponents component, string section, string key, string value)
        {
            lock (SyncRoot)
            {
                XmlDocument doc = new XmlDocument();
                if (File.Exists(AAConfigurationFilePath))
                    doc.Load(AAConfigurationFilePath);
                else
                    doc.AppendChild(doc.CreateElement("Configuration"));
                FindKey(doc, component, section, key, true).SetAttribute("Value", value);
                doc.Save(AAConfigurationFilePath);
            }
        }

        private static XmlElement FindKey(XmlDocument doc, ProductComponents component, string section, string key, bool create)
        {
            XmlElement parent = doc.DocumentElement;
            string[] names = { "Component", "Section", "Key" };
            string[] values = { component.ToString(), section, key };
            for (int i = 0; i < names.Length && parent != null; i++)
            {
                XmlElement child = null;
                foreach (XmlNode node in parent.ChildNodes)
                {
                    XmlElement element = node as XmlElement;
                    if (element != null && element.Name == names[i] && element.GetAttribute("Name") == values[i])
                    {
                        child = element;
                        break;
                    }
                }
                if (child == null && create)
                {
                    child = doc.CreateElement(names[i]);
                    child.SetAttribute("Name", values[i]);
                    parent.AppendChild(child);
                }
                parent = child;
            }
            return parent;
        }
    }
}
