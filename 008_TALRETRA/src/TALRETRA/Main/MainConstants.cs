namespace TALRETRA.Main
{
    /// <summary>Folder names, patterns and texts the task list and its folders use.</summary>
    public static class StringConstants
    {
        public const string TasksFolderName = "Tasks";
        public const string DocumentsFolderName = "Documents";
        public const string RuntimeFolderName = "Runtime";
        public const string LibraryFolderName = "Library";
        public const string LibraryFilePattern = "*.dll";
        public const string LibraryContainerPattern = "*.zip";
        public const string FolderPathSeparator = "/";
        public const string GETSTARTNEWPATH = "GettingStarted.html";
        public const string FileArrayTypeName = "System.String";
        public const string StringTypeName = "System.String";
        public const string ZipHeaderText = "Files of the task:";
        public const string ZipFooterText = "";
        public const string CopyTaskError = "Error while copying the task";
        public const string LoadTaskFilesError = "Error while loading the task files";
        public const string OpenFileError = "Error while opening the file";
        public const string OpenFolderError = "Error while opening the folder";
        public const string RefreshFileListError = "Error while refreshing the file list";
        public const string WriteSysLogError = "Error while writing the system log";
        public const string InvalidFilePathMessage = "The file path is not valid.";
        public const string SelectTaskToCopyMessage = "Please select a task to copy.";
        public const string SelectTaskToZipMessage = "Please select a task to send.";
        public const string ShortcutNoSelectionMessage = "Please select a task in ";
    }
}
