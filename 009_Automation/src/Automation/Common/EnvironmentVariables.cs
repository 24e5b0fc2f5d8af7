namespace Automation.Common
{
    /// <summary>
    /// Names and file extensions shared by the product's programs.
    /// </summary>
    public static class EnvironmentVariables
    {
        public static string EXT_TASKFILE = ".atmx";
        public static string TaskWord = "Task";
        /// <summary>
        /// The trigger file the client writes and the event watcher reads, in the application folder.
        /// </summary>
        public static string TriggerFileName = "Triggers.xml";
    }
}
