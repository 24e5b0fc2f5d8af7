namespace Automation.EventWatcherLibrary.Triggers
{
    public class WindowTrigger : Trigger
    {
        public string WindowTitle { get; set; } = string.Empty;
        public Actions Action { get; set; }
        public Actions PreviousAction;
        public Actions CurrentAction;
        public int PreviousInstanceCount;
        public int CurrentInstanceCount;
    }
}
