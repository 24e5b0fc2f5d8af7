using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MouseKeyboardLibrary
{
    /// <summary>
    /// Sends key strokes to the system (user32 keybd_event); where user32 is absent (Linux) nothing is sent.
    /// </summary>
    public static class KeyboardSimulator
    {
        private const int KEYEVENTF_KEYUP = 0x2;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte key, byte scan, int flags, IntPtr extraInfo);

        public static void KeyDown(Keys key)
        {
            Send(key, 0);
        }

        public static void KeyUp(Keys key)
        {
            Send(key, KEYEVENTF_KEYUP);
        }

        private static void Send(Keys key, int flags)
        {
            try
            {
                keybd_event((byte)key, 0, flags, IntPtr.Zero);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
