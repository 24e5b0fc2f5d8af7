namespace Automation.EventWatcherLibrary.Triggers
{
    public class ServiceTrigger : Trigger
    {
        public string ServiceName { get; set; } = string.Empty;
        public string DisplayName { get; set; } = string.Empty;
        public ServiceActions Action { get; set; }
        public ServiceActions PreviousAction;
        public ServiceActions CurrentAction;
    }
}
