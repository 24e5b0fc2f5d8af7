namespace TALRETRA.Main.Properties
{
    // Resource strings the client uses beyond those of Resources.Designer.cs (values in Resources.resx).
    internal partial class Resources
    {
        internal static string HelpFileName { get { return ResourceManager.GetString("HelpFileName", resourceCulture); } }
        internal static string ExeResourcesNotFound { get { return ResourceManager.GetString("ExeResourcesNotFound", resourceCulture); } }
        internal static string DECIMAL_FORMAT { get { return ResourceManager.GetString("DECIMAL_FORMAT", resourceCulture); } }
        internal static string FILE_SIZE_UNIT { get { return ResourceManager.GetString("FILE_SIZE_UNIT", resourceCulture); } }
        internal static string ExtensionDesc_TaskBot { get { return ResourceManager.GetString("ExtensionDesc_TaskBot", resourceCulture); } }
        internal static string ExtensionDesc_TaskBandPackage { get { return ResourceManager.GetString("ExtensionDesc_TaskBandPackage", resourceCulture); } }
        internal static string ExtensionDesc_ReactBot { get { return ResourceManager.GetString("ExtensionDesc_ReactBot", resourceCulture); } }
        internal static string ExtensionDesc_MetaBot { get { return ResourceManager.GetString("ExtensionDesc_MetaBot", resourceCulture); } }
        internal static string ExtensionDesc_DiscoveryBot { get { return ResourceManager.GetString("ExtensionDesc_DiscoveryBot", resourceCulture); } }
        internal static string ExtensionDesc_AdvancedTaskBot { get { return ResourceManager.GetString("ExtensionDesc_AdvancedTaskBot", resourceCulture); } }
        internal static string ErrorMsgPermissionWrite { get { return ResourceManager.GetString("ErrorMsgPermissionWrite", resourceCulture); } }
        internal static string WarningAppPathChange { get { return ResourceManager.GetString("WarningAppPathChange", resourceCulture); } }
        internal static string ValidationMsgNoPasswordInSchedule { get { return ResourceManager.GetString("ValidationMsgNoPasswordInSchedule", resourceCulture); } }
        internal static string StringFileExtensionDotTxt { get { return ResourceManager.GetString("StringFileExtensionDotTxt", resourceCulture); } }
        internal static string StartPageTitle { get { return ResourceManager.GetString("StartPageTitle", resourceCulture); } }
        internal static string SNAPSHOT_REPLAY_SPEED_SLOW { get { return ResourceManager.GetString("SNAPSHOT_REPLAY_SPEED_SLOW", resourceCulture); } }
        internal static string SNAPSHOT_REPLAY_SPEED_NORMAL { get { return ResourceManager.GetString("SNAPSHOT_REPLAY_SPEED_NORMAL", resourceCulture); } }
        internal static string RetypeText { get { return ResourceManager.GetString("RetypeText", resourceCulture); } }
        internal static string REPLAY_VERY_FAST { get { return ResourceManager.GetString("REPLAY_VERY_FAST", resourceCulture); } }
        internal static string REPEAT_TIMES { get { return ResourceManager.GetString("REPEAT_TIMES", resourceCulture); } }
        internal static string REPEAT_NUMBER { get { return ResourceManager.GetString("REPEAT_NUMBER", resourceCulture); } }
        internal static string REPEAT_NEVER { get { return ResourceManager.GetString("REPEAT_NEVER", resourceCulture); } }
        internal static string MSG_TaskRepeatNever { get { return ResourceManager.GetString("MSG_TaskRepeatNever", resourceCulture); } }
        internal static string MSG_TaskRepeatForever { get { return ResourceManager.GetString("MSG_TaskRepeatForever", resourceCulture); } }
        internal static string MSG_TaskRepeatAfter { get { return ResourceManager.GetString("MSG_TaskRepeatAfter", resourceCulture); } }
        internal static string MSG_TaskMins { get { return ResourceManager.GetString("MSG_TaskMins", resourceCulture); } }
        internal static string InvalidAppPath { get { return ResourceManager.GetString("InvalidAppPath", resourceCulture); } }
        internal static string DataAccessError { get { return ResourceManager.GetString("DataAccessError", resourceCulture); } }
        internal static string Check { get { return ResourceManager.GetString("Check", resourceCulture); } }
        internal static string serverdiscoveryport { get { return ResourceManager.GetString("serverdiscoveryport", resourceCulture); } }
        internal static string msgRunOnceAlreadyRunning1 { get { return ResourceManager.GetString("msgRunOnceAlreadyRunning1", resourceCulture); } }
        internal static string false_Literal { get { return ResourceManager.GetString("false_Literal", resourceCulture); } }
        internal static string WrongUserName { get { return ResourceManager.GetString("WrongUserName", resourceCulture); } }
        internal static string WrongPackageFile_2 { get { return ResourceManager.GetString("WrongPackageFile_2", resourceCulture); } }
        internal static string WrongPackageFile_1 { get { return ResourceManager.GetString("WrongPackageFile_1", resourceCulture); } }
        internal static string WrongPackageFile { get { return ResourceManager.GetString("WrongPackageFile", resourceCulture); } }
        internal static string WriteAccessCheckError { get { return ResourceManager.GetString("WriteAccessCheckError", resourceCulture); } }
        internal static string WindowsErrorMsg { get { return ResourceManager.GetString("WindowsErrorMsg", resourceCulture); } }
        internal static string ValidationMsgForPasswordNotMatched { get { return ResourceManager.GetString("ValidationMsgForPasswordNotMatched", resourceCulture); } }
        internal static string UserVerificationLabel { get { return ResourceManager.GetString("UserVerificationLabel", resourceCulture); } }
        internal static string Use_Import_button { get { return ResourceManager.GetString("Use_Import_button", resourceCulture); } }
        internal static string StringWatcherExecutableProcessName { get { return ResourceManager.GetString("StringWatcherExecutableProcessName", resourceCulture); } }
        internal static string StringPropertyNameApplicationPath { get { return ResourceManager.GetString("StringPropertyNameApplicationPath", resourceCulture); } }
        internal static string StringProgramFiles { get { return ResourceManager.GetString("StringProgramFiles", resourceCulture); } }
        internal static string StringPreviousApplicationPath { get { return ResourceManager.GetString("StringPreviousApplicationPath", resourceCulture); } }
        internal static string StringPlayerExeName { get { return ResourceManager.GetString("StringPlayerExeName", resourceCulture); } }
        internal static string StringIsUpdateScreen { get { return ResourceManager.GetString("StringIsUpdateScreen", resourceCulture); } }
        internal static string StringIsChangeApplicationPath { get { return ResourceManager.GetString("StringIsChangeApplicationPath", resourceCulture); } }
        internal static string StringExecutableResourceManagementServer { get { return ResourceManager.GetString("StringExecutableResourceManagementServer", resourceCulture); } }
        internal static string StringExecutableResourceManagementClient { get { return ResourceManager.GetString("StringExecutableResourceManagementClient", resourceCulture); } }
        internal static string StringExecutableClient { get { return ResourceManager.GetString("StringExecutableClient", resourceCulture); } }
        internal static string StringAsterisk { get { return ResourceManager.GetString("StringAsterisk", resourceCulture); } }
        internal static string SpecificationProgramFiles { get { return ResourceManager.GetString("SpecificationProgramFiles", resourceCulture); } }
        internal static string SelectedBuildCommandMissing { get { return ResourceManager.GetString("SelectedBuildCommandMissing", resourceCulture); } }
        internal static string SchedulerUserLabel { get { return ResourceManager.GetString("SchedulerUserLabel", resourceCulture); } }
        internal static string SchedulerLoginDialogError { get { return ResourceManager.GetString("SchedulerLoginDialogError", resourceCulture); } }
        internal static string SchedulerLogError { get { return ResourceManager.GetString("SchedulerLogError", resourceCulture); } }
        internal static string SchMgrMsg23 { get { return ResourceManager.GetString("SchMgrMsg23", resourceCulture); } }
        internal static string SchMgrMsg21 { get { return ResourceManager.GetString("SchMgrMsg21", resourceCulture); } }
        internal static string SchMgrMsg20 { get { return ResourceManager.GetString("SchMgrMsg20", resourceCulture); } }
        internal static string SchMgrMsg19 { get { return ResourceManager.GetString("SchMgrMsg19", resourceCulture); } }
        internal static string SchMgrMsg17 { get { return ResourceManager.GetString("SchMgrMsg17", resourceCulture); } }
        internal static string SchMgrMsg1 { get { return ResourceManager.GetString("SchMgrMsg1", resourceCulture); } }
        internal static string SPEED_NORMAL { get { return ResourceManager.GetString("SPEED_NORMAL", resourceCulture); } }
        internal static string RegOrLoginAgainError { get { return ResourceManager.GetString("RegOrLoginAgainError", resourceCulture); } }
        internal static string RefreshError { get { return ResourceManager.GetString("RefreshError", resourceCulture); } }
        internal static string Portal { get { return ResourceManager.GetString("Portal", resourceCulture); } }
        internal static string PlayerRunningOtherPath { get { return ResourceManager.GetString("PlayerRunningOtherPath", resourceCulture); } }
        internal static string P_GENERAL_TAB_NEW { get { return ResourceManager.GetString("P_GENERAL_TAB_NEW", resourceCulture); } }
        internal static string P_GENERAL_TAB { get { return ResourceManager.GetString("P_GENERAL_TAB", resourceCulture); } }
        internal static string PROPERTIES_TAB_3__BACKGROUND { get { return ResourceManager.GetString("PROPERTIES_TAB_3__BACKGROUND", resourceCulture); } }
        internal static string PROPERTIES_TAB_2__BACKGROUND { get { return ResourceManager.GetString("PROPERTIES_TAB_2__BACKGROUND", resourceCulture); } }
        internal static string PROPERTIES_TAB_1__BACKGROUND { get { return ResourceManager.GetString("PROPERTIES_TAB_1__BACKGROUND", resourceCulture); } }
        internal static string Only_file_in_below_dir_allowd { get { return ResourceManager.GetString("Only_file_in_below_dir_allowd", resourceCulture); } }
        internal static string NotificationText { get { return ResourceManager.GetString("NotificationText", resourceCulture); } }
        internal static string NotificationMessageIcon { get { return ResourceManager.GetString("NotificationMessageIcon", resourceCulture); } }
        internal static string NotificationBellRedIcon { get { return ResourceManager.GetString("NotificationBellRedIcon", resourceCulture); } }
        internal static string NotificationBellGreyIcon { get { return ResourceManager.GetString("NotificationBellGreyIcon", resourceCulture); } }
        internal static string NoPasswordText { get { return ResourceManager.GetString("NoPasswordText", resourceCulture); } }
        internal static string NoDayError { get { return ResourceManager.GetString("NoDayError", resourceCulture); } }
        internal static string NextRunTimeMsg { get { return ResourceManager.GetString("NextRunTimeMsg", resourceCulture); } }
        internal static string MessageBoxCaption { get { return ResourceManager.GetString("MessageBoxCaption", resourceCulture); } }
        internal static string MSG_TaskFileVisibilityOnIncomingTrigger { get { return ResourceManager.GetString("MSG_TaskFileVisibilityOnIncomingTrigger", resourceCulture); } }
        internal static string LogoImage { get { return ResourceManager.GetString("LogoImage", resourceCulture); } }
        internal static string LiveChatLinkForTrialSolutions { get { return ResourceManager.GetString("LiveChatLinkForTrialSolutions", resourceCulture); } }
        internal static string LiveChatLinkForCommunity { get { return ResourceManager.GetString("LiveChatLinkForCommunity", resourceCulture); } }
        internal static string LicenseValue { get { return ResourceManager.GetString("LicenseValue", resourceCulture); } }
        internal static string LicenseUitlityPath { get { return ResourceManager.GetString("LicenseUitlityPath", resourceCulture); } }
        internal static string LatestHelp { get { return ResourceManager.GetString("LatestHelp", resourceCulture); } }
        internal static string LatestClient { get { return ResourceManager.GetString("LatestClient", resourceCulture); } }
        internal static string InvalidChars { get { return ResourceManager.GetString("InvalidChars", resourceCulture); } }
        internal static string InstallationCompleteMessage { get { return ResourceManager.GetString("InstallationCompleteMessage", resourceCulture); } }
        internal static string HelpVersionCheck { get { return ResourceManager.GetString("HelpVersionCheck", resourceCulture); } }
        internal static string HelpDownloadSuccess { get { return ResourceManager.GetString("HelpDownloadSuccess", resourceCulture); } }
        internal static string HelpDownloadFailure { get { return ResourceManager.GetString("HelpDownloadFailure", resourceCulture); } }
        internal static string HelpDownloadCancel { get { return ResourceManager.GetString("HelpDownloadCancel", resourceCulture); } }
        internal static string HelpDowloadFileName { get { return ResourceManager.GetString("HelpDowloadFileName", resourceCulture); } }
        internal static string HelpBackupFileName { get { return ResourceManager.GetString("HelpBackupFileName", resourceCulture); } }
        internal static string ExtensionDesc_TaskBotAccepted { get { return ResourceManager.GetString("ExtensionDesc_TaskBotAccepted", resourceCulture); } }
        internal static string ExtensionDesc_TaskBandPackageAccepted { get { return ResourceManager.GetString("ExtensionDesc_TaskBandPackageAccepted", resourceCulture); } }
        internal static string ExtensionDesc_ReactBotAccepted { get { return ResourceManager.GetString("ExtensionDesc_ReactBotAccepted", resourceCulture); } }
        internal static string ExtensionDesc_MetaBotAccepted { get { return ResourceManager.GetString("ExtensionDesc_MetaBotAccepted", resourceCulture); } }
        internal static string ExtensionDesc_DiscoveryBotAccepted { get { return ResourceManager.GetString("ExtensionDesc_DiscoveryBotAccepted", resourceCulture); } }
        internal static string ExtensionDesc_AdvancedTaskBotAccepted { get { return ResourceManager.GetString("ExtensionDesc_AdvancedTaskBotAccepted", resourceCulture); } }
        internal static string ExeNoPlayerType { get { return ResourceManager.GetString("ExeNoPlayerType", resourceCulture); } }
        internal static string ExeName { get { return ResourceManager.GetString("ExeName", resourceCulture); } }
        internal static string ExeErrorMsgTooLarge { get { return ResourceManager.GetString("ExeErrorMsgTooLarge", resourceCulture); } }
        internal static string ExeErrorInvalidData { get { return ResourceManager.GetString("ExeErrorInvalidData", resourceCulture); } }
        internal static string ExErrorWhileUpdatngValuesInRegistryDuringAppPathChange { get { return ResourceManager.GetString("ExErrorWhileUpdatngValuesInRegistryDuringAppPathChange", resourceCulture); } }
        internal static string ExCopyingFoldersDuringPathChange { get { return ResourceManager.GetString("ExCopyingFoldersDuringPathChange", resourceCulture); } }
        internal static string ExClosingApp { get { return ResourceManager.GetString("ExClosingApp", resourceCulture); } }
        internal static string ErrorTransferFiles { get { return ResourceManager.GetString("ErrorTransferFiles", resourceCulture); } }
        internal static string ErrorOnCreatingAppFolderInAppPathChange { get { return ResourceManager.GetString("ErrorOnCreatingAppFolderInAppPathChange", resourceCulture); } }
        internal static string ErrorMsgApplicationFolderExists { get { return ResourceManager.GetString("ErrorMsgApplicationFolderExists", resourceCulture); } }
        internal static string ErrorMessage { get { return ResourceManager.GetString("ErrorMessage", resourceCulture); } }
        internal static string ErrorDirectoryNotFoundException { get { return ResourceManager.GetString("ErrorDirectoryNotFoundException", resourceCulture); } }
        internal static string ErrorChangingTriggerStatus { get { return ResourceManager.GetString("ErrorChangingTriggerStatus", resourceCulture); } }
        internal static string ErrorAccessToApplicationPath { get { return ResourceManager.GetString("ErrorAccessToApplicationPath", resourceCulture); } }
        internal static string DisableTriggerCapton { get { return ResourceManager.GetString("DisableTriggerCapton", resourceCulture); } }
        internal static string DisableTriggerAlert { get { return ResourceManager.GetString("DisableTriggerAlert", resourceCulture); } }
        internal static string DialogTrigHoldLoc { get { return ResourceManager.GetString("DialogTrigHoldLoc", resourceCulture); } }
        internal static string DialogTrigFileDesc { get { return ResourceManager.GetString("DialogTrigFileDesc", resourceCulture); } }
        internal static string DialogSaveScript { get { return ResourceManager.GetString("DialogSaveScript", resourceCulture); } }
        internal static string DialogSavePackageXI { get { return ResourceManager.GetString("DialogSavePackageXI", resourceCulture); } }
        internal static string DialogSaveAdditionalFilter { get { return ResourceManager.GetString("DialogSaveAdditionalFilter", resourceCulture); } }
        internal static string DialogSaveAA74PackageBot { get { return ResourceManager.GetString("DialogSaveAA74PackageBot", resourceCulture); } }
        internal static string DeleteScheduleError { get { return ResourceManager.GetString("DeleteScheduleError", resourceCulture); } }
        internal static string DefaultPortNumber { get { return ResourceManager.GetString("DefaultPortNumber", resourceCulture); } }
        internal static string DECIMAL_FILE_UNIT { get { return ResourceManager.GetString("DECIMAL_FILE_UNIT", resourceCulture); } }
        internal static string CustomerPlayerRunning { get { return ResourceManager.GetString("CustomerPlayerRunning", resourceCulture); } }
        internal static string ControlroomFileName { get { return ResourceManager.GetString("ControlroomFileName", resourceCulture); } }
        internal static string ClientNotExistMsg { get { return ResourceManager.GetString("ClientNotExistMsg", resourceCulture); } }
        internal static string CategoryOptionTwoStatus { get { return ResourceManager.GetString("CategoryOptionTwoStatus", resourceCulture); } }
        internal static string CategoryOptionTwo { get { return ResourceManager.GetString("CategoryOptionTwo", resourceCulture); } }
        internal static string CategoryOptionThreeStatus { get { return ResourceManager.GetString("CategoryOptionThreeStatus", resourceCulture); } }
        internal static string CategoryOptionThree { get { return ResourceManager.GetString("CategoryOptionThree", resourceCulture); } }
        internal static string CategoryOptionOneStatus { get { return ResourceManager.GetString("CategoryOptionOneStatus", resourceCulture); } }
        internal static string CategoryOptionOne { get { return ResourceManager.GetString("CategoryOptionOne", resourceCulture); } }
        internal static string CR_TrialMessage { get { return ResourceManager.GetString("CR_TrialMessage", resourceCulture); } }
        internal static string BOT_RunnerTrialMessage { get { return ResourceManager.GetString("BOT_RunnerTrialMessage", resourceCulture); } }
        internal static string BOT_InsightTrialMessage { get { return ResourceManager.GetString("BOT_InsightTrialMessage", resourceCulture); } }
        internal static string BOTRunner_LicenseConfMessage0 { get { return ResourceManager.GetString("BOTRunner_LicenseConfMessage0", resourceCulture); } }
        internal static string AAStartUpFiles { get { return ResourceManager.GetString("AAStartUpFiles", resourceCulture); } }

        /// <summary>Texts of the object recorder window.</summary>
        internal static class frmObjectRecorderResource
        {
            internal const string ObjectRecorderAPI = "API";
            internal const string ObjectRecorderRPA = "RPA";
            internal const string ObjectutilityCommand = "object cloning";
            internal const string backSlash = "\\";
            internal const string errClickButton = "Error while handling the button click";
            internal const string errOBRSave = "Error while saving the recorded task";
            internal const string errObjectRecorderLoad = "Error while loading the object recorder";
            internal const string errObjectWindow = "Error while listing the windows";
            internal const string errSaveTask = "The task could not be saved.";
            internal const string errSysLog = "Error while writing the system log";
            internal const string htSaveTask = "Save the recorded task";
            internal const string msgNoCommandRecorded = "No command was recorded.";
            internal const string pathTooLongException = "The path of the task is too long.";
        }
    }
}
