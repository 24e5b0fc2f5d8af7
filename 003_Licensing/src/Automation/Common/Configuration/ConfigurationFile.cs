using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Automation.Common.Configuration
{
    /// <summary>
    /// An XML configuration file: root _configurationGroup, one element per component, then section and key
    /// elements whose text is the value; a fixed list is a key element holding Item elements.
    /// </summary>
    internal class ConfigurationFile
    {
        private const string Root = "_configurationGroup";
        private readonly object sync = new object();
        private readonly Func<string> path;

        internal ConfigurationFile(Func<string> path)
        {
            this.path = path;
        }

        private XmlDocument Load()
        {
            var doc = new XmlDocument();
            string file = path();
            if (File.Exists(file))
            {
                try
                {
                    doc.Load(file);
                }
                catch (XmlException)
                {
                    doc = new XmlDocument();
                }
            }
            if (doc.DocumentElement == null)
                doc.AppendChild(doc.CreateElement(Root));
            return doc;
        }

        private void Save(XmlDocument doc)
        {
            string file = path();
            string dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            doc.Save(file);
        }

        private static string ElementName(string name)
        {
            return XmlConvert.EncodeLocalName(string.IsNullOrEmpty(name) ? "_" : name);
        }

        private static XmlElement Find(XmlDocument doc, string[] names, bool create)
        {
            XmlElement node = doc.DocumentElement;
            foreach (string name in names)
            {
                string local = ElementName(name);
                XmlElement child = node[local];
                if (child == null)
                {
                    if (!create)
                        return null;
                    child = doc.CreateElement(local);
                    node.AppendChild(child);
                }
                node = child;
            }
            return node;
        }

        internal string GetValue(string defaultValue, params string[] names)
        {
            lock (sync)
            {
                XmlElement node = Find(Load(), names, false);
                return node == null ? defaultValue : node.InnerText;
            }
        }

        internal void SetValue(string value, params string[] names)
        {
            lock (sync)
            {
                XmlDocument doc = Load();
                Find(doc, names, true).InnerText = value ?? string.Empty;
                Save(doc);
            }
        }

        internal string[] GetList(params string[] names)
        {
            lock (sync)
            {
                var items = new List<string>();
                XmlElement node = Find(Load(), names, false);
                if (node != null)
                    foreach (XmlNode item in node.SelectNodes("Item"))
                        items.Add(item.InnerText);
                return items.ToArray();
            }
        }

        internal void DeleteFromList(string value, params string[] names)
        {
            lock (sync)
            {
                XmlDocument doc = Load();
                XmlElement node = Find(doc, names, false);
                if (node == null)
                    return;
                foreach (XmlNode item in node.SelectNodes("Item"))
                    if (string.Equals(item.InnerText, value, StringComparison.OrdinalIgnoreCase))
                        node.RemoveChild(item);
                Save(doc);
            }
        }
    }
}
