/*
 * Holds the client's user-facing message texts, folder and menu names, setting keys and file names
 * as compile-time constants, plus a few static values computed once when the type is first used.
 * The computed fields read the product type, the product title and a public setting flag.
 * ProductEdition depends on IsTrialBuild, so those two fields must keep their current textual
 * order. GetProductLabel keeps its result in a shared static field that holds its last value
 * between calls.
 */
using Automation.Common;
using System;
using System.IO;
using System.Windows.Forms;

namespace Automation.Resources
{
    /// <summary>
    /// Const values are substituted into each use at compile time, while the static fields further
    /// down run code when the type is first initialized.
    /// </summary>
    internal class UiStrings
    {
        #region Constants

        /// <summary>
        /// RegistryKeyName below holds the same text but is a separate constant, so editing one
        /// leaves the other unchanged.
        /// </summary>
        public const string ProductName = "ElveRo";
        public const string ServerProductName = "ElveRo Server";
        public const string ClientSuccessfullyLoggedIn = "The client is logged in to the Control Room.";
        public const string LogoffConditionMessage = "Unregistering logs this client off the Control Room. Do you want to continue?";
        /// <summary>
        /// Each folder name is a single segment with spaces and no separators, not a full path.
        /// </summary>
        public const string MyDocsFolder = "My Docs";
        public const string MyExesFolder = "My Exes";
        public const string MyJobsFolder = "My Jobs";
        public const string MyJobsQueueFolder = "My Jobs Queue";
        public const string MyReportsFolder = "My Reports";
        public const string MyScriptsFolder = "My Scripts";
        public const string MyTasksFolder = "My Tasks";
        public const string MyWorkflowFolder = "My Workflow";
        public const string SampleTasksFolder = "Sample Tasks";
        public const string SampleScriptsFolder = "Sample Scripts";
        public const string MyListsFolder = "My Lists";
        public const string MyAdaptorsFolder = "My Adaptors";

        /// <summary>
        /// String equality in C# is ordinal and case-sensitive by default, so these upper-case
        /// codes match only text in the same case.
        /// </summary>
        public const string StaEnvironmentCode = "STA";
        public const string PreEnvironmentCode = "PRE";
        public const string IntEnvironmentCode = "INT";
        public const string SerEnvironmentCode = "SER";
        public const string EntEnvironmentCode = "ENT";

        /// <summary>
        /// TrialEdition and TrialModeLabel share the text "Trial" but are independent constants.
        /// </summary>
        public const String StandardEdition = "Standard";
        public const String PremierEdition = "Premier";
        public const String IntegrationPackEdition = "Integration Pack";
        public const String ServerEdition = "Server";
        public const String EnterpriseEdition = "Enterprise";
        public const String TrialEdition = "Trial";

        public const string UserNameKey = "UserName";
        public const string ProductKeyName = "Key";
        public const string TrialModeLabel = "Trial";

        public const string RecordMenuItem = "Record";
        public const string WebRecorderMenuItem = "Web Recorder";
        public const string ObjectRecorderMenuItem = "Object Recorder";
        public const string TemplatesMenuItem = "Templates";
        public const string TaskEditorName = "Task Editor";
        public const string AppDnaManagerName = "AppDNA Manager";
        public const string RepositoryName = "Repository";
        public const string ReportDesignerName = "Report Designer";
        public const string WorkflowDesignerName = "Workflow Designer";
        public const string MultiTaskDesignerName = "Multi Task Designer";
        public const string TriggerManagerName = "Trigger Manager";
        public const string ScheduleManagerName = "Schedule Manager";
        public const string DeploymentManagerName = "Deployment Manager";
        public const string DiscoverAutomationName = "Discover Automation";

        public const string RoiUpdateCommand = "updateroi";

        /// <summary>
        /// {Username} and {Password} are not numeric format items, so passing this text to
        /// string.Format throws a FormatException; the placeholders can only be filled by plain
        /// text replacement.
        /// </summary>
        public const string LoginHotKeySequence = @"Ctrl + Alt + Del Alt + u {Username} Alt + p {Password} Enter";
        /// <summary>
        /// Hot key labels are display text of the form "Ctrl + Alt + &lt;key&gt;" and are not
        /// parsed here.
        /// </summary>
        public const string RecordHotKey = "Ctrl + Alt + R";
        public const string StopHotKey = "Ctrl + Alt + S";
        public const string EscapeKey = "Esc";

        /// <summary>
        /// The general message comes first; each variant repeats its opening sentence and then adds
        /// the specific cause.
        /// </summary>
        public const String ChangeAppPathError = "Unable to change the Application Path.";
        public const String ChangeAppPathRunningError = "Unable to change the Application Path as AAPlayer exe is running.";
        public const string ChangeAppPathNoWriteError = "Unable to change the Application Path. Specified new Application Path does not have write permission.";
        public const string ChangeAppPathNotFoundError = "Unable to change the Application Path. Specified new Application Path not found.";


