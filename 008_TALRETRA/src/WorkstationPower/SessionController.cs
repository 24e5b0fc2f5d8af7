/*
 * Hands autologin instructions to another process and performs local session actions.
 * ScheduleAutologin serializes the task name, the application path and the log-off-or-lock code
 * into a static string, then serves that XML once over an outbound named pipe.
 * ExecuteSessionAction turns code 1 into a log-off and code 2 into a workstation lock, and ignores
 * other values.
 */
using System;
using Automation.Common;
using System.IO.Pipes;
using System.IO;
using TALRETRA.Player;

namespace WorkstationPower
{
	internal class SessionController
	{
		/// <summary>
		/// Written by BuildAutologinXml and read by PublishToPipe, so the build must run first.
		/// </summary>
		private static string autologinXml;

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern void LockWorkStation();

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int ExitWindowsEx(int flags, int reason);

		public static void ScheduleAutologin(string taskName, int logOffOrLock)
		{
			Log.Write(Log.Modules.Player, Log.LogTypes.Information, "SessionController", "Autologin >> ChangeWindowsUser >>");
			SessionController.BuildAutologinXml(taskName, logOffOrLock);
			SessionController.PublishToPipe(taskName);
		}

		public static void ExecuteSessionAction(int action)
		{
			if (action == 1)
			{
				Log.Write(Log.Modules.Player, Log.LogTypes.Information, "SessionController", "Autologin >> LogOffCurrentUser >>");
				// Flags 0 request a plain log-off of the current session.
				SessionController.ExitWindowsEx(0, 0);
				return;
			}
			if (action == 2)
			{
				Log.Write(Log.Modules.Player, Log.LogTypes.Information, "SessionController", "Autologin >> LockCurrentUser >>");
				SessionController.LockWorkStation();
			}
		}

		public static void PublishToPipe(string taskName)
		{
			// The pipe name joins the shared constant with the product version, so only a reader
			// using the same version finds it.
			using (NamedPipeServerStream namedPipeServerStream = new NamedPipeServerStream(Automation.Common.Constants.AutoLoginPipeName + Routines.ProductVersion, PipeDirection.Out))
			{
				// Blocks the calling thread until a client connects, with no timeout.
				namedPipeServerStream.WaitForConnection();
				Log.Write(Log.Modules.Player, Log.LogTypes.Information, "SessionController", "Autologin >> PipeWriter: Start writing to Pipe");
				try
				{
					using (StreamWriter streamWriter = new StreamWriter(namedPipeServerStream))
					{
						streamWriter.AutoFlush = true;
						// Strips the xsi and xsd declarations that XmlSerializer adds to the root,
						// then sends a single line. If serialization failed, that line is empty.
						streamWriter.WriteLine(SessionController.autologinXml.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", string.Empty));
					}
				}
				catch (IOException ex)
				{
					Log.Write(Log.Modules.Player, Log.LogTypes.Error, "SessionController", ex.Message);
				}
				Log.Write(Log.Modules.Player, Log.LogTypes.Information, "SessionController", "Autologin >> PipeWriter: Done!!");
			}
		}

		/// <summary>
		///     Serialize object containing custom parameters.
		/// </summary>
		private static string BuildAutologinXml(string taskName, int logOffOrLock)
		{
			// Cleared first so that a failed serialization leaves an empty string rather than the
			// previous call's XML.
			SessionController.autologinXml = string.Empty;
			AutologinControl autologinControl = new AutologinControl();
			autologinControl.TaskName = taskName;
			autologinControl.ApplicationPath = Routines.GetApplicationPath();
			autologinControl.LogOfforLock = logOffOrLock;
			try
			{
				AutologinSerializeDeserialize autologinSerializeDeserialize = new AutologinSerializeDeserialize();
				SessionController.autologinXml = autologinSerializeDeserialize.SerializeObject(autologinControl);
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Player, Log.LogTypes.Error, "SessionController", ex.Message);
			}
			return SessionController.autologinXml;
		}
	}
}
