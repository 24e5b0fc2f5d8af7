using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Automation.EventWatcherLibrary.Schedules;

namespace TALRETRA.Main.EventWatcher
{
    /// <summary>
    /// Reads the schedules of the tasks back from the task scheduler for the schedule manager's calendar views and lists,
    /// and keeps the schedule manager's task filters.
    /// </summary>
    public class ScheduleMethods
    {
        public enum ScheduleType { Select, Daily, Weekly, Monthly, MonthlyDOW, OneTimeOnly, ComputerIdle, ComputerStarts, LogOn }
        public enum TpScheduleType { tpDateTime, tpSystem }
        public enum TaskFilterType { All, Files, Folder }
        public delegate void OnSchedulesModifiedHandler();

        public struct ScheduleInfo
        {
            public string scheduleName;
            public string relativeTaskPath;
            public string taskName;
            public string description;
            public string status;
            public string systemScheduleType;
            public DateTime startDate;
            public DateTime scheduleTime;
            public DateTime scheduleDate;
            public ScheduleType scheduleType;
            public Trigger trigger;
        }

        public static TpScheduleType SelectedTabScheduleType = TpScheduleType.tpDateTime;
        public static TaskFilterType FilterTypeDateTime = TaskFilterType.All;
        public static TaskFilterType FilterTypeSystem = TaskFilterType.All;
        public static string FilterFilesDateTime = string.Empty;
        public static string FilterFolderDateTime = string.Empty;
        public static string FilterFilesSystem = string.Empty;
        public static string FilterFolderSystem = string.Empty;
        public static ScheduleInfo[] DateTimeSchedules { get; set; }
        public static ToolTip ScheduleToolTip;

        /// <summary>Formats of the dates that the schedule control builds from its combos ("M/d/yyyy", "M/d/yyyy H:m:s").</summary>
        public static string DateFormat = "M/d/yyyy";
        public static string DateTimeFormat = "M/d/yyyy H:m:s";
        /// <summary>Formats of the current culture: the calendar views' date tags and the scheduler's dates.</summary>
        public static string SystemDateFormat { get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; } }
        public static string SystemDateTimeFormat { get { return Schedule.GeneralDateTimePattern; } }

        public event OnSchedulesModifiedHandler OnSchedulesModified;

        private static ScheduleInfo[] systemSchedules = new ScheduleInfo[0];
        public ScheduleInfo[] SystemSchedules
        {
            get { return systemSchedules; }
            set { systemSchedules = value; }
        }

        public void ResetControls()
        {
            DateTimeSchedules = new ScheduleInfo[0];
            systemSchedules = new ScheduleInfo[0];
            if (ScheduleToolTip != null)
            {
                ScheduleToolTip.Dispose();
                ScheduleToolTip = null;
            }
        }

        public void InitToolTip()
        {
            if (ScheduleToolTip == null)
                ScheduleToolTip = new ToolTip { Active = false };
        }

        /// <summary>Reads all schedules from the scheduler into DateTimeSchedules and SystemSchedules.</summary>
        public void GetAllSchedulesFromSystem()
        {
            Schedule schedule = new Schedule();
            List<ScheduleInfo> dateTime = new List<ScheduleInfo>();
            List<ScheduleInfo> system = new List<ScheduleInfo>();
            foreach (string name in schedule.GetScheduleList())
            {
                Trigger trigger = schedule.getScheduleDataByName(name);
                string[] data = schedule.GetScheduleData(name).Split('|');
                if (trigger == null || data.Length < 4)
                    continue;
                ScheduleInfo info = new ScheduleInfo
                {
                    scheduleName = name,
                    relativeTaskPath = ToRelativeTaskPath(data[2]),
                    taskName = Path.GetFileName(data[2].Replace('\\', '/')),
                    description = data[3],
                    status = GetScheduleStatusText(data[1]),
                    startDate = trigger.BeginDate.Date,
                    scheduleDate = trigger.BeginDate.Date,
                    scheduleTime = trigger.BeginDate.Date.AddHours(trigger.StartHour).AddMinutes(trigger.StartMinute),
                    scheduleType = TypeOf(trigger),
                    trigger = trigger
                };
                switch (info.scheduleType)
                {
                    case ScheduleType.ComputerIdle:
                        info.systemScheduleType = ScheduleType.ComputerIdle.ToString();
                        system.Add(info);
                        break;
                    case ScheduleType.ComputerStarts:
                        info.systemScheduleType = "When Computer starts";
                        system.Add(info);
                        break;
                    case ScheduleType.LogOn:
                        info.systemScheduleType = "At User logon";
                        system.Add(info);
                        break;
                    default:
                        dateTime.Add(info);
                        break;
                }
            }
            DateTimeSchedules = dateTime.ToArray();
            systemSchedules = system.ToArray();
        }

