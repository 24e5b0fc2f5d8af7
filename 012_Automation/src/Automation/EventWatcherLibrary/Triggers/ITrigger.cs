namespace Automation.EventWatcherLibrary.Triggers
{
    public interface ITrigger
    {
        /// <summary>
        /// Number the trigger file gives the trigger, as text.
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// Task the trigger runs, relative to the application folder.
        /// </summary>
        string TaskPath { get; set; }

        bool Enabled { get; set; }
    }
}
