#region Imports
using System;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using Automation.Common;
using Automation.Resources;
using System.Data;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Automation.Util;
#endregion
namespace TALRETRA.Main
{
public static class Global
{
#region Constants
public const string REPORT_MANAGER = "AAReportManager";
#endregion
#region Variables
public static bool CloseSplashScreen = false; /// This is used to identify whether the form is loaded of not on showdialog
public static bool CloseCommunicationScreen = false; /// This is used to identify whether the form is loaded of not on showdialog
public static bool IsOnline = false; //This static property is used to identify whether the Control room is online or not
public static CommunicationType commType = CommunicationType.None; /// This is used to identify whether the Communication type is socket or http
public static ServerCommunication.ServerCommunicationMethods svrCommunication = new ServerCommunication.ServerCommunicationMethods();
public static bool ReLogin = false; //This static property is used to identify whether the client is forced to exit because of Control room shutdown.
public static bool IsServerUpAndRunning = false; // this is used for client server communication.
public static bool IsServerChanged = true; //Indicated whether the server has been changed
public static string HostName = string.Empty; ///This is used to identify whether the Hostname
public static string Port = string.Empty; ///This is used to identify whether the Port number.
public static cmsServiceRef.CMSServiceClient Proxy = null;
public static cmsServiceRef.ClientInfo ClientInfo = null;
public static string ClientConfigurationPath = Routines.GetApplicationPath() + @"\ClientConfig.xml";
public static bool IsAbortCommunication = false;
public static bool IsValidationFail = false;
public static bool RESTful = false; //The client works through the REST service (no navigation bar of its own)
public static bool runtimeInstance = false; //This instance runs as a runtime (player-only) client
#endregion
/// <summary>A localized text by its id; the text table is hidden, so each id reads as its token.</summary>
public static string GetLocaleString(int id)
{
return Resources2.StringTable.GetString(id);
}
public static System.Drawing.Image GetImage(string imageName)
{
if (string.IsNullOrEmpty(imageName))
{
return null;
}
var streamReader = System.Windows.Forms.Application.StartupPath + "\\" + imageName;
if (System.IO.File.Exists(streamReader))
{
var image = System.Drawing.Image.FromFile(streamReader);
return image;
}
return null;
}
private static object lockObj = new object();
public static void OpenEditor(string filePath)
{
lock (lockObj)
{
try
{
String editorPath =
System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, SharedConstants.EDITORX_EXE_FILENAME);
if (System.IO.File.Exists(editorPath))
{
if (filePath.Trim().Length == 0)
{
System.Diagnostics.Process.Start(editorPath, "empty");
}
else
{
System.Diagnostics.Process.Start(editorPath, "\"" + filePath + "\"");
}
}
else
{
MessageBox.Show("Editor not found at: " + editorPath, UiStrings.ProductTitle,
MessageBoxButtons.OK, MessageBoxIcon.Warning);
}
}
catch (Exception ex)
{
MessageBox.Show(ex.Message, UiStrings.ProductTitle,
MessageBoxButtons.OK, MessageBoxIcon.Error);
}
}
}
public static void CloseHelpViewer()
{
if (HelpViewer.IsHelpViewerExeExists())
{
string commandLine = HelpViewer.CreateCommandLine(Automation.Util.HelpViewer.Action.Close);
Process.Start(Path.Combine(Application.StartupPath, SharedConstants.HelpViewerExeName), commandLine);
}
}
private static string GetChildChildObjectsText(string filePath)
{
string x = "\n" + ";================================================================================\n" +
";\tHelp/About\n" + ";--------------------------------------------------------------------------------\n" +
"UDF_AAHelp(x)\n";
x += string.Format("\t\t; Execute {0} and display the UI.\n", filePath);
x +=
";================================================================================\n\n";
return x;
}
public static void CloseAllExes()
{
try
{
var mAode = Routines.GetProcessByName(Application.StartupPath, Resources2.StringTable.GetString(241348), false);
if (mAode != null)
mAode.Kill();
mAode = Routines.GetProcessByName(Application.StartupPath, Resources2.StringTable.GetString(241376), false);
if (mAode != null)
mAode.Kill();
}
catch (Exception ex)
{
Log.Write(Log.Modules.THREAD, Log.LogTypes.ERROR, SharedConstants.ERROR_MODULE_ABORTALL_HELPER, string.Empty, ex);
}
}
public static bool IsOSVersionNT6OrHigher
{
get
{
bool returnValue = false;
switch (GetOSName())
{
case OsNameEnum.Windows_Vista:
case OsNameEnum.Windows_7:
returnValue = true;
break;
}
return returnValue;
}
}
public static OsNameEnum GetOSName()
{
OsNameEnum osName = OsNameEnum.Unknown;
var osInfo = Environment.OSVersion;
switch (osInfo.Platform)
{
case PlatformID.Win32Windows:
switch (osInfo.Version.Minor)
{
case 0:
osName = OsNameEnum.Windows_95;
break;
case 10:
if (osInfo.Version.Revision.ToString() == "2222A")
{
osName = OsNameEnum.Windows_98_SE;
}
else
{
osName = OsNameEnum.Windows_98;
}
break;
case 90:
osName = OsNameEnum.Windows_ME;
break;
}
break;
case PlatformID.Win32NT:
switch (osInfo.Version.Major)
{
case 3:
osName = OsNameEnum.Windows_NT_3_51;
break;
case 4:
osName = OsNameEnum.Windows_NT_4_0;
break;
case 5:
if (osInfo.Version.Minor == 0)
{
osName = OsNameEnum.Windows_2K;
}
else if (osInfo.Version.Minor == 1)
{
osName = OsNameEnum.Windows_XP;
}
else if (osInfo.Version.Minor == 2)
{
osName = OsNameEnum.Windows_Server_2003;
}
break;
case 6:
if (osInfo.Version.Minor == 0)
{
osName = OsNameEnum.Windows_Vista;
}
else
{
osName = OsNameEnum.Windows_7;
}
break;
}
break;
}
return osName;
}
public static bool FindAndKillProcess(string name)
{
var processes = Process.GetProcesses();
foreach (Process clsProcess in processes)
{
if (clsProcess.ProcessName.StartsWith(name))
{
clsProcess.Kill();
return true;
}
}
return false;
}
public static bool IsValidFileName(string filename)
{
char[] invalidFileChars = Path.GetInvalidFileNameChars();
foreach (char invalidChar in invalidFileChars)
{
if (filename.Contains(invalidChar))
{
return false;
}
}
return true;
}
}
}
