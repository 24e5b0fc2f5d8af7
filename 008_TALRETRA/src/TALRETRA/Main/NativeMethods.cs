using System;
using System.Runtime.InteropServices;

namespace TALRETRA.Main
{
    /// <summary>Win32 messages and structures the client's windows receive; partial so each area adds its own.</summary>
    internal static partial class NativeMethods
    {
        public const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }
    }
}
