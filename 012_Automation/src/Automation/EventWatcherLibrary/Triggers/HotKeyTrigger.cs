namespace Automation.EventWatcherLibrary.Triggers
{
    public class HotKeyTrigger : Trigger
    {
        /// <summary>
        /// The key as the client shows it, e.g. "Ctrl+Alt+F5".
        /// </summary>
        public string Key { get; set; } = string.Empty;
        public string ExePath { get; set; } = string.Empty;

        /// <summary>Default hotkeys of the client's recorder (start, stop) and of stopping a running task.</summary>
        public const string StartHotKey = "Windows + F8";
        public const string StopHotKey = "Ctrl + F11";
        public const string TasksHotKey = "Pause";
    }
}
