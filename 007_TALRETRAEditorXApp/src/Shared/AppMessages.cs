namespace TALRETRA.EditorX.App
{
    public static class AppMessages
    {
        public const string TOOLTIP_TASK_CLOSE = "Close task";
        public const string MSG_CLOSE_DURING_DEBUG = "Stop debugging before closing the task.";
    }
}
