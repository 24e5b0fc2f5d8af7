namespace Automation.Common
{
    /// <summary>Captions, file-dialog filters and messages of the task file/folder choosers. Filters take the extension as {0}.</summary>
    public static class MessageText
    {
        public const string SelectFile_FileSelectBoxCaption = "Select file(s)";
        public const string SelectFolder_FolderSelectBoxCaption = "Select a folder";
        public const string FileFilter_Task = "Task Files (*{0})|*{0}";
        public const string FileFilter_MetaBot = "|MetaBot Files (*{0})|*{0}";
        public const string FileFilter_Workflow = "|Workflow Files (*{0})|*{0}";
        public const string FileFilter_Workflow_Ext = EnvironmentVariables.EXT_BOT_CREATOR_WORKFLOW;
        public const string FileFilter_Report = "|Report Files (*{0})|*{0}";
        public const string FileFilter_Report_Ext = EnvironmentVariables.EXT_REPORTFILE;
        public const string FileFilter_All = "|All Files ({0})|{0}";
        public const string FileFilter_All_Ext = "*.*";
        public const string FileFilter_Mobile = "|Mobile Task Files ({0})|{0}";
        public const string NoFilesPath_InteractionManagerSelectorMessage = "Please select file(s).";
        public const string NoFolderPath_InteractionManagerSelectorMessage = "Please select a folder.";
    }
}
