using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TaskScheduler;

namespace Automation.EventWatcherLibrary.Schedules
{
    /// <summary>
    /// The schedules of tasks, kept as jobs of the task scheduler: each job runs the client with the task file,
    /// under the Windows account given in UserName/Password. Add*, Delete* return "" or the error text.
    /// </summary>
    public class Schedule
    {
        private readonly ScheduledTasks scheduler = new ScheduledTasks();

        public string UserName { get; set; }
        public string Password { get; set; }
        public string Description { get; set; }

        #region Adding
        public string AddSystemStartSchedule(string name, string taskPath, DateTime endDate, bool hasEndDate, int idleDeadline, int idleWait)
        {
            return Add(name, taskPath, NewTrigger(TaskTriggerType.TASK_ON_SYSTEM_START, DateTime.Today, endDate, hasEndDate, 0, 0, 0, 0), 0);
        }

        public string AddSystemLogOnSchedule(string name, string taskPath, DateTime endDate, bool hasEndDate, int idleDeadline, int idleWait)
        {
            return Add(name, taskPath, NewTrigger(TaskTriggerType.TASK_ON_SYSTEM_LOGON, DateTime.Today, endDate, hasEndDate, 0, 0, 0, 0), 0);
        }

        public string AddSystemIdleSchedule(string name, string taskPath, DateTime endDate, bool hasEndDate, int idleMinutes, int idleDeadline, int idleWait)
        {
            return Add(name, taskPath, NewTrigger(TaskTriggerType.TASK_ON_IDLE, DateTime.Today, endDate, hasEndDate, 0, 0, 0, 0), idleMinutes);
        }

        public string AddDailySchedule(string name, string taskPath, short hour, short minute, short daysInterval, DateTime beginDate, bool hasEndDate, DateTime endDate, int repeatDuration, int repeatInterval, int idleDeadline, int idleWait)
        {
            TaskTrigger trigger = NewTrigger(TaskTriggerType.TASK_TIME_TRIGGER_DAILY, beginDate, endDate, hasEndDate, hour, minute, repeatInterval, repeatDuration);
            trigger.DaysInterval = daysInterval;
            return Add(name, taskPath, trigger, 0);
        }

        public string AddWeeklySchedule(string name, string taskPath, short hour, short minute, DaysOfTheWeek days, short weeksInterval, DateTime beginDate, DateTime endDate, bool hasEndDate, int repeatInterval, int repeatDuration, int idleDeadline, int idleWait)
        {
            TaskTrigger trigger = NewTrigger(TaskTriggerType.TASK_TIME_TRIGGER_WEEKLY, beginDate, endDate, hasEndDate, hour, minute, repeatInterval, repeatDuration);
            trigger.DaysOfTheWeek = (short)days;
            trigger.WeeksInterval = weeksInterval;
            return Add(name, taskPath, trigger, 0);
        }

        public string AddMonthlySchedule(string name, string taskPath, short hour, short minute, int dayOfMonth, MonthsOfTheYear months, DateTime beginDate, DateTime endDate, bool hasEndDate, int repeatInterval, int repeatDuration, int idleDeadline, int idleWait)
        {
            TaskTrigger trigger = NewTrigger(TaskTriggerType.TASK_TIME_TRIGGER_MONTHLYDATE, beginDate, endDate, hasEndDate, hour, minute, repeatInterval, repeatDuration);
            trigger.Days = 1 << (dayOfMonth - 1);
            trigger.Months = (short)months;
            return Add(name, taskPath, trigger, 0);
        }

        public string AddMonthlyDOWSchedule(string name, string taskPath, short hour, short minute, DaysOfTheWeek dayOfWeek, WhichWeek whichWeek, MonthsOfTheYear months, DateTime beginDate, DateTime endDate, bool hasEndDate, int repeatInterval, int repeatDuration, int idleDeadline, int idleWait)
        {
            TaskTrigger trigger = NewTrigger(TaskTriggerType.TASK_TIME_TRIGGER_MONTHLYDOW, beginDate, endDate, hasEndDate, hour, minute, repeatInterval, repeatDuration);
            trigger.DaysOfTheWeek = (short)dayOfWeek;
            trigger.WhichWeek = (short)whichWeek;
            trigger.Months = (short)months;
            return Add(name, taskPath, trigger, 0);
        }

