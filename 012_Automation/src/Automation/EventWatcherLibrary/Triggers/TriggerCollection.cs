using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Automation.Common;

namespace Automation.EventWatcherLibrary.Triggers
{
    /// <summary>
    /// The trigger file that the client (008) writes and the event watcher (012) reads:
    /// &lt;Triggers&gt;&lt;FileTrigger Id="1" TaskPath=".." Enabled="True" FilePath=".." Action="Created" /&gt;…&lt;/Triggers&gt;.
    /// Each element is named after its trigger class and holds the class's public properties as attributes.
    /// </summary>
    public class TriggerCollection
    {
        private static readonly Dictionary<TriggerType, Type> TriggerClasses = new Dictionary<TriggerType, Type>
        {
            { TriggerType.Window, typeof(WindowTrigger) },
            { TriggerType.File, typeof(FileTrigger) },
            { TriggerType.Folder, typeof(FolderTrigger) },
            { TriggerType.Performance, typeof(PerformanceTrigger) },
            { TriggerType.Process, typeof(ProcessTrigger) },
            { TriggerType.Service, typeof(ServiceTrigger) },
            { TriggerType.Email, typeof(EmailTrigger) },
            { TriggerType.HotKey, typeof(HotKeyTrigger) },
        };

        private static readonly object SyncRoot = new object();

        private readonly string filePath;

        public TriggerCollection()
            : this(Path.Combine(Routines.GetApplicationPath(), EnvironmentVariables.TriggerFileName))
        {
        }

        public TriggerCollection(string triggerFilePath)
        {
            filePath = triggerFilePath;
        }

        public ITrigger[] GetCollection()
        {
            return Elements().Select(ToTrigger).Where(t => t != null).ToArray();
        }

        public ITrigger[] GetCollection(TriggerType type)
        {
            Type triggerClass;
            if (!TriggerClasses.TryGetValue(type, out triggerClass))
                return new ITrigger[0];
            return GetCollection().Where(t => t.GetType() == triggerClass).ToArray();
        }

        public ITrigger[] GetCollection(TriggerType type, string taskPath)
        {
            return GetCollection(type).Where(t => string.Equals(t.TaskPath, taskPath, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public ITrigger[] GetCollection(string taskPath)
        {
            return GetCollection().Where(t => string.Equals(t.TaskPath, taskPath, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>
        /// Stores a new trigger; returns the number it was given.
        /// </summary>
        public string Add(ITrigger trigger)
        {
            lock (SyncRoot)
            {
                XmlDocument doc = Load();
                int id = 0;
                foreach (XmlElement element in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
                {
                    int existing;
                    if (int.TryParse(element.GetAttribute("Id"), out existing) && existing > id)
                        id = existing;
                }
                trigger.Id = (id + 1).ToString();
                doc.DocumentElement.AppendChild(ToElement(doc, trigger));
                doc.Save(filePath);
                return trigger.Id;
            }
        }

        /// <summary>
        /// Replaces the trigger with the given number; returns the number, or a message if there is none.
        /// </summary>
        public string Edit(string id, ITrigger trigger)
        {
            lock (SyncRoot)
            {
                XmlDocument doc = Load();
                XmlElement element = Find(doc, id);
                if (element == null)
                    return "Trigger " + id + " not found.";
                trigger.Id = id;
                doc.DocumentElement.ReplaceChild(ToElement(doc, trigger), element);
                doc.Save(filePath);
                return id;
            }
        }

        /// <summary>
        /// Removes the trigger with the given number; returns an empty string, or a message if there is none.
        /// </summary>
        public string Delete(string id)
        {
            lock (SyncRoot)
            {
                XmlDocument doc = Load();
                XmlElement element = Find(doc, id);
                if (element == null)
                    return "Trigger " + id + " not found.";
                doc.DocumentElement.RemoveChild(element);
                doc.Save(filePath);
                return string.Empty;
            }
        }

        public string ChangeEnableStatus(string id, bool enabled)
        {
            return ChangeEnableStatus(new[] { id }, enabled);
        }

        public string ChangeEnableStatus(string[] ids, bool enabled)
        {
            lock (SyncRoot)
            {
                XmlDocument doc = Load();
                foreach (string id in ids)
                {
                    XmlElement element = Find(doc, id);
                    if (element == null)
                        return "Trigger " + id + " not found.";
                    element.SetAttribute("Enabled", enabled.ToString());
                }
                doc.Save(filePath);
                return string.Empty;
            }
        }

        private XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(filePath))
                doc.Load(filePath);
            if (doc.DocumentElement == null)
                doc.AppendChild(doc.CreateElement("Triggers"));
            return doc;
        }

        private static XmlElement Find(XmlDocument doc, string id)
        {
            return doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.GetAttribute("Id") == id);
        }

        private static IEnumerable<PropertyInfo> StoredProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite);
        }

        private static XmlElement ToElement(XmlDocument doc, ITrigger trigger)
        {
            XmlElement element = doc.CreateElement(trigger.GetType().Name);
            foreach (PropertyInfo property in StoredProperties(trigger.GetType()))
            {
                object value = property.GetValue(trigger, null);
                element.SetAttribute(property.Name, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            }
            return element;
        }

        private static ITrigger ToTrigger(XmlElement element)
        {
            Type type = TriggerClasses.Values.FirstOrDefault(t => t.Name == element.Name);
            if (type == null)
                return null;
            ITrigger trigger = (ITrigger)Activator.CreateInstance(type);
            foreach (PropertyInfo property in StoredProperties(type))
            {
                if (!element.HasAttribute(property.Name))
                    continue;
                string text = element.GetAttribute(property.Name);
                object value = property.PropertyType.IsEnum
                    ? Enum.Parse(property.PropertyType, text)
                    : Convert.ChangeType(text, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture);
                property.SetValue(trigger, value, null);
            }
            return trigger;
        }

        private IEnumerable<XmlElement> Elements()
        {
            return Load().DocumentElement.ChildNodes.OfType<XmlElement>();
        }
    }
}