        private static ScheduleType TypeOf(Trigger trigger)
        {
            if (trigger is DailyTrigger) return ScheduleType.Daily;
            if (trigger is WeeklyTrigger) return ScheduleType.Weekly;
            if (trigger is MonthlyTrigger) return ScheduleType.Monthly;
            if (trigger is MonthlyDOWTrigger) return ScheduleType.MonthlyDOW;
            if (trigger is RunOnceTrigger) return ScheduleType.OneTimeOnly;
            if (trigger is OnIdleTrigger) return ScheduleType.ComputerIdle;
            if (trigger is OnSystemStartTrigger) return ScheduleType.ComputerStarts;
            return ScheduleType.LogOn;
        }

        /// <summary>The task path relative to the tasks folder of the application (as the schedule control shows it).</summary>
        private static string ToRelativeTaskPath(string taskPath)
        {
            string root = CommonMethods.CurrAppPath.TrimEnd('\\', '/');
            if (taskPath.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                return taskPath.Substring(root.Length).TrimStart('\\', '/');
            return taskPath;
        }

        /// <summary>Whether a task passes the filter of the selected tab (all, the chosen files, or the chosen folder).</summary>
        public bool IsFilteredTask(string relativeTaskPath)
        {
            TaskFilterType type = SelectedTabScheduleType == TpScheduleType.tpDateTime ? FilterTypeDateTime : FilterTypeSystem;
            string files = SelectedTabScheduleType == TpScheduleType.tpDateTime ? FilterFilesDateTime : FilterFilesSystem;
            string folder = SelectedTabScheduleType == TpScheduleType.tpDateTime ? FilterFolderDateTime : FilterFolderSystem;
            string task = Normalize(relativeTaskPath);
            switch (type)
            {
                case TaskFilterType.Files:
                    return (files ?? string.Empty).Split(';').Select(Normalize)
                        .Any(f => f.Length > 0 && (f == task || f.EndsWith("/" + task)));
                case TaskFilterType.Folder:
                    string dir = Normalize(folder).TrimEnd('/');
                    string full = Normalize(Path.Combine(CommonMethods.CurrAppPath, relativeTaskPath));
                    return dir.Length > 0 && (full.StartsWith(dir + "/") || task.StartsWith(dir + "/"));
                default:
                    return true;
            }
        }

        private static string Normalize(string path)
        {
            return (path ?? string.Empty).Trim().Replace('\\', '/').ToLowerInvariant();
        }

        /// <summary>The date/time schedules of the filtered tasks that run on the given date.</summary>
        public ScheduleInfo[] GetSchedulesForDate(DateTime date)
        {
            if (DateTimeSchedules == null)
                return null;
            return DateTimeSchedules.Where(s => IsFilteredTask(s.relativeTaskPath)
                && s.trigger != null && s.trigger.GetNextRunTime(date.Date).Date == date.Date).ToArray();
        }

        /// <summary>When the schedule starts on the given date: its next start on or after that date (today: from now on).</summary>
        public static DateTime GetNextScheduleTimeForDate(ScheduleInfo schedule, DateTime date, DateTime now)
        {
            if (schedule.trigger == null)
                return DateTime.MinValue;
            DateTime next = schedule.trigger.GetNextRunTime(date.Date);
            if (date.Date == now.Date && next.Date == now.Date && schedule.trigger.IntervalMinutes > 0)
            {
                DateTime fromNow = schedule.trigger.GetNextRunTime(now);
                if (fromNow.Date == now.Date)
                    next = fromNow;
            }
            return next;
        }

        public static string GetScheduleStatusText(string statusField)
        {
            switch (statusField)
            {
                case "Ready": return "Ready";
                case "Running": return "Running";
                case "Disabled": return "Disabled";
                case "NeverRun": return "Has not run";
                case "NoMoreRuns": return "No more runs";
                case "NotScheduled": return "Not scheduled";
                case "Terminated": return "Terminated";
                case "NoTriggerTime": return "No trigger time";
                default: return statusField;
            }
        }

        /// <summary>The schedules of a task, as the task list shows them.</summary>
        public static string GetScheduleDescriptionByTaskPath(string taskLabel)
        {
            Schedule schedule = new Schedule();
            List<string> texts = new List<string>();
            foreach (string name in schedule.GetScheduleListByTask(taskLabel))
            {
                string[] data = schedule.GetScheduleData(name).Split('|');
                if (data.Length > 3)
                    texts.Add(data[3]);
            }
            return string.Join("; ", texts);
        }

        /// <summary>The day of the month of a monthly schedule.</summary>
        public int GetDayOfMonth(string scheduleName)
        {
            MonthlyTrigger trigger = new Schedule().getScheduleDataByName(scheduleName) as MonthlyTrigger;
            return trigger != null && trigger.Days.Length > 0 ? trigger.Days[0] : 1;
        }
    }
}
