namespace Automation.EventWatcherLibrary.Triggers
{
    /// <summary>
    /// What every trigger holds. Public properties are stored in the trigger file; public fields are the
    /// monitors' state while they run.
    /// </summary>
    public abstract class Trigger : ITrigger
    {
        public string Id { get; set; } = string.Empty;
        public string TaskPath { get; set; } = string.Empty;
        public bool Enabled { get; set; } = true;
    }
}
