/*
 * Partial main-form logic for the file list pane. RefreshFileList picks files from CurrentPath by
 * which folder name the path contains and stores them in FilePaths, then LoadTaskFiles turns them
 * into a sorted TaskFiles list of MacroProfile entries, and the virtual taskListView is sized from
 * FilePaths. The selection handlers read TaskFiles at the list view's first selected index, using
 * the label as the full path, to open, preview, copy, zip or shortcut the file. FilePaths must be
 * filled before LoadTaskFiles runs, and list rows map to positions in the sorted TaskFiles list
 * rather than in FilePaths.
 */
using TaskPackaging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Common.SystemLog;
using Automation.Resources;
using Automation.Theme;
using Helpers;
using Macros;
using ReportLauncher;
using Image = System.Drawing.Image;
using Label = System.Windows.Forms.Label;

namespace TALRETRA.Main
{
    public partial class frmMain : AAForm, IMessageFilter
    {
        #region Private Methods
        /// <summary>
        /// Copies the first selected entry, plus its companion resource file, into the user's
        /// Personal folder, overwriting any existing copies; the label holds the full source path,
        /// as set in LoadTaskFiles.
        /// </summary>
        void CopyTaskToPersonal(object sender, EventArgs e)
        {
            try
            {
                if (taskListView.SelectedIndices.Count > 0)
                {
                    if (TaskFiles[taskListView.SelectedIndices[0]].GetLabel().Length > 0)
                    {
                        AACommandExClass AACommand = new AACommandExClass();

                        // FileName holds only the file name, so a label of C:\Work\job.ext gives a
                        // destination of Personal\job.ext.
                        string NewFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + Path.GetFileName(TaskFiles[taskListView.SelectedIndices[0]].FileName);
                        string ResourceFileName = string.Empty;
                        string CurrentfilePath = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();

                        // The companion file is chosen by the lowercased extension and sits in the
                        // same folder, with the same base name and the matching resource
                        // extension.
                        if (Path.GetExtension(CurrentfilePath).ToLower().Equals(EnvironmentVariables.EXT_TASKFILE))
                            {
                            ResourceFileName = Path.Combine(Path.GetDirectoryName(CurrentfilePath),
                                Path.GetFileNameWithoutExtension(CurrentfilePath) + EnvironmentVariables.EXT_TASK_RES_FILE);
                            }
                            else if(Path.GetExtension(CurrentfilePath).ToLower().Equals(EnvironmentVariables.EXT_BOTFILE))
                        {
                            ResourceFileName = Path.Combine(Path.GetDirectoryName(CurrentfilePath),
                               Path.GetFileNameWithoutExtension(CurrentfilePath) + EnvironmentVariables.EXT_BOT_RES_FILE);
                        }
                        else if (Path.GetExtension(CurrentfilePath).ToLower().Equals(EnvironmentVariables.EXT_METABOTFILE))
                        {
                            ResourceFileName = Path.Combine(Path.GetDirectoryName(CurrentfilePath),
                                Path.GetFileNameWithoutExtension(CurrentfilePath) + EnvironmentVariables.EXT_METABOT_RES_FILE);
                        }
                        else if (Path.GetExtension(CurrentfilePath).ToLower().Equals(EnvironmentVariables.EXT_PACKAGEFILE))
                        {
                            ResourceFileName = Path.Combine(Path.GetDirectoryName(CurrentfilePath),
                                Path.GetFileNameWithoutExtension(CurrentfilePath) + EnvironmentVariables.EXT_PACKAGE_RES_FILE);
                        }
                        else
                        {
                            // Other file types have no companion, so the second copy below copies
                            // the same file onto the same destination again.
                            ResourceFileName = CurrentfilePath;
                        }


                        // If the source is missing this throws, the catch below logs it, and the
                        // resource copy is not attempted.
                        File.Copy(TaskFiles[taskListView.SelectedIndices[0]].GetLabel(), NewFilePath, true);

                        NewFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + Path.GetFileName(ResourceFileName);

                        // If the resource file is missing this throws after the main file has
                        // already been copied, and that copy stays in place.
                        File.Copy(ResourceFileName, NewFilePath, true);
                    }
                }
                else
                    MessageBox.Show(StringConstants.SelectTaskToCopyMessage, UiStrings.ProductTitle, MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);
            }
            catch (Exception Ex)
            {
                // Failures are only logged; the user sees no message.
                Log.Write(Log.Modules.None, Log.LogTypes.Exception, StringConstants.CopyTaskError, String.Empty, Ex);
            }
        }

