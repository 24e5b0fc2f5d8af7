/*
 * Makes a saved copy of a chosen task and wires the main form's hotkeys, menus, tray items and
 * list, tree and link-label events. Copying starts at OpenSelectedTask, which maps the file's
 * extension to a type string. SaveTaskCopy then opens the file read-only, checks its password and
 * loops on the save dialog until a save works or the user cancels. It then copies the source
 * description into the new file and writes a system-log entry. The form's hotkeys are registered
 * against its own handle and come back through PreFilterMessage, which starts or stops recording.
 * The tray handlers share the isBusy flag so that only one tray action runs at a time.
 */
using static Automation.Core.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Threading;

using TALRETRA.EditorX.UI;
using TALRETRA.Recorder.Standard;
using TALRETRA.CustomControls;

using Automation;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.Common.SystemLog;
using Automation.Resources;
using Automation.Util.Configuration;

using Automation.Core.TaskModel;
using Automation.Core.Shared;
using EnvironmentVariables = Automation.Common.EnvironmentVariables;

namespace TALRETRA.Main
{
    public partial class frmMain : TALRETRA.CustomControls.AAForm, IMessageFilter
    {
        /// <summary>
        /// Acts on the first selected row only, and returns early when the list is empty or nothing
        /// is selected. Each known extension is passed to SaveTaskCopy with its own type string.
        /// Any other extension only shows an information box that names the task-file extension.
        /// </summary>
        private void OpenSelectedTask(object sender, EventArgs e)
        {
            if (taskListView.Items.Count <= 0 || taskListView.SelectedIndices.Count <= 0)
                return;

            // The selected index is also used as the index into TaskFiles, so both lists must stay
            // in the same order.
            string filePath = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();
            // If the file has gone from disk, nothing happens and no message is shown.
            if (File.Exists(filePath))
            {
                // The extension is lowercased first, so an upper-case or mixed-case extension
                // matches in the same way.
                string extension = Path.GetExtension(filePath).ToLower();
                if (extension == EnvironmentVariables.EXT_TASKFILE)
                {
                    SaveTaskCopy(filePath, EnvironmentVariables.EXT_TASKFILE);
                }
                else if (extension == Resources2.StringTable.e1tGXC4dm57(186686))
                {
                    SaveTaskCopy(filePath, Resources2.StringTable.e1tGXC4dm57(186714));
                }
                else if (extension == Resources2.StringTable.e1tGXC4dm57(186700))
                {
                    SaveTaskCopy(filePath, Resources2.StringTable.e1tGXC4dm57(186728));
                }
                else
                {
                    MessageBox.Show(string.Format(Resources2.StringTable.e1tGXC4dm57(186742), EnvironmentVariables.EXT_TASKFILE, Resources2.StringTable.e1tGXC4dm57(186884)), UiStrings.ProductTitle + Resources2.StringTable.e1tGXC4dm57(186898), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Opens the source read-only, asks for a save location and saves under the new path. If
        /// the path is too long, the dialog is shown again. Any other exception is logged and
        /// shown, and the copy stops.
        /// </summary>
        private void SaveTaskCopy(string filePath, string fileType)
        {
            try
            {
                // This read-only instance is the one saved out by SaveAs. It is swapped for the
                // logged-in instance when an editing password is required.
                Task task = new Task(filePath, TaskOpenModes.ReadOnly);
                Task originalTask = null;
                // The error and password checks run only for the task-file extension; the other
                // two types go straight to the save dialog.
                if (fileType == EnvironmentVariables.EXT_TASKFILE)
                {
                    // One particular LastErrorMessage value is let through. Any other non-empty
                    // message is shown as an error, and the task is closed before returning.
                    if (!string.IsNullOrEmpty(task.LastErrorMessage) && !task.LastErrorMessage.Equals(Resources2.StringTable.e1tGXC4dm57(186914)))
                    {
                        MessageBox.Show(task.LastErrorMessage, Resources2.StringTable.e1tGXC4dm57(187006), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        task.Close();
                        return;
                    }
                    if (task.IsPasswordRequired(PasswordOptions.Editing))
                    {
                        frmLoginBoxUI loginBox = new frmLoginBoxUI(task);
                        loginBox.FilePath = filePath;
                        // The dialog is modal. Any result other than OK closes the task and
                        // cancels the copy. On OK the dialog's Task replaces the read-only one.
                        loginBox.ShowDialog();
                        if (loginBox.DialogResult != DialogResult.OK)
                        {
                            task.Close();
                            return;
                        }
                        task = loginBox.Task;
                    }
                }

                SaveFile saveFile = new SaveFile();
                // The suggested file name is the original name with a fixed string-table prefix,
                // and the folder is CurrentFolder plus a fixed string-table suffix.
                saveFile.Filename = Resources2.StringTable.e1tGXC4dm57(187034) + Path.GetFileName(filePath);
                saveFile.DefaultPath = CurrentFolder + Resources2.StringTable.e1tGXC4dm57(187054);
                saveFile.IsCopy = true;
                // The type string from OpenSelectedTask selects the dialog's file type. Anything
                // that matches neither string falls back to Task.
                if (fileType == Resources2.StringTable.e1tGXC4dm57(187076))
                    saveFile.FileType = SaveFile.FileTypes.Workflow;
                else if (fileType == Resources2.StringTable.e1tGXC4dm57(187090))
                    saveFile.FileType = SaveFile.FileTypes.Report;
                else
                    saveFile.FileType = SaveFile.FileTypes.Task;

                BaseCommandUI saveCommand = new BaseCommandUI(saveFile);
                string saveMessage = string.Empty;
                bool saved = false;
                // Repeats until SaveAs returns without throwing or the dialog is cancelled. A
                // PathTooLongException leaves saved false, so the dialog opens again.
                while (!saved)
                {
                    // A read-write handle left open by the previous failed attempt is closed
                    // before the dialog is shown again.
                    if (originalTask != null)
                        originalTask.Close();
                    DialogResult result = saveCommand.ShowSaveDialog(string.Empty);
                    // Cancelling leaves saved false, so the code after the loop only closes the
                    // task.
                    if (!result.Equals(DialogResult.OK))
                        break;

                    saveFile = saveCommand.SaveFileAfterDialog;
                    // The source is opened read-write on each attempt. After a successful save
                    // this handle supplies the Description that is copied into the new file.
                    originalTask = new Task(filePath, TaskOpenModes.ReadWrite);
                    saveMessage = string.Empty;
                    try
                    {
                        // A non-empty string returned here is not treated as a failure. saved is
                        // still set, and the text is shown later as an error box in place of the
                        // log entry.
                        saveMessage = task.SaveAs(Path.Combine(saveFile.DefaultPath, saveFile.Filename), saveFile.Password, saveFile.WhileEditingTask, saveFile.WhileRunningTask);
                        saved = true;
                    }
                    catch (PathTooLongException ex)
                    {
                        MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(187104) + Environment.NewLine + Environment.NewLine + ex.Message, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (saved)
                {
                    // The saved file is reopened read-write so the source description can be
                    // written into it with SaveProperties, and then both handles are closed.
                    string savedPath = Path.Combine(saveFile.DefaultPath, saveFile.Filename);
                    task.Close();
                    task = new Task(savedPath, TaskOpenModes.ReadWrite);
                    task.Properties.Description = originalTask.Properties.Description;
                    task.SaveProperties();
                    originalTask.Close();
                    task.Close();

                    // A desktop shortcut is made only if the option was chosen and the new file
                    // exists on disk.
                    if (saveFile.CreateDesktopShortcut && File.Exists(savedPath))
                    {
                        AACommandExClass commandEx = new AACommandExClass();
                        string shortcutPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + Resources2.StringTable.e1tGXC4dm57(187156) + Path.GetFileName(saveFile.Filename) + Resources2.StringTable.e1tGXC4dm57(187186);
                        commandEx.CreateShortcut(savedPath, shortcutPath);
                    }

                    // A non-empty SaveAs message is shown, and no log entry is written. With an
                    // empty message the new file is recorded in the system log as created.
                    if (!saveMessage.Equals(string.Empty))
                        MessageBox.Show(saveMessage, Resources2.StringTable.e1tGXC4dm57(187198), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        WriteSystemLogEntry(savedPath, string.Empty, string.Empty);
                }
                task.Close();
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.IDE, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(187234), string.Empty, exception);
                MessageBox.Show(exception.Message, exception.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes one system-log entry of subcategory Created for filePath. The description is
        /// built as the main type taken from the file's extension, the CreatedC text, the CommaC
        /// text and the file name, in that order. Failures are only written to the IDE log, so
        /// logging never interrupts the caller.
        /// </summary>
        private void WriteSystemLogEntry(string filePath, string previousPath, string details)
        {
            try
            {
                LogXml logXml = new LogXml();
                string description = string.Empty;
                logXml.SetDateTime();
                logXml.SysLogSubC = Convert.ToInt32(SysLogSubCat.Created);
                string fileName = logXml.SetFileNameAndPath(filePath, previousPath);
                // The main type comes from the relative path that SetFileNameAndPath just set, so
                // the two calls must stay in this order.
                string mainType = logXml.SetSysLogMainType(Path.GetExtension(logXml.FileRelPath).Trim().ToLower());
                description = mainType + logXml.CreatedC + logXml.CommaC + fileName;
                logXml.Description = description;
                logXml.WriteToSystemLog();
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.IDE, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(187254), string.Empty, exception);
            }
        }

        private void OnRenameClick(object sender, EventArgs e)
        {
            RenameSelectedItemInEditor();
        }

        private void OnNewWorkflowClick(object sender, EventArgs e)
        {
            WorkflowWindows.WorkflowLauncher.CreateNewWorkflow();
        }

        /// <summary>
        /// Runs for every message in the application's loop because the form adds itself as a
        /// message filter. Returning true marks a hotkey message as handled so it is not dispatched
        /// further. Every other message returns false and goes on as usual.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == HotkeyMessageId)
            {
                try
                {
                    if (m.Msg == HotkeyMessageId)
                    {
                        // The message is turned into hotkey text and compared with the configured
                        // start and stop keys. Empty text ends processing, but the message is
                        // still reported as handled.
                        string hotkeyText = GlobalVars.processMessage(m);
                        if (!string.IsNullOrEmpty(hotkeyText))
                        {
                            // The start key is read from the Studio component and the stop key
                            // from the IDE component. The same keys and components are used when
                            // the hotkeys are registered.
                            string hotKeyForStart = ProductConfiguration.GetValue(ProductComponents.Studio, Constants.KEY_HOTKEY_START, AAOptionEnums.Start.ToString(), Automation.EventWatcherLibrary.Triggers.HotKeyTrigger.StartHotKey);
                            string hotKeyForStop = ProductConfiguration.GetValue(ProductComponents.IDE, Constants.KEY_HOTKEY_STOP, AAOptionEnums.Stop.ToString(), Automation.EventWatcherLibrary.Triggers.HotKeyTrigger.StopHotKey);

                            // Recording starts only if the server also grants create permission.
                            // Without it, the start key falls through to the stop comparison, and
                            // when the two keys differ the press is ignored.
                            if ((hotKeyForStart.Equals(hotkeyText)) && (Global.svrCommunication.GetCreatePermission()))
                            {
                                this.StartRecording();
                            }
                            else if (hotKeyForStop.Equals(hotkeyText))
                            {
                                this.currentRecording.stopRecording();
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions are only logged, so a failing hotkey handler still returns true
                    // and never breaks the message loop.
                    Automation.Common.Log.Write(Log.Modules.IDE, Log.LogTypes.Error, "", "", exception);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers the start hotkey on the form's handle under startHotkeyId. If the configured
        /// key cannot be registered, it tries once more with Windows + F8. A failure of that second
        /// attempt is not reported.
        /// </summary>
        private void RegisterStartRecordingHotkey()
        {
            string hotKey = ProductConfiguration.GetValue(ProductComponents.Studio, Constants.KEY_HOTKEY_START, AAOptionEnums.Start.ToString(), "Windows + F8");
            try
            {
                KeyModifiers mod;
                Keys key;

                // Parses text such as "Windows + F8" into a modifier set and a key. If the text
                // does not parse, the catch below logs it and nothing is registered.
                CommonMethods.GetHotkeyModifier(hotKey, out mod, out key);

                // Removing before adding keeps the form in the filter list once, however many
                // times registration runs.
                Application.RemoveMessageFilter(this);
                Application.AddMessageFilter(this);
                // Registration can fail when another program already holds the same combination.
                // In that case start is false and the default below is tried.
                bool start = CommonMethods.RegisterHotKey(this.Handle, startHotkeyId, mod, key);
                Application.DoEvents();

                if (!start)
                {
                    CommonMethods.GetHotkeyModifier("Windows + F8", out mod, out key);
                    Application.RemoveMessageFilter(this);
                    Application.AddMessageFilter(this);
                    start = CommonMethods.RegisterHotKey(this.Handle, startHotkeyId, mod, key);
                    Application.DoEvents();
                }
            }
            catch (Exception exception)
            {
                Automation.Common.Log.Write(Log.Modules.IDE, Log.LogTypes.Error, "", "", exception);
            }

        }

        /// <summary>
        /// Does the same for the stop hotkey under stopHotkeyId. The configured key comes from the
        /// IDE component and the default is Ctrl + F11. It also re-adds the form as a message
        /// filter, so PreFilterMessage receives both keys.
        /// </summary>
        public void RegisterHotkeyForStopRecording()
        {
            string hotKey = ProductConfiguration.GetValue(ProductComponents.IDE, Constants.KEY_HOTKEY_STOP, AAOptionEnums.Stop.ToString(), "Ctrl + F11");
            try
            {
                KeyModifiers mod;
                Keys key;

                CommonMethods.GetHotkeyModifier(hotKey, out mod, out key);

                Application.RemoveMessageFilter(this);
                Application.AddMessageFilter(this);
                bool stop = CommonMethods.RegisterHotKey(this.Handle, stopHotkeyId, mod, key);
                Application.DoEvents();

                if (!stop)
                {
                    CommonMethods.GetHotkeyModifier("Ctrl + F11", out mod, out key);
                    Application.RemoveMessageFilter(this);
                    Application.AddMessageFilter(this);
                    stop = CommonMethods.RegisterHotKey(this.Handle, stopHotkeyId, mod, key);
                    Application.DoEvents();
                }
            }
            catch (Exception exception)
            {
                Automation.Common.Log.Write(Log.Modules.IDE, Log.LogTypes.Error, "", "", exception);
            }
        }

        public void UnregisterStartRecordingHotkey()
        {
            CommonMethods.UnregisterHotKey(this.Handle, startHotkeyId);
        }

        /// <summary>
        /// After the stop key is freed, the start hotkey is registered again so that a new
        /// recording can be started from the keyboard.
        /// </summary>
        public void UnregisterStopRecordingHotkey()
        {
            CommonMethods.UnregisterHotKey(this.Handle, stopHotkeyId);
            RegisterStartRecordingHotkey();

        }

        #region Events

        private void OnSystemLogClick(object sender, EventArgs e)
        {
            frmSystemLogReport revLogReport = new frmSystemLogReport();
            revLogReport.ShowDialog();
        }

        /// <summary>
        /// Works only when the product type is Server or Control_Room; for any other type the click
        /// does nothing. The selected files are copied into the folder held in the selected tree
        /// node's Tag, and existing files of the same name are overwritten.
        /// </summary>
        private void OnImportFilesClick(object sender, EventArgs e)
        {
            try
            {
                Automation.Common.Routines.ProductTypes Folder = Automation.Common.Routines.GetProductType();
                if (Folder == Routines.ProductTypes.Server || Folder == Routines.ProductTypes.Control_Room)
                {

                    // The filter limits the dialog to .sch files.
                    openFileDialog.Filter = "DataWeaver Sources(*.sch)|*.sch";
                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                        return;

                    string[] arrSelectedFiles = openFileDialog.FileNames;
                    foreach (string file in arrSelectedFiles)
                    {
                        string dest = Path.Combine(selectedNode.Tag.ToString(), Path.GetFileName(file));

                        File.Copy(file, dest, true);
                        // DoEvents lets the form repaint between copies when many files are
                        // selected.
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Write(Log.Modules.IDE, Log.LogTypes.Error, "", "", exc);
            }
        }

        /// <summary>
        /// The link opened depends on the product name: one value opens the cloud link and every
        /// other value opens the home page link.
        /// </summary>
        private void OnOnlineHelpClick(object sender, EventArgs e)
        {
            string oemName = Automation.Common.Routines.GetProductName(false);

            if (oemName == GlobalMessages.OEM_AA)
            {
                System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.IDE, WebLinksConfiguration.LinkName.AA_CLOUD));
            }
            else
            {
                System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.IDE, WebLinksConfiguration.LinkName.HOMEPAGE));
            }
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            frmAboutUS aboutus = new frmAboutUS();
            aboutus.ShowDialog();
        }

        private void OnRecordClick(object sender, System.EventArgs e)
        {
            CheckForHelpUpdate(true);

        }

        private void OnMenuItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            OnRestoreFromTray(null, EventArgs.Empty);
        }

        private void OnTaskListMouseClick(object sender, MouseEventArgs e)
        {
            OnRestoreFromTray(null, EventArgs.Empty);
        }

        private void OnTreeViewMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UpdateMenuState(null, null);
            }
        }

        /// <summary>
        /// A right click with a selection opens the task context menu at a fixed offset from the
        /// mouse point. Any other click reloads the properties panel, but only when the panel
        /// already holds a task and that task's path differs from the selected row. Clicking the
        /// same row again therefore does not reload it.
        /// </summary>
        private void OnTaskListMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //shows context menu on right click
                if (e.Button == MouseButtons.Right && taskListView.SelectedIndices.Count > 0)
                {
                    taskContextMenu.Show(this, new Point(e.X + 240, e.Y + 140));
                }
                else if (taskListView.SelectedIndices.Count > 0
                    && taskListView.Items.Count > 0
                    && null != this.propertiesPanel.Task
                    && this.propertiesPanel.Task.FilePath != TaskFiles[this.taskListView.SelectedIndices[0]].GetLabel())
                {
                    this.ShowSelectedTaskProperties();
                }
                
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.IDE, Log.LogTypes.Error, "", "", exception);
            }
        }

        /// <summary>
        /// Shows the form again, maximized and in the taskbar, after it was hidden to the tray.
        /// </summary>
        private void OnRestoreFromTray(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Maximized;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// The log is shown only when the list has at least one task; otherwise an information box
        /// says there are no tasks to show.
        /// </summary>
        private void OnShowLogClick(object sender, System.EventArgs e)
        {
            if (taskListView.Items.Count > 0)
            {
                this.propertiesPanel.ShowLog();
            }
            else
            {
                MessageBox.Show(frmMessagesCtrl.MESSAGE_NO_TASKS_TO_SHOW, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void linkLabel1_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.IDE, WebLinksConfiguration.LinkName.SUPPORT));
        }

        /// <summary>
        /// The font is rebuilt in bold and the old one is disposed after it is replaced, so each
        /// hover releases the font it replaces. The leave handler below does the same for the
        /// regular style.
        /// </summary>
        private void OnLinkLabelMouseEnter(object sender, MouseEventArgs e)
        {
            Font oldFont = InfoLinkLabel.Font;
            InfoLinkLabel.Font = new Font(oldFont, FontStyle.Bold);
            oldFont.Dispose();
        }

        private void OnLinkLabelMouseLeave(object sender, EventArgs e)
        {
            Font oldFont = InfoLinkLabel.Font;
            InfoLinkLabel.Font = new Font(oldFont, FontStyle.Regular);
            oldFont.Dispose();
        }

        /// <summary>
        /// Ctrl+C runs OpenSelectedTask, which makes a saved copy of the selected task.
        /// </summary>
        private void listViewTasks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                OnSelectedTaskChanged(null, null);
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                OpenSelectedTask(null, null);
            }
        }

        /// <summary>
        /// A direct child of the root folder is deleted only if its name is not in
        /// ReservedFolderNames; deeper folders are deleted without that check. For example,
        /// "Root\My Tasks" splits into two parts, so "My Tasks" is checked against the reserved
        /// names.
        /// </summary>
        private void OnTreeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                bool del = true;
                if (selectedNode == null)
                    return;
                string[] pathtodelete = selectedNode.FullPath.Split('\\');
                if (pathtodelete.Length == 2)
                {
                    foreach (string s in ReservedFolderNames)
                    {
                        if (pathtodelete[1] == s)
                        {
                            del = false;
                            break;
                        }
                    }
                    if (del == true)
                        DeleteFolder(null, null);
                }
                else
                {
                    DeleteFolder(null, null);
                }
            }
        }

        /// <summary>
        /// The File menu is rebuilt from scratch each time it opens. Its fixed items come first,
        /// then the recent-file entries and their separator, then the items that depend on
        /// permissions. Clearing the list first keeps the recent entries from building up on each
        /// opening.
        /// </summary>
        private void OnRecentFilesOpening(object sender, EventArgs e)
        {
            this.fileMenuItem.DropDownItems.Clear();
            this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newMenuItem, recordMenuItem, footerSeparator, openMenuItem, importMenuItem, fileMenuSeparator, exitMenuItem, helpMenuItem, editSeparator });
            this.ApplyShortcutKeys(true);
            // With product type None the editor items are always shown; otherwise they follow
            // createPermitted.
            if (Automation.Common.Routines.GetProductType() == Routines.ProductTypes.None)
            {
                this.EditorVisibility(true);
            }
            else
            {
                this.EditorVisibility(createPermitted);
            }
            // Recent entries are stored relative to the application path. Each one is labelled
            // with a number from 1 and its file name, for example "1 | demo.atmn", and the full
            // path is kept in Tag for OnRecentFileClick.
            string[] MRU = UserConfiguration.GetValue(ProductComponents.Client, Constants.KEY_FIXED_LIST);
            int MRUindex = 0;
            if (MRU != null)
            {
                
                foreach (string s in MRU)
                {
                    MRUindex += 1;
                    string filepath = Path.Combine(Automation.Common.Routines.GetApplicationPath(), s);
                    ToolStripMenuItem recentfile = new ToolStripMenuItem(MRUindex + " | " + Path.GetFileName(filepath), null, new EventHandler(OnRecentFileClick));
                    recentfile.Tag = filepath;
                    fileMenuItem.DropDownItems.Add(recentfile);
                }
                // The separator is added only when at least one recent entry was added, so an
                // empty list leaves no stray line.
                if (MRUindex > 0)
                {
                    fileMenuItem.DropDownItems.Add(recentFilesSeparator);
                }
            }
            // This item is added only when the client is online, has create permission and is
            // floating.
            if (Global.IsOnline && Global.ClientInfo.PermissionsGranted.IsCreatePermitted && Global.ClientInfo.IsFloating)
            {
                fileMenuItem.DropDownItems.Add(dialogCloseMenuItem);
            }
            fileMenuItem.DropDownItems.Add(detailsMenuItem);
        }

        /// <summary>
        /// If the file still exists, it opens in the editor. Otherwise the user is told it is
        /// missing, and the entry is removed from the stored list in relative form, which is how
        /// the list stores it.
        /// </summary>
        private void OnRecentFileClick(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            if (File.Exists(menu.Tag.ToString()))
            {
                Global.OpenEditor(menu.Tag.ToString());
            }
            else
            {
                MessageBox.Show("File " + Path.GetFileName(menu.Tag.ToString()) + " not found", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                UserConfiguration.DeleteEntryInFixedList(ProductComponents.Client, Constants.KEY_FIXED_LIST, Routines.ConvertToRelativePath(menu.Tag.ToString()));
            }
        }

        private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Properties is disabled when pendingFiles has exactly two parts and the second is the
            // root folder name. In every other case it is enabled.
            if (pendingFiles.Length == 2 && pendingFiles[1] == ROOT_FOLDER_NAME)
            {
                PropertiesMenuItem.Enabled = false;
            }
            else
            {
                PropertiesMenuItem.Enabled = true;
            }

        }



        /// <summary>
        /// Keeps a single schedule manager form and creates it only on the first call. Later calls
        /// just restore it and bring it to the front.
        /// </summary>
        private void ShowScheduleManager()
        {
            try
            {
                if (null == scheduleManagerForm)
                {
                    scheduleManagerForm = new frmScheduleManager();
                    scheduleManagerForm.Visible = false;

                    // A loading form stays on screen while LoadForm runs and is always hidden and
                    // disposed. If loading throws, the new form is disposed and the field reset to
                    // null so that the next call builds it again. The error is then rethrown and
                    // logged by the outer catch.
                    frmLoading l = new frmLoading();
                    try
                    {
                        l.Show();
                        Application.DoEvents();
                        scheduleManagerForm.LoadForm();
                    }
                    catch
                    {
                        scheduleManagerForm.Dispose();
                        scheduleManagerForm = null;
                        throw;
                    }
                    finally
                    {
                        l.Hide();
                        l.Dispose();
                    }
                    scheduleManagerForm.Visible = true;
                    // The handler is attached only after a load succeeds, and only once, because
                    // this block runs only while the field is null.
                    scheduleManagerForm.OnScheduleManagerFormClosed += new frmScheduleManager.OnScheduleManagerFormClosedHandler(ClearScheduleManager);
                }
                if (null != scheduleManagerForm)
                {
                    scheduleManagerForm.WindowState = FormWindowState.Normal;
                    scheduleManagerForm.Show();
                    scheduleManagerForm.BringToFront();
                    scheduleManagerForm.Focus();
                }
            }
            catch (Exception err)
            {
                Log.Write(Log.Modules.IDE, Log.LogTypes.Error, "", "", err);
            }


        }

        /// <summary>
        /// Opens the trigger manager as a modal dialog, preset to the selected task's path if a row
        /// is selected. Afterwards the properties panel is refreshed for the selection, or cleared
        /// and disabled when there is none.
        /// </summary>
        private void ShowTriggerManager()
        {
            frmTriggerManager objTriggerManager = new frmTriggerManager();
            if (taskListView.SelectedIndices.Count > 0)
            {
                objTriggerManager.DefaultTaskPath = TaskFiles[this.taskListView.SelectedIndices[0]].GetLabel();
            }
            objTriggerManager.ShowDialog();
            objTriggerManager.Dispose();
            if (taskListView.SelectedIndices.Count > 0)
                this.ShowSelectedTaskProperties();
            else
            {
                propertiesPanel.ClearPropertyTab();
                propertiesPanel.EnableDisablePropertyTab(false);
            }
        }

        /// <summary>
        /// Setting isBusy and removing the tray menu stops a second tray action from starting while
        /// one is running. RestoreTrayMenu undoes both, and the two must always be called as a
        /// pair.
        /// </summary>
        private void SuppressTrayMenu()
        {
            isBusy = true;
            trayIcon.ContextMenuStrip = null;
        }

        private void RestoreTrayMenu()
        {
            trayIcon.ContextMenuStrip = trayContextMenu;
            isBusy = false;
        }

        /// <summary>
        /// A click while isBusy is set is ignored. The tray menu is removed for the length of the
        /// call and put back once it returns.
        /// </summary>
        private void OnTrayRecordClick(object sender, EventArgs e)
        {
            if (isBusy)
                return;
            SuppressTrayMenu();
            OnNewTaskMenuClick(null, null);
            RestoreTrayMenu();
        }

        private void OnTrayStopClick(object sender, EventArgs e)
        {
            if (isBusy)
                return;
            SuppressTrayMenu();
            OnRecordRequested(null, null);
            RestoreTrayMenu();
        }
        #endregion
    }
}
