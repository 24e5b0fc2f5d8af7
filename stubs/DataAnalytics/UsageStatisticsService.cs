// Stands in for the analytics client's usage statistics (not part of this product): start-up info (time, machine,
// user) is appended to UsageStatistics.log in the given folder.
using System;
using System.IO;

namespace ElveRo.DataAnalytics.Recorders
{
    public class UsageStatisticsService : IUsageStatisticsService
    {
        private readonly string folder;

        public UsageStatisticsService(string folder)
        {
            this.folder = folder;
        }

        public void PersistStartupInfo()
        {
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "UsageStatistics.log"),
                DateTime.Now.ToString("o") + "\t" + Environment.MachineName + "\t" + Environment.UserName + Environment.NewLine);
        }
    }
}
