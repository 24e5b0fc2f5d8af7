/*
 * Holds fixed user-facing texts for validation failures and notices about option settings such as
 * ROI, credentials, email fields, hotkeys, auto login keystrokes and the application path. Every
 * member is a public const string, so callers read them through the class name and no state is
 * shared or changed.
 */
namespace TALRETRA.Main
{
	public class AAOptionErrMsg
	{
		/// <summary>
		/// Const values are copied into each compiled caller, so edits to any text here only show
		/// up once those callers are rebuilt.
		/// </summary>
		public const string Msg_ROI = "Please enter valid ROI value. ";
		public const string Msg_UserName = "Please enter valid Username.";
		public const string Msg_PassWord = "Please enter valid Password.";
		public const string Msg_Authentic = "Authentication is required for Exchange Server";

		/// <summary>
		/// The embedded \r\n splits this notice into two lines when it is displayed.
		/// </summary>
		public const string Msg_Port465 = "Port number 465 is specified in Email Settings.\r\nPlease install .NET Framework 4 for the Send Mail command to work correctly with this port.";

		public const string Msg_FromEmailId = "Please enter a valid email address in the From: field.";
		public const string Msg_ToEmailId = "Please enter a valid email address in the To: field.";
		public const string Msg_EnterSubj = "Please enter subject.";
		public const string Msg_EnterMsg = "Please enter message.";
		public const string Msg_AppPath = "ElveRo needs to be closed for the 'Application Path' setting to be effective.";
		public const string Msg_SameHotKeyStartStop = "Cannot select same hotkey to start and stop recording. Please select different hotkeys.";

		public const string Msg_SameHotKeyStopTask = "Cannot select same hotkey to start recording and stop task playing. Please select different hotkeys.";
		public const string Msg_AutoLogonUser = "Please specify a valid user name in Auto Login Setttings, to unlock the machine.";
		public const string Msg_AutoLogonPsd = "Please specify a valid password in Auto Login Settings, to unlock the machine.";
		public const string Msg_AutoLogonUnlockBlankStr = "Please specify the sequence of keystrokes to unlock your computer, in Auto Login Settings.";
		public const string Msg_AutoLogonLoginBlankStr = "Please specify the sequence of keystrokes to auto login your computer, in Auto Login Settings.";
		public const string Msg_AutoLogonNoUnamePwd = "{Username} and {Password} must be included in the auto login keystrokes, in Auto Login Settings.";
		public const string Msg_AutoLogonNoUnamePwdinUnlock = "{Username} and {Password} must be included in the unlock keystrokes, in Auto Login Settings.";
		public const string Msg_AutoDiffUserName = "Current user name and given user name are different please specify valid user name.";
		/// <summary>
		/// The angle-bracket token is plain text in the constant, and nothing in this class
		/// replaces it with a real folder path.
		/// </summary>
		public const string Msg_InvalidAppPath = "Application Path can not point inside the ElveRo installation folder (<installedfolderpath>). Please re-enter.";
		public const string Msg_Legal_Disclaimer = "By enabling this feature you agree to allow ElveRo to bypass the Logon Legal Disclaimer (if present)";
		/// <summary>
		/// These two path messages are separate sentences, so showing the full notice takes both
		/// constants.
		/// </summary>
		public const string Msg_PathExists1 = "The path can not have a sub folder 'ElveRo'.";
		public const string Msg_PathExists2 = "Please remove it and try again.";
		/// <summary>
		/// Same wording as Msg_AppPath, but it is a separate constant, so editing one leaves the
		/// other unchanged.
		/// </summary>
		public const string Msg_PathChangNotification = "ElveRo needs to be closed for the 'Application Path' setting to be effective.";

		/// <summary>
		/// The constants are reached through the type name, so an instance gives access to nothing
		/// extra.
		/// </summary>
		public AAOptionErrMsg()
		{
		}
	}
}
