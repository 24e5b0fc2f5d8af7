/*
 * Turns an automation task into a standalone executable. ValidateAndPrepareExe checks the task,
 * and every task it references, for the helper assemblies and files their list variables and
 * enabled commands need, and queues them in ExtraFilePaths. It then writes them with the task, its
 * resource file and a player executable into a package under a per-instance temporary folder,
 * stores that package as an encrypted resource file, and records compiler settings in cp.
 * CreateExe then compiles a generated C# program that embeds that resource, and always deletes the
 * temporary folder. Callers must construct with a Task and call the two methods in that order.
 * Problems come back as message strings, where empty means success.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.Core;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.VariableModel;
using Automation.Common;
using TALRETRA.EditorX.UI;
using Microsoft.Win32;
using Automation.Common.Configuration;
using Automation.Common.Security;
using System.Xml.Serialization;
using Automation.Common.SystemLog;
using Automation.Common.ROI;
using Automation.Resources;
using EnvironmentVariables = Automation.Common.EnvironmentVariables;


namespace TALRETRA.Main
{
    /// <summary>
    /// Holds the state of one export: the task, the temporary folder, the queued file list and the
    /// compiler settings. CreateExe deletes the folder the constructor creates, so an instance
    /// serves a single export.
    /// </summary>
    public class TaskExporter
    {
        /// <summary>
        /// Value passed as the encryption key to SecurityMethods.EncryptBytes in EncryptTask; the
        /// task-based constructor sets it to the same license name it stores in key.
        /// </summary>
        internal string Test 
        {
            get { return test; }
            set { test = value; }
        }

        /// <summary>
        /// Upper bound for the copy buffer in CopyStream. A 1000-byte file gets a 1000-byte buffer;
        /// a 10000-byte file gets 4096 bytes and is copied in three reads of 4096, 4096 and 1808.
        /// </summary>
        internal const long MIN_BUFFER_SIZE = 4096;
        /// <summary>
        /// Subfolder of tempFolder that holds the package file, the limited resource files, the
        /// encrypted package resource and the generated assembly-info source.
        /// </summary>
        const string AAEXE_RESDIR_NAME = "Exe";
        /// <summary>
        /// Absolute paths of every file to add to the package. Adders check Contains first, so each
        /// exact path string is queued once. A referenced task file is queued before its own
        /// commands are walked, which stops repeated or circular references from being validated
        /// again.
        /// </summary>
        internal List<string> ExtraFilePaths;
        /// <summary>
        /// Assembly names handed to the C# compiler; the task-based constructor seeds it with three
        /// framework assemblies and ValidateAndPrepareExe copies it into cp.
        /// </summary>
        internal List<string> ReferencedAssemblyNames;
        /// <summary>
        /// License name chosen at construction. EncryptTask compares it, ignoring case, with
        /// Constants.RESOURCE to pick the resource file name and with "Personal" to decide whether
        /// to encrypt.
        /// </summary>
        string key = string.Empty;
        /// <summary>
        /// Set by SetPlayerType from whichever player executable exists under Resources. It decides
        /// which player is packaged, forms the part names of task and resource files inside the
        /// package, and controls whether web recorder commands are allowed.
        /// </summary>
        internal Routines.PlayerTypes PlayerType;
        /// <summary>
        /// License names; the constructor picks the trial one when Routines reports a trial version
        /// and the first one otherwise.
        /// </summary>
        private const string PRIVATE_KEY = "teayir.license";
        private const string PRIVATE_KEY_TRIAL = "ayir.license";
        private const string PRIVATE_KEY_LAPTOP = "ilap.license";
        string test = string.Empty;
        /// <summary>
        /// Compiler settings built up across ValidateAndPrepareExe (output type, references,
        /// embedded resources, icon option) and then used by CreateExe, so the prepare step must
        /// run first.
        /// </summary>
        CompilerParameters cp;
        /// <summary>
        /// Task file name without extension. It names the package file in the Exe folder, the
        /// generated assembly-info source and, by default, the encrypted resource.
        /// </summary>
        internal string packageName;
        internal Task CurrentTask;
        internal string SourcePath;
        /// <summary>
        /// Unique folder path that ends with a directory separator, so other paths are formed by
        /// plain string concatenation.
        /// </summary>
        internal string tempFolder = string.Empty;
        public CertificateTypes CurrentCertType;

        /// <summary>
        /// Checks one task's list variables and enabled commands and queues the assemblies and
        /// files each one needs. It returns the first error or cancellation text, or empty when all
        /// is present. With openTaskFlag false it checks the already-loaded CurrentTask. With true
        /// it opens the task at filePath for playing, handles its password, writes a limited
        /// resource file for it, queues both files, and closes it in the finally block. Commands
        /// that reference other tasks call back into this method with true, so referenced tasks are
        /// checked to any depth.
        /// </summary>
        private string ValidateAAExe(string filePath, bool openTaskFlag)
        {
            string returnMessage = string.Empty;
            string resFileName = string.Empty;
            Task _tempVariableHolder = null;

            try
            {
                if (!openTaskFlag)
                { _tempVariableHolder = this.CurrentTask; }
                else
                {
                    // A referenced task is opened in play mode. A load error other than the
                    // license-expiry message is shown and ends the check.
                    _tempVariableHolder = new Task(filePath, TaskOpenModes.Play);
                    if (!string.IsNullOrEmpty(_tempVariableHolder.LastErrorMessage) && !_tempVariableHolder.LastErrorMessage.Equals(Constants.LICENSE_EXPIRY_MSG))
                    {
                        MessageBox.Show(_tempVariableHolder.LastErrorMessage, Task.RESOURCES.GetString("ExeError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (_tempVariableHolder != null)
                        { _tempVariableHolder.Close(); }
                        return _tempVariableHolder.LastErrorMessage;
                    }
                    // For a protected task, the login dialog returns its own Task instance; on a
                    // match that instance replaces the opened one and is the one checked and
                    // closed later. Closing the dialog without OK ends the export with the
                    // cancellation text.
                    if (_tempVariableHolder.IsPasswordRequired(PasswordOptions.Any))
                    {
                        frmLoginBoxUI frm = new frmLoginBoxUI(_tempVariableHolder, false);
                        frm.FilePath = filePath;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            if (frm.Task.LastErrorMessage.Trim().Length > 0)
                            {
                                MessageBox.Show(Task.RESOURCES.GetString("TaskPasswordNoMatch"), Task.RESOURCES.GetString("PasswordWarningCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                frm.Task.Close();
                                return frm.Task.LastErrorMessage;
                            }
                            else
                            { _tempVariableHolder = frm.Task; }
                        }
                        else
                        {
                            return "Creation of the executable was cancelled.";
                        }
                    }

                    // Any message still set here, for example the license-expiry text let through
                    // above, is returned without a dialog; the finally block still closes the
                    // task.
                    if (_tempVariableHolder.LastErrorMessage.Length > 1)
                    { return _tempVariableHolder.LastErrorMessage; }

                    // Replacing the task extension with the resource extension gives the resource
                    // name, so a task named Report with the task extension yields Report with the
                    // resource extension. Replace substitutes every occurrence in the file name.
                    resFileName = Path.GetFileName(_tempVariableHolder.FilePath).Replace(EnvironmentVariables.EXT_TASKFILE, EnvironmentVariables.EXT_TASK_RES_FILE);
                    // A task reached a second time already has its resource file in the Exe
                    // folder, so nothing is re-created or queued again.
                    if (!File.Exists(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + resFileName))
                    {
                        _tempVariableHolder.CreateLimitedResourceFile(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + resFileName);
                        ExtraFilePaths.Add(_tempVariableHolder.FilePath);
                        ExtraFilePaths.Add(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + resFileName);
                    }
                }

                // A task-level email notification needs the notification assemblies only when
                // IsSMTPEnabled reports SSL on port 465. This check runs for the main task and for
                // opened tasks alike.
                if ((_tempVariableHolder != null) && _tempVariableHolder.Properties.IsNotifyEMail && IsSMTPEnabled())
                {
                    returnMessage = ValidateNotification();
                    if (!string.IsNullOrEmpty(returnMessage))
                        return returnMessage;
                }

                // Only list variables that read from a database or from Excel/CSV need extra
                // assemblies; other variables pass without any check.
                foreach (IVariable variable in _tempVariableHolder.Variables)
                {
                    if (variable.Type.Equals(Variable.Types.List))
                    {
                        switch (variable.ValueType)
                        {
                            case Variable.ValueTypes.ReadFromDatabase:
                                filePath = Application.StartupPath + @"\Processes\List.dll";
                                returnMessage = ProcessFile("List", filePath);
                                if (!string.IsNullOrEmpty(returnMessage))
                                    return returnMessage;
                                break;
                            // The helper assembly is checked only when the first list assembly
                            // exists, so the message names the first missing file.
                            case Variable.ValueTypes.ReadFromExcelOrCsv:
                                filePath = Application.StartupPath + @"\Processes\ListCollection.dll";
                                returnMessage = ProcessFile("List", filePath);
                                if (string.IsNullOrEmpty(returnMessage))
                                {
                                    filePath = Application.StartupPath + @"\Processes\ListCollectionHelper.dll";
                                    returnMessage = ProcessFile("List", filePath);
                                    if (!string.IsNullOrEmpty(returnMessage))
                                        return returnMessage;
                                }
                                else
                                    return returnMessage;
                                break;
                        }
                    }
                }

                // Disabled commands are skipped. The group name is matched in lowercase, each case
                // sets returnMessage, and the check after the switch returns the first non-empty
                // message.
                foreach (ICommand command in _tempVariableHolder.Commands)
                {
                    if (command.IsDisabled)
                        continue;
                    switch (command.Group.ToLower())
                    {
                        case "values":
                            filePath = Application.StartupPath + @"\Processes\Values.dll";
                            returnMessage = ProcessFile("Values", filePath);
                            break;
                        // Chained checks like this one test the next assembly only while the
                        // previous one was found. If IfThenElse.dll is missing but Conditions.dll
                        // exists, the first is queued and the message names the second.
                        case "conditions":
                            filePath = Application.StartupPath + @"\Processes\Conditions.dll";
                            returnMessage = ProcessFile("Conditions", filePath);
                            if (string.IsNullOrEmpty(returnMessage))
                            {
                                filePath = Application.StartupPath + @"\Processes\IfThenElse.dll";
                                returnMessage = ProcessFile("Conditions", filePath);
                            }
                            break;
                        case "files & folders":
                            filePath = Application.StartupPath + @"\Processes\FilesFolders.dll";
                            returnMessage = ProcessFile("FilesFolders", filePath);
                            break;
                        case "display":
                            filePath = Application.StartupPath + @"\Processes\Display.dll";
                            returnMessage = ProcessFile("Display", filePath);
                            break;
                        case "screen capture":
                            filePath = Application.StartupPath + @"\Processes\ScreenCapture.dll";
                            returnMessage = ProcessFile("ScreenCapture", filePath);
                            if (string.IsNullOrEmpty(returnMessage))
                            {
                                filePath = Application.StartupPath + @"\Processes\ScreenCapture10.dll";
                                returnMessage = ProcessFile("ScreenCapture", filePath);
                            }
                            if (string.IsNullOrEmpty(returnMessage))
                            {
                                filePath = Application.StartupPath + @"\Processes\ScreenCapture40.dll";
                                returnMessage = ProcessFile("ScreenCapture", filePath);
                            }
                            break;
                        case "excel automation":
                            filePath = Application.StartupPath + @"\Processes\ExcelAutomation.dll";
                            returnMessage = ProcessFile("ExcelAutomation", filePath);
                            break;
                        // Database commands depend on the connection type, so the decision is
                        // passed to ValidateDatabaseCommand, which overwrites filePath itself.
                        case "database":
                            returnMessage = ValidateDatabaseCommand(command, filePath);
                            break;
                        case "web recorder":
                            // A full license may export browser automation only with the enhanced
                            // player; a trial version passes this gate and goes on to the assembly
                            // checks.
                            if ((!Routines.IsTrialVersion()) && (PlayerType != Routines.PlayerTypes.EnhancedPlayer))
                            {
                                return Task.RESOURCES.GetString("ExeInvalidCommand");
                            }
                            filePath = Application.StartupPath + @"\Processes\WebAutomation.dll";
                            returnMessage = ProcessFile("Browser automation", filePath);
                            if (string.IsNullOrEmpty(returnMessage))
                            {
                                filePath = Application.StartupPath + @"\Processes\WebAutomation10.dll";
                                returnMessage = ProcessFile("Browser automation", filePath);
                            }
                            if (string.IsNullOrEmpty(returnMessage))
                            {
                                filePath = Application.StartupPath + @"\Processes\WebAutomation40.dll";
                                returnMessage = ProcessFile("Browser automation", filePath);
                            }
                            if (string.IsNullOrEmpty(returnMessage))
                            {
                                filePath = Application.StartupPath + @"\Processes\WebAutomation80.dll";
                                returnMessage = ProcessFile("Browser automation", filePath);
                            }
                            break;
                        case "terminal emulation":
                            filePath = Application.StartupPath + @"\Processes\Mainframe.dll";
                            returnMessage = ProcessFile("Mainframe", filePath);
                            if (string.IsNullOrEmpty(returnMessage))
                            {
                                filePath = Application.StartupPath + @"\Processes\Mainframe40.dll";
                                returnMessage = ProcessFile("Mainframe", filePath);
                            }
                            break;
                        case "xml":
                            filePath = Application.StartupPath + @"\Processes\XML.dll";
                            returnMessage = ProcessFile("XML", filePath);
                            break;
                        case "run script":
                            // The ScriptFile parameter can hold a literal path or the name of one
                            // of the task's variables.
                            string scriptPath = System.Convert.ToString(command.GetParameter("ScriptFile"));
                            // A variable path is only known at run time, so its script cannot be
                            // packaged. After the user agrees, both script engine assemblies are
                            // queued because the script language is unknown. Answering No breaks
                            // out with the cancellation text, which the check after the switch
                            // returns.
                            if (command.ParentTask.Variables[scriptPath] != null)
                            {
                                returnMessage = "The script path [#0] is a variable, so its file cannot be included in the executable. Do you want to continue?".Replace("[#0]", scriptPath);
                                if (MessageBox.Show(returnMessage, UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                                {
                                    returnMessage = "Creation of the executable was cancelled.";
                                    break;
                                }
                                returnMessage = string.Empty;
                                string vbScriptDll = Application.StartupPath + @"\Processes\VBScript.dll";
                                if (!ExtraFilePaths.Contains(vbScriptDll))
                                    ExtraFilePaths.Add(vbScriptDll);
                                string javaScriptDll = Application.StartupPath + @"\Processes\JavaScript.dll";
                                if (!ExtraFilePaths.Contains(javaScriptDll))
                                    ExtraFilePaths.Add(javaScriptDll);
                                break;
                            }
                            // An existing literal script is queued. A missing one asks the user,
                            // and continuing leaves it out of the package.
                            if (File.Exists(scriptPath))
                            {
                                if (!ExtraFilePaths.Contains(scriptPath))
                                    ExtraFilePaths.Add(scriptPath);
                                returnMessage = string.Empty;
                            }
                            else
                            {
                                returnMessage = "The script file [#0] was not found. Do you want to continue?".Replace("[#0]", scriptPath);
                                if (MessageBox.Show(returnMessage, UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                                    returnMessage = "Creation of the executable was cancelled.";
                                else
                                    returnMessage = string.Empty;
                            }
                            // Stops here when the user cancelled, so no script engine is queued.
                            if (!returnMessage.Equals(string.Empty))
                                break;
                            // The extension is taken after the last dot, so "C:\Jobs\run.VBS"
                            // gives "VBS", which matches "vbs" after ToLower and queues
                            // VBScript.dll. A path with no dot gives LastIndexOf -1, so the whole
                            // path is used and neither engine is queued.
                            string scriptExtension = scriptPath.Substring(scriptPath.LastIndexOf('.') + 1);
                            if (scriptExtension.ToLower().Equals("vbs"))
                            {
                                string scriptDll = Application.StartupPath + @"\Processes\VBScript.dll";
                                if (!ExtraFilePaths.Contains(scriptDll))
                                    ExtraFilePaths.Add(scriptDll);
                            }
                            else if (scriptExtension.ToLower().Equals("js"))
                            {
                                string scriptDll = Application.StartupPath + @"\Processes\JavaScript.dll";
                                if (!ExtraFilePaths.Contains(scriptDll))
                                    ExtraFilePaths.Add(scriptDll);
                            }
                            break;
                        case "outlook":
                            // In this group only the run-task command references another task
                            // file.
                            if (!command.Name.ToLower().Equals("runtask"))
                                break;
                            string oPath = System.Convert.ToString(command.GetParameter(Constants.PARAM_FILE_PATH));
                            string path = string.Empty;
                            // When the parameter names a Value variable, the variable's current
                            // value is used as the path; for other variable types the raw
                            // parameter text is treated as the path.
                            if (command.ParentTask.Variables[oPath] != null)
                            {
                                if (command.ParentTask.Variables[oPath].Type == Variable.Types.Value)
                                    path = command.ParentTask.Variables[oPath].Value.ToString();
                                else
                                    path = oPath;
                            }
                            else
                                path = oPath;

                            if (File.Exists(path))
                            {
                                // A task file already queued was checked before, so continue moves
                                // to the next command and skips the message check, which holds an
                                // empty message at this point.
                                if (ExtraFilePaths.Contains(path))
                                    continue;

                                // Checks the referenced task in full, including its own
                                // references, and queues the task and its resource file.
                                returnMessage = ValidateAAExe(path, true);
                            }
                            else
                            {
                                // A missing referenced task ends the whole check with the
                                // not-found message, with its path in place of [#0].
                                returnMessage = TALRETRA.Main.Properties.Resources.ExeResourcesNotFound;
                                returnMessage = returnMessage.Replace("[#0]", path);
                                return returnMessage;
                            }
                            break;
                        case "office":
                            returnMessage = ValidateOfficeAutomation(command);
                            break;                                
                        case "send email":
                        case "receive email":
                            returnMessage = ProcessEmailCommand(command);
                            break;
                        case "ocr":
                            // OCR commands need only the notification assemblies, and only when
                            // SSL on port 465 is configured.
                            if (IsSMTPEnabled())
                            {
                                returnMessage = ValidateNotification();
                            }
                            break;
                        case "change case":
                            filePath = Application.StartupPath + @"\Processes\ChangeTextCase.dll";
                            returnMessage = ProcessFile("ChangeTextCase", filePath);
                            break;
                        case "pdf":
                            filePath = Application.StartupPath + @"\Processes\PDF.dll";
                            returnMessage = ProcessFile("PDF", filePath);
                            break;
                        case "web service":
                            // Web service commands can never be exported; any enabled one makes
                            // the export fail.
                            returnMessage = Task.RESOURCES.GetString("ExeInvalidCommand");
                            break;
                        case "sap automation":
                            returnMessage = ValidateSAPAutomationDll();
                            break;
                        default:
                            break;
                    }
                    if (!string.IsNullOrEmpty(returnMessage))
                        return returnMessage;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Automation, Log.LogTypes.Error, ex.Message, string.Empty, ex);
                returnMessage = returnMessage + ex.Message + Environment.NewLine;
            }
            finally
            {
                // Only tasks opened by this call are closed; CurrentTask stays open for the
                // caller.
                if (openTaskFlag && _tempVariableHolder != null)
                    _tempVariableHolder.Close();
            }
            return returnMessage;
        }

        /// <summary>
        /// Notification support needs two assemblies from the application folder itself, not the
        /// Processes subfolder. The second is checked only when the first is found.
        /// </summary>
        private string ValidateNotification()
        {
            string filepath = Application.StartupPath + @"\NotificationError.dll";
            string returnMessage = ProcessFile("SMTP", filepath);
            if (string.IsNullOrEmpty(returnMessage))
            {
                filepath = Application.StartupPath + @"\SMTP.dll";
                returnMessage = ProcessFile("SMTP", filepath);
            }
            return returnMessage;
        }

        /// <summary>
        /// To Validate Dll files for SAP Automation Commands
        /// </summary>
        /// <returns></returns>
        private string ValidateSAPAutomationDll()
        {
            if(!Routines.IsSAPEnabled)
            {
                return Task.RESOURCES.GetString("ExeInvalidCommand");
            }
            else
            {
                if (!Routines.IsSAPPlugInInstalled())
                {
                    return Task.RESOURCES.GetString("ExeInvalidCommand");                    
                }
            }
            string filepath = Application.StartupPath + @"\SAP.dll";
            string returnMessage = ProcessFile("SAP", filepath);
            if (string.IsNullOrEmpty(returnMessage))
            {
                filepath = Application.StartupPath + @"\SAPUR.dll";
                returnMessage = ProcessFile("SAP", filepath);
            }
            if (string.IsNullOrEmpty(returnMessage))
            {
                filepath = Application.StartupPath + @"\SAPPrivate.dll";
                returnMessage = ProcessFile("SAP", filepath);
            }
            return returnMessage;
        }

        /// <summary>
        /// To Validate Dll files needed by a database command
        /// </summary>
        /// <param name="command"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string ValidateDatabaseCommand(ICommand command, string filePath)
        {
            string returnMessage = string.Empty;
            string providerFolder = "DatabaseProviders";
            try
            {
                if (command.GetParameter("ConnectionType") != null)
                {
                    if (System.Convert.ToString(command.GetParameter("ConnectionType")).Equals("Oracle"))
                    {
                        string[] providerFiles =
                        {
                            @"\" + providerFolder + @"\Provider.dll",
                            @"\" + providerFolder + @"\ProviderCommon.dll",
                            @"\" + providerFolder + @"\ProviderNative.dll",
                            @"\" + providerFolder + @"\ProviderNet.dll",
                            @"\" + providerFolder + @"\ProviderOps.dll",
                            @"\" + providerFolder + @"\ProviderClient.dll",
                            @"\Processes\Database.dll",
                            @"\Processes\DatabaseCommon.dll",
                            @"\Processes\DatabaseConnection.dll",
                            @"\Processes\DatabaseQuery.dll",
                            @"\Processes\DatabaseReader.dll",
                            @"\Processes\DatabaseWriter.dll",
                            @"\Processes\DatabaseTransaction.dll",
                            @"\Processes\DatabaseProcedure.dll",
                            @"\Processes\DatabaseExport.dll"
                        };
                        // Files are checked in list order, and the test at the top stops the loop
                        // at the first missing one. If ProviderNative.dll is missing, Provider.dll
                        // and ProviderCommon.dll stay queued and the message names
                        // ProviderNative.dll.
                        foreach (string providerFile in providerFiles)
                        {
                            if (!string.IsNullOrEmpty(returnMessage))
                                break;
                            filePath = Application.StartupPath + providerFile;
                            returnMessage += ProcessFile("Database", filePath);
                        }
                        return returnMessage;
                    }
                    if (System.Convert.ToString(command.GetParameter("ConnectionType")).Equals("DB2"))
                    {
                        filePath = Application.StartupPath + @"\Processes\DatabaseDB2.dll";
                        returnMessage += ProcessFile("Database", filePath);
                    }
                }
                return returnMessage;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Automation, Log.LogTypes.Error, ex.Message, string.Empty, ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// to Validate Dll files for different Office commands
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private string ValidateOfficeAutomation(ICommand command)
        {
            try
            {
                string result = string.Empty;
                // A missing Word flag parameter counts as false, so the referenced-task check is
                // skipped.
                bool isWord = Convert.ToBoolean(command.GetParameter(ExcelCommandHelper.WORD_PARAM) == null ? false : command.GetParameter(ExcelCommandHelper.WORD_PARAM));
                if (isWord)
                {
                    string connID = Convert.ToString(command.GetParameter(ExcelCommandHelper.WORDAPP_PARAM));
                    string activeInstance = connID;
                    // A value containing the common-connection marker refers to a shared
                    // connection, not a file, so there is nothing to package. An existing file not
                    // yet queued is checked as a task with ValidateAAExe. Anything else ends with
                    // the not-found message.
                    if (activeInstance != null && activeInstance.Contains(ExcelCommandHelper.COMMON_CONNECTION))
                        result = "";
                    else if ((activeInstance != null) && (File.Exists(activeInstance) == true))
                    {
                        if (!ExtraFilePaths.Contains(activeInstance))
                            result += ValidateAAExe(activeInstance, true);
                    }
                    else
                    {
                        result = TALRETRA.Main.Properties.Resources.ExeResourcesNotFound;
                        result = result.Replace("[#0]", activeInstance);
                        return result;
                    }
                }
                if (!string.IsNullOrEmpty(result))
                    return result;
                // The notification parameter also defaults to false when absent; notification
                // assemblies are needed only when it is set and SSL on port 465 is configured.
                bool isNotify = Convert.ToBoolean(command.GetParameter("NotifyByEmail") == null ? false : command.GetParameter("NotifyByEmail"));
                if (isNotify && IsSMTPEnabled())
                {
                    result = ValidateNotification();
                    if (!string.IsNullOrEmpty(result))
                        return result;
                }
                return result;
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.Automation, Log.LogTypes.Error, e.Message, string.Empty, e);
                return e.Message;
            }
        }

        /// <summary>
        /// Returns true only when the Email settings give port 465 and UseSSL exactly "True". The
        /// defaults of 25 and "False" give false, and so does "true" in lowercase. A port that
        /// Convert.ToInt32 cannot parse throws, is logged, and also gives false.
        /// </summary>
        private bool IsSMTPEnabled()
        {
            int port;
            bool useSsl = false;
            try
            {
                port = Convert.ToInt32(ProductConfiguration.GetValue(ProductComponents.TaskEditorAndPlayer, "Email", AAOptionEnums.port.ToString(), "25"));
                useSsl = ProductConfiguration.GetValue(ProductComponents.TaskEditorAndPlayer, "Email", AAOptionEnums.UseSSL.ToString(), "False") == "True";
                if (port == 465)
                {
                    if (useSsl)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Automation, Log.LogTypes.Error, ex.Message, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Handles the two email groups by command name. Send variants may reference a task file,
        /// which is resolved and checked like a run-task command. Receive variants may reference a
        /// script, which is handled like a run-script command. Any other name returns empty.
        /// Exceptions are returned as the message without being logged.
        /// </summary>
        private string ProcessEmailCommand(ICommand command)
        {
            string returnMessage = string.Empty;
            try
            {
                if (command.Name.ToLower().Equals("sendemail") || command.Name.ToLower().Equals("sendemailwithtask"))
                {
                    string taskParameter = Convert.ToString(command.GetParameter(Constants.PARAM_FILE_PATH));
                    string path = string.Empty;
                    if (command.ParentTask.Variables[taskParameter] != null)
                    {
                        if (command.ParentTask.Variables[taskParameter].Type == Variable.Types.Value)
                            path = command.ParentTask.Variables[taskParameter].Value.ToString();
                        else
                            path = taskParameter;
                    }
                    else
                        path = taskParameter;

                    // Unlike the run-task case, an already-queued task just adds nothing here, and
                    // a missing file returns the not-found message with the path.
                    if (File.Exists(path))
                    {
                        if (!ExtraFilePaths.Contains(path))
                            returnMessage += ValidateAAExe(path, true);
                    }
                    else
                    {
                        returnMessage = TALRETRA.Main.Properties.Resources.ExeResourcesNotFound;
                        returnMessage = returnMessage.Replace("[#0]", path);
                        return returnMessage;
                    }
                }
                else if (command.Name.ToLower().Equals("receiveemail") || command.Name.ToLower().Equals("receiveemailwithscript"))
                {
                    string scriptPath = Convert.ToString(command.GetParameter("ScriptFile"));
                    // A script path given as a variable cannot be packaged. After the user agrees,
                    // both script engines are queued; otherwise the cancellation text is returned.
                    if (command.ParentTask.Variables[scriptPath] != null)
                    {
                        returnMessage = "The script path [#0] is a variable, so its file cannot be included in the executable. Do you want to continue?".Replace("[#0]", scriptPath);
                        if (MessageBox.Show(returnMessage, UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            returnMessage = "Creation of the executable was cancelled.";
                        }
                        else
                        {
                            returnMessage = string.Empty;
                            string vbScriptDll = Application.StartupPath + @"\Processes\VBScript.dll";
                            if (!ExtraFilePaths.Contains(vbScriptDll))
                                ExtraFilePaths.Add(vbScriptDll);
                            string javaScriptDll = Application.StartupPath + @"\Processes\JavaScript.dll";
                            if (!ExtraFilePaths.Contains(javaScriptDll))
                                ExtraFilePaths.Add(javaScriptDll);
                        }
                    }
                    else
                    {
                        if (File.Exists(scriptPath))
                        {
                            if (!ExtraFilePaths.Contains(scriptPath))
                                ExtraFilePaths.Add(scriptPath);
                            returnMessage = string.Empty;
                        }
                        else
                        {
                            returnMessage = "The script file [#0] was not found. Do you want to continue?".Replace("[#0]", scriptPath);
                            if (MessageBox.Show(returnMessage, UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                                returnMessage = "Creation of the executable was cancelled.";
                            else
                                returnMessage = string.Empty;
                        }
                        // Script engines are queued only when the script was found or the user
                        // chose to continue; the extension rule is the same as for run-script
                        // commands.
                        if (returnMessage.Equals(string.Empty))
                        {
                            string scriptExtension = scriptPath.Substring(scriptPath.LastIndexOf('.') + 1);
                            if (scriptExtension.ToLower().Equals("vbs"))
                            {
                                string scriptDll = Application.StartupPath + @"\Processes\VBScript.dll";
                                if (!ExtraFilePaths.Contains(scriptDll))
                                    ExtraFilePaths.Add(scriptDll);
                            }
                            else if (scriptExtension.ToLower().Equals("js"))
                            {
                                string scriptDll = Application.StartupPath + @"\Processes\JavaScript.dll";
                                if (!ExtraFilePaths.Contains(scriptDll))
                                    ExtraFilePaths.Add(scriptDll);
                            }
                        }
                    }
                }
                return returnMessage;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Returns an empty message and queues filePath once when the file exists. Otherwise it
        /// returns the not-found resource text with [#0] set to the file name and [#1] to the
        /// folder. For "C:\App\Processes\XML.dll" that is "XML.dll" and "C:\App\Processes\". The
        /// folder comes from removing every occurrence of the file name from the path.
        /// </summary>
        private string ProcessFile(string commandExceptionMessag, string filePath)
        {
            string message = string.Empty;
            string fileName = string.Empty;
            string sourcefilepath = string.Empty;
            if (!File.Exists(filePath))
            {
                fileName = Path.GetFileName(filePath);
                sourcefilepath = filePath.Replace(fileName, "");
                message = TALRETRA.Main.Properties.Resources.ExeResourcesNotFound;
                message = message.Replace("[#0]", fileName);
                message = message.Replace("[#1]", sourcefilepath);
            }
            else
            {
                if (!ExtraFilePaths.Contains(filePath))
                    ExtraFilePaths.Add(filePath);

                message = string.Empty;
            }

            return message;
        }
        /// <summary>
        /// Runs every step before compilation, and stops at the first failure with its message. In
        /// order: certificate-type check, player selection, ROI logging, command validation,
        /// packaging of the task, its resource, the player, and the queued files, encryption of the
        /// package, and the compiler settings. Any exception, including one rethrown by
        /// AddFileToPackage, is replaced by the ExeErrorMsgTooLarge message.
        /// </summary>
        public string ValidateAndPrepareExe(string taskPath)
        {
            string errorMessage = string.Empty;
            string resPath=string.Empty;

            try
            {
                errorMessage = this.CurrentTask.IsValidForCertificateType();
                if (!string.IsNullOrEmpty(errorMessage.Trim()))
                {
                    return errorMessage;
                }
                // PlayerType must be set before validation and packaging, because the web recorder
                // gate and the part names inside the package both read it.
                SetPlayerType();
                if (PlayerType == Routines.PlayerTypes.None)
                {
                    return TALRETRA.Main.Properties.Resources.ExeNoPlayerType;
                }

                // ROI logging runs before validation, so it is written even when validation later
                // fails.
                WriteToRoiLogFile(taskPath);

                // now validate TALRETRA commands
                errorMessage = ValidateAAExe(taskPath, false);
                if (!string.IsNullOrEmpty(errorMessage))
                    return errorMessage;

                // The main task's resource name comes from CurrentTask.FilePath, while the
                // packaged task file is taskPath, so both are expected to refer to the same task.
                string resFileName = Path.GetFileName(this.CurrentTask.FilePath).Replace(EnvironmentVariables.EXT_TASKFILE, EnvironmentVariables.EXT_TASK_RES_FILE);

                this.CurrentTask.CreateLimitedResourceFile(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + resFileName);
                // Only the main task is added with isOriginalName true, which appends ".resource"
                // to its part name so it does not share a name with parts for referenced task
                // files.
                AddFileToPackage(packageName, taskPath, true);
                AddFileToPackage(packageName, tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + resFileName, false);

                cp.GenerateExecutable = true;
                // Adds the player executable matching PlayerType to the package.
                LoadAAExeSettings(cp);
                foreach (string var in this.ReferencedAssemblyNames)
                    cp.ReferencedAssemblies.Add(var);

                // All queued files must be in the package before EncryptTask, which reads the
                // package file once as a whole.
                foreach (string var in this.ExtraFilePaths)
                    AddFileToPackage(packageName, var, false);

                errorMessage = EncryptTask(out resPath);
                if (!string.IsNullOrEmpty(errorMessage))
                    return errorMessage;

                // The encrypted package and the certificate from the application's Resources
                // folder are compiled into the executable as embedded resources.
                cp.EmbeddedResources.Add(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + resPath);
                cp.EmbeddedResources.Add(Path.Combine(Application.StartupPath, "Resources", "AACert.cer"));

               
                // The icon file is named after the product type. Its path is quoted so spaces
                // survive in the compiler option; without the file no icon option is given.
                string ResourcesDir = Path.Combine(Path.Combine(Application.StartupPath, "Resources"), Routines.GetProductType().ToString() + ".ico");
                if (File.Exists(ResourcesDir))
                    cp.CompilerOptions = @"-win32icon:" + @"""" + ResourcesDir + @"""";
                else
                    cp.CompilerOptions = @"";
                
                return errorMessage;
            }
            catch
            {
                return TALRETRA.Main.Properties.Resources.ExeErrorMsgTooLarge; 
            }
        }

        /// <summary>
        /// Writes the program source, stored as a resource and named after the product version, and
        /// the assembly-info source named after the package. It compiles both with cp into exePath
        /// and then deletes them. Compiler messages become the returned text; success writes a
        /// system log entry. The finally block always removes tempFolder, so this must follow
        /// ValidateAndPrepareExe and the instance cannot be reused.
        /// </summary>
        public string CreateExe(string taskPath, string exePath)
        {
            string errorMessage = string.Empty;

            try
            {
                CodeDomProvider cs = CodeDomProvider.CreateProvider("CSharp");

                string fmt = Routines.GetProductVersion();
                string ver = fmt.Substring(0, fmt.IndexOf('-'));
                
                string aInfo = TALRETRA.Main.Properties.Resources.AInfo;                
                aInfo = aInfo.Replace("[#PV]", fmt);
                aInfo = aInfo.Replace("[#FV]", ver);
                aInfo = aInfo.Replace("[#AR]",ver.Substring(0, ver.LastIndexOf('.')));

                File.WriteAllText(tempFolder + fmt + ".cs", TALRETRA.Main.Properties.Resources.AAExeCode);
                File.WriteAllText(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + packageName + ".cs", aInfo);
                CompilerResults cr=null;
                // Both written sources must exist before compiling; otherwise a fixed error is
                // returned and nothing is compiled.
                if ((File.Exists(tempFolder + fmt + ".cs")) && (File.Exists(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + packageName + ".cs")))
                {
                    string[] files = { tempFolder + fmt + ".cs", tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + packageName + @".cs" };
                    cp.OutputAssembly = exePath;

                    cr = cs.CompileAssemblyFromFile(cp, files);
                    // Lets the window process pending messages after the blocking compile call.
                    Application.DoEvents();

                    File.Delete(tempFolder + fmt + ".cs");
                    File.Delete(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + packageName + ".cs");

                    // Compiler warnings are also in Errors, so a warning alone also produces a
                    // non-empty message and skips the system log entry.
                    if (cr.Errors.Count > 0)
                    {
                        foreach (CompilerError err in cr.Errors)
                        {
                            errorMessage += "WARNING - Line : " + err.Line + " - " + err.ErrorNumber + " - " + err.ErrorText + Environment.NewLine;
                        }
                    }
                    else
                    {   
                        SetValuesToWriteSysLog(taskPath, exePath);                        
                    }
                }
                else
                {
                    errorMessage = "ERROR: Temporary resource file missing";
                }
            }
            catch(Exception ex)
            {
                Log.Write(Log.Modules.Automation, Log.LogTypes.Error, ex.Message, string.Empty, ex);
                errorMessage = TALRETRA.Main.Properties.Resources.ExeErrorInvalidData;
            }
            finally
            {
                Directory.Delete(tempFolder, true);
            }

            return errorMessage;
        }

        /// <summary>
        /// Writes an "executable created" entry only when system-log capture is enabled. The
        /// description is the exe file name, the log's created text, its comma text and the full
        /// exe path. Errors are logged and not rethrown.
        /// </summary>
        public void SetValuesToWriteSysLog(string taskPath, string exePath)        
        {
            AATools.ConfigurationUserData classobj = new AATools.ConfigurationUserData();
            if (classobj.IsCaptureSystemLog)
            {
                try
                {
                    LogXml log = new LogXml();
                    String logDesc = string.Empty;

                    log.SetDateTime();
                    log.SysLogSubC = Convert.ToInt32(SysLogSubCat.CommonSubCat);
                    log.SetFileNameAndPath(taskPath, string.Empty);
                    // The log's main type comes from the lowercased extension of the task's
                    // relative path set by SetFileNameAndPath.
                    log.SetSysLogMainType((Path.GetExtension(log.FileRelPath)).Trim().ToLower());

                    logDesc = Path.GetFileName(exePath) + log.CreatedC;
                    logDesc = logDesc + log.CommaC + exePath;

                    log.Description = logDesc;
                    log.WriteToSystemLog();
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.Automation, Log.LogTypes.Error, ex.Message, string.Empty, ex);
                }
            }
        }

        /// <summary>
        /// Sums the weights of enabled commands from GetTaskRoi and counts enabled commands that
        /// will take a snapshot. Snapshots count when a command has a snap point or when play
        /// capture is set to All and the command allows snaps. Only a positive weight total is
        /// logged. It gets one extra unit per snapshot command and the fixed exe-generation
        /// constant. For two weight-1 commands, one with a snap point, that is 2 + 1 + the
        /// constant. Nothing is written when health monitoring is off, and errors are only logged.
        /// </summary>
        private void WriteToRoiLogFile(string e)
        {
            if (!ProductConfiguration.IsHealthMonitorEnabled())
                return;
            double i = 0;
            double k = 0;
            bool snapshotValue = ProductConfiguration.GetValue(ProductComponents.TaskEditorAndPlayer, AAOptionEnums.CaptureScreenShotPlay.ToString(), string.Empty) == CaptureScreenShotPlayType.All.ToString() ? true : false;
            try
            {
                foreach (ICommand cmd in CurrentTask.Commands)
                {
                    if (!cmd.IsDisabled)
                    {
                        if (cmd.HasSnapPoint || (snapshotValue && cmd.AllowSnap))
                        {
                            i++;
                        }
                        k += GetTaskRoi(cmd);
                    }                    
                }
                if (k > 0)
                {
                    if (i > 0)
                    {
                        k = k + i;
                    }
                    k = k + Convert.ToDouble(ROIConstant.ROIForTaskExeGenerate);
                    TaskROIProperty taskProperty = new TaskROIProperty();
                    // The parameter is the task path, stored relative and trimmed as the task name
                    // in the ROI entry.
                    taskProperty.taskName = Routines.ConvertToRelativePath(e.Trim());
                    taskProperty.taskStatus = TaskStatusEnum.ExeCreated;
                    taskProperty.taskRoi = k;
                    ROILogClass roiLog = new ROILogClass(taskProperty);
                    roiLog.WriteToRoiLogFile();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Automation, Log.LogTypes.Error, ex.Message, string.Empty, ex);
            }

        }

        //SET WEIGHTS FOR EACH COMMANDS FOR ROI
        private double GetTaskRoi(ICommand cmd) 
        {
            double cmdRoi = -1;            
            switch (cmd.Group.ToLower())
            {
                case "database":
                    if (cmd.Name.ToLower()=="connecttodatabase")
                        cmdRoi = Convert.ToDouble(ROIConstant.ROIDatbaseConnection);
                    else if (cmd.Name.ToLower() == "disconnectfromdatabase")
                        cmdRoi = 1;
                    else if (cmd.Name.ToLower() == "runquery" || cmd.Name.ToLower() == "readcolumndata" || cmd.Name.ToLower() == "readrowdata" || cmd.Name.ToLower() == "insertintotable")
                        cmdRoi = Convert.ToDouble(ROIConstant.ROIDatabaseQuery);
                    break;
                case "email":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROIEmail);
                    break;
                case "excel":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROIExcel);
                    break;
                case "xml":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROIXml);
                    break;
                case "file operations":
                    if(cmd.Name.ToLower()== "splitfile")
                        cmdRoi = Convert.ToDouble(ROIConstant.ROIFileOperations);
                    else
                        cmdRoi = 0;
                    break;
                case "folder operations":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROIFolderOperations);
                    break;
                case "image recognition":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROIImageRecognition);
                    break;
                case "message box":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROIMessageBox);
                    break;
                case "ocr":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROIOcr);
                    break;
                case "web":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROIWeb);
                    break;
                case "pdf":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROIPdf);
                    break;
                case "sap":
                    if (cmd.Name.ToLower() == "activatetransaction" || cmd.Name.ToLower() == "startbapitransaction" ||
                        cmd.Name.ToLower() == "endbapitransaction")
                        cmdRoi = Convert.ToDouble(ROIConstant.ROISap);
                    break;
                case "terminal emulation":
                    cmdRoi = Convert.ToDouble(ROIConstant.ROITerminalEmulation);
                    break;
                default:
                    break;
            }

            if (cmdRoi == -1)
                cmdRoi = 1;
            return cmdRoi;
        }

        /// <summary>
        /// Packages the player executable that matches PlayerType. Any other player type leaves no
        /// file to add and sets PlayerType to None. The player is stored under its own file name in
        /// the default package path.
        /// </summary>
        public void LoadAAExeSettings(CompilerParameters parameters)
        {
            string fileName = string.Empty;
            if (PlayerType == Routines.PlayerTypes.EnhancedPlayer)
            {
                fileName = Path.Combine(Application.StartupPath, "Resources", "Enhanced.exe");
            }
            else if(PlayerType == Routines.PlayerTypes.Player)                
            {
                fileName = Path.Combine(Application.StartupPath, "Resources", "Runtime.exe");
            }
            else if(PlayerType == Routines.PlayerTypes.UnattendedIndividual)
            {
                fileName = Path.Combine(Application.StartupPath, "Resources", "Unattended.exe");
            }
            else
            {
                PlayerType = Routines.PlayerTypes.None;
            }

            if (!string.IsNullOrEmpty(fileName))
                AddFileToPackage(packageName, fileName, false);
        }

        /// <summary>
        /// A full version prefers the enhanced player and falls back to the runtime player; a trial
        /// version can only use the unattended one. Without a matching file the type is None, which
        /// ValidateAndPrepareExe rejects.
        /// </summary>
        void SetPlayerType()
        {
            if (!Routines.IsTrialVersion())
            {
                if (File.Exists(Path.Combine(Application.StartupPath, "Resources", "Enhanced.exe")))
                {
                    PlayerType = Routines.PlayerTypes.EnhancedPlayer;
                }
                else if (File.Exists(Path.Combine(Application.StartupPath, "Resources", "Runtime.exe")))
                {
                    PlayerType = Routines.PlayerTypes.Player;
                }
                else
                {
                    PlayerType = Routines.PlayerTypes.None;
                }
            }
            else
            {
                if (File.Exists(Path.Combine(Application.StartupPath, "Resources", "Unattended.exe")))
                {
                    PlayerType = Routines.PlayerTypes.UnattendedIndividual;
                }
                else
                {
                    PlayerType = Routines.PlayerTypes.None;
                }
            }
        }

        /// <summary>
        /// Opens the package file named aExeNameWOExt in the Exe folder, creating it if needed,
        /// adds one part, and closes it, so each call is saved on its own. Task and resource files
        /// are renamed by extension, compared on the lowercased name, to fixed paths plus the
        /// player type. Other files keep their file name under the default path. An existing part
        /// with the same name is replaced. Errors are logged and rethrown to the caller.
        /// </summary>
        internal void AddFileToPackage(string aExeNameWOExt, string fileName, bool isOriginalName)
        {
            try
            {
                string newFileName = string.Empty;
                using (Package package = Package.Open(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + aExeNameWOExt, FileMode.OpenOrCreate))
                {
                    if (fileName.ToLower().EndsWith(EnvironmentVariables.EXT_TASKFILE))
                        newFileName = EnvironmentVariables.TASK_PATH + this.PlayerType + EnvironmentVariables.EXT_TASKFILE;
                    else if (fileName.ToLower().EndsWith(EnvironmentVariables.EXT_TASK_RES_FILE))
                        newFileName = EnvironmentVariables.RES_PATH + this.PlayerType + EnvironmentVariables.EXT_TASK_RES_FILE;
                    else
                        newFileName = EnvironmentVariables.DEF_PATH + Path.GetFileName(fileName);

                    // Separators are made uniform before the relative Uri for the part is built.
                    newFileName = newFileName.Replace(EnvironmentVariables.PATH_SEPARATOR_OPP, EnvironmentVariables.PATH_SEPARATOR);

                    if (isOriginalName)
                        newFileName = newFileName + ".resource";

                    Uri partUri = PackUriHelper.CreatePartUri(new Uri(newFileName, UriKind.Relative));
                    if (package.PartExists(partUri))
                    {
                        package.DeletePart(partUri);
                    }

                    // The part gets an empty content type and normal compression; the source file
                    // is opened read-only and streamed in.
                    PackagePart packagePart = package.CreatePart(partUri, "", CompressionOption.Normal);
                    using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        using (Stream stream = packagePart.GetStream())
                        {
                            CopyStream(fileStream, stream);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Automation, Log.LogTypes.Error, ex.Message, string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Copies by repeated reads until Read returns 0, writing only the bytes actually read, so
        /// the last partial chunk is exact. An empty file gets a zero-length buffer, the first read
        /// returns 0, and nothing is written.
        /// </summary>
        internal void CopyStream(FileStream source, Stream target)
        {
            try
            {
                long bufSize = source.Length < MIN_BUFFER_SIZE ? source.Length : MIN_BUFFER_SIZE;
                byte[] buf = new byte[bufSize];
                int bytesRead = 0;
                long bytesRem = 0;
                while ((bytesRead = source.Read(buf, 0, buf.Length)) != 0)
                {
                    target.Write(buf, 0, bytesRead);
                    bytesRem = bytesRem + bufSize;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Picks the resource name first, so the out value is set even on failure: the common task
        /// name when key matches Constants.RESOURCE, otherwise the package name, each with
        /// ".resource". It then reads the whole package into memory. For a "Personal" key it writes
        /// the bytes as they are; otherwise it encrypts them with Test. The file goes into the Exe
        /// folder, where ValidateAndPrepareExe embeds it. Exceptions are returned as the message.
        /// </summary>
        private string EncryptTask(out string resFileName)
        {
            string returnMessage = string.Empty;
            byte[] fileContent = null;
            byte[] encryptedFileContent = null;

            if (Constants.RESOURCE.ToLower().Equals(key.ToLower()))
                resFileName = Constants.AATASK + ".resource";
            else
                resFileName = packageName + ".resource";

            try
            {
                SecurityMethods security = new SecurityMethods();

                fileContent = File.ReadAllBytes(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + packageName);

                if ("Personal".ToLower().Equals(key.ToLower()))
                {
                    File.WriteAllBytes(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + resFileName, fileContent);
                }
                else
                {
                    encryptedFileContent = security.EncryptBytes(fileContent, Test);
                    File.WriteAllBytes(tempFolder + AAEXE_RESDIR_NAME + Path.DirectorySeparatorChar + resFileName, encryptedFileContent);
                }
                return returnMessage;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Leaves the task, lists, compiler settings and folder unset; the export methods use those
        /// fields and need the task-based constructor.
        /// </summary>
        public TaskExporter()
        {
        }

        public TaskExporter(Task task)
        {
            CurrentTask = task;
            SourcePath = task.FilePath;
            packageName = Path.GetFileNameWithoutExtension(task.FilePath);
            // A GUID in "N" format, 32 hex digits with no hyphens, gives each export its own
            // folder under the system temporary path. The trailing separator matches how other
            // paths are joined to it.
            tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            // The Exe subfolder is created at once because the package, the resource files and the
            // generated source are written there.
            Directory.CreateDirectory(tempFolder + AAEXE_RESDIR_NAME);
            ExtraFilePaths = new List<string>();
            ReferencedAssemblyNames = new List<string> { "System.dll", "System.Windows.Forms.dll", "WindowsBase.dll" };
            key = Routines.IsTrialVersion() ? PRIVATE_KEY_TRIAL : PRIVATE_KEY;
            Test = key;
            // Fresh compiler settings, filled by ValidateAndPrepareExe and used by CreateExe.
            cp = new CompilerParameters();
        }
        #region Serialization functions

        /// <summary>
        /// Helper class that handles default XML serialization
        /// </summary>
        public class SerializeDeserialize
        {  /// <summary>
            /// Serializes an object of the specified type into an XML string
            /// </summary>
            /// <param name="pObject">the object to serialize</param>
            /// <param name="type">Types included</param>
            /// <returns>A string that represents the Object instance</returns>
            public static string SerializeObject(Object pObject, Type type)
            {
                try
                {
                    return string.Empty;
                }
                catch (Exception e)
                {
                    Log.Write(Log.Modules.Automation, Log.LogTypes.Error, e.Message, string.Empty, e);
                    return null;
                }
            }

            /// <summary>
            /// Deserializes an xml string into an object list
            /// </summary>
            /// <param name="pXmlizedString">The string that contains the object data</param>
            /// <param name="type">Types included</param>
            /// <returns>A System.Object that was serialized into the given string</returns>
            public static object DeserializeObject(string pXmlizedString, Type type)
            {
                return null;
            }
        }
        #endregion

    }
}
