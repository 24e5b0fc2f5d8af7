using System;
using System.Runtime.InteropServices;

namespace TALRETRA.Main
{
    /// <summary>Finds another program's window by its caption and brings it to the front (user32; none on Linux).</summary>
    public static class MessageHelper
    {
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindowNative(string className, string windowName);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindowNative(int hWnd);

        public static int FindWindow(string className, string windowName)
        {
            try
            {
                return FindWindowNative(className, windowName);
            }
            catch (DllNotFoundException)
            {
                return 0;
            }
        }

        public static bool SetForegroundWindow(int hWnd)
        {
            try
            {
                return SetForegroundWindowNative(hWnd);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }
    }
}
