using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;
using Automation.Common;
using Automation.EventWatcherLibrary;
using Automation.Util.Common;
using Microsoft.Win32;
namespace TALRETRA.Main
{
    public class ApplicationPathMethods
    {
        #region Variables

        public static bool IsChangeApplicationPath = false;
        public static string NewApplicationPath;
        private string CurrentApplicationPath;
        public static string UserName;
        public static string Password;
        private bool isscUpdated = false;
        #endregion

        #region Change Application Path

        /// <summary>
        /// Checking for empty string, Invalid strings, application path length and user access for new application path
        /// </summary>
        public string ValidatePath()
        {
            if (string.IsNullOrEmpty(NewApplicationPath))
            {
                return Properties.Resources.InvalidAppPath;
            }

            else if (NewApplicationPath.Trim().Length.Equals(0))
            {
                return Properties.Resources.InvalidAppPath;
            }

            else if ((Path.GetDirectoryName(NewApplicationPath) ?? string.Empty).Contains(Properties.Resources.StringProgramFiles))
            {
                return (Properties.Resources.SpecificationProgramFiles + Environment.NewLine) + Properties.Resources.WarningAppPathChange;
            }

            else if (Directory.Exists(NewApplicationPath))
            {
                return (Properties.Resources.ErrorMsgApplicationFolderExists + Environment.NewLine)
                    + Properties.Resources.WarningAppPathChange;
            }
            return String.Empty;
        }


