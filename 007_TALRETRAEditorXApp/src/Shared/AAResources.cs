namespace AA.Resources.Properties
{
    /// <summary>Shared texts of the editor's messages.</summary>
    internal static class Resources
    {
        internal const string CloseTask = "The task has no commands. Save it anyway?";
        internal const string CloseProgram = "Close the program?";
        internal const string Error = "Error";
        internal const string Maestro = "Task Editor";
        internal const string Debug_ConnectFailure = "The player did not connect to the editor.";
        internal const string CannotInitializeVariables = "The task's variables could not be sent to the player.";
    }
}
