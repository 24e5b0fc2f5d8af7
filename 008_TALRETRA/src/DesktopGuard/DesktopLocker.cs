/*
 * Wraps user32 calls that inspect and act on the interactive desktop. It can read whether the
 * screen saver is running, post close requests to the visible windows on the desktop named
 * Default, look for a shell view window, and try to switch input to Default. CloseDesktopWindows,
 * CanLockDesktop and IsDesktopSwitchable catch exceptions, log them, and then either do nothing or
 * return false.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Automation.Common;
using Microsoft.Win32;

namespace DesktopGuard
{
	internal class DesktopLocker
	{
		private const int SPI_GETSCREENSAVERRUNNING = 114;

		private const int SPI_SETSCREENSAVEACTIVE = 17;

		private const int SPIF_SENDWININICHANGE = 2;

		private const uint DESKTOP_WRITEOBJECTS = 128u;

		private const uint DESKTOP_READOBJECTS = 1u;

		private const int WM_CLOSE = 16;

		private const long DESKTOP_SWITCHDESKTOP = 256L;

		private IntPtr desktopHandle;

		private bool disposed;

		[DllImport("user32.dll")]
		public static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string className, IntPtr windowTitle);

		[DllImport("user32.dll")]
		private static extern IntPtr OpenDesktop(string desktopName, int flags, bool inherit, uint desiredAccess);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr SwitchDesktop(IntPtr desktop);

		[DllImport("user32.dll")]
		private static extern bool CloseDesktop(IntPtr desktop);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool SystemParametersInfo(int action, int param, ref bool value, int winIni);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool SystemParametersInfo(int action, int param, ref int value, int winIni);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool EnumDesktopWindows(IntPtr desktop, DesktopLocker.EnumDesktopWindowsCallback callback, IntPtr lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int PostMessage(IntPtr hWnd, int message, int wParam, int lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool IsWindowVisible(IntPtr hWnd);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32", EntryPoint = "OpenDesktopA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int OpenDesktopA(string desktopName, int flags, bool inherit, int desiredAccess);

		[DllImport("user32", EntryPoint = "CloseDesktop", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int CloseDesktopA(int desktop);

		[DllImport("user32", EntryPoint = "SwitchDesktop", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int SwitchDesktopA(int desktop);

		public bool IsScreenSaverRunning()
		{
			bool result = false;
			// 114 is SPI_GETSCREENSAVERRUNNING. The answer comes back through the ref argument,
			// and the call's own return value is not checked.
			DesktopLocker.SystemParametersInfo(114, 0, ref result, 0);
			Log.Write(Log.Modules.Player, Log.LogTypes.Information, "screensaver", "email informing bool return:" + result);
			return result;
		}

		public void CloseDesktopWindows()
		{
			try
			{
				// Access 129 is DESKTOP_WRITEOBJECTS (128) plus DESKTOP_READOBJECTS (1), which is
				// what enumerating the desktop's windows needs.
				IntPtr intPtr = DesktopLocker.OpenDesktop("Default", 0, false, 129u);
				if (intPtr != IntPtr.Zero)
				{
					// CloseVisibleWindow runs once for each top-level window, and the desktop
					// handle is closed only after enumeration returns.
					DesktopLocker.EnumDesktopWindows(intPtr, new DesktopLocker.EnumDesktopWindowsCallback(this.CloseVisibleWindow), IntPtr.Zero);
					DesktopLocker.CloseDesktop(intPtr);
				}
				else
				{
					// Without a desktop handle, only the foreground window is sent WM_CLOSE (16).
					DesktopLocker.PostMessage(DesktopLocker.GetForegroundWindow(), 16, 0, 0);
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Player, Log.LogTypes.Error, "DesktopLocker", ex.Message);
			}
		}

		/// <summary>
		/// Posts WM_CLOSE only to visible windows and always returns true so enumeration goes on.
		/// PostMessage queues the request without waiting for the window to close.
		/// </summary>
		private bool CloseVisibleWindow(IntPtr hWnd, IntPtr lParam)
		{
			if (DesktopLocker.IsWindowVisible(hWnd))
			{
				DesktopLocker.PostMessage(hWnd, 16, 0, 0);
			}
			return true;
		}

		public bool CanLockDesktop()
		{
			bool result;
			try
			{
				// Finds a top-level ShellWindowClass window and then its ShellViewClass child. A
				// non-zero child handle means locking is reported as not possible.
				IntPtr intPtr = DesktopLocker.FindWindowEx(IntPtr.Zero, IntPtr.Zero, "ShellWindowClass", IntPtr.Zero);
				IntPtr intPtr2 = DesktopLocker.FindWindowEx(intPtr, IntPtr.Zero, "ShellViewClass", IntPtr.Zero);
				if (intPtr2.ToInt32() != 0)
				{
					Log.Write(Log.Modules.Player, Log.LogTypes.Information, "screensaver", "Desktop shell window found");
					result = false;
				}
				else
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Player, Log.LogTypes.Error, "DesktopLocker", ex.Message);
				result = false;
			}
			return result;
		}

		public bool IsDesktopSwitchable()
		{
			int num = -1;
			int num2 = -1;
			try
			{
				// 256 is DESKTOP_SWITCHDESKTOP, the access SwitchDesktopA needs. These Ansi
				// wrappers carry the handle as an int.
				num = DesktopLocker.OpenDesktopA("Default", 0, false, 256);
				if (num != 0)
				{
					// Success makes Default the active input desktop. The opened handle is closed
					// on both the success path and the failure path.
					num2 = DesktopLocker.SwitchDesktopA(num);
					if (num2 != 0)
					{
						DesktopLocker.CloseDesktopA(num);
						return true;
					}
					Log.Write(Log.Modules.Player, Log.LogTypes.Information, "screensaver", "Error Switching");
					DesktopLocker.CloseDesktopA(num);
				}
				else
				{
					Log.Write(Log.Modules.Player, Log.LogTypes.Information, "screensaver", "oldHwnd 0 Unable to open default desktop");
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Player, Log.LogTypes.Error, "screensaver", ex.Message);
			}
			return false;
		}

		private void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException("");
			}
		}

		/// <summary>
		/// Returns true when no handle is held. If CloseDesktop fails, the handle is kept and false
		/// is returned, so a later call can try again.
		/// </summary>
		public bool ReleaseDesktopHandle()
		{
			this.ThrowIfDisposed();
			if (this.desktopHandle != IntPtr.Zero)
			{
				bool flag = DesktopLocker.CloseDesktop(this.desktopHandle);
				if (flag)
				{
					this.desktopHandle = IntPtr.Zero;
				}
				return flag;
			}
			return true;
		}

		private delegate bool EnumDesktopWindowsCallback(IntPtr hDesktop, IntPtr lParam);
	}
}
