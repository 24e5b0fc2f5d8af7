/*
 * A license provider that holds static licensing state and Win32 imports. The state includes the
 * licensee name, license key, product code, key and license byte blobs, and two sorted lists
 * guarded by two lock objects. It also caches several string values, each beside a bool flag. Five
 * uint fields are the only per-instance state. Being static, everything else is shared by every
 * instance in the application domain.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Licensing
{
	[DesignTimeVisible(false)]
	internal partial class ActivatingLicenseProvider : LicenseProvider
	{
		private const int PrimarySeed = 1718264361;

		private const double UnitScaleHigh = 4.6566128730773926E-10;

		private const double UnitScaleLow = 2.3283064365386963E-10;

		private const uint MultiplierA = 842502087u;

		private const uint MultiplierB = 3579807591u;

		private const uint MultiplierC = 273326509u;

		/// <summary>
		/// Bit 30 alone (0x40000000).
		/// </summary>
		private const uint Bit30Mask = 1073741824u;

		/// <summary>
		/// Bit 31 alone (0x80000000), the sign bit when the value is read as a 32-bit signed int.
		/// </summary>
		private const uint SignBitMask = 2147483648u;

		private const uint FlagOne = 1u;

		private const uint FlagTwo = 2u;

		private const uint StateOne = 1u;

		private const uint StateTwo = 2u;

		private const uint StateThree = 3u;

		private const uint StateFour = 4u;

		/// <summary>
		/// Two separate lock objects, so code that locks one does not block code that locks only
		/// the other.
		/// </summary>
		internal static object LockObject;

		internal static object HashLock;

		/// <summary>
		/// A non-generic SortedList keeps keys in sorted order, and Add throws ArgumentException on
		/// a duplicate key.
		/// </summary>
		private static SortedList ValueTable;

		private static SortedList KeyTable;

		private static bool IsInitialized;

		private static bool IsValidated;

		internal static byte[] PublicKeyBlob;

		/// <summary>
		/// These five fields are instance fields, unlike the static state around them, so each
		/// provider object carries its own copy.
		/// </summary>
		private uint RandomStateA;

		private uint RandomStateB;

		private uint RandomStateC;

		private uint RandomStateD;

		private uint RandomStateE;

		internal static byte[] EncryptedKeyData;

		internal static byte[] LicenseBlob;

		internal static string ProductCode;

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread, so any handler touching the
		/// shared statics runs off the caller's thread.
		/// </summary>
		private static System.Timers.Timer ValidationTimer;

		private static DateTime LastCheckTime;

		private static byte[] SignatureBytes;

		private static string MachineIdentifier;

		internal static string LicenseeName;

		internal static string LicenseKey;

		private static string HardwareFingerprint;

		/// <summary>
		/// Each cached string here is declared beside its own bool flag.
		/// </summary>
		private static bool IsHardwareChecked;

		private static string ActivationToken;

		private static bool IsActivationChecked;

		private static string ExpiryText;

		private static bool IsExpiryChecked;

		private static string TrialText;

		private static bool IsTrialChecked;

		private static string ProductEdition;

		private static bool IsEditionChecked;

		private static string OwnerName;

		private static bool IsOwnerChecked;

		private static string SerialNumber;

		private static bool IsSerialChecked;

		private static string ReleaseChannel;

		private static bool IsChannelChecked;

		private static string RegistryPath;

		private static bool IsRegistryChecked;

		[DllImport("user32.dll", EntryPoint = "EnableWindow")]
		internal static extern bool EnableWindow(IntPtr windowHandle, bool enable);

		/// <summary>
		/// With a zero module handle this returns the current process's executable path; size is
		/// the StringBuilder capacity in characters.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", SetLastError = true)]
		public static extern uint GetModuleFileName([In] IntPtr moduleHandle, [Out] StringBuilder fileName, [In][MarshalAs(UnmanagedType.U4)] int size);

		[DllImport("kernel32.dll", EntryPoint = "TerminateProcess", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern bool TerminateProcess(IntPtr processHandle, int exitCode);

		/// <summary>
		/// GetCurrentProcess returns a pseudo-handle that needs no closing; passing it to
		/// TerminateProcess ends the current process with the given exit code.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = CharSet.Ansi, SetLastError = true)]
		internal static extern IntPtr GetCurrentProcess();

		/// <summary>
		/// Returns the low 32 bits of the size and writes the high part through the pointer, or
		/// skips it when IntPtr.Zero is passed.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetFileSize", SetLastError = true)]
		private static extern uint GetFileSize(uint fileHandle, IntPtr fileSizeHigh);

		[DllImport("kernel32", EntryPoint = "ReadFile", SetLastError = true)]
		private static extern uint ReadFile(uint fileHandle, byte[] buffer, uint bytesToRead, ref uint bytesRead, IntPtr overlapped);

		/// <summary>
		/// This overload returns the handle as a uint, matching the uint-handle signatures of
		/// GetFileSize, ReadFile, WriteFile and CloseHandle; the next overload returns an IntPtr
		/// instead.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "CreateFile", SetLastError = true)]
		private static extern uint CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

		[DllImport("kernel32.dll", EntryPoint = "CreateFile")]
		private static extern IntPtr CreateFile(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, IntPtr templateFile);

		[DllImport("kernel32.dll", EntryPoint = "WriteFile", SetLastError = true)]
		private static extern bool WriteFile(uint fileHandle, byte[] buffer, uint bytesToWrite, ref uint bytesWritten, IntPtr overlapped);

		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
		private static extern bool CloseHandle(uint handle);

		/// <summary>
		/// When the buffer is too small, this writes the required size into bufferLength, so it is
		/// usually called once to size the buffer and again to fill it.
		/// </summary>
		[DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
		internal static extern int GetAdaptersInfo(IntPtr adapterInfo, ref long bufferLength);
	}
}
