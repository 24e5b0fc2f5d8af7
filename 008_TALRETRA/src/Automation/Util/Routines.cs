namespace Automation.Util
{
    /// <summary>
    /// Start-up of the utility library: the folder the product runs from, which the licence and
    /// settings dialogs hand over before they read the product's files.
    /// </summary>
    internal static class Routines
    {
        public static string StartupPath { get; private set; }

        public static void InitializeLibrary(string startupPath)
        {
            StartupPath = startupPath;
        }
    }
}
