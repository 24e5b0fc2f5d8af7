using System;
using System.Diagnostics;
using System.IO;

namespace Automation.Common.Player
{
    /// <summary>
    /// Hands a task to the task player program, which runs in its own process.
    /// </summary>
    public class CommonMethods
    {
        public enum PlayerSource
        {
            Application, EventTrigger, HotKey, QuickCommand, Schedule
        }

        /// <summary>
        /// The task player program, beside the running program.
        /// </summary>
        public static string PlayerFileName = "Automation.Player.exe";

        public static bool Start(string taskFilePath, PlayerSource source, bool waitForExit)
        {
            return Run(taskFilePath, source, string.Empty, waitForExit);
        }

        public static bool Start(string taskFilePath, PlayerSource source, string additionalInfo)
        {
            return Run(taskFilePath, source, additionalInfo, false);
        }

        private static bool Run(string taskFilePath, PlayerSource source, string additionalInfo, bool waitForExit)
        {
            try
            {
                string player = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PlayerFileName);
                if (!File.Exists(player) || !File.Exists(taskFilePath))
                {
                    Log.Write(Log.Modules.Player, Log.LogTypes.Error, "Start", "Player or task not found: " + player + ", " + taskFilePath);
                    return false;
                }
                string arguments = "\"" + taskFilePath + "\" /source:" + source;
                if (!string.IsNullOrEmpty(additionalInfo))
                    arguments += " \"/info:" + additionalInfo.Replace("\"", "'") + "\"";
                ProcessStartInfo startInfo = new ProcessStartInfo(player, arguments);
                startInfo.UseShellExecute = false;
                using (Process process = Process.Start(startInfo))
                {
                    if (waitForExit)
                        process.WaitForExit();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Player, Log.LogTypes.Exception, "Start", taskFilePath, ex);
                return false;
            }
        }
    }
}
