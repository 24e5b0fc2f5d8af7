namespace Automation.Common.ROI
{
    /// <summary>Minutes a task saves per kind of command or action, used to estimate its ROI.</summary>
    public static class ROIConstant
    {
        public const string DEFAULT_TASK_ROI = "1";
        public const string TASK_ROI_ADD = "1";
        public const double ManualTaskValue = 1;
        public const string TASK_ROI_DRY_RUN = "1";
        public const string ROIForTaskExeGenerate = "5";
        public const string ObjectRecorderRoiAvergaeTime = "2";
        public const string ROIDatbaseConnection = "5";
        public const string ROIDatabaseQuery = "3";
        public const string ROIEmail = "3";
        public const string ROIExcel = "3";
        public const string ROIXml = "3";
        public const string ROIFileOperations = "2";
        public const string ROIFolderOperations = "2";
        public const string ROIImageRecognition = "5";
        public const string ROIMessageBox = "1";
        public const string ROIOcr = "5";
        public const string ROIWeb = "3";
        public const string ROIPdf = "3";
        public const string ROISap = "5";
        public const string ROITerminalEmulation = "5";
    }
}