        /// <summary>
        /// Names for the settings XML: the file, the element that holds column settings, and the
        /// attributes read for each column.
        /// </summary>
        public const String Setting_File = "Settings.xml";
        public const String RegistryKeyName = "ElveRo";
        public const String ColumnsDisplayedSetting = "ColumnsDisplayed";
        public const String ColumnElement = "Column";
        public const String NameAttribute = "Name";
        public const String DescriptionAttribute = "Description";
        public const String WidthAttribute = "Width";

        public const String HookScriptName = "HookScript";

        public const String ServerSettingName = "Server";
        public const String IpSettingName = "IP";
        public const String PortSettingName = "Port";

        /// <summary>
        /// The default address is the IPv4 loopback, so an unconfigured client points at the local
        /// machine; the port is a string and must be parsed before it is used as a number.
        /// </summary>
        public const String DefaultServerIp = "127.0.0.1";
        public const String LocalhostName = "localhost";
        public const String DefaultServerPort = "8001";

        public const String ClientConfigFileName = "ClientConfiguration.xml";
        public const String ServiceName = "AASService";

        public const string FolderNameBlankError = "The folder name cannot be blank";
        public const string FolderExistsError = "Folder already exists. Please enter another name.";
        /// <summary>
        /// Ends with a space, so a name appended directly reads as one sentence; the
        /// Delete...Prompt strings after it take the name through a {0} format item instead.
        /// </summary>
        public const string DeleteConfirmPrefix = "Are you sure you want to delete ";
        public const string DeleteTaskPrompt = "Are you sure you want to delete the task {0}?";
        public const string DeleteWorkflowPrompt = "Are you sure you want to delete the workflow {0}?";
        public const string DeleteListPrompt = "Are you sure you want to delete the list {0}?";
        public const string DeleteReportPrompt = "Are you sure you want to delete the report {0}?";
        public const string DeleteExePrompt = "Are you sure you want to delete the exe {0}?";
        public const string DeleteScriptPrompt = "Are you sure you want to delete the script {0}?";
        public const string UserNameRequiredError = "Enter your user name first!";
        public const string ProductKeyRequiredError = "Enter your product key first!";
        public const string InvalidProductKeyError = "You have entered invalid key!";
        public const string ProductRegistryError = "Unable to create product registry!";
        public const string NoServerPort = "Please enter server port.";
        public const string ServerIpRequiredError = "Enter valid Server Ip-Address.";

        public const string InvalidUserNameError = "Invalid User Name. Please re-enter.";
        public const string InvalidPasswordError = "Invalid Password. Please re-enter.";
        public const string PasswordMismatchError = "Passwords do not match. Please re-enter.";
        public const string InvalidIpError = "Invalid IP address. Please re-enter.";
        public const string InvalidServerPortError = "Invalid Server Port. Please re-enter.";
        public const string InvalidDomainError = "Invalid Domain. Please re-enter.";
        public const string ServerInfoBlankError = "Server information can not be blank. Please enter/select valid server information.";
        public const string UserNameRequiredPrompt = "Please enter User Name.";
        public const string PasswordRequiredPrompt = "Please enter Password.";
        public const string DomainRequiredPrompt = "Please enter Domain.";
        public const string OldPasswordRequiredPrompt = "Please enter old password.";

        public const string OpenTaskPasswordError = "Unable to open task due to invalid password!";
        public const string PasswordProtectQuestion = "Are you sure you do not want to password protect the Task while running or editing?";

        public const string NoLogDataMessage = "This task has not run yet. No log data is available.";
        public const string LogErr2 = "Log Unavailable";

        /// <summary>
        /// 1440 is 24 × 60, so the stated range runs from 0 up to a full day; this text only states
        /// the range and enforces nothing.
        /// </summary>
        public const string InvalidMinutesError = "Invalid minutes (mins) value. Please enter a number between 0 and 1440.";
        public const string TimeFormatRequiredError = "Please enter hh:mm:ss value.";
        public const string RepeatValueRequiredError = "Please enter a Repeat Value.";
        public const string SelectTaskFileForLogError = "Please Select a Task File To Open Log File.";

        public const string DeleteTaskTitle = "Delete Task?";
        public const string DeleteWorkflowTitle = "Delete Workflow?";
        public const string DeleteListTitle = "Delete List?";
        public const string DeleteReportTitle = "Delete Report?";
        public const string DeleteScriptTitle = "Delete Script?";
        public const string DeleteExeTitle = "Delete Exe?";
        public const string DeleteAllSelectedTasksPrompt = "Are you sure want to delete all selected tasks?";

