/*
 * Saves a task to disk, either through a save dialog that picks the path and options or directly
 * to the task's current path, and returns the saved path or an empty string. After a successful
 * save, WriteSystemLog adds a system-log entry. The static isModified flag is set by SaveTask just
 * before that call, and it tells WriteSystemLog whether to log the file as created (dialog path)
 * or as modified (direct path). Save errors are shown in a message box, and unexpected exceptions
 * go to the editor log.
 */
#pragma warning disable
using TALRETRA.CustomControls;
using Automation;
using Automation.Common;
using Automation.Core;
using Automation.Core.Shared;
using Automation.Core.TaskModel;
using Automation.Util;
using Resources2;
using Automation.Resources;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


internal class TaskFileSaver
{        private static bool isModified = false;
        /// <summary>
        /// Returns task.FilePath on success, and string.Empty on cancel, on a save error or on an
        /// exception. showDialog defaults to true.
        /// </summary>
        public static string SaveTask(Automation.Core.TaskModel.ITask task,bool showDialog=true)
        {            string errorMessage=""; 			
            try
            {                
                if (showDialog)
                {                    
                    TALRETRA.EditorX.UI.SaveFile saveFile = new TALRETRA.EditorX.UI.SaveFile();
                    // If the task already has a path, the dialog opens in its folder with its file
                    // name; otherwise only report tasks get the Report file type preset.
                    if (!string.IsNullOrEmpty(task.FilePath.ToString()))
                    {                        
						saveFile.DefaultPath = System.IO.Path.GetDirectoryName(task.FilePath);
                        saveFile.Filename = System.IO.Path.GetFileName(task.FilePath);
                        saveFile.FileType = TALRETRA.EditorX.UI.SaveFile.FileTypes.Other;
                    }
                    else
                    { 						
						if (task.TaskType == Enums.TaskTypes.Report)
                            saveFile.FileType = TALRETRA.EditorX.UI.SaveFile.FileTypes.Report;
                    }
                    TALRETRA.EditorX.UI.BaseCommandUI obj = new TALRETRA.EditorX.UI.BaseCommandUI(saveFile);
                    DialogResult dialogResult;
                    string fullfilename;
                    // The dialog is shown again until assigning the chosen path succeeds. If the
                    // FilePath setter throws, a message is shown and the user picks again; Cancel
                    // returns errorMessage, which is still empty at this point.
                    while (true)
                    {                        
						dialogResult = obj.ShowSaveDialog(string.Empty);
                        if (dialogResult.Equals(DialogResult.OK))
                        {
                            saveFile = obj.SaveFileAfterDialog;
                            // The full path is the chosen folder, then a string-table piece, then
                            // the file name.
                            fullfilename = saveFile.DefaultPath + Resources2.StringTable.e1tGXC4dm57(267414) + saveFile.Filename;

							try
                            {
                                task.FilePath = fullfilename;                                
								break;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(267420) + Environment.NewLine + Environment.NewLine + ex.Message, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);                                
							}
                        }
                        else
                        { return errorMessage; }
                    }  				

					// This overload also passes the password and the editing and running options
					// chosen in the dialog. An empty result means the save succeeded.
					errorMessage = task.Save(fullfilename,saveFile.Password,saveFile.WhileEditingTask,saveFile.WhileRunningTask); 					

					// The desktop shortcut is made only after a successful save. Its target is the
					// folder combined with the file name, and its name is the file name wrapped in
					// two string-table pieces.
					if (saveFile.CreateDesktopShortcut && errorMessage == string.Empty)
                    {						
						TALRETRA.Main.AACommandExClass aacommandExClass = new TALRETRA.Main.AACommandExClass();
                        string shortcut = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + Resources2.StringTable.e1tGXC4dm57(267454) + System.IO.Path.GetFileName(saveFile.Filename) + Resources2.StringTable.e1tGXC4dm57(267484); 						
						aacommandExClass.CreateShortcut(System.IO.Path.Combine(saveFile.DefaultPath, saveFile.Filename), shortcut);
                    }					

					if (errorMessage == string.Empty)
                    {
						isModified = false;						
						WriteSystemLog(fullfilename,string.Empty, string.Empty);						
                    }
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        MessageBox.Show(errorMessage);
                        // Callers get an empty string on failure, so they can tell it apart from a
                        // saved path.
                        return string.Empty;
                    }
                    return task.FilePath;
                }
                
				// Without a dialog, the task is saved to its existing path with no password or
				// options.
				errorMessage = task.Save(task.FilePath);                
				if (errorMessage == string.Empty)
                {                    
					isModified = true;                    
					WriteSystemLog(task.FilePath,string.Empty, string.Empty);                   
                }
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageBox.Show(errorMessage);
                    return string.Empty;
                }
                return task.FilePath;
			}
			catch (Exception ex)
            {                
				Log.Write(Log.Modules.EditorLog, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(267496), string.Empty, ex);
				MessageBox.Show(errorMessage);
			}
            return string.Empty;
        }


		/// <summary>
		/// Builds one system-log entry for a saved file. SaveTask passes empty strings for
		/// FileDocPath and status.
		/// </summary>
		private static void WriteSystemLog(string strAbsoluteFilepath,string FileDocPath,string status)
        {			
			// A string-table flag can turn off system logging entirely.
			if (Resources2.StringTable.etbGwzCsr0j(2372))
			{
				return;
			}
			try
            {                
				Automation.Common.SystemLog.LogXml logXml = new Automation.Common.SystemLog.LogXml();
				string description = string.Empty;
                logXml.SetDateTime();			    
				// isModified picks the sub-category: modified-on-disk after a direct save,
				// created-on-disk after a dialog save.
				if (isModified)
				{
					logXml.SysLogSubC = Convert.ToInt32(Automation.Common.SystemLog.SysLogSubCat.ModifiedOnDiskFileSysLogSubCat);
				}
				else
				{
					logXml.SysLogSubC = Convert.ToInt32(Automation.Common.SystemLog.SysLogSubCat.CreatedOnDiskFileSysLogSubCat);					
				}

				// SetFileNameAndPath returns the category text, and FileRelPath is read after it.
				// That path's extension, trimmed and lowercased (".TXT " becomes ".txt"), selects
				// the main log type.
				string sysLogCat = logXml.SetFileNameAndPath(strAbsoluteFilepath,FileDocPath);
				string filetype = System.IO.Path.GetExtension(logXml.FileRelPath).Trim().ToLower();
				string sysLogType = logXml.SetSysLogMainType(filetype);
				
				if (isModified)
				{
					// The description is the main type, then the modify or create marker, then the
					// comma piece, then the category.
					description = sysLogType + logXml.ModifyC + logXml.CommaC + sysLogCat;						
				}
				else
				{
					description = sysLogType + logXml.CreatedC + logXml.CommaC + sysLogCat;									
				}
				logXml.Description = description;
				logXml.WriteToSystemLog();
			}
			catch (Exception ex)
			{
				// Failures are logged here and never reach SaveTask.
				Log.Write(Log.Modules.EditorLog, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(267554), string.Empty, ex);
			}
		}	}
