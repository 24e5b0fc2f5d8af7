// Stands in for the cloud usage-analytics client (not part of this product): events are appended to a local
// queue file instead of being sent to the analytics service.
using System;
using System.IO;
using System.Linq;
using ElveRo.DataAnalytics.Schema.FactEntities;

namespace ElveRo.DataAnalytics
{
    public class DataAnalyticsService
    {
        public static string QueueFilePath = Path.Combine(Path.GetTempPath(), "ElveRo.Analytics.queue");

        public void PushEvent(LaunchEvent launchEvent)
        {
            string data = string.Join(";", launchEvent.Data.Select(p => p.Key + "=" + p.Value));
            File.AppendAllText(QueueFilePath, DateTime.UtcNow.ToString("o") + "\t" + launchEvent.Name + "\t" + data + Environment.NewLine);
        }
    }
}
