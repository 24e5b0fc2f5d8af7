/*
 * Holds one machine's usage counters as 64-bit totals plus further statistics keyed by name.
 */
using System.Collections.Generic;

namespace ElveRo.DataAnalytics.Model
{
    public class UsageStatisticsModel
    {
        public string MachineId { get; set; }
        public long Clicks { get; set; }
        public long Keystrokes { get; set; }
        public long Lines { get; set; }
        public long Runs { get; set; }
        public string AAID { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null until assigned.
        /// </summary>
        public Dictionary<string, object> OtherStatistics { get; set; }
    }
}
