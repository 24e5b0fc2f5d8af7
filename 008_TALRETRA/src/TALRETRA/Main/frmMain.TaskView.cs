/*
 * Handles the main window's task explorer: it reacts to file renames, keeps the task list and the
 * properties pane in step, and runs the menu actions for triggers, schedules, server settings and
 * building a stand-alone executable. A rename event from a background watcher goes through
 * OnFileRenamed, which relabels the matching MacroProfile in TaskFiles and then calls
 * UpdateTaskView to refresh the list and the properties pane on the UI thread. Several methods
 * share the form's TaskFiles list, the virtual taskListView indices, selectedFileName and
 * CurrentPath. The code assumes that an index in taskListView points to the same position in
 * TaskFiles.
 */
using static Automation.Core.Shared.Enums;
using TALRETRA.CustomControls;
using TALRETRA.EditorX.UI;
using TALRETRA.Main.CreateExe;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.Core;
using Automation.Core.TaskModel;
using Automation.DataAnalytics;
using Automation.EventWatcher;
using Automation.Resources;
using Automation.Util.Configuration;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Macros;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceProcess;
using System.Web.Services.Description;
using System.Windows.Forms;
using Task = Automation.Core.TaskModel.Task;

namespace TALRETRA.Main
{
    public partial class frmMain : AAForm, IMessageFilter
    {
        #region new events

