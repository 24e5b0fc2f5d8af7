using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace Automation.Common.SystemLog
{
    /// <summary>
    /// One entry of the product's System Log (SystemLog.xml in the application folder's LogFiles):
    /// callers fill date, categories, file and description, then write it; the System-Log report reads,
    /// filters and deletes entries.
    /// </summary>
    public class LogXml
    {
        private const string RootNode = "SystemLog";
        private const string LogNode = "Log";
        private const string DateFormat = "MM/dd/yyyy";

        private DateTime logTime = DateTime.Now;

        public int SysLogMainC { get; set; }
        public int SysLogSubC { get; set; }
        public string Description { get; set; }
        public string FileRelPath { get; set; }
        public string FileName { get; set; }
        public string Status { get; set; }

        #region Labels used to build descriptions
        public string CommaC { get { return ", "; } }
        public string AddedC { get { return " added"; } }
        public string ChangedC { get { return " changed"; } }
        public string CreatedC { get { return " created"; } }
        public string DeleteC { get { return " deleted"; } }
        public string EditC { get { return " edited"; } }
        public string ModifyC { get { return " modified"; } }
        public string RunC { get { return " run"; } }
        public string EnableC { get { return " enabled"; } }
        public string DisableC { get { return " disabled"; } }
        public string OnC { get { return " On"; } }
        public string OffC { get { return " Off"; } }
        public string TriggerC { get { return "Trigger"; } }
        public string ScheduleC { get { return "Schedule"; } }
        public string HotkeyC { get { return "Hotkey set to "; } }
        public string HotkeyRemovedC { get { return "Hotkey removed"; } }
        public string PriorityC { get { return "Priority set to "; } }
        public string RunOtherWindC { get { return "Run with other windows "; } }
        public string DescriptionC { get { return "Description changed"; } }
        public string RepeatDoNotC { get { return "Repeat: do not repeat"; } }
        public string RepeatTimeC { get { return "Repeat: "; } }
        public string RepeatUntilC { get { return "Repeat: until stopped"; } }
        public string RepeatIntervalC { get { return "Time between repeats: "; } }
        public string RepeatOnErrorC { get { return "On error "; } }
        public string RunSpeedC { get { return "Run speed: "; } }
        public string EmailNotifyC { get { return "E-mail notification: "; } }
        public string EmailAddressC { get { return "E-mail address: "; } }
        public string PasswordProtectC { get { return "Password protected"; } }
        public string PsswordChangedC { get { return "Password changed"; } }
        public string RemovePasswordC { get { return "Password removed"; } }
        public string ApplicationPathC { get { return "Application path"; } }
        public string CapScreenPlayC { get { return "Capture screen while playing"; } }
        public string CapScreenRecC { get { return "Capture screen while recording"; } }
        public string DisplayedC { get { return "Displayed"; } }
        public string EditOnDblClkC { get { return "Edit on double click"; } }
        public string EmailSettingC { get { return "E-mail settings"; } }
        public string EmailTemplateC { get { return "E-mail notification template"; } }
        public string EnableSysLog { get { return "System log"; } }
        public string HotkeyStartRecC { get { return "Start recording hotkey"; } }
        public string HotkeyStopRecC { get { return "Stop recording hotkey"; } }
        public string HotkeyStopTaskC { get { return "Stop task hotkey"; } }
        public string IntTimeOutC { get { return "Internet timeout"; } }
        public string IntTimeOutChangeC { get { return "Internet timeout changed to "; } }
        public string RecKeyStrokesC { get { return "Record keystrokes"; } }
        public string RecMouseClickC { get { return "Record mouse clicks"; } }
        public string RecMouseMoveC { get { return "Record mouse moves"; } }
        public string RoiSettingsC { get { return "ROI settings"; } }
        public string RunAsAdminC { get { return "Run as administrator"; } }
        public string ServerSettingC { get { return "Server settings"; } }
        public string StartInPathC { get { return "Start in path"; } }
        public string JavaSettingsD { get { return "Java settings"; } }
        #endregion

        /// <summary>The System-Log file.</summary>
        public string SystemLogPath
        {
            get { return Path.Combine(Path.Combine(Routines.GetApplicationPath(), "LogFiles"), "SystemLog.xml"); }
        }

        public void SetDateTime()
        {
            logTime = DateTime.Now;
        }

        /// <summary>Keeps the file's path relative to the application folder; returns the path to show.</summary>
        public string SetFileNameAndPath(string fullPath, string relativePath)
        {
            FileRelPath = string.IsNullOrEmpty(relativePath) ? Routines.ConvertToRelativePath(fullPath) : relativePath;
            FileName = Path.GetFileName(FileRelPath);
            return FileRelPath;
        }

        /// <summary>Sets the main category from the file's extension and returns its name.</summary>
        public string SetSysLogMainType(string extension)
        {
            SysLogMainC = (int)SysLogMainCat.Editor;
            switch (extension)
            {
                case "":
                    SysLogMainC = (int)SysLogMainCat.Directory;
                    return "Folder";
                case ".exe":
                    return "Executable";
                case ".atmx":
                    return "Task";
                default:
                    return "File";
            }
        }

        public void WriteToSystemLog()
        {
            string path = SystemLogPath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            XmlDocument document = Load(path);
            XmlElement entry = document.CreateElement(LogNode);
            entry.SetAttribute(LogEntires.Id.ToString(), Guid.NewGuid().ToString("N"));
            entry.SetAttribute(LogEntires.Date.ToString(), logTime.ToString(DateFormat, System.Globalization.CultureInfo.InvariantCulture));
            entry.SetAttribute("DateString", logTime.ToString(DateFormat, System.Globalization.CultureInfo.InvariantCulture));
            entry.SetAttribute("Time", logTime.ToString("o"));
            entry.SetAttribute(LogEntires.User.ToString(), Environment.UserName);
            entry.SetAttribute(LogEntires.MainCategory.ToString(), SysLogMainC.ToString());
            entry.SetAttribute(LogEntires.Category.ToString(), SysLogSubC.ToString());
            entry.SetAttribute(LogEntires.Description.ToString(), Description ?? string.Empty);
            if (!string.IsNullOrEmpty(Status))
                entry.SetAttribute("Status", Status);
            document.DocumentElement.AppendChild(entry);
            document.Save(path);
        }

        /// <summary>Entries of one log type (0 = all) logged between the two days, oldest first.</summary>
        public DataRow[] GenerateLog(int logType, DateTime fromTime, DateTime toTime)
        {
            DataTable table = new DataTable(RootNode);
            foreach (LogEntires column in Enum.GetValues(typeof(LogEntires)))
                table.Columns.Add(column.ToString());
            if (!File.Exists(SystemLogPath))
                return new DataRow[0];
            foreach (XmlElement entry in Load(SystemLogPath).DocumentElement.SelectNodes(LogNode))
            {
                DateTime time;
                if (!DateTime.TryParse(entry.GetAttribute("Time"), null, System.Globalization.DateTimeStyles.RoundtripKind, out time))
                    time = DateTime.ParseExact(entry.GetAttribute(LogEntires.Date.ToString()), DateFormat, System.Globalization.CultureInfo.InvariantCulture);
                if (time.Date < fromTime.Date || time.Date > toTime.Date)
                    continue;
                int mainCategory;
                int.TryParse(entry.GetAttribute(LogEntires.MainCategory.ToString()), out mainCategory);
                if (logType != (int)SystemLogType.All_Categories && logType != mainCategory + 1)
                    continue;
                int category;
                int.TryParse(entry.GetAttribute(LogEntires.Category.ToString()), out category);
                table.Rows.Add(entry.GetAttribute(LogEntires.Id.ToString()), time.ToString(), GetLogTypefromCat(mainCategory, category),
                    entry.GetAttribute(LogEntires.User.ToString()), entry.GetAttribute(LogEntires.Description.ToString()),
                    mainCategory.ToString(), category.ToString());
            }
            return table.Select();
        }

        /// <summary>Removes the given entries from the System Log.</summary>
        public bool DeleteRows(DataRow[] rows)
        {
            if (!File.Exists(SystemLogPath))
                return false;
            XmlDocument document = Load(SystemLogPath);
            var ids = rows.Select(r => r[LogEntires.Id.ToString()].ToString()).ToList();
            foreach (XmlElement entry in document.DocumentElement.SelectNodes(LogNode).Cast<XmlElement>().ToList())
            {
                if (ids.Contains(entry.GetAttribute(LogEntires.Id.ToString())))
                    document.DocumentElement.RemoveChild(entry);
            }
            document.Save(SystemLogPath);
            return true;
        }

        /// <summary>Name of the log type of an entry of the given categories.</summary>
        public string GetLogTypefromCat(int mainCategory, int category)
        {
            if (Enum.IsDefined(typeof(SysLogMainCat), mainCategory))
                return ((SystemLogType)(mainCategory + 1)).ToString().Replace("_", " ");
            return SystemLogType.All_Categories.ToString().Replace("_", " ");
        }

        private static XmlDocument Load(string path)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            if (File.Exists(path))
                document.Load(path);
            else
                document.AppendChild(document.CreateElement(RootNode));
            return document;
        }
    }
}
