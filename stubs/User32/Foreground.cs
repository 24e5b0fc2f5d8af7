// Stand-in for user32.dll SetForegroundWindow/SwitchToThisWindow/BringWindowToTop, which Mono on Linux does not have:
// on Windows it calls user32; elsewhere the window of this process with that handle is brought to the front and
// activated through Windows Forms, which raises and focuses it under X11. A handle of no window here is refused.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal static class Foreground
{
    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
    private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

    [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]
    private static extern void NativeSwitchToThisWindow(IntPtr hWnd, bool fAltTab);

    [DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
    private static extern bool NativeBringWindowToTop(IntPtr hWnd);

    private static bool OnWindows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }

    internal static bool SetForegroundWindow(IntPtr hWnd)
    {
        return OnWindows ? NativeSetForegroundWindow(hWnd) : Raise(hWnd);
    }

    internal static void SwitchToThisWindow(IntPtr hWnd, bool fAltTab)
    {
        if (OnWindows)
            NativeSwitchToThisWindow(hWnd, fAltTab);
        else
            Raise(hWnd);
    }

    internal static bool BringWindowToTop(IntPtr hWnd)
    {
        return OnWindows ? NativeBringWindowToTop(hWnd) : Raise(hWnd);
    }

    private static bool Raise(IntPtr hWnd)
    {
        Control control = Control.FromHandle(hWnd);
        if (control == null)
            return false;
        control.BringToFront();
        Form form = control.FindForm();
        if (form != null)
            form.Activate();
        return true;
    }
}
