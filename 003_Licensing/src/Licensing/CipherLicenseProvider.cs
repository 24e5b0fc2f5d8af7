/*
 * Holds the shared state for licence checking in a LicenseProvider: static cipher key, payload and
 * licence-text buffers, constants and per-instance state for a seeded pseudo-random generator,
 * lazily cached string values with matching loaded flags, and the server address and product id.
 * It also declares Win32 imports for file access by handle, naming the current module, ending the
 * current process, enabling windows and listing network adapters. Static fields are shared by
 * every instance, so SyncRoot and InstanceLock give callers common objects to lock on.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Licensing
{
    [DesignTimeVisible(false)]
    internal partial class CipherLicenseProvider : LicenseProvider
    {
        private const Int32 RandomSeed = 1718264361;
        /// <summary>
        /// Equal to 2^-31, so multiplying a non-negative Int32 by it gives a value in [0, 1); for
        /// example, Int32.MaxValue maps to just under 1.
        /// </summary>
        private const Double IntToUnitScale = 4.656612873077393e-10;
        /// <summary>
        /// Equal to 2^-32, giving the same mapping into [0, 1) for the full UInt32 range.
        /// </summary>
        private const Double UIntToUnitScale = 2.3283064365386963e-10;
        /// <summary>
        /// Constants named for the xorshift words Y, Z and W; the running values live in the
        /// per-instance stateX to stateW fields.
        /// </summary>
        private const UInt32 XorShiftY = 842502087;
        private const UInt32 XorShiftZ = 3579807591;
        private const UInt32 XorShiftW = 273326509;
        /// <summary>
        /// Standard Win32 access masks for CreateFile; ORing them requests read-write access.
        /// </summary>
        private const UInt32 GenericWrite = 0x40000000;
        private const UInt32 GenericRead = 0x80000000;
        /// <summary>
        /// Share-mode flags and creation dispositions for CreateFile: CreateNew fails if the file
        /// exists, CreateAlways truncates it, OpenExisting fails if it is absent, and OpenAlways
        /// creates it when missing.
        /// </summary>
        private const UInt32 FileShareRead = 1;
        private const UInt32 FileShareWrite = 2;
        private const UInt32 CreateNew = 1;
        private const UInt32 CreateAlways = 2;
        private const UInt32 OpenExisting = 3;
        private const UInt32 OpenAlways = 4;
        internal static Object SyncRoot = new Object();
        internal static Object InstanceLock = new Object();
        /// <summary>
        /// SortedList keeps its keys in sorted order, and Add throws on a duplicate key.
        /// </summary>
        private static SortedList PrimaryTable = new SortedList();
        private static SortedList SecondaryTable = new SortedList();
        private static bool FirstCheckEnabled = true;
        private static bool SecondCheckEnabled = true;
        internal static byte[] KeyBuffer;
        /// <summary>
        /// These are instance fields, so each provider instance carries its own seed and generator
        /// state, which starts at zero.
        /// </summary>
        private uint seedValue = 5535300;
        private uint stateX = 0;
        private uint stateY = 0;
        private uint stateZ = 0;
        private uint stateW = 0;

        internal static byte[] PayloadBytes;
        internal static byte[] AuxiliaryBytes;
        internal static string LicenseText;
        /// <summary>
        /// StartTime is captured when the type's static fields are first initialised, not when a
        /// check runs.
        /// </summary>
        private static System.Timers.Timer CheckTimer = null;
        private static DateTime StartTime = System.DateTime.Now;
        private static byte[] FileBuffer = new byte[1056];
        private static string ModulePath = "";
        internal static string ServerAddress = null;
        internal static string ProductId = null;
        private static string MachineId = "";

        /// <summary>
        /// Each Loaded flag records whether its value has been filled, so an empty string can be
        /// told apart from a value not yet read.
        /// </summary>
        private static bool CachedValue1Loaded = false;
        private static string CachedValue2 = "";
        private static bool CachedValue2Loaded = false;
        private static string CachedValue3 = "";
        private static bool CachedValue3Loaded = false;

        private static string CachedValue4 = "";
        private static bool CachedValue4Loaded = false;
        private static string CachedValue5 = "";
        private static bool CachedValue5Loaded = false;
        private static string CachedValue6 = "";
        private static bool CachedValue6Loaded = false;
        private static string CachedValue7 = "";
        private static bool CachedValue7Loaded = false;
        private static string CachedValue8 = "";
        private static bool CachedValue8Loaded = false;
        private static string CachedValue9 = "";
        private static bool CachedValue9Loaded = false;

        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        internal static extern bool EnableWindow([In] IntPtr hWnd, [In][MarshalAs(UnmanagedType.Bool)] bool enable);
        [DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", SetLastError = true)]
        public static extern uint GetModuleFileName([In] IntPtr hModule, [Out] StringBuilder fileName, [In][MarshalAs(UnmanagedType.U4)] Int32 size);
        /// <summary>
        /// Called with a process handle, TerminateProcess ends that process at once, without unwinding
        /// or running finalizers. GetCurrentProcess is the managed wrapper in CipherLicenseProvider.Wrappers.cs.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "TerminateProcess", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool TerminateProcess([In] IntPtr processHandle, [In] int exitCode);
        [DllImport("kernel32", EntryPoint = "GetFileSize", SetLastError = true)]
        private static extern UInt32 GetFileSize(UInt32 fileHandle, IntPtr fileSizeHigh);
        [DllImport("kernel32", EntryPoint = "ReadFile", SetLastError = true)]
        private static extern UInt32 ReadFile(UInt32 fileHandle, byte[] buffer, UInt32 bytesToRead, ref UInt32 bytesRead, IntPtr overlapped);
        /// <summary>
        /// This binding returns the handle as UInt32 to match the UInt32-based ReadFile, WriteFile,
        /// GetFileSize and CloseHandle imports, while CreateFileHandle returns an IntPtr.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "CreateFile", SetLastError = true)]
        private static extern UInt32 CreateFile(string fileName, UInt32 desiredAccess, UInt32 shareMode, IntPtr securityAttributes, UInt32 creationDisposition, UInt32 flagsAndAttributes, IntPtr templateFile);
        [DllImport("kernel32.dll", EntryPoint = "CreateFile")]
        private static extern IntPtr CreateFileHandle(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, IntPtr templateFile);
        [DllImport("kernel32.dll", EntryPoint = "WriteFile", SetLastError = true)]
        private static extern bool WriteFile(UInt32 fileHandle, byte[] buffer, UInt32 bytesToWrite, ref UInt32 bytesWritten, IntPtr overlapped);
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        private static extern bool CloseHandle(UInt32 handle);
        /// <summary>
        /// GetAdaptersInfo is normally called twice: with a buffer that is too small it writes the
        /// needed size to bufferLength and returns an overflow error, then is called again with a
        /// buffer of that size.
        /// </summary>
        [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
        internal static extern int GetAdaptersInfo(IntPtr adapterInfo, ref long bufferLength);
    }
}
