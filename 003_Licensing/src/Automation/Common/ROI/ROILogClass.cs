using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Automation.Common.ROI
{
    /// <summary>
    /// The ROI log (ROI.xml in the application folder's LogFiles): one entry per task event with the
    /// minutes the task saves; the total is what the product reports as its ROI.
    /// </summary>
    public class ROILogClass
    {
        private readonly TaskROIProperty property;

        public ROILogClass()
        {
        }

        public ROILogClass(TaskROIProperty property)
        {
            this.property = property;
        }

        private static string RoiLogPath
        {
            get { return Path.Combine(Path.Combine(Routines.GetApplicationPath(), "LogFiles"), "ROI.xml"); }
        }

        public void WriteToRoiLogFile()
        {
            if (property == null)
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(RoiLogPath));
            XmlDocument document = Load();
            XmlElement entry = document.CreateElement("Task");
            entry.SetAttribute("Name", property.taskName ?? string.Empty);
            if (!string.IsNullOrEmpty(property.renameTaskName))
                entry.SetAttribute("RenamedTo", property.renameTaskName);
            entry.SetAttribute("Status", property.taskStatus.ToString());
            entry.SetAttribute("Roi", property.taskRoi.ToString(CultureInfo.InvariantCulture));
            entry.SetAttribute("Date", DateTime.Now.ToString("o"));
            document.DocumentElement.AppendChild(entry);
            document.Save(RoiLogPath);
        }

        /// <summary>Total minutes saved by the logged tasks, or empty when nothing is logged.</summary>
        public string GetROIValueFromSettings()
        {
            if (!File.Exists(RoiLogPath))
                return string.Empty;
            double total = Load().DocumentElement.SelectNodes("Task").Cast<XmlElement>()
                .Sum(e => double.Parse(e.GetAttribute("Roi"), CultureInfo.InvariantCulture));
            return total > 0 ? total.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        private static XmlDocument Load()
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            if (File.Exists(RoiLogPath))
                document.Load(RoiLogPath);
            else
                document.AppendChild(document.CreateElement("ROI"));
            return document;
        }
    }
}
