/*
 * Option keys, OS and machine-state codes, and a sequential struct laid out like the Windows OS
 * version record.
 */
using System.Runtime.InteropServices;
namespace TALRETRA.Player
{
	public enum OSType
	{
		WinXP = 1,
		Win2000 = 2,
		Win2003 = 3,
	}
	public enum MachineStatus
	{
		Logoff = 1,
		Locked = 2,
		UnLock = 3,
	}
	public enum AAOptionEnums
	{
		UserName,
		Password,
		UnlockKeystrokes,
		LoginKeystrokes,
		Autologin
	}

	public struct OSVERSIONINFOEX
	{
		public int dwOSVersionInfoSize;
		public int dwMajorVersion;
		public int dwMinorVersion;
		public int dwBuildNumber;
		public int dwPlatformId;
		/// <summary>
		/// Marshaled as an inline fixed buffer of 128 characters, not a pointer, which keeps the
		/// native field layout.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string szCSDVersion;
		public short wServicePackMajor;
		public short wServicePackMinor;
		public short wSuiteMask;
		public byte wProductType;
		public byte wReserved;
	}

}
