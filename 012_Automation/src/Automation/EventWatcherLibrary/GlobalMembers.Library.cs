namespace Automation.EventWatcherLibrary
{
    public static partial class GlobalMembers
    {
        /// <summary>Folder of the program that uses the library (its monitor programs lie beside it).</summary>
        public static string StartupPath { get; private set; }

        /// <summary>Start-up of the library by the program that uses it.</summary>
        public static void InitializeLibrary(string startupPath)
        {
            StartupPath = startupPath;
        }
    }
}
