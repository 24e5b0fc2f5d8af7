namespace Automation.Core.TaskModel
{
    /// <summary>Command groups whose commands open and close blocks in a task.</summary>
    internal static class CommandTypes
    {
        internal const string AppControl = "AppControl";
        internal const string AppExcel = "AppExcel";
        internal const string AppCalculator = "AppCalculator";
        internal const string AppBrowser = "AppBrowser";
        internal const string WindowManagement = "WindowManagement";
        internal const string CommandCSV = "CommandCSV";
        internal const string Flow = "Flow";
        internal const string Try = "Try";
        internal const string Database = "Database";
        internal const string AppInternetExplorer = "AppInternetExplorer";
        internal const string WebService = "WebService";
        internal const string InlineScripting = "InlineScripting";
        internal const string Break = "Break";
        internal const string IfCondition = "IfCondition";
        internal const string Loops = "Loops";
    }
}
