namespace TALRETRA.Main
{
    /// <summary>Names of the programs the client starts and of its log entries.</summary>
    public static class SharedConstants
    {
        public const string EDITORX_EXE_FILENAME = "TALRETRA.EditorX.App.exe";
        public const string HelpViewerExeName = Automation.Util.HelpViewer.ExeName;
        public const string ERROR_MODULE_ABORTALL_HELPER = "Error while closing the helper programs";
    }
}
