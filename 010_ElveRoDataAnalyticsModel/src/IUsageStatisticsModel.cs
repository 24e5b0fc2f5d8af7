/*
 * Holds per-machine counts of clicks, keystrokes, lines and runs, all in private properties.
 */
namespace ElveRo.DataAnalytics.Model
{
    public class IUsageStatisticsModel
    {
        private string MachineId { get; set; }
        private long Clicks { get; set; }
        private long Keystrokes { get; set; }
        private long Lines { get; set; }
        private long Runs { get; set; }
    }
}