        /// <summary>
        /// lock Mutex
        /// </summary>
        public string LockMutex()
        {
            try
            {
                CommonMethods.MutexAppPathChange = new Mutex(false, Properties.Resources.StringIsChangeApplicationPath);
                if (!CommonMethods.MutexAppPathChange.WaitOne(5))
                {
                    CommonMethods.MutexAppPathChange.Close();
                    CommonMethods.MutexAppPathChange = null;
                    return "Another application path change is in progress.";
                }

                return string.Empty;
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
        }


        /// <summary>
        /// Release Mutex.
        /// </summary>
        public string ReleaseMutex()
        {
            try
            {
                if (CommonMethods.MutexAppPathChange != null)
                {
                    CommonMethods.MutexAppPathChange.ReleaseMutex();
                    CommonMethods.MutexAppPathChange.Close();
                    CommonMethods.MutexAppPathChange = null;
                }

                return string.Empty;
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
        }


        /// <summary>
        /// Creates application folder if it doesn't exits.
        /// </summary>
        public string CreateApplicationFolder(string applicationPath)
        {
            try
            {
                if (!Directory.Exists(applicationPath))
                {
                    Directory.CreateDirectory(applicationPath);
                }
            }
            catch (UnauthorizedAccessException)
            {
                //access check for the app path is failed. Even though directory created becuase of read/write/delete is spllited
                return string.Format(Properties.Resources.ErrorAccessToApplicationPath, NewApplicationPath);
            }
            catch (DirectoryNotFoundException)
            {
                //if the drive or extended-length path(wrongly specified drive) is not found
                return Properties.Resources.ErrorDirectoryNotFoundException;
            }
            catch (Exception)
            {
                //Any other exceptions
                return Properties.Resources.ErrorOnCreatingAppFolderInAppPathChange;
            }

            return string.Empty;
        }


        /// <summary>
        /// Check whether current user has the permission to write in the path or not
        /// </summary>
        /// <param name="isUnformattedErrorMessage">Bool specifing wether the error message is formattted or not.</param>
        public string CheckAccessOfApplicationPath(bool isUnformattedErrorMessage = false)
        {
            string resultMessage = Properties.Resources.WriteAccessCheckError + Environment.NewLine + Environment.NewLine;

            try
            {
                string fileToBeSaved = string.Empty;

                if (!Directory.Exists(NewApplicationPath))
                {
                    string parentDirectory = Path.GetDirectoryName(NewApplicationPath);

                    if (Directory.Exists(parentDirectory))
                    {
                        fileToBeSaved = Path.Combine(parentDirectory, Guid.NewGuid() + Properties.Resources.StringFileExtensionDotTxt);

                        // write temp file
                        File.WriteAllText(fileToBeSaved, string.Empty);

                        //for accessing the near writing files
                        Thread.Sleep(500);

                        // delete temp file
                        File.Delete(fileToBeSaved);
                        return string.Empty;
                    }
                    else
                    {
                        if (isUnformattedErrorMessage)
                        {
                            resultMessage = String.Format(Properties.Resources.ErrorMsgPermissionWrite, NewApplicationPath);
                        }
                        else
                        {
                            resultMessage += String.Format(Properties.Resources.ErrorMsgPermissionWrite, NewApplicationPath);
                        }
                        return resultMessage;
                    }
                }
                fileToBeSaved = Path.Combine(NewApplicationPath, Guid.NewGuid() + Properties.Resources.StringFileExtensionDotTxt);

                // write temp file
                File.WriteAllText(fileToBeSaved, string.Empty);

                //for accessing the near writing files
                Thread.Sleep(500);

                // delete temp file
                File.Delete(fileToBeSaved);
                return string.Empty;
            }
            catch (UnauthorizedAccessException)
            {
                resultMessage = String.Format(Properties.Resources.ErrorMsgPermissionWrite, NewApplicationPath);
                return resultMessage; //If both fail.
            }
            catch (Exception ex)
            {
                if (isUnformattedErrorMessage)
                {
                    resultMessage = ex.Message;
                }
                else
                {
                    resultMessage += Properties.Resources.ErrorMessage + ex.Message;
                }
                return resultMessage; //If both fail.
            }

        }

        /// <summary>
        /// Kills the ElveRo Client tray, Resource Monitor
        /// </summary>
        public string CloseApplications()
        {
            try
            {
                CloseApp(Properties.Resources.StringExecutableClient);
                CloseApp(Properties.Resources.StringWatcherExecutableProcessName);
                CloseApp(Properties.Resources.StringExecutableResourceManagementClient);
                CloseApp(Properties.Resources.StringExecutableResourceManagementServer);

                //Release file
                Log.Stop();
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Transferring the Files from current location to Target Directory
        /// </summary>
        public string TransferFiles()
        {
            try
            {
                //  Call copy folder method.
                return CopyFolder(CurrentApplicationPath, NewApplicationPath);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Verifies whether all the files have been transferred to the target location.
        /// </summary>
        public string VerifyTransferFiles()
        {
            try
            {
                foreach (string file in Directory.GetFiles(CurrentApplicationPath, Properties.Resources.StringAsterisk, SearchOption.AllDirectories))
                {
                    string newFile = Path.Combine(NewApplicationPath, file.Substring(CurrentApplicationPath.Length));
                    if (!File.Exists(newFile))
                    {
                        return Properties.Resources.ErrorTransferFiles;
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        /// <summary>
        /// Updates the Schedule entries in database
        /// </summary>
        public string UpdateScheduleEntries()
        {
            ChangeAppPath changeAppPath = new ChangeAppPath();

            try
            {
                isscUpdated = true;
                string result = changeAppPath.UpdateSchedules(CurrentApplicationPath, NewApplicationPath, UserName, Password);

                return result;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Update the Registry entries
        /// </summary>
        public string UpdateRegistry(bool isRestartForNewAppPath)
        {
            return UpdateValuesInRegistry(NewApplicationPath, CurrentApplicationPath, isRestartForNewAppPath);
        }


        /// <summary>
        /// Rolling back to old application path, if anything went wrong
        /// </summary>
        public string RollBack()
        {
            try
            {
                if (NewApplicationPath.Equals(Routines.GetApplicationPath()))
                {
                    return string.Empty;
                }
                //Revert to the old path in the database if failure occurs
                if (isscUpdated)
                {
                    ChangeAppPath changeAppPath = new ChangeAppPath();
                    string result = changeAppPath.UpdateSchedules(NewApplicationPath, CurrentApplicationPath, UserName, Password);
                    if (!string.IsNullOrEmpty(result))
                    {
                        return result;
                    }
                }
                Application.DoEvents();
                Application.DoEvents();

                return string.Empty;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }


        /// <summary>
        /// Is Player.exe running.
        /// </summary>
        public bool IsPlayerExeRunning()
        {
            Process processToCheck = Routines.GetProcessByName(Application.StartupPath, Properties.Resources.StringPlayerExeName, false);
            if (processToCheck != null)
            {
                return true;
            }

            return false;
        }
        #region Supporting Functions for Application Path Change

        public ApplicationPathMethods()
        {
            CurrentApplicationPath = Automation.Common.Routines.GetApplicationPath();
        }
        /// <summary>
        /// Copies a folder with its subfolders to the target location
        /// </summary>
        /// <param name="source">Source Folder</param>
        /// <param name="target">Target Folder</param>
        private string CopyFolder(string source, string target)
        {
            string copyFolderErrorMsg;
            try
            {
                if (!Directory.Exists(target))
                {
                    Directory.CreateDirectory(target);
                }

                // Copy each file into its new directory.
                string[] files = Directory.GetFiles(source);
                foreach (string file in files)
                {
                    string name = Path.GetFileName(file);
                    string dest = Path.Combine(target, name);
                    File.Copy(file, dest);
                }

                // Copy each sub-folder into new subdirectory.
                string[] folders = Directory.GetDirectories(source);
                foreach (string folder in folders)
                {
                    string name = Path.GetFileName(folder);
                    string dest = Path.Combine(target, name);
                    string subFolderErrorMsg = CopyFolder(folder, dest);
                    if (!string.IsNullOrEmpty(subFolderErrorMsg))
                    {
                        return subFolderErrorMsg;
                    }
                    Application.DoEvents();
                }

                copyFolderErrorMsg = string.Empty;
            }
            catch (Exception copyFolderException)
            {
                Log.Write(Log.Modules.AppPathChange, Log.LogTypes.Error, Properties.Resources.ExCopyingFoldersDuringPathChange, string.Empty, copyFolderException);
                copyFolderErrorMsg = copyFolderException.Message;
            }
            return copyFolderErrorMsg;

        }

        /// <summary>
        /// Tries to close the process with the specific executable name.
        /// </summary>
        /// <param name="executableName">Name of the executable.</param>
        private string CloseApp(string executableName)
        {
            try
            {
                Process processInstance = Routines.GetProcessByName(Application.StartupPath, executableName, false);
                if (processInstance != null)
                {
                    processInstance.Kill();
                }
            }
            catch (Exception closeAppException)
            {
                Log.Write(Log.Modules.General, Log.LogTypes.Error, Properties.Resources.ExClosingApp, "", closeAppException);
            }

            return string.Empty;
        }

        /// <summary>
        /// Updates values in registry
        /// </summary>
        /// <param name="newApplicationPath">The new application path</param>
        /// <param name="currentApplicationPath">The current application path</param>
        /// <param name="isRestartForNewAppPath">Flag which indicates whether the restart has to be done or not</param>
        private string UpdateValuesInRegistry(string newApplicationPath, string currentApplicationPath, bool isRestartForNewAppPath)
        {
            string registryPath = @"SOFTWARE\ElveRo\Enterprise";
            string propertyName = Properties.Resources.StringPropertyNameApplicationPath;

            try
            {
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(registryPath, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.WriteKey);

                if (reg == null)
                {
                    reg = Registry.CurrentUser.CreateSubKey(registryPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
                }

                reg.SetValue(propertyName, newApplicationPath, RegistryValueKind.String);
                reg.SetValue(Properties.Resources.StringPreviousApplicationPath, currentApplicationPath, RegistryValueKind.String);

                //If the new application path and the old application path are going to be in same location
                //Then we don't have to restart the services this is useful during an upgrade
                if (newApplicationPath.ToLower().Equals(currentApplicationPath.ToLower()))
                {
                    isRestartForNewAppPath = false;
                }

                reg.SetValue(Properties.Resources.StringIsUpdateScreen, isRestartForNewAppPath.ToString().ToLower(), RegistryValueKind.String);

                reg.Close();

                return string.Empty;
            }
            catch (Exception registryException)
            {
                Log.Write(Log.Modules.AppPathChange, Log.LogTypes.Error, Properties.Resources.ExErrorWhileUpdatngValuesInRegistryDuringAppPathChange, string.Empty, registryException);
                return registryException.Message;
            }
        }
        #endregion
        #endregion
    }
}