        /// <summary>
        ///  task renamed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFileRenamed(object sender, RenamedEventArgs e)
        {
            // fp begins as the new full path and may be mapped from a companion file back to its
            // main file before matching and display.
            string fp;
            try
            {
                string ext = System.IO.Path.GetExtension(e.FullPath);
                fp = e.FullPath;

                // Extension mapping applies only outside the user data folder. Replace changes
                // every occurrence in the whole path, so "C:\work\a.tso" becomes "C:\work\a.bot",
                // and ext is then read again from the mapped path.
                if (!System.IO.Path.GetDirectoryName(fp).Contains(ApplicationFolders.UserDataFolder))
                {
                    if (ext == Automation.Common.EnvironmentVariables.EXT_TASK_RES_FILE)
                    {
                        fp = fp.Replace(Automation.Common.EnvironmentVariables.EXT_TASK_RES_FILE, Automation.Common.EnvironmentVariables.EXT_TASKFILE);
                        ext = System.IO.Path.GetExtension(fp);
                    }
                    else if (ext == ".tso")
                    {
                        fp = fp.Replace(".tso", ".bot");
                        ext = System.IO.Path.GetExtension(fp);
                    }
                    else if (ext == ".vwo")
                    {
                        fp = fp.Replace(".vwo", ".vw");
                        ext = System.IO.Path.GetExtension(fp);
                    }
                }
                // Renames inside the temp folder are ignored. The check is case-insensitive
                // because both sides are upper-cased.
                if (fp.ToUpper().Contains(ApplicationFolders.TempFolder.ToUpper()))
                {
                    return;
                }

                // Each entry in SearchPatterns is passed through StripFirstChar so it can be
                // compared directly with the extension from GetExtension.
                string[] files = Array.ConvertAll(SearchPatterns, StripFirstChar);

                // The list is refreshed only for a directory, a file type the explorer shows, or
                // anything under the audit report folder.
                if (Directory.Exists(fp) || files.Contains(ext) ||
                    System.IO.Path.GetDirectoryName(fp).Contains(ApplicationFolders.UserAuditReportFolder))
                {
                    RenameMatcher tfw = new RenameMatcher();
                    tfw.args = e;

                    // CurrentPath and selectedFileName are shared with SelectTaskByFileName, which
                    // later uses selectedFileName to reselect the renamed item.
                    CurrentPath = System.IO.Path.GetDirectoryName(fp);
                    selectedFileName = tfw.args.Name;

                    tfw.newItemIndex = 0;
                    // The profile is matched on its old full path from the event, because its
                    // label still holds the name it had before the rename.
                    MacroProfile th = TaskFiles.Find(tfw.MatchOldPath);

                    if (th != null)
                    {
                        // The profile takes the mapped new path and file name and is marked
                        // disabled. UpdateTaskView then rebuilds the view from the new path.
                        th.SetLabel(fp);
                        th.FileName = Path.GetFileName(fp);

                        th.SetEnabled(false);
                    }
                    UpdateTaskView(fp);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and not rethrown, so a bad rename event cannot break the
                // watcher callback.
                Log.Write(Log.Modules.SendLogs, Log.LogTypes.e, "TaskFolder_RenamedEvent ", string.Empty, ex);
            }
        }


        /// <summary>
        /// Predicate holder for List.Find. It carries the rename event so that MatchOldPath can
        /// compare each profile's label with OldFullPath.
        /// </summary>
        class RenameMatcher
        {
            public RenamedEventArgs args;
            /// <summary>
            /// Reset to 0 before each Find. Each predicate call raises it by one, so after a match
            /// at index 2 it holds 3.
            /// </summary>
            public int newItemIndex;


            public bool MatchOldPath(MacroProfile x)
            {
                newItemIndex++;
                // Plain ordinal, case-sensitive comparison: a label that differs only in letter
                // case does not match.
                return x.GetLabel().Equals(args.OldFullPath);
            }
        }

        /// <summary>
        ///  finds the parent node in tree in the file path.
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="fullpath"></param>
        /// <returns></returns>
        private TreeNode GetTreeNode(TreeNode tn, String fullpath)
        {
            // Depth-first, pre-order search on TreeNode.Name. The node itself is tested before its
            // children, and the first match found is returned.
            if (tn.Name.Equals(fullpath))
            {
                return tn;
            }
            else if (tn.Nodes.Count > 0)
            {
                foreach (TreeNode node in tn.Nodes)
                {
                    TreeNode child = GetTreeNode(node, fullpath);
                    if (child != null)
                        return child;

                }
            }
            // Returned when neither this node nor any node below it has a Name equal to fullpath.
            return null;
        }

        /// <summary>
        /// Both updates are marshalled with Invoke, which blocks until the UI thread runs them. The
        /// file list is rebuilt first so that ShowSelectedTaskProperties reads the new TaskFiles.
        /// </summary>
        private void UpdateTaskView(string changedPath, UpdateOperation CurrentOperation = UpdateOperation.Default)
        {
            Invoke(new MethodInvoker(delegate { UpdateFileExplorerList(changedPath, CurrentOperation); }));
            Invoke(new MethodInvoker(delegate { ShowSelectedTaskProperties(); }));
        }

        #endregion


        /// <summary>
        ///  reloading the list view with updated data
        /// </summary>
        private void ShowSelectedTaskProperties()
        {
            try
            {
                string selectedTaskName = "";
                // With no selection, the first task is shown if the list has any items. With an
                // empty list the name stays empty and the pane is cleared further down.
                if (taskListView.SelectedIndices.Count == 0)
                {
                    if (taskListView.Items.Count > 0)
                    {
                        selectedTaskName = TaskFiles[0].GetLabel();
                    }

                }
                else if (taskListView.SelectedIndices[0] < TaskFiles.Count)
                {
                    selectedTaskName = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();

                    taskListView.EnsureVisible(taskListView.SelectedIndices[0]);

                }
                else
                {
                    selectedTaskName = TaskFiles[0].GetLabel();
                }

                if (selectedTaskName.Length > 0)
                {
                    // The extension is lower-cased before comparison, so ".TSO" and ".tso" take
                    // the same branch.
                    string currSelTaskExtension = Path.GetExtension(selectedTaskName).ToLower();
                    if (currSelTaskExtension == Automation.Common.EnvironmentVariables.EXT_TASKFILE)
                    {
                        propertiesPanel.clearGeneralTab();
                        // Task files and .tso files are opened read-only as a Task so the pane can
                        // show their properties. .bot and .vw files only pass their path.
                        Automation.Core.TaskModel.Task task = new Automation.Core.TaskModel.Task(selectedTaskName, TaskOpenModes.Read);

                        propertiesPanel.Task = task;
                        propertiesPanel._taskFilePath = selectedTaskName;
                        propertiesPanel.SetPropertyTab();
                    }
                    else if (Path.GetExtension(selectedTaskName).ToLower() == ".tso")
                    {
                        propertiesPanel.clearGeneralTab();
                        Automation.Core.TaskModel.Task task = new Automation.Core.TaskModel.Task(selectedTaskName, TaskOpenModes.Read);

                        propertiesPanel.Task = task;
                        propertiesPanel._taskFilePath = selectedTaskName;
                        propertiesPanel.SetPropertyTab();

                    }
                    else if (Path.GetExtension(selectedTaskName).ToLower() == ".bot")
                    {
                        propertiesPanel.clearGeneralTab();
                        propertiesPanel._taskFilePath = selectedTaskName;
                        propertiesPanel.SetPropertyTab();
                    }
                    else if (Path.GetExtension(selectedTaskName).ToLower() == ".vw")
                    {
                        propertiesPanel.clearGeneralTab();
                        propertiesPanel._taskFilePath = selectedTaskName;
                        propertiesPanel.SetPropertyTab();
                    }
                    else if (Path.GetExtension(selectedTaskName).ToLower() == ".vwo")
                    {
                        // For .vwo files, a pane on the schedule tab is first switched back to the
                        // general tab, with its properties reloaded.
                        if (propertiesPanel.CurrentTab == PropertiesControl.TabPageName.tpSchedule)
                        {
                            propertiesPanel.loadpropertiesTab();
                            propertiesPanel.SetTabFocus(PropertiesControl.TabPageName.tpGeneral);
                        }
                        propertiesPanel.clearGeneralTab();
                        propertiesPanel._taskFilePath = selectedTaskName;
                        propertiesPanel.SetPropertyTab();
                    }
                    else
                    {
                        // Any other file type drops the loaded Task and forces the general tab.
                        if (propertiesPanel.CurrentTab != PropertiesControl.TabPageName.tpGeneral)
                        {
                            propertiesPanel.loadpropertiesTab();
                            propertiesPanel.SetTabFocus(PropertiesControl.TabPageName.tpGeneral);
                        }
                        propertiesPanel.clearGeneralTab();
                        propertiesPanel.Task = null;
                        propertiesPanel._taskFilePath = selectedTaskName;
                        propertiesPanel.SetPropertyTab();
                    }
                }
                else
                {
                    // No task to show, so the property tab is emptied and disabled.
                    propertiesPanel.ClearPropertyTab();
                    propertiesPanel.EnableDisablePropertyTab(false);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.SendLogs, Log.LogTypes.e, "LoadListView ", string.Empty, ex);
            }
        }

        /// <summary>
        /// selecting the task whose file name was changed last, or else the first task
        /// </summary>
        /// <returns></returns>
        private bool SelectTaskByFileName()
        {
            bool isFound = false;
            // On a background thread no search is made. RefreshTree is run on the UI thread
            // instead and the method returns false.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(RefreshTree));
                return isFound;
            }

            for (int i = 0; i < TaskFiles.Count; i++)
            {
                // Compares by file name only, against the name saved by OnFileRenamed. The first
                // match is focused, selected and scrolled into view.
                if (TaskFiles[i].FileName == selectedFileName)
                {
                    try
                    {
                        taskListView.Focus();
                        taskListView.SelectedIndices.Add(i);
                        taskListView.EnsureVisible(i);
                    }
                    catch (Exception ex)
                    {
                        Log.Write(Log.Modules.SendLogs, Log.LogTypes.e, "SelectTaskByFileName ", string.Empty, ex);
                    }
                    isFound = true;
                    return isFound;
                }
            }

            // If no name matches, the first item is selected instead. The method still returns
            // false, so callers can tell the fallback from a real match.
            if (taskListView.Items.Count > 0)
            {
                try
                {
                    taskListView.Focus();
                    taskListView.SelectedIndices.Add(0);
                    taskListView.EnsureVisible(0);
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.SendLogs, Log.LogTypes.e, "SelectTaskByFileName first item ", string.Empty, ex);
                }
            }
            isFound = false;
            return isFound;
        }

