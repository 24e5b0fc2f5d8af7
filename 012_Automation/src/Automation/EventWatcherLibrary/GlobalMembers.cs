using System.IO;

namespace Automation.EventWatcherLibrary
{
    public static class GlobalMembers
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

        /// <summary>
        /// True when the user name and password are those of a Windows account of the given domain.
        /// </summary>
        public static bool VerifyWindowsLoginCredentials(string userName, string password, string domain)
        {
            return WindowsLogon.Verify(userName, password, domain);
        }
    }
}
