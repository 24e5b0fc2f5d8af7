/*
 * Maps the running OS version to an integer code. The code is 0 unless the platform is Win32NT
 * with major version 5. Minor 0 gives 2 and minor 1 gives 1. Minor 2 gives 1 or 3 depending on the
 * product type.
 */
using System;
using System.Runtime.InteropServices;

namespace TALRETRA.Player
{
	public class GetOSInfo
	{
		public const int VER_NT_WORKSTATION = 1;

		[DllImport("kernel32.dll")]
		public static extern bool GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);

		public static int GetOSName()
		{
			int result = 0;
			OperatingSystem osVersion = Environment.OSVersion;
			if (osVersion.Platform == PlatformID.Win32NT && osVersion.Version.Major == 5)
			{
				if (osVersion.Version.Minor == 0)
				{
					result = 2;
				}
				else if (osVersion.Version.Minor == 1)
				{
					result = 1;
				}
				else if (osVersion.Version.Minor == 2)
				{
					OSVERSIONINFOEX versionInfo = default(OSVERSIONINFOEX);
					// GetVersionEx needs the structure size set before the call.
					versionInfo.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
					GetVersionEx(ref versionInfo);
					if (versionInfo.wProductType == VER_NT_WORKSTATION)
					{
						result = 1;
					}
					else
					{
						result = 3;
					}
				}
			}
			return result;
		}
	}
}
