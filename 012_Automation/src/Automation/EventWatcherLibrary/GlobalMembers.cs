using System.IO;

namespace Automation.EventWatcherLibrary
{
    public static partial class GlobalMembers
    {
        /// <summary>
        /// Creates an empty trigger file at the given path.
        /// </summary>
        public static void CreateTriggerXmlFile(string path)
        {
            File.WriteAllText(path, "<Triggers></Triggers>");
        }

        /// <summary>
        /// Service triggers are part of this build.
        /// </summary>
        public static bool IsServiceTriggerAvailable()
        {
            return true;
        }

        /// <summary>
        /// E-mail triggers are part of this build.
        /// </summary>
        public static bool IsEmailTriggerAvailable()
        {
            return true;
        }
    }
}
