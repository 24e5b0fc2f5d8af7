namespace TALRETRA.Main.UserControls
{
    // Names of the schedule types in the schedule-type list, and the task path a schedule was loaded with.
    public partial class ScheduleUIControl
    {
        private string oldTaskPath;
        private readonly string MsgOnceADay = "Once a day";
        private readonly string MsgOnceAWeek = "Once a week";
        private readonly string Msgonceamonth = "Once a month";
        private readonly string OneTimeOnly = "One time only";
        private readonly string ComputerStarts = "When the computer starts";
        private readonly string LogOn = "When I log on";
        private readonly string ComputerIdle = "When the computer is idle";
    }
}
