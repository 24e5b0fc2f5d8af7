namespace TALRETRA.Main
{
    /// <summary>Messages of the task list.</summary>
    public static class frmMessagesCtrl
    {
        public const string MESSAGE_NO_TASKS_TO_SHOW = "There are no tasks to show.";
    }
}
