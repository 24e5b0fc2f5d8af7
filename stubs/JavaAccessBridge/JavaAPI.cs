// Stand-in for Automation.Common.JavaAPI: starts the Java Access Bridge (WindowsAccessBridge Windows_run) on
// Windows, so that Java windows can be automated; other systems have no bridge to start.
using System;
using System.Runtime.InteropServices;

namespace Automation.Common
{
    public static class JavaAPI
    {
        /// <summary>Set once the bridge has been started for the current Java settings.</summary>
        public static bool javarunflag;

        [DllImport("WindowsAccessBridge-32.dll", EntryPoint = "Windows_run")]
        private static extern void Windows_run();

        public static void JavaWindowRun()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            try
            {
                Windows_run();
            }
            catch (DllNotFoundException)
            {
            }
        }
    }
}
