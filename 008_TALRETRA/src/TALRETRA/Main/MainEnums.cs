/*
 * Declares application-wide enums and one delegate: option keys, communication kinds, hotkey
 * modifiers, operating-system names, and a handler that receives a sender and a string array.
 */
namespace TALRETRA.Main
{
    /// <summary>
    /// Its 47 members are numbered implicitly from 0 (ROIVal) to 46 (ServerName), so inserting a
    /// member anywhere but the end renumbers every member after it.
    /// </summary>
    public enum AAOptionEnums
    {
        ROIVal,
        HostServer,
        port,
        User,
        ShowGreenImage,
        ExchangeServer,
        UseSSL,
        EmailPassWord,
        Start,
        Stop,
        TaskStop,
        RunTimeWin,
        QueWin,
        ShowError,
        ShowIntro,
        RecordMouseMove,
        RecordMouseClicks,
        RecordKeystrokes,
        EnableLogging,
        CaptureScreenShotRecord,
        EditOnDoubleClick,
        ApplicationPath,
        To,
        From,
        Bcc,
        Cc,
        Subject,
        BodyTemplateMsg,
        UserName,
        Password,
        UnlockKeystrokes,
        LoginKeystrokes,
        Autologin,
        IPAddress,
        ServerPort,
        CaptureScreenShotPlay,
        IETimeoutValue,
        IETimeoutCheck,
        RunTaskAsAdmin,
        StartupPathToPlayTaskCheck,
        StartUpPathToPlayTask,
        JavaPath,
        Bit,
        Selected,
        RecordFromMouseDown,
        RecorderTechnology,
        ServerName
    }

    public enum CommunicationType
    {
        None,
        Login,
        Register,
        Upload,
        ServerCommunication,
        CommunicationOperation,
        Download
    }

    public enum KeyModifiers
    {
        /// <summary>
        /// Each value is a distinct power of two, so modifiers can be combined bitwise: Alt | Shift
        /// is 5.
        /// </summary>
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8
    }

    public delegate void NewInstanceMessageEventHandler(object sender, string[] message);

    public enum OsNameEnum
    {
        /// <summary>
        /// Unknown takes the implicit value 0, which is also the default for an unassigned field of
        /// this type.
        /// </summary>
        Unknown,
        Windows_95,
        Windows_98_SE,
        Windows_98,
        Windows_ME,
        Windows_NT_3_51,
        Windows_NT_4_0,
        Windows_2K,
        Windows_XP,
        Windows_Server_2003,
        Windows_Vista,
        Windows_7
    }
}
