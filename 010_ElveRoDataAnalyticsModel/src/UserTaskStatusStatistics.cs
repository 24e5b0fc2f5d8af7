/*
 * Holds counts of succeeded and failed tasks today and total tasks this month.
 */
namespace ElveRo.DataAnalytics.Model
{
    public class UserTaskStatusStatistics
    {
        public int TodaySuccessTaskCnt { get; set; }
        public int TodayFailedTaskCnt { get; set; }
        public int MonthlyTotalTaskCnt { get; set; }
    }
}
