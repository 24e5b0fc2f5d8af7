using System;

namespace Automation.EventWatcherLibrary.Schedules
{
    /// <summary>Days of the week a trigger runs on (the scheduler's rgfDaysOfTheWeek bits).</summary>
    [Flags]
    public enum DaysOfTheWeek
    {
        None = 0,
        Sunday = 0x1,
        Monday = 0x2,
        Tuesday = 0x4,
        Wednesday = 0x8,
        Thursday = 0x10,
        Friday = 0x20,
        Saturday = 0x40
    }

    /// <summary>Months a trigger runs in (the scheduler's rgfMonths bits).</summary>
    [Flags]
    public enum MonthsOfTheYear
    {
        None = 0,
        January = 0x1,
        February = 0x2,
        March = 0x4,
        April = 0x8,
        May = 0x10,
        June = 0x20,
        July = 0x40,
        August = 0x80,
        September = 0x100,
        October = 0x200,
        November = 0x400,
        December = 0x800
    }

    /// <summary>Week of the month of a monthly day-of-week trigger; Fifth is the last week.</summary>
    public enum WhichWeek
    {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5
    }
}
