namespace TALRETRA.Main.UserControls
{
    /// <summary>Texts of the schedule control's log entries.</summary>
    internal static class Schedule_Resources
    {
        internal static class ScheduleUI
        {
            internal static class ScheduleItemDialog
            {
                internal const string ExceptionMessage = "Error while laying out the schedule fields";
            }
        }
    }
}
