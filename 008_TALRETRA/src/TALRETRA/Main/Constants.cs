// Constants of the client (TALRETRA.Main): names and keys its files use; partial so each area can add its own.
namespace TALRETRA.Main
{
    public static partial class Constants
    {
        public const string AAFormException = "AAForm Exception";
        public const string AAFormExceptionCaption = "AAForm Exception Caption";
        public const string AATASK = "AATask";
        public const string APP_DEFAULT_ID = "ElveRo.SingleInstance.";
        public static readonly string APP_USERNAME = "." + System.Environment.UserName + ".";
        public const string AutoLoginPipeName = "Auto Login Pipe Name";
        public const string CHARAT = "@";
        public const string CHARPIPE = "|";
        public const string CONST_BUTTON_CAPTION_CREATE_RECORDING = "Const button caption create recording";
        public const string CR_COMPLETION_STATUS = "Cr completion status";
        public const string CR_CUSTOM_BOTS = "Cr custom bots";
        public const string CR_CUSTOM_COLUMN_VALUE = "Cr custom column value";
        public const string CR_DISCOVERY_BOT = "Cr discovery bot";
        public const string CR_DURATION = "Cr duration";
        public const string CR_EMPTY_ROW = "";
        public const string CR_INPUT_BOX = "Cr input box";
        public const string CR_MESSAGE_BOX = "Cr message box";
        public const string CR_MSG_BOX_INFO_FIRST_ITEM = "Cr msg box info first item";
        public const string CR_PIPE = "|";
        public const string CR_PROCESS_START_TIME = "Cr process start time";
        public const string CR_STANDARD_AA_ACTIONS = "Cr standard aa actions";
        public const string CR_TASK_BOT = "Cr task bot";
        public const string CR_TASK_ONLY = "Cr task only";
        public const string CR_TEN = "$";
        public const string CR_TIME_TAKEN = "Cr time taken";
        public const string CR_UNATTENDED_BOT = "Cr unattended bot";
        public const string CR_USER_CREATED_VARIABLES = "Cr user created variables";
        public const int DEFAULT_LICENSE_DAYS = 30;
        public const string DISABLE = "False";
        public const string DISABLED_TEXT = "Disabled";
        public const string EMAILNOTIFYDO = "Emailnotifydo";
        public const string EMAILNOTIFYDONOT = "Emailnotifydonot";
        public const string ENABLED_TEXT = "Enabled";
        public const string EXE_CLIENTINSTALLER = "ClientInstaller.exe";
        public const string EmailAddrException = "Email Addr Exception";
        public const string EmailNotificationConstant = "Email Notification Constant";
        public const string EnterpriseCloudNotificationURL = "/CloudNotification.xml";
        public const string FALSE = "False";
        public const string FORWARD_SLASH = "/";
        public const string FalseVarconstant = "False";
        public const string HELLO_MESSAGE_CLOSE = "!";
        public const string HIDDEN_SCHEDULE_APP = "Hidden schedule app";
        public const string HOTKEYS_PATH = "HotKeys";
        public const string HOTKEY_SETTING_ERROR = "Hotkey setting error";
        public const string HOT_KEY_IN_USED_BRIKET = "The hotkey {0} is already in use.";
        public const string INTERNATIONAL_SEARCH = "/webrecorder";
        public const string IntroScreensShowAlways = "Always";
        public const string IntroScreensShowNone = "None";
        public const string KEY_FIXED_LIST = "RecentFiles";
        public const string KEY_HOTKEY_START = "HotKeys";
        public const string KEY_HOTKEY_STOP = "RecorderHotKeys";
        public const string LABEL_TEXT_HIGH = "Label text high";
        public const string LABEL_TEXT_MEDIUM = "Label text medium";
        public const string LICENSE_EXPIRY_MSG = "License expiry msg";
        public const string LIST_NAME_BLAZE_DISABLED = "List name blaze disabled";
        public const string LIST_NAME_BLAZE_ENABLED = "List name blaze enabled";
        public const string LIST_NAME_TASK_FILE_ATTENDED_BOT = Automation.Common.EnvironmentVariables.EXT_BOTLET;
        public const string LIST_NAME_TASK_FILE_EXTENSION_BOT = Automation.Common.EnvironmentVariables.EXT_BOT;
        public const string LIST_NAME_TASK_FILE_EXTENSION_EXECUTABLE = Automation.Common.EnvironmentVariables.EXT_EXEFILE;
        public const string LIST_NAME_TASK_FILE_EXTENSION_PACKAGE = Automation.Common.EnvironmentVariables.EXT_PACKAGEFILE;
        public const string LIST_NAME_TASK_FILE_EXTENSION_SAP = ".stmx";
        public const string LIST_NAME_TASK_FILE_EXTENSION_WEBTASK = ".wtmx";
        public const string LIST_NAME_TASK_FILE_WORKFLOW = Automation.Common.EnvironmentVariables.EXT_BOT_CREATOR_WORKFLOW;
        public const string LIST_STRING_ACTIVITIES_CONTROL_REFRESH = "List string activities control refresh";
        public const string LIST_STRING_LOW = "List string low";
        public const string LIST_STRING_SCHEDULE_BASIC_CRITERIA_EXIT = "List string schedule basic criteria exit";
        public const string LOG_FILENAME = "/Launchpad.log";
        public const string MAXMIZE_COUNT_KEY = "MaximizeCount";
        public const string METABOTTASK = ".mbot";
        public const string MessageBoxAaprt = "Aaprt";
        public const string MessageBoxAll = "All";
        public const string MessageBoxBot = "Bot";
        public const string MessageBoxExe = "Exe";
        public const string MessageBoxFileType2 = "File Type2";
        public const string MessageBoxInfo = "Info";
        public const string MessageBoxNone24 = "None24";
        public const string MessageBoxXML = "Xml";
        public const string MessageboxDateTime = "Date Time";
        public const string MessageboxTaskFilePath = "Task File Path";
        public const string NEGATION_CHAR = "|";
        public const string OPT_ADVANCED = "Opt advanced";
        public const string OPT_AUTO_LOGIN = "Opt auto login";
        public const string OPT_DEPLOYMENT = "Opt deployment";
        public const string OPT_EMAIL_NOTIFICATION = "Opt email notification";
        public const string OPT_EMAIL_SETTINGS = "Opt email settings";
        public const string OPT_PLAY_TASK_SETTINGS = "Opt play task settings";
        public const string OPT_RECORD_TASK_SETTINGS = "Opt record task settings";
        public const string OPT_SERVER_SETTINGS = "Opt server settings";
        public const string OPT_SERVICE = "Opt service";
        public const string OPT_SMARTRECORDER = "Opt smartrecorder";
        public const string OPT_VIEW_SETTINGS = "Opt view settings";
        public const string PARAM_FILE_PATH = "FilePath";
        public const string PLAYER_PROCESS_NAME = "TALRETRA.Player.exe";
        public const string PRIORITY_RESOURCE_NONSENSITIVE = "Priority resource nonsensitive";
        public const string PRIORITY_RESOURCE_SENSITIVE = "Priority resource sensitive";
        public const string PTY_ATTENDED = "Attended";
        public const string PTY_MONITOR_MODE = "MonitorMode";
        public const string PTY_UNATTENDED = "Unattended";
        public const string RESOURCE = "Resource";
        public const string RPTERRDO = "Rpterrdo";
        public const string RPTERRNODO = "Rpterrnodo";
        public const string SCHEDULE_SAVED = "Schedule saved";
        public const string SECTION_NAME_SETTINGS = "Settings";
        public const string SettingScheduleDetails = "Task Files (*{0})|*{0}";
        public const string SettingScheduleDetails1 = "|{0} Files (*.*)|*.*";
        public const string SettingScheduleDetails2 = "|{0} Files (*.*)|*.*";
        public const string SettingScheduleDetails3 = "|{0} Files (*.*)|*.*";
        public const string SettingScheduleDetails4 = "|{0} Files (*.*)|*.*";
        public const string SettingScheduleDetails5 = "|{0} Files (*.*)|*.*";
        public const string SettingScheduleDetails6 = "|{0} Files (*.*)|*.*";
        public const string SysLogException = "Sys Log Exception";
        public const string TASKBOT = ".bot";
        public const string TASKDLL = ".dll";
        public const string TASKEXE = ".exe";
        public const string TASKIQP = ".iqp";
        public const string TASKJS = ".js";
        public const string TASKS_FOLDER = "Tasks";
        public const string TASKTXT = ".txt";
        public const string TASKXML = ".xml";
        public const string TRUE = "True";
        public const string TXTRPT = "Txtrpt";
        public const string TXTRPTTIME = "Txtrpttime";
        public const string TrueVarForsConstant = "True";
        public const string ValidateFieldValueConstant = "Validate Field Value Constant";
        public const string WELCOME_MESSAGE_TITLE = "Welcome ";
        public const string _LOG_TASKEDITORSCHEDULER_LOADSCHEDULER = "Log taskeditorscheduler loadscheduler";
        public const string _LOG_TASKEDITORSCHEDULER_SETTINGPARENT = "Log taskeditorscheduler settingparent";
        public const string _LOG_TASKEDITORSCHEDULER_SETTINGSCHEDULEDETAILS = "Log taskeditorscheduler settingscheduledetails";
        public const string _LOG_TASKEDITORSCHEDULER_SHOWHOUR = "Log taskeditorscheduler showhour";
        public const string _LOG_TASKEDITORSCHEDULER_SHOWMINUTES = "Log taskeditorscheduler showminutes";
        public const string _USERCNTRLEVnTSETTINGDETAILSMINS = "USERCNTRLEVn TSETTINGDETAILSMINS";
        public const string _USERCNTRLEVnTSETTINGSELECT = "USERCNTRLEVn TSETTINGSELECT";
        public const string aaOpt_Key_Single_Tenant_DataAnalytics = "SingleTenant";
        public const string aaOpt_ON = "true";
        public const string aaOpt_Section = "DataAnalytics";
        public const string aaOpt_Value_Single_Tenant_DataAnalytics = "false";
        public const string adddisableimage = "Images/adddisableimage.png";
        public const string addenableimage = "Images/addenableimage.png";
        public const string datetimetabselectedimage = "Images/datetimetabselectedimage.png";
        public const string daytabselectedimage = "Images/daytabselectedimage.png";
        public const string deletedisableimage = "Images/deletedisableimage.png";
        public const string deleteenableimage = "Images/deleteenableimage.png";
        public const string editdisableimage = "Images/editdisableimage.png";
        public const string editenableimage = "Images/editenableimage.png";
        public const string gRegVAR_DESIGNER_REGKEY_EVENTS = "Events";
        public const string leftarrowimage = "Images/leftarrowimage.png";
        public const string monthlytabselectedimage = "Images/monthlytabselectedimage.png";
        public const string rightarrowimage = "Images/rightarrowimage.png";
        public const string systemtabselectedimage = "Images/systemtabselectedimage.png";
        public const string weeklytabselectedimage = "Images/weeklytabselectedimage.png";

        public static class CSS
        {
            public const string UTCSymbol = " (UTC)";
        }

        public static class Colors
        {
            public const string HeaderBackColor = "#E2EBF6";
        }

        public static class Controls
        {
            public const string Label = "Label";
            public const string Panel = "Panel";
            public const string ScheduleStrip = "ScheduleStripControl";
        }

        public static class Fonts
        {
            public const string FontArial = "Arial";
        }

        public static class General
        {
            public const string STATUS_TRIGGER_SAVED = "Trigger saved.";
        }

        public static class LabelTypes
        {
            public const string UTCHeading = "UTCHeading";
        }

        public static class Symbols
        {
            public const string Underscore = "_";
        }

        public static class Text
        {
            public const string ColumnNamePrefix = "lblColumn";
            public const string ControlPrefix = "pnl";
            public const string DisplayDateFormat = "{0:dd MMM yyyy}";
            public const string DisplayShortDateFormat = "dd MMM";
            public const string Empty = "";
            public const string UTCDateTime = "UTC Date/Time";
        }

        public static class Theme
        {
            public const string ThemeFilename = "themes/aawindow.xml";
        }
    }
}
