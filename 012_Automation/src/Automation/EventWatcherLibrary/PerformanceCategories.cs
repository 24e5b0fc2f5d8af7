namespace Automation.EventWatcherLibrary
{
    /// <summary>
    /// What a performance trigger measures; the spellings of 008 and 012 share a value.
    /// </summary>
    public enum PerformanceCategories
    {
        CPU = 0, CPUUsage = 0, Process = 0,
        HDDUsage = 1, Disk = 1, HardDisk = 1, LogicalDisk = 1, FreeDiskSpace = 1, SPACE = 1,
        MemoryUsage = 2, Memory = 2, MEMORY = 2, FreePhysicalMemory = 2
    }
}
