namespace Automation.EventWatcherLibrary.Triggers
{
    public class FileTrigger : Trigger
    {
        public string FilePath { get; set; } = string.Empty;
        public FileActions Action { get; set; }
        public int WatcherIndex = -1;
    }
}
