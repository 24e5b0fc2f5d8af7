namespace Automation.Core.OrchestraModel
{
    /// <summary>Parameters of an orchestra entry (a command that runs a task).</summary>
    internal static class OrchestratorParameterNames
    {
        internal const string TASKFILE = "TASKFILE";
        internal const string ACTION = "ACTION";
        internal const string TEST = "TEST";
        internal const string SLOWMO = "SLOWMO";
    }

    internal static class CLI
    {
        /// <summary>Command group of an orchestra entry.</summary>
        internal const string EXECUTE_COMMAND = "Execute";
    }

    internal static class CommonOperations
    {
        internal static class ApplicationOperations
        {
            internal const string Play = "Play";
        }
    }
}
