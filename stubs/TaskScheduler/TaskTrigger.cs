// Stand-in for the Windows Task Scheduler: the TASK_TRIGGER of a scheduled job (what starts it and when).
using System;

namespace TaskScheduler
{
    public enum TaskTriggerType
    {
        TASK_TIME_TRIGGER_ONCE,
        TASK_TIME_TRIGGER_DAILY,
        TASK_TIME_TRIGGER_WEEKLY,
        TASK_TIME_TRIGGER_MONTHLYDATE,
        TASK_TIME_TRIGGER_MONTHLYDOW,
        TASK_ON_IDLE,
        TASK_ON_SYSTEM_START,
        TASK_ON_SYSTEM_LOGON
    }

    public class TaskTrigger
    {
        public TaskTriggerType Type;
        public DateTime BeginDate;
        public DateTime EndDate;
        public bool HasEndDate;
        public short StartHour;
        public short StartMinute;
        public int MinutesDuration;
        public int MinutesInterval;
        public short DaysInterval = 1;
        public short WeeksInterval = 1;
        /// <summary>Days of the week, bit 0 = Sunday … bit 6 = Saturday.</summary>
        public short DaysOfTheWeek;
        /// <summary>Days of the month, bit 0 = day 1 … bit 30 = day 31.</summary>
        public int Days;
        /// <summary>Months, bit 0 = January … bit 11 = December.</summary>
        public short Months;
        /// <summary>1 = first … 4 = fourth, 5 = last.</summary>
        public short WhichWeek = 1;

        public bool IsTimeTrigger
        {
            get { return Type <= TaskTriggerType.TASK_TIME_TRIGGER_MONTHLYDOW; }
        }

        /// <summary>Whether the trigger fires on the given day.</summary>
        public bool RunsOn(DateTime day)
        {
            day = day.Date;
            if (!IsTimeTrigger || day < BeginDate.Date || (HasEndDate && day > EndDate.Date))
                return false;
            switch (Type)
            {
                case TaskTriggerType.TASK_TIME_TRIGGER_ONCE:
                    return day == BeginDate.Date;
                case TaskTriggerType.TASK_TIME_TRIGGER_DAILY:
                    return (day - BeginDate.Date).Days % Math.Max((short)1, DaysInterval) == 0;
                case TaskTriggerType.TASK_TIME_TRIGGER_WEEKLY:
                    int weeks = (day.AddDays(-(int)day.DayOfWeek) - BeginDate.Date.AddDays(-(int)BeginDate.DayOfWeek)).Days / 7;
                    return (DaysOfTheWeek & (1 << (int)day.DayOfWeek)) != 0 && weeks % Math.Max((short)1, WeeksInterval) == 0;
                case TaskTriggerType.TASK_TIME_TRIGGER_MONTHLYDATE:
                    return (Months & (1 << (day.Month - 1))) != 0 && (Days & (1 << (day.Day - 1))) != 0;
                default:
                    if ((Months & (1 << (day.Month - 1))) == 0 || (DaysOfTheWeek & (1 << (int)day.DayOfWeek)) == 0)
                        return false;
                    if (WhichWeek >= 5)
                        return day.AddDays(7).Month != day.Month;
                    return (day.Day - 1) / 7 + 1 == WhichWeek;
            }
        }

        /// <summary>The first start at or after <paramref name="from"/>, or DateTime.MinValue when there is none.</summary>
        public DateTime GetNextRunTime(DateTime from)
        {
            if (!IsTimeTrigger)
                return DateTime.MinValue;
            DateTime day = from.Date < BeginDate.Date ? BeginDate.Date : from.Date;
            DateTime last = HasEndDate ? EndDate.Date : day.AddYears(5);
            for (; day <= last; day = day.AddDays(1))
            {
                if (!RunsOn(day))
                    continue;
                DateTime start = day.AddHours(StartHour).AddMinutes(StartMinute);
                for (int m = 0; ; m += MinutesInterval)
                {
                    if (start.AddMinutes(m) >= from)
                        return start.AddMinutes(m);
                    if (MinutesInterval <= 0 || m + MinutesInterval > MinutesDuration)
                        break;
                }
            }
            return DateTime.MinValue;
        }
    }
}
