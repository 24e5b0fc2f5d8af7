namespace Automation.EventWatcherLibrary
{
    public static partial class GlobalMembers
    {
        /// <summary>Whether the program using the library runs the schedules itself (the automation scheduler); off for the client.</summary>
        public static bool IsAutomationScheduler { get; set; }
    }
}
