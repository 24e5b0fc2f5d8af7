namespace TALRETRA.EditorX.App.Properties
{
    /// <summary>Texts of the task editor window.</summary>
    internal static class Resources
    {
        internal const string ShowVariableWatch = "Show Variable Watch";
        internal const string HideVariableWatch = "Hide Variable Watch";
        internal const string OnlineHelp = "Search online help";
        internal const string ChatContext_Editor = "Editor";
        internal const string ToolTip_Chat = "Chat with support";
        internal const string TrialNotificationSummary_Count = "Trial: {0} saves left in the editor, {1} runs left in the player.";
        internal const string EditorMaxSaveReached = "The trial allows {0} saves in the editor; none are left.";
    }
}