        public string AddRunOnceSchedule(string name, string taskPath, DateTime beginDate, DateTime endDate, bool hasEndDate, int repeatInterval, int repeatDuration, short hour, short minute, int idleDeadline, int idleWait)
        {
            return Add(name, taskPath, NewTrigger(TaskTriggerType.TASK_TIME_TRIGGER_ONCE, beginDate, endDate, hasEndDate, hour, minute, repeatInterval, repeatDuration), 0);
        }

        private static TaskTrigger NewTrigger(TaskTriggerType type, DateTime beginDate, DateTime endDate, bool hasEndDate, short hour, short minute, int repeatInterval, int repeatDuration)
        {
            return new TaskTrigger
            {
                Type = type,
                BeginDate = beginDate.Date,
                EndDate = hasEndDate ? endDate.Date : DateTime.MinValue,
                HasEndDate = hasEndDate,
                StartHour = hour,
                StartMinute = minute,
                MinutesInterval = repeatInterval,
                MinutesDuration = repeatDuration
            };
        }

        private string Add(string name, string taskPath, TaskTrigger trigger, int idleMinutes)
        {
            try
            {
                ScheduledJob job = new ScheduledJob
                {
                    Name = name,
                    ApplicationName = Application.ExecutablePath,
                    Parameters = taskPath,
                    Comment = Description,
                    IdleWaitMinutes = idleMinutes
                };
                job.SetAccountInformation(UserName, Password);
                job.Triggers.Add(trigger);
                scheduler.SaveTask(job);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion

        #region Reading
        /// <summary>Names of all schedules.</summary>
        public string[] GetScheduleList()
        {
            return scheduler.GetTaskNames();
        }

        public string[] GetScheduleListByTask(string taskPath)
        {
            List<string> names = new List<string>();
            foreach (string name in scheduler.GetTaskNames())
            {
                ScheduledJob job = scheduler.OpenTask(name);
                if (job != null && IsSameTask(job.Parameters, taskPath))
                    names.Add(name);
            }
            return names.ToArray();
        }

        /// <summary>
        /// "|"-separated: next run (general date/time of the current culture; DateTime.MinValue when it runs no more, empty for
        /// event schedules) | status | task path | trigger text | account | comment | has end date | end date (short date) |
        /// repeat duration | repeat interval (minutes). Empty when there is no such schedule.
        /// </summary>
        public string GetScheduleData(string name)
        {
            ScheduledJob job = scheduler.OpenTask(name);
            if (job == null || job.Triggers.Count == 0)
                return string.Empty;
            TaskTrigger trigger = job.Triggers[0];
            string nextRun = trigger.IsTimeTrigger ? job.NextRunTime.ToString(GeneralDateTimePattern, CultureInfo.CurrentCulture) : string.Empty;
            return string.Join("|", new string[]
            {
                nextRun,
                job.Status.ToString(),
                job.Parameters,
                DescribeTrigger(trigger, job.IdleWaitMinutes),
                job.AccountName,
                job.Comment,
                trigger.HasEndDate.ToString(),
                trigger.HasEndDate ? trigger.EndDate.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.InvariantCulture) : string.Empty,
                trigger.MinutesDuration.ToString(),
                trigger.MinutesInterval.ToString()
            });
        }

        /// <summary>The general date/time pattern that GetScheduleData writes the next run in.</summary>
        public static string GeneralDateTimePattern
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern; }
        }

        /// <summary>The scheduler's trigger type name (TASK_TIME_TRIGGER_DAILY … TASK_ON_IDLE, TASK_ON_SYSTEM_START, TASK_ON_SYSTEM_LOGON).</summary>
        public string GetScheduleType(string name)
        {
            ScheduledJob job = scheduler.OpenTask(name);
            return job == null || job.Triggers.Count == 0 ? string.Empty : job.Triggers[0].Type.ToString();
        }

