namespace Automation.EventWatcherLibrary.Triggers
{
    public class PerformanceTrigger : Trigger
    {
        public PerformanceCategories Category { get; set; }
        public PerformaceActions Action { get; set; }
        public string Value { get; set; } = string.Empty;
        public string DriveName { get; set; } = string.Empty;
        public PerformaceActions PreviousAction;
        public PerformaceActions CurrentAction;
    }
}
