using System;
using TaskScheduler;

namespace Automation.EventWatcherLibrary.Schedules
{
    /// <summary>What starts a schedule, as read back from the task scheduler (Schedule.getScheduleDataByName).</summary>
    public abstract class Trigger
    {
        internal TaskTrigger Data;

        /// <summary>The first start at or after <paramref name="from"/>; DateTime.MinValue when it starts no more.</summary>
        public DateTime GetNextRunTime(DateTime from)
        {
            return Data.GetNextRunTime(from);
        }

        public short StartHour { get { return Data.StartHour; } }
        public short StartMinute { get { return Data.StartMinute; } }
        public DateTime BeginDate { get { return Data.BeginDate; } }
        public DateTime EndDate { get { return Data.EndDate; } }
        public bool HasEndDate { get { return Data.HasEndDate; } }
        public int IntervalMinutes { get { return Data.MinutesInterval; } }
        public int DurationMinutes { get { return Data.MinutesDuration; } }

        internal static Trigger From(TaskTrigger data)
        {
            Trigger trigger;
            switch (data.Type)
            {
                case TaskTriggerType.TASK_TIME_TRIGGER_ONCE: trigger = new RunOnceTrigger(); break;
                case TaskTriggerType.TASK_TIME_TRIGGER_DAILY: trigger = new DailyTrigger(); break;
                case TaskTriggerType.TASK_TIME_TRIGGER_WEEKLY: trigger = new WeeklyTrigger(); break;
                case TaskTriggerType.TASK_TIME_TRIGGER_MONTHLYDATE: trigger = new MonthlyTrigger(); break;
                case TaskTriggerType.TASK_TIME_TRIGGER_MONTHLYDOW: trigger = new MonthlyDOWTrigger(); break;
                case TaskTriggerType.TASK_ON_IDLE: trigger = new OnIdleTrigger(); break;
                case TaskTriggerType.TASK_ON_SYSTEM_START: trigger = new OnSystemStartTrigger(); break;
                default: trigger = new OnLogonTrigger(); break;
            }
            trigger.Data = data;
            return trigger;
        }
    }

    public class RunOnceTrigger : Trigger { }

    public class DailyTrigger : Trigger
    {
        public short DaysInterval { get { return Data.DaysInterval; } }
    }

    public class WeeklyTrigger : Trigger
    {
        public short WeeksInterval { get { return Data.WeeksInterval; } }
        public DaysOfTheWeek WeekDays { get { return (DaysOfTheWeek)Data.DaysOfTheWeek; } }
    }

    public class MonthlyTrigger : Trigger
    {
        /// <summary>The days of the month it runs on.</summary>
        public int[] Days
        {
            get
            {
                System.Collections.Generic.List<int> days = new System.Collections.Generic.List<int>();
                for (int day = 1; day <= 31; day++)
                {
                    if ((Data.Days & (1 << (day - 1))) != 0)
                        days.Add(day);
                }
                return days.ToArray();
            }
        }
        public MonthsOfTheYear Months { get { return (MonthsOfTheYear)Data.Months; } }
    }

    public class MonthlyDOWTrigger : Trigger
    {
        public DaysOfTheWeek WeekDays { get { return (DaysOfTheWeek)Data.DaysOfTheWeek; } }
        public WhichWeek WhichWeeks { get { return (WhichWeek)Data.WhichWeek; } }
        public MonthsOfTheYear Months { get { return (MonthsOfTheYear)Data.Months; } }
    }

    public class OnIdleTrigger : Trigger { }

    public class OnSystemStartTrigger : Trigger { }

    public class OnLogonTrigger : Trigger { }
}
