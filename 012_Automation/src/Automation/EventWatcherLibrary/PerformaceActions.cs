namespace Automation.EventWatcherLibrary
{
    /// <summary>
    /// Whether a performance trigger fires above or below its value; the spellings of 008 and 012 share a value.
    /// </summary>
    public enum PerformaceActions
    {
        Exceed = 0, Exceeds = 0, GreaterThan = 0, GoesAbove = 0, PerfUsageGreaterThnThrshld = 0, IsEqualOrAbove = 0,
        Execution = 1, Falls = 1, LessThan = 1, GoesBellow = 1, PerfUsageLessThnThrshld = 1
    }
}
