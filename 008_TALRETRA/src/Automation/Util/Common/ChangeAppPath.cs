using System;
using Automation.EventWatcherLibrary.Schedules;

namespace Automation.Util.Common
{
    /// <summary>
    /// Moves the schedules' task paths from one application path to another when the data folder moves.
    /// </summary>
    public class ChangeAppPath
    {
        /// <summary>Re-points every schedule whose task lies under oldPath to the same task under newPath; error text or empty.</summary>
        public string UpdateSchedules(string oldPath, string newPath, string userName, string password)
        {
            try
            {
                Schedule schedule = new Schedule();
                string oldRoot = oldPath.TrimEnd('\\', '/');
                foreach (string name in schedule.GetScheduleList())
                {
                    string[] data = schedule.GetScheduleData(name).Split('|');
                    if (data.Length < 3 || !data[2].StartsWith(oldRoot, StringComparison.OrdinalIgnoreCase))
                        continue;
                    string newTaskPath = newPath.TrimEnd('\\', '/') + data[2].Substring(oldRoot.Length);
                    schedule.UpdateTaskFilesInSchedules(data[2], newTaskPath, userName, password);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
