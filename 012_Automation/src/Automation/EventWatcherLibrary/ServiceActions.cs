namespace Automation.EventWatcherLibrary
{
    /// <summary>
    /// Service states a service trigger waits for; the spellings of 008 and 012 for one state share a value.
    /// </summary>
    public enum ServiceActions
    {
        running = 0, Running = 0, Started = 0, Start = 0, IsStarted = 0,
        stoped = 1, Stopped = 1, Stop = 1, IsStopped = 1,
        paused = 2, Paused = 2, Pause = 2,
        resumed = 3, Resumed = 3, Resume = 3,
        IsInstalled = 4, Installed = 4,
        NotInstalled = 5, Uninstalled = 5,
        All = 6
    }
}
