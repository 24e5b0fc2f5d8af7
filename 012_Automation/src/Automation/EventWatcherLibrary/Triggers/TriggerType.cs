namespace Automation.EventWatcherLibrary.Triggers
{
    /// <summary>
    /// Kinds of trigger; the spellings the client (008) and the watcher (012) use for one kind share a value.
    /// </summary>
    public enum TriggerType
    {
        Window = 0, TriggerWindow = 0, ProcessWindow = 0, Radar = 0,
        File = 1, TriggerFile = 1,
        Folder = 2, TriggerFolder = 2, FolderTrigger = 2, FolderWatcher = 2,
        Performance = 3, TriggerPerformance = 3, SYSTEM_PERFORMANCE = 3, Drive = 3,
        Process = 4, TriggerProcess = 4, process = 4, ThirdParty = 4,
        Service = 5, TriggerService = 5, service = 5, AAService = 5,
        Email = 6, EMail = 6, TriggerMail = 6, SFEmail = 6,
        HotKey = 7, Hotkey = 7, HotKeyTrigger = 7,
        IdleTime = 11
    }
}
