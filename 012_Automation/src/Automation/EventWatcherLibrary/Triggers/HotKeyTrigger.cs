namespace Automation.EventWatcherLibrary.Triggers
{
    public class HotKeyTrigger : Trigger
    {
        /// <summary>
        /// The key as the client shows it, e.g. "Ctrl+Alt+F5".
        /// </summary>
        public string Key { get; set; } = string.Empty;
        public string ExePath { get; set; } = string.Empty;
    }
}
