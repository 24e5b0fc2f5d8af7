using System;
using System.IO;
using System.Xml;
using Automation.Common;

namespace TALRETRA.Main
{
    /// <summary>
    /// The client's record of a file's properties (task list columns and properties panel), one entry per file
    /// path relative to the application folder, kept in TaskProperties.xml in the application folder.
    /// </summary>
    public class Property
    {
        public enum Attributes { CreateAt, Status, LastRunTime, Description, Schedule, Email }

        private const string RootNode = "Properties";
        private const string EntryNode = "Entry";

        public string RelatvitePath = string.Empty;
        public bool IsSendEmail;
        public string Email = string.Empty;
        public bool IsTimeBetReps;
        public bool IsUponErrorContinue;
        public bool IsRunWithSimilarWindow;
        public string LastRunTime = string.Empty;
        public int RepeatMode;
        public string RepeatTimes = string.Empty;
        public string Status = string.Empty;
        public string TimeBetRepsInterval = string.Empty;
        public int ReplaySpeed;
        public string Description = string.Empty;
        public string Schedule = string.Empty;
        public short TotalClick;
        public short TotalMouseClick;
        public short TotalKeyStrock;
        public string CreateAt = string.Empty;

        private static string StorePath
        {
            get { return Path.Combine(Routines.GetApplicationPath(), "TaskProperties.xml"); }
        }

        /// <summary>The entry of the file, or null when it has none (a new one when createIfMissing).</summary>
        public static Property LoadEntry(string relativePath, bool createIfMissing)
        {
            XmlElement entry = Find(Load(), relativePath);
            if (entry == null)
                return createIfMissing ? new Property { RelatvitePath = relativePath } : null;
            Property property = new Property();
            property.RelatvitePath = relativePath;
            property.IsSendEmail = Flag(entry, "IsSendEmail");
            property.Email = entry.GetAttribute("Email");
            property.IsTimeBetReps = Flag(entry, "IsTimeBetReps");
            property.IsUponErrorContinue = Flag(entry, "IsUponErrorContinue");
            property.IsRunWithSimilarWindow = Flag(entry, "IsRunWithSimilarWindow");
            property.LastRunTime = entry.GetAttribute(Attributes.LastRunTime.ToString());
            property.RepeatMode = Number(entry, "RepeatMode");
            property.RepeatTimes = entry.GetAttribute("RepeatTimes");
            property.Status = entry.GetAttribute(Attributes.Status.ToString());
            property.TimeBetRepsInterval = entry.GetAttribute("TimeBetRepsInterval");
            property.ReplaySpeed = Number(entry, "ReplaySpeed");
            property.Description = entry.GetAttribute(Attributes.Description.ToString());
            property.Schedule = entry.GetAttribute(Attributes.Schedule.ToString());
            property.TotalClick = (short)Number(entry, "TotalClick");
            property.TotalMouseClick = (short)Number(entry, "TotalMouseClick");
            property.TotalKeyStrock = (short)Number(entry, "TotalKeyStrock");
            property.CreateAt = entry.GetAttribute(Attributes.CreateAt.ToString());
            return property;
        }

        /// <summary>Writes this record as the entry of the given file.</summary>
        public void SaveEntry(string relativePath)
        {
            RelatvitePath = relativePath;
            XmlDocument document = Load();
            XmlElement entry = FindOrAdd(document, relativePath);
            entry.SetAttribute("IsSendEmail", IsSendEmail.ToString());
            entry.SetAttribute("Email", Email ?? string.Empty);
            entry.SetAttribute("IsTimeBetReps", IsTimeBetReps.ToString());
            entry.SetAttribute("IsUponErrorContinue", IsUponErrorContinue.ToString());
            entry.SetAttribute("IsRunWithSimilarWindow", IsRunWithSimilarWindow.ToString());
            entry.SetAttribute(Attributes.LastRunTime.ToString(), LastRunTime ?? string.Empty);
            entry.SetAttribute("RepeatMode", RepeatMode.ToString());
            entry.SetAttribute("RepeatTimes", RepeatTimes ?? string.Empty);
            entry.SetAttribute(Attributes.Status.ToString(), Status ?? string.Empty);
            entry.SetAttribute("TimeBetRepsInterval", TimeBetRepsInterval ?? string.Empty);
            entry.SetAttribute("ReplaySpeed", ReplaySpeed.ToString());
            entry.SetAttribute(Attributes.Description.ToString(), Description ?? string.Empty);
            entry.SetAttribute(Attributes.Schedule.ToString(), Schedule ?? string.Empty);
            entry.SetAttribute("TotalClick", TotalClick.ToString());
            entry.SetAttribute("TotalMouseClick", TotalMouseClick.ToString());
            entry.SetAttribute("TotalKeyStrock", TotalKeyStrock.ToString());
            entry.SetAttribute(Attributes.CreateAt.ToString(), CreateAt ?? string.Empty);
            Save(document);
        }

        /// <summary>Writes this record back under its own path.</summary>
        public void UpdateEntry()
        {
            SaveEntry(RelatvitePath);
        }

        /// <summary>Sets one attribute of a file's entry, making the entry when it has none.</summary>
        public void UpdateSingleAttribute(string relativePath, Attributes attribute, string value)
        {
            XmlDocument document = Load();
            XmlElement entry = FindOrAdd(document, relativePath);
            entry.SetAttribute(attribute.ToString(), value ?? string.Empty);
            Save(document);
        }

        private static bool Flag(XmlElement entry, string name)
        {
            bool value;
            return bool.TryParse(entry.GetAttribute(name), out value) && value;
        }

        private static int Number(XmlElement entry, string name)
        {
            int value;
            return int.TryParse(entry.GetAttribute(name), out value) ? value : 0;
        }

        private static XmlElement FindOrAdd(XmlDocument document, string relativePath)
        {
            XmlElement entry = Find(document, relativePath);
            if (entry == null)
            {
                entry = document.CreateElement(EntryNode);
                entry.SetAttribute("Path", relativePath);
                document.DocumentElement.AppendChild(entry);
            }
            return entry;
        }

        private static XmlElement Find(XmlDocument document, string relativePath)
        {
            foreach (XmlElement entry in document.DocumentElement.SelectNodes(EntryNode))
            {
                if (string.Equals(entry.GetAttribute("Path"), relativePath, StringComparison.OrdinalIgnoreCase))
                    return entry;
            }
            return null;
        }

        private static XmlDocument Load()
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            if (File.Exists(StorePath))
                document.Load(StorePath);
            else
                document.AppendChild(document.CreateElement(RootNode));
            return document;
        }

        private static void Save(XmlDocument document)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(StorePath));
            document.Save(StorePath);
        }
    }
}
