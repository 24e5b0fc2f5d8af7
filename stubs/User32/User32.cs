// Stand-in for user32.dll GetKeyState (Win32), which Mono on Linux does not have: on Windows it calls user32,
// elsewhere it reports the toggle state of the lock keys as Windows Forms sees it (0 when it cannot tell).
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal static class User32
{
    [DllImport("user32.dll", EntryPoint = "GetKeyState")]
    private static extern short NativeGetKeyState(int nVirtKey);

    /// <summary>Low bit set when the key is toggled on (as GetKeyState).</summary>
    internal static short GetKeyState(int nVirtKey)
    {
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            return NativeGetKeyState(nVirtKey);
        }
        try
        {
            return (short)(Control.IsKeyLocked((Keys)nVirtKey) ? 1 : 0);
        }
        catch (Exception)
        {
            return 0;
        }
    }
}
