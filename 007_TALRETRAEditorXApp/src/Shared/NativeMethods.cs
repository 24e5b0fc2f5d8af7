using System;
using System.Runtime.InteropServices;

namespace TALRETRA.EditorX.App
{
    /// <summary>user32 calls that bring the editor window to the front (Windows only; callers catch their failure).</summary>
    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        internal static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(int hWnd);

        [DllImport("user32.dll")]
        internal static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        [DllImport("user32.dll")]
        internal static extern bool BringWindowToTop(IntPtr hWnd);
    }
}