        /// <summary>
        /// Rebuilds TaskFiles from FilePaths, giving each entry its file name, its full path as
        /// label, a size text as source and a type text as version.
        /// </summary>
        private void LoadTaskFiles()
        {
            try
            {
                // The existing list is cleared and reused rather than replaced.
                if (TaskFiles == null)
                    TaskFiles = new List<MacroProfile>();
                else
                    TaskFiles.Clear();

                for (int j = 0; j < FilePaths.Length; j++)
                {
                    // Blank or whitespace-only paths are skipped; RefreshFileList can set
                    // FilePaths to a single empty string.
                    if (!string.IsNullOrEmpty(FilePaths[j].Trim()))
                    {
                        TaskFiles.Add(new MacroProfile(FilePaths[j]));
                        TaskFiles[j].FileName = Path.GetFileName(FilePaths[j]);
                        TaskFiles[j].SetLabel(FilePaths[j]);
                        FileInfo info;
                        if (File.Exists(TaskFiles[j].GetLabel()))
                        {
                            // The size is only shown for existing files longer than zero bytes; an
                            // empty file gets no source text at all.
                            info = new FileInfo(TaskFiles[j].GetLabel());
                            if (info.Length > 0)
                            {
                                // Decimal division keeps the fraction, so 3584 bytes gives 3.5
                                // before formatting with STR_0F and the STR_KB suffix.
                                decimal fileSize = (decimal)info.Length / 1024;
                                TaskFiles[j].SetSource(fileSize.ToString(STR_0F) + STR_KB);
                            }

                        }
                        else
                        {
                            // Missing files get SPACE as their source text.
                            TaskFiles[j].SetSource(SPACE);
                        }

                        // The version field carries a type description, chosen by lowercased
                        // extension, with a fixed string for each known type.
                        String Ext = Path.GetExtension(FilePaths[j]).ToLower();

                        if (Ext == EnvironmentVariables.EXT_TASKFILE)
                        {
                            TaskFiles[j].SetVersion(STR_TASK);
                        }
                        else if (Ext == EnvironmentVariables.EXT_BOTFILE)
                        {
                            TaskFiles[j].SetVersion("Frm_Main_Bot");
                        }
                        else if (Ext == EnvironmentVariables.EXT_EXEFILE)
                        {
                            TaskFiles[j].SetVersion(STR_EXE);
                        }
                        else if (Ext == EnvironmentVariables.EXT_PACKAGEFILE)
                        {
                            TaskFiles[j].SetVersion(STR_bot_package);
                        }
                        else if (Ext == EnvironmentVariables.EXT_METABOTFILE)
                        {
                            TaskFiles[j].SetVersion(STR_META_BOT);
                        }
                        else
                        {
                            // Any other extension is described by FileTypeResolver, which is given
                            // the full path.
                            FileTypeResolver vic = new FileTypeResolver();
                            TaskFiles[j].SetVersion(vic.GetFileTypeDescription(TaskFiles[j].GetLabel()));
                        }
                    }
                }
                // Sorting by GetTaskFileName makes TaskFiles order differ from FilePaths order,
                // and list view indexes refer to this sorted list; an exception before this line
                // leaves the list partly filled and unsorted.
                TaskFiles = TaskFiles.OrderBy(GetTaskFileName).ToList();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.None, Log.LogTypes.Exception, StringConstants.LoadTaskFilesError, String.Empty, ex);
            }
        }

