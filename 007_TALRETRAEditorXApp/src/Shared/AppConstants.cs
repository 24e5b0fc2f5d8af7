namespace TALRETRA.EditorX.App
{
    /// <summary>
    /// Texts and names of the task editor. ElveRoTitle is set from the product title when the editor starts.
    /// </summary>
    public static class AppConstants
    {
        public static string ElveRoTitle = Automation.Common.Routines.GetProductTitle();
        public static string title_MsgboxElveRo = ElveRoTitle;

        public const string CommonBin = "CommonBin";
        public const string TASK_FILES = "{0} Task Files (*{1})|*{1}";
        public const string editor_Taskname = "MyTask{0}";
        public const string editor_commandListTab = "command list";
        public const string editor_Recording = "Recording";
        public const string STEP_OVER = "StepOver:";
        public const string STEP_INTO = "StepInto:";
        public const string SavingCancelled = TALRETRA.EditorX.Controller.ControllerConstants.SavingCancelled;
        public const string task_modifiedexternally = "The task was modified outside the editor.";
        public const string taskeditor_MsgboxVersion = "This task was made with another version and cannot be opened.";
        public const string msg_TaskNotFromApplicationPath = "Open tasks from {0} only.";
        public const string editiorx_MsgBoxTaskNotification = "This task uses {0}, which this edition does not have.";
        public const string StringEnterDebug = "Enter Debug Mode";
        public const string StringEnterDebug_Tab = "Enter Debug Mode";
        public const string StringExitDebug = "Exit Debug Mode";
        public const string StringExitDebug_Text = "Exit Debug Mode";
        public const string StringPlaybackFromText = "Run From Step";
        public const string StringPlayback_Text = "Run";
    }
}