        public const String MostRecentExecuteFilesKey = "mostrecentexecutefiles";

        public const String InvalidStartDateError = "Invalid 'Start Date'. Please re-enter.";
        public const String InvalidEndDateError = "Invalid 'End Date'. Please re-enter.";
        public const String EndDateBeforeStartError = "Invalid 'End Date'. End Date cannot be before Start Date. Please re-enter.";
        public const String MinutesValueRequiredError = "Please enter value in minutes.";
        public const String InvalidMinutes = "Invalid 'Minutes'. Please enter a positive numeric value.";
        public const String InvalidDurationError = "Invalid duration. Please re-enter.";
        public const String StartTimeInPastError = "Invalid Start Time. Start Time cannot be in the past. Please re-enter.";
        public const String InvalidCredentialsError = "Invalid username or password.";
        public const String AdministrativeRightsRequired = "The schedule could not be saved. Administrative rights required.";
        /// <summary>
        /// ClientNotRegisteredMessage below has the same text; the two are separate constants and
        /// will differ if only one is edited.
        /// </summary>
        public const String ClientNotRegisteredPrompt = "This client is not registered yet. Please register first.";
        /// <summary>
        /// {0} receives a description of the denied action when the text goes through
        /// string.Format.
        /// </summary>
        public const String InsufficientPrivilegesError = "Insufficient privileges. You do not have permission to {0}. Please contact server administrator to get the download permission.";
        public const String ClientDeletedError = "This client account has been deleted from server. Please contact your server administrator.";
        public const String CredentialsChangedMessage = "Your login credentials are changed. Please re-login from Tools --> Options.";

        public const String UploadSuccessMessage = "Upload is successful.";
        public const String UploadFailedMessage = "Upload failed.";
        public const string FileNotFoundMessage = "Unable to locate file '{0}'";
        public const string ServerFileDeleteError = "Unable to delete the file '{0}' on server.";

        public const String DownloadSuccessMessage = "Download is successful.";
        public const String DownloadFailedMessage = "Download failed.";
        public const String ClientDeactivatedMessage = "This client account has been deactivated.";
        public const String RegistrationFailedClientAccountDeactivated = "Unable to register. This client account has been deactivated.";
        public const String ClientAccountInactive = "This client is marked as inactive.";
        public const String ClientNotRegisteredMessage = "This client is not registered yet. Please register first.";
        public const String ClientUnregisteredMessage = "This client is not registered.";

        public const String DeleteSelectedTasks = "Are you sure you want to delete selected task(s)?";
        /// <summary>
        /// Concatenating literals still gives a constant expression; "\n" inserts line breaks and
        /// {0} receives the folder path.
        /// </summary>
        public const String DocumentFolderAccessError =
                                                "Unable to access the document folder. Access is denied." + "\n" +
                                                "Please make sure you have sufficient privileges for '{0}' path." + "\n\n" +
                                                "Contact 'support@vendor.example' if the problem persists.";
        public const string LicenseMissingError = "Unable to create exe as the license file is missing. Please contact support@vendor.example for help.";
        public const string RequiredFilesMissingError = "Unable to create exe as some of the required files are missing. Please re-install the product and try again.";

        public const string CreateExe = "createexe";
        public const string FirstTimeEvaluationKey = "firsttimeevaluationmsg";
        public const string ExeLabel = "Exe";
        public const string IlapLicenseFileName = "ilap.license";
        public const string TrialLicenseFile = "ayir.license";
        public const string TeAyirLicenseFileName = "teayir.license";
        public const string InvalidPasswordRetryError = "Invalid password. Please try again.";
        public const string TaskSelectionRequiredError = "Please select the task.";
        public const string DependencyFileMissingError = "Unable to create exe as a dependency file '<file>' is missing. Please copy the file under '<installpath>' and try again.";
        public const string CreateExeCancelledMessage = "Create Exe cancelled by the user.";
        public const string RunScriptVariableWarning = "Warning: The 'Run Script' command has '<variablename>' in the path name. Please make sure the script is located at specified location on the remote machine for the exe to work properly. Continue?";
        public const string RunScriptFileMissingWarning = "Warning: The script file '<scriptfilepath>' of 'Run Script' command can not be located. Please make sure the script is located at '<scriptfilepath>' on the remote machine for the exe to work properly. Continue?";
        public const string RunTaskNotFoundError = "Unable to locate task '<task>' in 'Run Task' command.";
        public const string TerminalEmulatorLicenseWarning = "This task has a Terminal Emulator command which requires a special license file. Please contact support@vendor.example for more details.";
        public const string VariableErrorHandlerTaskError = "Unable to create exe as a variable is used to specify the task to run in one of the error handlers. Please use the actual value and try again.";
        public const string CreateExeUnexpectedError = "An unexpected error occurred while creating exe. Please try again. Contact support@vendor.example if problem persists.";