        /// <summary>
        /// Puts a shortcut to the selected file on the desktop, named after the file plus .lnk, so
        /// report.ext becomes report.ext.lnk; there is no try block, so errors reach the caller.
        /// </summary>
        private void CreateDesktopShortcut(object sender, EventArgs e)
        {
            if (taskListView.SelectedIndices.Count > 0)
            {
                if (TaskFiles[taskListView.SelectedIndices[0]].GetLabel().Length > 0)
                {
                    AACommandExClass AACommand = new AACommandExClass();
                    String newFilePath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) +
                                         @"\" +
                                         Path.GetFileName(TaskFiles[taskListView.SelectedIndices[0]].FileName) + ".lnk";
                    AACommand.CreateShortcut(TaskFiles[taskListView.SelectedIndices[0]].GetLabel(), newFilePath);
                }
            }
            else
            {
                // The no-selection message ends with the current folder and the selected tree
                // node's full path.
                MessageBox.Show(StringConstants.ShortcutNoSelectionMessage + CurrentFolder + StringConstants.FolderPathSeparator + selectedNode.FullPath,
                                UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds a zip of the selected file and its companion resource through TaskReportWriter,
        /// with a text made of the header, the file name and the footer.
        /// </summary>
        private void ShowTaskInfo(object sender, EventArgs e)
        {
            if (taskListView.SelectedIndices.Count > 0)
            {
                StringBuilder Filelist = new StringBuilder();
                Filelist.Append(StringConstants.ZipHeaderText + Environment.NewLine + Environment.NewLine);
                Filelist.Append(TaskFiles[taskListView.SelectedIndices[0]].FileName + Environment.NewLine + Environment.NewLine);
                Filelist.Append(StringConstants.ZipFooterText);
                TaskReportWriter lAAZip = new TaskReportWriter();
                if (Path.GetExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel()).ToLower().Equals(EnvironmentVariables.EXT_TASKFILE))
                {
                    if (File.Exists(TaskFiles[taskListView.SelectedIndices[0]].GetLabel()))
                        lAAZip.AddToZip(TaskFiles[taskListView.SelectedIndices[0]].GetLabel());
                    // ChangeExtension swaps only the last extension, so C:\T\job plus the task
                    // extension becomes C:\T\job plus the task resource extension.
                    if (File.Exists(Path.ChangeExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel(), EnvironmentVariables.EXT_TASK_RES_FILE)))
                        lAAZip.AddToZip(Path.ChangeExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel(), EnvironmentVariables.EXT_TASK_RES_FILE));
                }
                else if (Path.GetExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel()).ToLower().Equals(EnvironmentVariables.EXT_METABOTFILE))
                {
                    if (File.Exists(TaskFiles[taskListView.SelectedIndices[0]].GetLabel()))
                        lAAZip.AddToZip(TaskFiles[taskListView.SelectedIndices[0]].GetLabel());
                    if (File.Exists(Path.ChangeExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel(),
                                                                   EnvironmentVariables.EXT_METABOT_RES_FILE)))
                        lAAZip.AddToZip(Path.ChangeExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel(),
                                                        EnvironmentVariables.EXT_METABOT_RES_FILE));
                }
                else if (Path.GetExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel()).ToLower().Equals(EnvironmentVariables.EXT_BOTFILE))
                {
                    if (File.Exists(TaskFiles[taskListView.SelectedIndices[0]].GetLabel()))
                        lAAZip.AddToZip(TaskFiles[taskListView.SelectedIndices[0]].GetLabel());
                    if (File.Exists(Path.ChangeExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel(),
                                                                   EnvironmentVariables.EXT_BOT_RES_FILE)))
                        lAAZip.AddToZip(Path.ChangeExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel(),
                                                       EnvironmentVariables.EXT_BOT_RES_FILE));
                }
                else
                {
                    // Other types are added alone and without an existence check.
                    lAAZip.AddToZip(TaskFiles[taskListView.SelectedIndices[0]].GetLabel());
                }

                // The name passed is EXT_ZIPFILE followed by the selected file name.
                lAAZip.CreateZip(EnvironmentVariables.EXT_ZIPFILE + TaskFiles[taskListView.SelectedIndices[0]].FileName, Filelist.ToString());
            }
            else
                MessageBox.Show(StringConstants.SelectTaskToZipMessage, UiStrings.ProductTitle, MessageBoxButtons.OK,
                                 MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Opens the selected file through OpenTaskFile; the count check keeps the index inside
        /// TaskFiles, whose size can differ from the list view's row count.
        /// </summary>
        private void OnSelectedTaskChanged(object sender, EventArgs e)
        {
            string filepath = "";
            if (taskListView.Items.Count > 0 && taskListView.SelectedIndices.Count > 0 && TaskFiles.Count > taskListView.SelectedIndices[0])
            {
                filepath = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();
            }
            // Nothing is opened when there is no valid selection or the label is empty.
            if (filepath.Length > 0)
                OpenTaskFile(filepath);
        }

        /// <summary>
        /// Load Task Or file uisng Default Ap0p
        /// </summary>
        private void OpenSelectedFile(object sender, EventArgs e)
        {
            // Extension checks run in order and the first match wins; FI.Extension is not
            // lowercased, so these comparisons are case-sensitive.
            try
            {
                string filepath = "";
                if (taskListView.SelectedIndices.Count > 0)
                {
                    filepath = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();
                    if (filepath.Length <= 0)
                    {
                        MessageBox.Show(StringConstants.InvalidFilePathMessage, UiStrings.ProductTitle, MessageBoxButtons.OK,
                                     MessageBoxIcon.Hand);
                        return;
                    }
                    FileInfo FI = new FileInfo(filepath);
                    // Task and botlet extensions match with Contains, so any extension containing
                    // them qualifies, while package and bot must match exactly; all four are run
                    // through CommonMethods.PlayTask.
                    if (FI.Extension.Contains(EnvironmentVariables.EXT_TASKFILE) || FI.Extension.Equals(EnvironmentVariables.EXT_PACKAGEFILE) || FI.Extension.Equals(EnvironmentVariables.EXT_BOTFILE) || FI.Extension.Contains(EnvironmentVariables.EXT_BOTLET))
                    {
                        CommonMethods.PlayTask(filepath);
                    }
                    else if (FI.Extension.Contains(EnvironmentVariables.EXT_REPORTFILE))
                    {
                        Property property = new Property();
                        // Report files are opened with their shell association.
                        Process.Start(filepath);
                    }
                    else if (FI.Extension.Contains(EnvironmentVariables.EXT_METABOTFILE))
                    {
                        CommonMethods.PlayTask(filepath);
                    }
                    else if (FI.Extension.Contains(EnvironmentVariables.EXT_BOT_CREATOR_WORKFLOW))
                    {
                        // Workflow files go to ReportRunner.ShowReport with the flags false and
                        // true.
                        ReportRunner.ShowReport(filepath, false, true);
                    }
                    else
                    {
                        // Any other file is handed to the shell to open with its default
                        // application.
                        Process.Start(filepath);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.None, Log.LogTypes.Exception, StringConstants.OpenFileError, String.Empty, ex);
            }
        }

        /// <summary>
        /// Writes one system log entry for a script run, with a timestamp, the ScriptExecWhileChild
        /// subcategory, the run type, Desc, the file path and the status as text.
        /// </summary>
        public void SetValuesToWriteSysLogScriptRun(string FullPath, string Desc, int status)
        {
            try
            {
                LogXml SystemLog = new LogXml();
                string syslogdesc = string.Empty;


                SystemLog.SetDateTime();

                SystemLog.SysLogSubC = Convert.ToInt32(SysLogSubCat.ScriptExecWhileChild);
                String filepath = SystemLog.SetFileNameAndPath(FullPath, string.Empty);
                // FileRelPath is read only after SetFileNameAndPath has been called, and its
                // lowercased extension picks the run type text.
                String runtype = SystemLog.SetSysLogMainType(Path.GetExtension(SystemLog.FileRelPath).Trim().ToLower());
                // The description joins run type, RunC, Desc and the path, with CommaC between the
                // last three parts.
                syslogdesc = runtype + SystemLog.RunC + SystemLog.CommaC + Desc + SystemLog.CommaC + filepath;
                SystemLog.Description = syslogdesc;
                SystemLog.Status = status.ToString();
                SystemLog.WriteToSystemLog();
            }
            catch (Exception ex)
            {
                // Logging failures are caught and written to the application log instead.
                Log.Write(Log.Modules.None, Log.LogTypes.Exception, StringConstants.WriteSysLogError, String.Empty, ex);
            }
        }

        /// <summary>
        /// Like OnSelectedTaskChanged, but it always calls OpenTaskFile, passing an empty string
        /// when nothing valid is selected.
        /// </summary>
        private void UpdatePreviewForSelection(object sender, EventArgs e)
        {
            string filepath = "";
            if (taskListView.Items.Count > 0 && taskListView.SelectedIndices.Count > 0 && TaskFiles.Count > taskListView.SelectedIndices[0])
            {
                filepath = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();
            }
            OpenTaskFile(filepath);
        }

        /// <summary>
        ///  Read Files from current directory and display.
        /// </summary>
        private void RefreshFileList()
        {
            // Does nothing when CurrentPath does not exist; otherwise the branch is chosen by
            // substring tests in order Library, Runtime, Documents, else, so a path containing
            // several names takes the first match.
            try
            {
                if (Directory.Exists(CurrentPath))
                {
                    DirectoryInfo DI = new DirectoryInfo(CurrentPath);
                    if (CurrentPath.Contains(StringConstants.LibraryFolderName))
                    {
                        InfoLinkLabel.Visible = false;
                        ArrayList fileArray = new ArrayList();
                        // Library files and containers come from two separate pattern searches,
                        // appended in that order.
                        fileArray.AddRange(Directory.GetFiles(CurrentPath, StringConstants.LibraryFilePattern));
                        fileArray.AddRange(Directory.GetFiles(CurrentPath, StringConstants.LibraryContainerPattern));
                        // ArrayList.ToArray with the type named by the constant yields a typed
                        // array, which is then cast to string[].
                        FilePaths = fileArray.ToArray(Type.GetType(StringConstants.StringTypeName)) as string[];
                    }
                    else if (CurrentPath.Contains(StringConstants.RuntimeFolderName))
                    {
                        InfoLinkLabel.Visible = false;
                        // Runtime files are listed only when a product type is present; otherwise
                        // a single blank path is stored, which LoadTaskFiles skips and the list
                        // size counts as zero.
                        Routines.ProductTypes tType = Routines.GetProductType();
                        if (tType != Routines.ProductTypes.None)
                        {
                            FilePaths = Directory.GetFiles(CurrentPath);
                        }
                        else
                        {
                            FilePaths = new string[] { "" };
                        }
                        RefreshButton.Visible = true;
                    }
                    else if (CurrentPath.Contains(StringConstants.DocumentsFolderName))
                    {
                        RefreshButton.Visible = false;
                        ArrayList fileArray = new ArrayList();
                        // One search runs per pattern in SearchPatterns, so a file matching two
                        // patterns is listed twice.
                        foreach (String fileExtension in SearchPatterns)
                        {
                            fileArray.AddRange(Directory.GetFiles(CurrentPath, fileExtension));
                        }

                        FilePaths = fileArray.ToArray(Type.GetType(StringConstants.FileArrayTypeName)) as string[];
                        InfoLinkLabel.Visible = true;
                    }
                    else
                    {
                        RefreshButton.Visible = false;
                        InfoLinkLabel.Visible = false;
                        ArrayList allfiles = new ArrayList();
                        foreach (String filename in SearchPatterns)
                        {
                            allfiles.AddRange(Directory.GetFiles(CurrentPath, filename));
                        }
                        FilePaths = allfiles.ToArray(Type.GetType(StringConstants.FileArrayTypeName)) as string[];
                    }
                    // Product extensions are loaded before LoadTaskFiles builds the entries.
                    LoadProductExtensions();
                    LoadTaskFiles();

                    // The row count is the number of paths left after any leading blank entries
                    // are dropped: {""} gives 0 and {"a","b"} gives 2.
                    taskListView.VirtualListSize = FilePaths.SkipWhile(IsBlank).Count();
                    if (taskListView.Items.Count > 0)
                    {
                        // The first row is selected and scrolled into view whenever the list has
                        // rows.
                        taskListView.SelectedIndices.Add(0);
                        taskListView.EnsureVisible(0);
                    }
                    taskListView.Refresh();

                    // Delete, create-exe, play and edit are enabled only when the list has at
                    // least one row.
                    DeleteButton.Enabled = CreateExeButton.Enabled = PlayButton.Enabled = EditButton.Enabled = taskListView.Items.Count != 0;
                    // The create-exe button, menu item and separator show only inside the tasks
                    // folder and when the feature is available.
                    if (CurrentPath.Contains(StringConstants.TasksFolderName) && FeatureAvailibility.CreateExeFeature)
                    {
                        CreateExeButton.Visible = true;
                        CreateExeMenuItem.Visible = true;
                        CreateExeSeparator.Visible = true;
                    }
                    else
                    {
                        CreateExeButton.Visible = false;
                        CreateExeMenuItem.Visible = false;
                        CreateExeSeparator.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.None, Log.LogTypes.Exception, StringConstants.RefreshFileListError, String.Empty, ex);
            }
        }

        private void OnContentResized(object sender, EventArgs e)
        {
            // The list and its host panel stay 25 pixels narrower than the content panel, so 800
            // gives 775, and the list ends 55 pixels above the properties panel.
            taskListView.Width = ContentPanel.Width - 25;
            ListHostPanel.Width = ContentPanel.Width - 25;
            propertiesPanel.Width = taskListView.Width;
            taskListView.Height = propertiesPanel.Top - 55;

        }

        /// <summary>
        /// Opens CurrentPath with the shell, but only while a tree node is selected; errors are
        /// logged.
        /// </summary>
        private void OpenFolderInExplorer(object sender, EventArgs e)
        {
            if (selectedNode == null)
                return;
            try
            {
                Process.Start(CurrentPath);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.None, Log.LogTypes.Exception, StringConstants.OpenFolderError, String.Empty, ex);
            }
        }

        /// <summary>
        /// Splitting the node's full path on backslashes tells top-level folders from nested ones:
        /// "Tasks" gives one part and "Tasks\Sub" gives two.
        /// </summary>
        private void UpdateMenuState(object sender, CancelEventArgs e)
        {
            bool enabled = true;
            string[] folder = selectedNode.FullPath.Split('\\');
            if (folder.Length == 1)
            {
                // A top-level folder whose name is in ReservedFolderNames cannot be deleted; the
                // match is exact and case-sensitive.
                foreach (string rootFolder in ReservedFolderNames)
                {
                    if (folder[0] == rootFolder)
                    {
                        enabled = false;
                        break;
                    }
                }

                if (enabled)
                {
                    DeleteMenuItem2.Enabled = true;
                    DeleteMenuItem.Enabled = true;
                }
                else
                {
                    DeleteMenuItem2.Enabled = false;
                    DeleteMenuItem.Enabled = false;
                }
            }
            else
            {
                // Nested folders can always be opened and deleted; the top-level branch leaves the
                // open-folder item as it was.
                OpenFolderMenuItem.Enabled = true;
                DeleteMenuItem2.Enabled = true;
                DeleteMenuItem.Enabled = true;
            }
        }

        #endregion
    }
}
