namespace Automation.EventWatcherLibrary.Triggers
{
    public class FolderTrigger : Trigger
    {
        public string FolderPath { get; set; } = string.Empty;
        public FolderActions Action { get; set; }
        public bool IsSubFolder { get; set; }
        public int WatcherIndex = -1;
    }
}