        /// <summary>
        /// refresh requested event handler
        /// </summary>
        /// <param name="sender"/><param name="e"/>
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            OnOpenTaskClick(null, null);
        }

        /// <summary>
        /// clearing the task shown in the properties pane
        /// </summary>
        private void ClearPropertiesTask()
        {
            propertiesPanel.Task = null;
            propertiesPanel.SetPropertyTab();
        }

        /// <summary>
        /// refreshing the selected item of the list view
        /// </summary>
        /// <param name="fileName"></param>
        private void RefreshSelectedItem(string fileName)
        {
            // Only the first selected index is used. Setting VirtualListSize to TaskFiles.Count
            // keeps the virtual list the same length as its data before it is redrawn.
            if (taskListView.Items.Count > 0 && taskListView.SelectedIndices.Count > 0)
            {
                TaskFiles[taskListView.SelectedIndices[0]].SetEnabled(false);
                taskListView.VirtualListSize = TaskFiles.Count;
                taskListView.Refresh();
            }
        }

        /// <summary>
        /// getting the listview text index
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private int FindItemIndexByText(string fileName)
        {
            // Linear, exact, case-sensitive search over the items' text. Returns -1 when no item
            // matches.
            for (int i = 0; i < taskListView.Items.Count; i++)
            {
                if (taskListView.Items[i].Text == fileName)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// trigger manager event handler
        /// </summary>
        /// <param name="sender"/><param name="e"/>
        private void OnTaskActionClick(object sender, EventArgs e)
        {
            // Opens the trigger manager.
            ShowTriggerManager();
        }

        /// <summary>
        /// schedule manager event handler
        /// </summary>
        /// <param name="sender"/><param name="e"/>
        private void OnRefreshTasksClick(object sender, EventArgs e)
        {
            // Opens the schedule manager, despite the handler's name.
            ShowScheduleManager();
        }

        /// <summary>
        /// forum form event
        /// </summary>
        /// <param name="sender"/><param name="e"/>
        private void OnOpenWebLinkClick(object sender, EventArgs e)
        {
            // Opens the forum link from the web link configuration through the shell.
            Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.AAExe, WebLinksConfiguration.LinkName.Forum));
        }


        /// <summary>
        /// item selection changed event  handler
        /// </summary>
        /// <param name="sender"/><param name="e"/>
        private void OnTaskSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // lastClickedIndex follows every selection, even when the properties do not need
                // reloading.
                if (e.IsSelected)
                {
                    lastClickedIndex = e.ItemIndex;
                }
                // The pane reloads only when a different item becomes selected. Deselection events
                // still update previousItemIndex, so reselecting that item later reloads it.
                if (e != null && previousItemIndex != e.ItemIndex)
                {
                    if (e.IsSelected)
                    {
                        ShowSelectedTaskProperties();
                    }
                    previousItemIndex = e.ItemIndex;
                }
                else if (e == null)
                {
                    ShowSelectedTaskProperties();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.SendLogs, Log.LogTypes.e, "_listViewTaskExplorer_ItemSelectonChange ", string.Empty, ex);
            }
        }


        /// <summary>
        ///  server settings event handler
        /// </summary>
        /// <param name="sender"/><param name="e"/>
        private void OnServerCommunicationClick(object sender, EventArgs e)
        {
            // When IP mode is on, only an information message is shown and the server dialog does
            // not open.
            if (Routines.IsIPEnabled)
            {
                MessageBox.Show(UiStrings.StartupMessage, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The communication type is set before login or validation, so those calls run in
            // server-communication mode.
            Global.commType = CommunicationType.ServerCommunication;
            // Offline, the user must log in. Online, the client must pass validation. Either
            // failure ends the handler without opening the dialog.
            if (!Global.IsOnline)
            {
                if (!Global.svrCommunication.ProcessUserLogin(false))
                {
                    return;
                }
            }
            else
            {
                if (!Global.svrCommunication.IsValidClient(null, TALRETRA.Main.ServerCommunication.CommunicationOperartion.None, true))
                {
                    return;
                }
            }

            ShowPermittedButtons();
            // The settings dialog is modal and is disposed by the using block when it closes.
            using (frmServerCommunication serverSetting = new frmServerCommunication())
                serverSetting.ShowDialog();
        }

        /// <summary>
        /// Checks every required runtime file next to the application and returns true only if all
        /// are present. Every check runs, with no early exit. Any exception counts as a missing
        /// file.
        /// </summary>
        private bool AreRequiredFilesPresent()
        {
            bool ValidFile = false;
            try
            {
                ValidFile = true;
                if (!File.Exists(Application.StartupPath + "\\" + "TALRETRA.ActionExecutor.dll"))
                {
                    ValidFile = false;
                }
                if (!File.Exists(Application.StartupPath + "\\" + "Automation.Agent.exe"))
                {
                    ValidFile = false;
                }
                if (!File.Exists(Application.StartupPath + "\\" + "Automation.Common.dll"))
                {
                    ValidFile = false;
                }
                if (!File.Exists(Application.StartupPath + "\\" + "Automation.Core.dll"))
                {
                    ValidFile = false;
                }
                if (!File.Exists(Application.StartupPath + "\\" + "Automation.RestService.dll"))
                {
                    ValidFile = false;
                }
                if (!File.Exists(Application.StartupPath + "\\" + "Automation.Util.dll"))
                {
                    ValidFile = false;
                }
                // This file is looked up under GetApplicationPath, while the others are looked up
                // under Application.StartupPath.
                if (!File.Exists(Automation.Common.Routines.GetApplicationPath() + "\\AutomationResource.dll"))
                {
                    ValidFile = false;
                }
                if (!File.Exists(Application.StartupPath + "\\" + "Newtonsoft.Json.dll"))
                {
                    ValidFile = false;
                }


                return ValidFile;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// creating a  stand alone exe
        /// </summary>
        private void CreateExecutable()
        {
            string valid = string.Empty;
            try
            {
                // With a trial certificate on a trial version, only the evaluation dialog is shown
                // and no executable is built.
                if (Automation.Common.Routines.GetCertificateType() == Automation.Common.Routines.CertificateTypes.Trial && Automation.Common.Routines.IsTrialVersion())
                {
                    frmExeEvaluate frmjava = new frmExeEvaluate();
                    frmjava.ShowDialog();
                    frmjava.Dispose();
                    return;
                }

                if (taskListView.SelectedIndices.Count > 0)
                {
                    // Only files with the task-file extension can be turned into an executable.
                    // This comparison is case-sensitive, unlike the lower-cased checks in
                    // ShowSelectedTaskProperties.
                    if (Path.GetExtension(TaskFiles[taskListView.SelectedIndices[0]].GetLabel()) != EnvironmentVariables.EXT_TASKFILE)
                    {
                        MessageBox.Show(UiStrings.TaskFileNote, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }


                    // The configured output folder is read here so the trial check below can tell
                    // whether it differs from the application path.
                    string destDirName = Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.ProductName, "DefaultEXE_Path", Routines.GetApplicationPath(), StringLib.StringContants.ATOMATION_BASEEXEFOLDER);

                    if (!AreRequiredFilesPresent())
                    {
                        MessageBox.Show("Please contact TALRETRA support for this update.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }


                    if (Automation.Common.Routines.IsTrialVersion())
                    {
                        if (!File.Exists(Application.StartupPath + "\\" + "TALRETRA.ActionExecutor.dll"))
                        {
                            MessageBox.Show("Please Purchase a license or install the converted files to generate EXE " + "\nContact ElveRo Support for more details", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // A trial user whose output folder is not the application path must go
                        // through the evaluation dialog. Cancelling it aborts the build.
                        if (destDirName.Trim() != Routines.GetApplicationPath())
                        {
                            frmExeEvaluate frm2 = new frmExeEvaluate();

                            if (frm2.ShowDialog() == DialogResult.Cancel)
                            {
                                frm2 = null;
                                return;
                            }
                            else
                            {
                                frm2.Close();
                            }
                        }
                    }
                    else
                    {
                        if (!File.Exists(Application.StartupPath + "\\" + "TALRETRA.ActionExecutor.dll") && !File.Exists(Application.StartupPath + "\\" + "TALRETRA.ActionExecutor.dll"))
                        {
                            MessageBox.Show("Please Purchase a license or install the converted files to generate EXE " + "\nContact ElveRo Support for more details", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }


                    string taskPath = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();

                    Automation.Core.TaskModel.Task task = null;
                    // If the selected file no longer exists on disk, nothing is built and no
                    // message is shown.
                    if (File.Exists(taskPath))
                    {
                        // The task is opened in Edit mode. A load error other than the
                        // TASK_IS_NULL message is shown and the build stops.
                        task = new Automation.Core.TaskModel.Task(taskPath, TaskOpenModes.Edit);
                        if (!string.IsNullOrEmpty(task.LastErrorMessage) && !task.LastErrorMessage.Equals(StringLib.StringContants.TASK_IS_NULL))
                        {
                            MessageBox.Show(task.LastErrorMessage, StringLib.StringContants.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            if (task != null)
                                task.Close();

                            return;
                        }

                        frmLoginBoxUI frm = new frmLoginBoxUI(task);
                        // Password-protected tasks are opened through the login box. On success
                        // its Task replaces the one opened above. On cancel or error the task is
                        // closed and the build stops.
                        if (task.IsPasswordRequired(PasswordOptions.OpenCreateExe))
                        {
                            frm.FilePath = taskPath;
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                if (frm.Task.LastErrorMessage.Trim().Length > 0)
                                {
                                    MessageBox.Show(frm.Task.LastErrorMessage, "Automation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    frm.Task.Close();
                                    return;
                                }
                                task = frm.Task;
                            }
                            else
                            {
                                task.Close();
                                return;
                            }

                        }

                        TaskExporter aaex = new TaskExporter(task);
                        // An empty string means the task passed validation. The HiddenImage result
                        // ends the build silently, and any other text is shown to the user as the
                        // reason.
                        valid = aaex.ValidateAndPrepareExe(taskPath);
                        if (valid.Equals(StringLib.StringContants.HiddenImage))
                        {
                            task.Close();
                            return;
                        }
                        if (valid != string.Empty)
                        {
                            MessageBox.Show(valid, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            task.Close();
                            return;
                        }

                        EditorX.UI.SaveFile sfile = new SaveFile();
                        string destFolder = Automation.Common.Configuration.UserConfiguration.GetValue(
                           Automation.Common.Configuration.ProductComponents.ProductName, "DefaultEXE_Path",
                           StringLib.StringContants.ATOMATION_BASEEXEFOLDER, StringLib.StringContants.ATOMATION_BASEEXEFOLDER);

                        // The save dialog starts in the configured output folder, which is stored
                        // relative to the application path.
                        sfile.DefaultPath = Automation.Common.Routines.GetApplicationPath() + destFolder;

                        CreateExe.frmSaveExe frm1 = new CreateExe.frmSaveExe(sfile);
                        // The suggested name is the list item's text without its last five
                        // characters. For example, "Sample.abcd" becomes "Sample".
                        frm1.Exename = taskListView.Items[taskListView.SelectedIndices[0]].Text.Substring(0, taskListView.Items[taskListView.SelectedIndices[0]].Text.Length - 5);
                        frm1.ShowDialog();

                        if (frm1.DialogResult == DialogResult.OK)
                        {
                            string TaskFileName = sfile.DefaultPath + "\\" + sfile.Filename;

                            // If the user picked a different folder, its path relative to the
                            // application folder is saved as the new default for next time.
                            if (!destFolder.Equals(sfile.DefaultPath.Replace(Automation.Common.Routines.GetApplicationPath(), string.Empty)))
                            {
                                destFolder = sfile.DefaultPath.Replace(Automation.Common.Routines.GetApplicationPath(), string.Empty);
                                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.ProductName,
                                    "DefaultEXE_Path", StringLib.StringContants.ATOMATION_BASEEXEFOLDER, destFolder);
                            }
                            // CreateExe uses the same empty-string-means-success rule as
                            // ValidateAndPrepareExe.
                            valid = aaex.CreateExe(taskPath, TaskFileName);

                            if (valid != string.Empty)
                            {
                                MessageBox.Show(valid, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // On success the pane's counters and tabs are first loaded from
                                // the source task. Then _taskFilePath is switched to the new
                                // executable so the save calls write those settings to the output
                                // file. Swapping this order would load from or save to the wrong
                                // file.
                                propertiesPanel.TotalClick = task.Properties.TotalClicks;
                                propertiesPanel.TotalMouseClick = task.Properties.TotalMouseClicks;
                                propertiesPanel.TotalKeystrock = task.Properties.TotalKeystrokes;
                                propertiesPanel._taskFilePath = taskPath;
                                propertiesPanel.loadgeneralTab();
                                propertiesPanel.loadrepeatTab();
                                propertiesPanel.loadspeedtab();
                                propertiesPanel._taskFilePath = TaskFileName;

                                propertiesPanel.clearlableforcreateExe();
                                propertiesPanel.Savegeneraltab();
                                propertiesPanel.saveRepeatTab();
                                propertiesPanel.saveSpeedTab();
                                Property WfProp = new Property();
                                // Records the executable's creation time under its relative path,
                                // formatted with the "G" general date-time pattern.
                                WfProp.UpdateSingleAttribute(Routines.ConvertToRelativePath(TaskFileName).ToString(), Property.Attributes.CreateAt, string.Format("{0:G}", System.DateTime.Now));

                                propertiesPanel.loadgeneralTab();
                            }
                            frm1.Close();
                        }
                        // The task is closed whether or not the executable was built.
                        task.Close();
                        sfile = null;
                        GC.Collect();
                    }
                }
                else
                {
                    MessageBox.Show("Please select a valid Task file", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // Errors are both logged and shown to the user.
                Log.Write(Log.Modules.SendLogs, Log.LogTypes.e, "CreateExecutable ", string.Empty, ex);
                MessageBox.Show(ex.Message, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// creating the stand alone exe for selected task
        /// </summary>
        /// <param name="sender"/><param name="e"/>
        private void OnCreateExeClick(object sender, EventArgs e)
        {
            try
            {
                // Any exception that escapes CreateExecutable is swallowed here, so the click
                // handler never throws.
                CreateExecutable();
            }

            catch
            {
            }
        }
    }
}