        /// <summary>
        /// The \' escape gives a plain apostrophe and \n a line break inside the message.
        /// </summary>
        public const string SapCopyAccessError = "Unable to copy the required file(s) for SAP Integration. Access is denied. \nPlease launch the application using \'Run as administrator\' option and try again.";

        /// <summary>
        /// {0} receives the hot key text that is already in use.
        /// </summary>
        public const string HotKeyAlreadyAssignedError = "HotKey '{0}' is already assigned. Please specify another HotKey.";

        public const string AdaptorSyncSuccessMessage = "All adaptor(s) are synchronized successfully.";
        public const string AdaptorSyncError = "Unable to synchronize the adaptor(s).";
        public const string AdaptorSyncFailedMessage = "Adaptor(s) synchronization failed.";
        public const string AdaptorLoadError = "Unable to load all the adaptors.";
        public const string SelectScreensPrompt = "Please select screens(s)/dll(s) to synchronize.";

        #endregion

        #region Fields
        /// <summary>
        /// Static field initializers run in textual order during type initialization; ProductTitle
        /// is not readonly, so it can be reassigned later while the readonly fields stay fixed.
        /// </summary>
        public static string ProductTitle = Routines.GetProductTitle();
        /// <summary>
        /// Must stay above ProductEdition: GetProductTitleBasedOnConfiguration reads this field,
        /// and if it were initialized later it would still hold its default false at that point.
        /// </summary>
        public static readonly bool IsTrialBuild = IsStageProductionFlagEnabled();
        /// <summary>
        /// Despite its name this is a format string with two items, {0} for the server address and
        /// {1} for the port, whose leading product title is chosen once during type initialization.
        /// </summary>
        public static readonly string ProductEdition = GetProductTitleBasedOnConfiguration() + " cannot reach the Control Room at {0}:{1}. Please check the server address and port, and try again.";
        /// <summary>
        /// Base address that ends in an empty query parameter; text appended to it becomes the
        /// query value and may need URL encoding first.
        /// </summary>
        public static readonly String DefaultLabel = "http://portal.vendor.example/cloudsearch?query=";
        /// <summary>
        /// The empty strings add nothing, so the value is two Environment.NewLine breaks,
        /// "\r\n\r\n" on Windows.
        /// </summary>
        public static string StartupMessage = "" + Environment.NewLine + Environment.NewLine + "";

        /// <summary>
        /// The leading space lets this be appended to an existing argument string, and the quotes
        /// around the EXT_TASKFILE value keep it together as one value.
        /// </summary>
        public static String TaskFileNote = " /ExtTaskFile=\"" + EnvironmentVariables.EXT_TASKFILE + "\"";

        /// <summary>
        /// Shared by all calls to GetProductLabel; it stays null until that method sees an
        /// Enterprise or Standard product type.
        /// </summary>
        private static string product;

        /// <summary>
        /// Both recognised product types assign the same TaskExtList value; for any other type the
        /// cached field is returned as it stands, so the result depends on earlier calls.
        /// </summary>
        public static String GetProductLabel()
        {
            if (Routines.GetProductType() == Routines.ProductTypes.Enterprise)
            {
                product = Common.Constants.TaskExtList.VALUE;
            }
            else if (Routines.GetProductType() == Routines.ProductTypes.Standard)
            {
                product = Common.Constants.TaskExtList.VALUE;
            }

            return product;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Reads the flag from public settings with "False" as the default; bool.TryParse accepts
        /// "true" or "false" in any case, and any other text leaves the out value false.
        /// </summary>
        private static bool IsStageProductionFlagEnabled()
        {
            bool isStageProductionFlagEnabled = false;


            bool.TryParse(
                Automation.Util.Configuration.CommonConfiguration.GetValueFromPublicSettings(
                    Automation.Common.Constants.PublicSettingGroup.STAGE_AS_PEODUCTION,
                    Common.Constants.PublicSettingGroup.STAGE_AS_PEODUCTION,
                    Common.Constants.PublicSettingGroup.VALUE,
                    false.ToString()),
                out isStageProductionFlagEnabled);

            return isStageProductionFlagEnabled;

        }

        /// <summary>
        /// Example: Enterprise with the flag on returns PortalEntProductName, while Enterprise with
        /// the flag off, or Standard whatever the flag, passes the inverted test and returns the
        /// normal product title.
        /// </summary>
        private static string GetProductTitleBasedOnConfiguration()
        {
            if ((Routines.GetProductType() != Routines.ProductTypes.Enterprise) || (!IsTrialBuild))
                    
            {
                return Routines.GetProductTitle();
            }
            else
            {
               return Automation.Common.Constants.ProductName.PortalEntProductName;
            }
        }
        #endregion
    }
}