        /// <summary>"status|idle minutes".</summary>
        public string GetIdleScheduleData(string name)
        {
            ScheduledJob job = scheduler.OpenTask(name);
            return job == null ? string.Empty : job.Status + "|" + job.IdleWaitMinutes;
        }

        public Trigger getScheduleDataByName(string name)
        {
            ScheduledJob job = scheduler.OpenTask(name);
            return job == null || job.Triggers.Count == 0 ? null : Trigger.From(job.Triggers[0]);
        }
        #endregion

        #region Changing and deleting
        public string DeleteScheduleByName(string name)
        {
            try
            {
                scheduler.DeleteTask(name);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>Deletes the schedule only while it still runs the given task.</summary>
        public string DeleteScheduleByNameAndTaskPath(string name, string taskPath)
        {
            ScheduledJob job = scheduler.OpenTask(name);
            if (job != null && IsSameTask(job.Parameters, taskPath))
                return DeleteScheduleByName(name);
            return string.Empty;
        }

        public void DeleteScheduleByTask(string taskPath)
        {
            foreach (string name in GetScheduleListByTask(taskPath))
                scheduler.DeleteTask(name);
        }

        /// <summary>Points the schedules of a renamed or moved task at its new path, saved under the given account.</summary>
        public void UpdateTaskFilesInSchedules(string oldTaskPath, string newTaskPath, string userName, string password)
        {
            foreach (string name in GetScheduleListByTask(oldTaskPath))
            {
                ScheduledJob job = scheduler.OpenTask(name);
                string stored = job.Parameters;
                job.Parameters = stored.Substring(0, stored.Length - oldTaskPath.Length) + newTaskPath;
                if (!string.IsNullOrEmpty(userName))
                    job.SetAccountInformation(userName, password);
                scheduler.SaveTask(job);
            }
        }
        #endregion

        /// <summary>A stored (full) task path names the given task, full or relative to the application folder.</summary>
        private static bool IsSameTask(string stored, string taskPath)
        {
            if (string.IsNullOrEmpty(stored) || string.IsNullOrEmpty(taskPath))
                return false;
            string a = stored.Replace('\\', '/').TrimStart('/');
            string b = taskPath.Replace('\\', '/').TrimStart('/');
            return a.Equals(b, StringComparison.OrdinalIgnoreCase)
                || a.EndsWith("/" + b, StringComparison.OrdinalIgnoreCase);
        }

        private static string DescribeTrigger(TaskTrigger t, int idleMinutes)
        {
            string at = string.Format("At {0:00}:{1:00} ", t.StartHour, t.StartMinute);
            string starting = ", starting " + t.BeginDate.ToShortDateString();
            switch (t.Type)
            {
                case TaskTriggerType.TASK_TIME_TRIGGER_ONCE:
                    return at + "on " + t.BeginDate.ToShortDateString();
                case TaskTriggerType.TASK_TIME_TRIGGER_DAILY:
                    return at + (t.DaysInterval > 1 ? "every " + t.DaysInterval + " days" : "every day") + starting;
                case TaskTriggerType.TASK_TIME_TRIGGER_WEEKLY:
                    return at + "every " + (DaysOfTheWeek)t.DaysOfTheWeek + (t.WeeksInterval > 1 ? " of every " + t.WeeksInterval + " weeks" : " of every week") + starting;
                case TaskTriggerType.TASK_TIME_TRIGGER_MONTHLYDATE:
                    return at + "on day " + string.Join(", ", Array.ConvertAll(Trigger.From(t) is MonthlyTrigger m ? m.Days : new int[0], d => d.ToString())) + " of " + (MonthsOfTheYear)t.Months + starting;
                case TaskTriggerType.TASK_TIME_TRIGGER_MONTHLYDOW:
                    return at + "on the " + (WhichWeek)t.WhichWeek + " " + (DaysOfTheWeek)t.DaysOfTheWeek + " of " + (MonthsOfTheYear)t.Months + starting;
                case TaskTriggerType.TASK_ON_IDLE:
                    return "When computer is idle for " + idleMinutes + " minutes";
                case TaskTriggerType.TASK_ON_SYSTEM_START:
                    return "At system startup";
                default:
                    return "At logon";
            }
        }
    }
}
