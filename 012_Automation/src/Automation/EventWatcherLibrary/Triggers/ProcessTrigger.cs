namespace Automation.EventWatcherLibrary.Triggers
{
    public class ProcessTrigger : Trigger
    {
        public string ProcessName { get; set; } = string.Empty;
        public Actions Action { get; set; }
        public Actions PreviousAction;
        public Actions CurrentAction;
        public int PreviousProcessCount;
        public int CurrentProcessCount;
    }
}
