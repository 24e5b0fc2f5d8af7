namespace Automation.EventWatcherLibrary
{
    /// <summary>
    /// What a window or process trigger waits for. The client (008) and the watcher (012) spell the same
    /// action in several ways; each spelling has the same value.
    /// </summary>
    public enum Actions
    {
        Open = 0, Launch = 0, Appear = 0, birth = 0, OnCreate = 0, IsStarted = 0,
        Close = 1, death = 1, OnExit = 1,
        ExecuteTaskFile = 2,
        PlayTaskFile = 3,
        LessThanThreshold = 4,
        GreaterThanThreshold = 5
    }
}
