// Stand-in for user32.dll RegisterHotKey/UnregisterHotKey (Win32 hotkeys), which Mono on Linux does not have: on
// Windows it calls user32; elsewhere a registered key combination pressed in a window of this process is posted to
// the registering window as WM_HOTKEY (wParam = id, lParam = modifiers | key << 16), as Windows posts it. A
// combination already registered is refused, as by Windows.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace User32StandIn; // beside the watcher's own HotKeys namespace (012)

internal sealed class HotKeys : IMessageFilter
{
    [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
    private static extern bool NativeRegisterHotKey(IntPtr hWnd, int id, int fsModifiers, Keys vk);

    [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
    private static extern int NativeUnregisterHotKey(IntPtr hWnd, int id);

    private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105, WM_HOTKEY = 0x312;
    private static readonly Dictionary<KeyValuePair<IntPtr, int>, int> registered = new Dictionary<KeyValuePair<IntPtr, int>, int>();
    private static HotKeys filter;
    private static bool windowsKeyDown; // Control.ModifierKeys leaves the Windows key out

    private static bool OnWindows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }

    /// <summary>Modifiers: 1 Alt, 2 Control, 4 Shift, 8 Windows (as MOD_*).</summary>
    internal static bool Register(IntPtr hWnd, int id, int modifiers, Keys key)
    {
        if (OnWindows)
            return NativeRegisterHotKey(hWnd, id, modifiers, key);
        int combination = modifiers | ((int)key << 16);
        var slot = new KeyValuePair<IntPtr, int>(hWnd, id);
        foreach (var entry in registered)
            if (entry.Value == combination && !entry.Key.Equals(slot))
                return false;
        registered[slot] = combination;
        if (filter == null)
            Application.AddMessageFilter(filter = new HotKeys());
        return true;
    }

    internal static int Unregister(IntPtr hWnd, int id)
    {
        if (OnWindows)
            return NativeUnregisterHotKey(hWnd, id);
        return registered.Remove(new KeyValuePair<IntPtr, int>(hWnd, id)) ? 1 : 0;
    }

    public bool PreFilterMessage(ref Message m)
    {
        Keys key = (Keys)((int)m.WParam.ToInt64() & 0xFFFF);
        if (key == Keys.LWin || key == Keys.RWin)
            windowsKeyDown = m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN || (windowsKeyDown && m.Msg != WM_KEYUP && m.Msg != WM_SYSKEYUP);
        if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
            return false;
        Keys modifierKeys = Control.ModifierKeys;
        int modifiers = ((modifierKeys & Keys.Alt) != 0 ? 1 : 0) | ((modifierKeys & Keys.Control) != 0 ? 2 : 0) | ((modifierKeys & Keys.Shift) != 0 ? 4 : 0) | (windowsKeyDown ? 8 : 0);
        int combination = modifiers | ((int)key << 16);
        foreach (var entry in new List<KeyValuePair<KeyValuePair<IntPtr, int>, int>>(registered))
        {
            if (entry.Value != combination)
                continue;
            // Mono's own message queue (System.Windows.Forms.XplatUI), through which Windows Forms posts messages.
            Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            xplatUI.GetMethod("PostMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public,
                null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { entry.Key.Key, Enum.ToObject(msg, WM_HOTKEY), new IntPtr(entry.Key.Value), new IntPtr(combination) });
            return true;
        }
        return false;
    }
}
