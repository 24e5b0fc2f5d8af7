/*
 * Manages the strip of task tabs held in TrapLoaderCtrl and the editor controls that follow the
 * active task. OpenFile validates each chosen path and hands it to createNewTask. createNewTask
 * loads the task, checks its load error, edit password and e-mail notification flag, then wraps it
 * in a TaskTab wired to the form's tab-change, activate and close handlers. Mouse-wheel
 * navigation, saving and duplicate detection all walk TrapLoaderCtrl.Controls and rely on each
 * TaskTab's Index and on TrapLoaderCtrl.ActiveTasklabel. frmLoaderForm is shown around long work
 * and must be hidden before any message box or login prompt, and Application.DoEvents lets the UI
 * repaint between steps.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;
using System.Reflection;

using Automation.Core;
using Automation.Common;
using Automation.Core.TaskModel;
using static Automation.Core.Shared.Enums;
using Automation.Core.Shared;
using Automation.Common.UI.Forms;
using TALRETRA.CustomControls;
using TALRETRA.EditorX.Controller;

namespace TALRETRA.EditorX.App
{	
	/// <summary>
	/// Description of TaskEditor.
	/// </summary>
	public partial class TaskEditor : AAForm
	{	
		/// <summary>
		/// Returns false when ESC was pressed or the task is rejected (load error, cancelled login,
		/// unavailable notification feature), and true when a tab is added or an already open tab
		/// is switched to. A missing or empty filePath produces a new unnamed task.
		/// </summary>
		bool createNewTask(string fileName, bool openFl, string filePath) { 
            try
            {
                // If User has hit ESC, then don't proceed
                if (isEscButtonPressed)
                    return false;
				
                // Set only after an existing file has loaded and passed every check, and later
                // used to mark the new tab as not unsaved.
                bool opened = false;
                //To avoid multiple task are open, if same task is already opened dont reopen
                if (GetActiveTaskViewer() != null && !string.IsNullOrEmpty(filePath))
                {
                    // Only checked when some viewer is active and a path was given; the loader is
                    // hidden because nothing new is loaded.
                    if (SwitchToTaskAlreadyOpen(filePath))
                    {
                        frmLoaderForm.Hide();
                        Application.DoEvents();
                        return true;
                    }
                }

                Task task = null;
                if (System.IO.File.Exists(filePath))
                {
                    task = new Task(filePath, TaskOpenModes.Normal);
					
                    // An error equal to the localized empty-script message is tolerated, so an
                    // empty task file still opens; any other error aborts the open.
                    if (!string.IsNullOrEmpty(task.LastErrorMessage) && !task.LastErrorMessage.Equals(FormsHelper.GetLocalizedMessage(Automation.Core.Shared.Constants.EMPTY_SCRIPT)))
                    {
                        frmLoaderForm.Hide();
                        Application.DoEvents();
                        // The lowercased error is matched by prefix, so a version mismatch gets a
                        // fixed informational message instead of the raw error text.
                        if (task.LastErrorMessage.ToLower().StartsWith(Automation.Core.Shared.Constants.VERSION_INCOMPATIBILITY))
                        {
                            MessageBox.Show(AppConstants.taskeditor_MsgboxVersion, AppConstants.title_MsgboxElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show(task.LastErrorMessage, AppConstants.title_MsgboxElveRo, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        if (task != null)
                            task.Close();
                        // When no tab remains in TrapLoaderCtrl, the editor form itself is hidden;
                        // several abort paths below repeat this.
                        if (TrapLoaderCtrl.Controls.Count == 0)
                        { this.Hide(); }
                        return false;
                    }
                    // The loader is hidden first so the login box can take input; ShowLoginBox may
                    // return a different Task instance, which replaces the one loaded above.
                    if (task.IsPasswordRequired(PasswordOptions.EditTime))
                    {
                        DialogResult dres = System.Windows.Forms.DialogResult.Cancel;
                        frmLoaderForm.Hide();
                        Application.DoEvents();
                        task = ShowLoginBox(filePath, task, out dres);
                        if (dres == System.Windows.Forms.DialogResult.OK)
                        {
                            // A successful login can still leave an error on the task, in which
                            // case it is closed and the open fails.
                            if (task.LastErrorMessage.Trim().Length > 0)
                            {
                                MessageBox.Show(task.LastErrorMessage, ErrorMessages.title_OpenTask, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                task.Close();
                                return false;
                            }
                        }
                        else
                        {
                            if (TrapLoaderCtrl.Controls.Count == 0)
                            { this.Hide(); }
                            return false;
                        }
                        // The loader comes back only after a successful login, so the remaining
                        // steps run with it visible.
                        frmLoaderForm.Show();
                        Application.DoEvents();
                    }

                    //BugID: 10101 -- Begin
                    //Check if the task was created by Email Notification Feature.
                    if (!FeatureAvailibility.EmailNotificationFeature && task.Properties.IsNotifyEMail)
                    {
                        // A task flagged for e-mail notification cannot be opened when that
                        // feature is unavailable.
                        MessageBox.Show(string.Format(AppConstants.editiorx_MsgBoxTaskNotification, FeatureAvailibility.FeatureName), FeatureAvailibility.FeatureName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Application.DoEvents();
                        if (TrapLoaderCtrl.Controls.Count == 0)
                        { this.Hide(); }
                        return false;
                    }
                    //BugID: 10101 -- End
                    opened = true;
                }
                else
                {
                    task = new Task();
                }

                TaskTab currentTab = new TaskTab();

                if (opened)
                {
                    // Only a task loaded from disk is marked as saved; a new blank task keeps the
                    // TaskTab default.
                    currentTab.IsTaskUnSaved = false;
                }
                Application.DoEvents();

                currentTab.BackColor = Color.FromArgb(209, 167, 119);
                // These three handlers connect the tab back to this form for tab switching,
                // activation and closing.
                currentTab.BeforeTabChanged += new TaskTab.TabChanged(GetTaskViewerStatus);
                currentTab.OnTaskActivate += new TaskTab.TaskActivateDelegate(ActivateTask);
                currentTab.OnClosing += new TaskTab.ClosingDelegate(CloseTask);
                currentTab.Visible = true;
                // Index is the count before the Add, so the first tab gets 0 and the third gets 2;
                // GetTask and the wheel navigation look tabs up by this value.
                currentTab.Index = TrapLoaderCtrl.Controls.Count;
                TrapLoaderCtrl.Controls.Add(currentTab);
                TrapLoaderCtrl.EnsureVisible(currentTab);
                currentTab.Task = task;
                Application.DoEvents();

                if (System.IO.File.Exists(filePath))
                {
                    // The tab shows the formatted file name, while Tag and the tooltip keep the
                    // full path; if the formatted name is empty the tab keeps its default text.
                    string tabFileName = GetFormattedTaskName(System.IO.Path.GetFileName(filePath));
                    if (!string.IsNullOrEmpty(tabFileName))
                    {
                        currentTab.Text = tabFileName;
                        currentTab.Tag = filePath;
                        currentTab.TabToolTip = filePath;
                    }
                }

                else
                {
                    // New tasks get a numbered display name that doubles as Tag and tooltip, since
                    // they have no path yet.
                    currentTab.Text = string.Format(AppConstants.editor_Taskname, GetNewTaskNumber());
                    currentTab.Tag = currentTab.Text;
                    currentTab.TabToolTip = currentTab.Text;
                }
                Application.DoEvents();

                if (System.IO.File.Exists(filePath)) {

                    // The viewer is asked to open the file only after the tab holding the task has
                    // been added and given its Task.
                    GetActiveTaskViewer().OpenTask();
                }
                // openFl picks one of two opposite pairings of ToggleControls and ToggleRunMenu;
                // OpenFile passes false.
                if (openFl)
                { 
                    ToggleControls(true); 
                    ToggleRunMenu(false);
                }
                else
                { 
                    ToggleControls(false); 
                    ToggleRunMenu(true); 
                }
				
                currentTab.Show();
				
                // SetFocus queues the focus call, so it runs after this method returns to the
                // message loop.
                SetFocus();
				
                GC.Collect();
				
            }
            catch (Exception ex) {
                frmLoaderForm.Hide();
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex);				
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
			
			
            return true;
        }
		
        #region scroll tabs
        /// <summary>
        /// A negative Delta (wheel turned toward the user) moves to the next tab, a positive one to
        /// the previous tab; a zero Delta does nothing.
        /// </summary>
        void TaskEditor_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                //DownKey
                highlightNextTab();
            }
            if (e.Delta > 0)
            {
                //UpKey
                highlighPreviousTab();
            }

        }
        /// <summary>
        /// Deactivates the active tab and activates the next control in tab order. When that tab's
        /// Index passes the last visible slot, the tab one visible-count to its left is hidden:
        /// with 4 visible tabs and a next Index of 5, the tab with Index 1 is hidden.
        /// </summary>
        private void highlightNextTab()
        {
            foreach (TaskTab tabs in TrapLoaderCtrl.Controls)
            {
                if (tabs.IsActive)
                {
                    tabs.IsActive = false;
                    TaskTab nextTab = (TaskTab)TrapLoaderCtrl.GetNextControl(tabs, true);
                    if (nextTab != null)
                    {
                        if (nextTab.Index > TrapLoaderCtrl.GetVisibleTabCount - 1)
                        {
                            TaskTab LeftTab = GetTask(nextTab.Index - TrapLoaderCtrl.GetVisibleTabCount);
                            LeftTab.Visible = false;
                            nextTab.TabActivate();
                        }
                        else
                        {
                            nextTab.TabActivate();
                        }
                    }
                    else
                        //Switch to first tab
                        tabs.TabActivate();
                    TrapLoaderCtrl.EnsureVisible(nextTab);
                    break;
                }
            }
        }
        /// <summary>
        /// Linear search by Index; returns null when no tab has that Index.
        /// </summary>
        private TaskTab GetTask(int index)
        {
            foreach (TaskTab taskX in TrapLoaderCtrl.Controls)
            {
                if (taskX.Index == index)
                    return taskX;
            }
            return null;
        }
        /// <summary>
        /// Moves one tab to the left by Index; on the tab with Index 0 nothing changes.
        /// </summary>
        private void highlighPreviousTab()
        {
            TaskTab panelX;
            foreach (TaskTab panel in TrapLoaderCtrl.Controls)
            {
                if (panel.IsActive)
                {
                    if (panel.Index > 0)
                    {
                        panelX = GetTask(panel.Index - 1);
                        panel.IsActive = false;
                        panelX.TabActivate();
                        // Made visible again because highlightNextTab may have hidden it while
                        // scrolling right.
                        panelX.Visible = true;
                        TrapLoaderCtrl.EnsureVisible(panelX);
                        break;
                    }
                }
            }
        }
        #endregion
		
		///<summary>
        ///To disable the actions
        ///</summary>
        ///<param name="Disable">Not used; actions are disabled while the visualizer is open</param>
        private void EnableActions(bool Disable)
        {
            
            // The parameter is ignored: tabs and actions are disabled while the active viewer is
            // in visualize mode and enabled otherwise, so an active viewer must exist.
            if (GetActiveTaskViewer().IsVisualize)
            {
                EnableTabsOnNewTask(false);
                return;
            }
            else if (!GetActiveTaskViewer().IsVisualize)
            {
                EnableTabsOnNewTask(true);
            }
        }
       
        /// <summary>
        /// Enables or Disables Tabs
        /// </summary>
        /// <param name="flag">true to enable, false to disable</param>
        private void EnableTabsOnNewTask(bool flag)
        {
            // Recorder Tab
            if (tabControlMain.Text.Equals(AppConstants.editor_Recording))
            {
                // On the recording tab a wider set of editing, search and help controls follows
                // the flag; other tabs toggle only the editor panel and main tab control.
                editorPanel.Enabled = flag;
                tabControlMain.Enabled = flag;
                panelEditFunctions.Enabled = flag;
                lnkUndo.Enabled = flag;
                // Both branches end with Redo and Copy disabled: with flag true they get !flag,
                // with flag false they get flag.
                if (flag)
                {
                    lnkRedo.Enabled = !flag;
                    lnkCopy.Enabled = !flag;
                }
                else
                {
                    lnkRedo.Enabled = flag;
                    lnkCopy.Enabled = flag;
                }
                btnVariableTest.Enabled = flag;
                panelAddCommand.Enabled = flag;
                find_variable.Enabled = flag;
                buttonFindNext.Enabled = flag;
                btnGoToLine.Enabled = flag;
                btnSendFeedback.Enabled = flag;
                btnInfo.Enabled = flag;
                btnWhatsNew.Enabled = flag;
                btnHelp.Enabled = flag;

            }
            else
            {
                editorPanel.Enabled = flag;
                tabControlMain.Enabled = flag;
            }

            // These controls follow the flag on every tab.
            tabControl2.Enabled = flag;
            mnuNew.Enabled = flag;
            btnCtrl.Enabled = flag;
            
            // When the active tab has IsTaskUnSaved set, the three save commands are disabled
            // whatever the flag is; otherwise they follow the flag.
            if (TrapLoaderCtrl.ActiveTasklabel != null && TrapLoaderCtrl.ActiveTasklabel.IsTaskUnSaved)
            {
                mnuSave.Enabled = false; toolStripButtonSave.Enabled = false; saveAllTasksToolStripMenuItem.Enabled = false;
            }
            else
            {
                mnuSave.Enabled = flag;
                toolStripButtonSave.Enabled = flag;
                saveAllTasksToolStripMenuItem.Enabled = flag;
            }
                        
        }

        /// <summary>
        /// The run menu is switched off while the step runs and switched back on only when
        /// ExecuteRunStep returns true; on false or an exception it stays in the state set before
        /// the run.
        /// </summary>
        public void taskViewer_OnRunFromStep(int index)
        {
            try
            {
                ToggleRunMenu(false);
                if (ExecuteRunStep(index))
                {
                    ToggleRunMenu(true);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex);
            }
        }
		
        /// <summary>
        /// The flag is ignored; task menus are enabled exactly when a viewer is active, and any
        /// exception is swallowed.
        /// </summary>
        public void taskViewer_OnDebugEnabled(bool flag)
        {
            try
            {
                EnableTaskMenus(GetActiveTaskViewer() != null);
            }
            catch (Exception) { }
        }
		
        /// <summary>
        /// Marks the active task as changed. The first ChangeVariableValue sets IsTaskUnSaved; a
        /// later one returns early. Every other path ends by clearing IsSaved and appending a
        /// single "*", so "Task 1" becomes "Task 1*" and stays so on later updates.
        /// </summary>
        public void taskViewer_OnTaskUpdate(TaskActions action)
        {
            try
            {
                #region Variable Observer
                if (TaskActions.ChangeVariableValue == action)
                {
                    if (TrapLoaderCtrl.ActiveTasklabel.IsTaskUnSaved)
                    { 
                        return; 
                    }
                    else
                    {
                        ToggleControls(true);
                        ToggleRunMenu(false);
                        TrapLoaderCtrl.ActiveTasklabel.IsTaskUnSaved = true;
                    }
                }
				
                else if (action == TaskActions.ChangevarValue)//for setting the command explorer mode to false from normal
                {
                    ToggleControls(false);
                }
                #endregion
				
                // This setting is overridden below whenever a viewer is active, since the final
                // ToggleRunMenu(false) runs last.
                ToggleRunMenu(true);
				
                if (GetActiveTaskViewer() != null)
                {
                    TaskViewer taskView = GetActiveTaskViewer();
                    taskView.IsSaved = false;
                    if (!TrapLoaderCtrl.ActiveTasklabel.Text.EndsWith("*"))
                        TrapLoaderCtrl.ActiveTasklabel.Text = TrapLoaderCtrl.ActiveTasklabel.Text + "*";
                    ToggleControls(true); ToggleRunMenu(false);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty);
            }
        }
		
        /// <summary>
        /// Invoked when Snap Image check box state is changed in TaskViewer Control
        /// </summary>
        public void taskViewer_OnEnableDisableSnapImage(bool toggle)
        {
            // The stored flag is applied by calling the menu item's own click handler, so both
            // routes share one code path.
            enableSnapimage = toggle;
            mnu_EnableSnapImage_Click(null, null);
        }
        /// <summary>
        /// Invoked when variable watch  Image check box state is changed in TaskViewer Control
        /// </summary>
        public void taskViewer_OnEnableDisableVarWatch(bool toggle)
        {
            // Same pattern as the snap image toggle: store the state, then reuse the menu click
            // handler.
            blnVarWatchEnabled = toggle;
            enableDisableWatchVar_Click(null, null);

        }
		
		
        /// <summary>
        /// To check and active if this task is already opened.
        /// </summary>
        /// <param name="Path">File path of task</param>
        /// <returns>true, if found</returns>
        private bool SwitchToTaskAlreadyOpen(string Path)
        {
            try
            {
                foreach (TaskTab taskTab in TrapLoaderCtrl.Controls)
                {
                    if (Path.Equals(taskTab.Task.FilePath))
                    {
                        taskTab.TabActivate();
                        TrapLoaderCtrl.EnsureVisible(taskTab);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex) { Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex); return false; }
        }
		
        /// <summary>
        /// Refresh the TaskTab on resizing
        /// </summary>
        private void TaskEditor_Resize(object sender, EventArgs e)
        {
            // ResizeOperation already resets the visible count; when maximized it is done again so
            // tabs added beyond the old width are shown.
            ResizeOperation();
            //When resizing, to make sure new tabs are visible
            if (this.WindowState == FormWindowState.Maximized)
            {
                TrapLoaderCtrl.ResetVisibleCount();
                TrapLoaderCtrl.EnsureVisible(TrapLoaderCtrl.ActiveTasklabel);
            }
        }
		
        private void ResizeOperation()
        {
            try
            {
                // The split panel fills its parent less 3 pixels, and both tree panes start under
                // pictureBox1 and fill the rest: a 600 px parent with the picture at Top 0 and
                // Height 40 gives Height 597, tree Top 40, tree Height 557 and tveTaskEdit Height
                // 555.
                splitEditorTab.Height = splitEditorTab.Parent.Height - 3;
                taskTreeTabControl.Top = pictureBox1.Top + pictureBox1.Height;
                tabControl3.Top = pictureBox1.Top + pictureBox1.Height;
                taskTreeTabControl.Height = splitEditorTab.Height - pictureBox1.Top - pictureBox1.Height;
                tabControl3.Height = splitEditorTab.Height - pictureBox1.Top - pictureBox1.Height;
                tveTaskEdit.Height = taskTreeTabControl.Height - 2;
                // Keeps btnCtrl aligned to the right edge of the tab strip at its current Y
                // position.
                btnCtrl.Location = new Point(TrapLoaderCtrl.Location.X + (TrapLoaderCtrl.Width - btnCtrl.Width), btnCtrl.Location.Y);
                TrapLoaderCtrl.ResetVisibleCount();
                TrapLoaderCtrl.EnsureVisible(TrapLoaderCtrl.ActiveTasklabel);
            }
            catch (Exception ex) { Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty); }
        }
		
        /// <summary>
        /// The command list tab shows the command tree; any other tab shows tabControl3 instead.
        /// </summary>
        private void SelectCommandListTab(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedValue == AppConstants.editor_commandListTab)
                {
                    tabControl3.Hide();
                    tveTaskEdit.Show();
                    taskTreeTabControl.Show();
                }
                else
                {
                    tabControl3.Show();
                    tveTaskEdit.Hide();
                    taskTreeTabControl.Hide();
                }
            }
            catch (Exception ex) { Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty); }
        }
		
        /// <summary>
        /// Sorts the top level nodes of the tree by their text and sets the selected images
        /// </summary>
        private void SortTreeNodes(TreeView treeView)
        {
            try
            {
                // Node texts are copied and sorted with the default string comparer, then each
                // node is moved to its sorted position: [C, A, B] becomes [A, C, B] after position
                // 0 and [A, B, C] after position 1.
                string[] nodeTexts = new string[treeView.Nodes.Count];
                for (int i = 0; i < treeView.Nodes.Count; i++)
                {
                    nodeTexts[i] = treeView.Nodes[i].Text;
                }
                Array.Sort<string>(nodeTexts);
                for (int position = 0; position < nodeTexts.Length; position++)
                {
                    for (int j = 0; j < treeView.Nodes.Count; j++)
                    {
                        if (treeView.Nodes[j].Text.Equals(nodeTexts[position]))
                        {
                            TreeNode node = treeView.Nodes[j];
                            treeView.Nodes.RemoveAt(j);
                            treeView.Nodes.Insert(position, node);
                        }
                    }
                }
                foreach (TreeNode parentNode in treeView.Nodes)
                {
                    // Top-level nodes keep their own image when selected, while every child uses
                    // one fixed selected image index.
                    parentNode.SelectedImageIndex = parentNode.ImageIndex;
                    if (parentNode.Nodes != null)
                    {
                        foreach (TreeNode childNode in parentNode.Nodes)
                            childNode.SelectedImageIndex = 53;
                    }
                }
            }
            catch (Exception ex) { Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty); }
        }
		
        private void tabControl1_Selected(object sender, EventArgs e)
        {
            try
            {
                // Unlike SelectCommandListTab, the selected value is lowercased before it is
                // compared with the constant.
                if (tabControl1.SelectedValue.ToLower() == AppConstants.editor_commandListTab)
                {
                    //Dont hide design TreeView
                    tabControl3.Hide();
                    tveTaskEdit.Show();
                    taskTreeTabControl.Show();
                }
                else
                {
                    tabControl3.Show();
                    tveTaskEdit.Hide();
                    taskTreeTabControl.Hide();
                }
            }
            catch (Exception ex) { Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty); }
        }
		
        private void UpdateTaskEditMenus(object sender, EventArgs e)
        {
            // Task menus are enabled only while a viewer is active.
            EnableTaskMenus(GetActiveTaskViewer() != null);
        }
		
        /// <summary>
        /// Opens the tasks using the file browsing utility
        /// Validates the task for opening
        /// Checks if its already opened or opens new window to open
        /// </summary>
        private void OpenFile(object sender, EventArgs e)
        {
            try
            {
                // Falls back to the user's personal documents folder when the remembered directory
                // no longer exists; several files may be chosen at once.
                using (OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog())
                {
                    //Set the initial directory where the tasks are saved as the initial directory
                    if (System.IO.Directory.Exists(initDirectory))
                    {
                        openFileDialog1.InitialDirectory = initDirectory;
                    }
                    else
                    {
                        openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    openFileDialog1.Filter = String.Format(AppConstants.TASK_FILES, Routines.GetProductName(false), Automation.Common.EnvironmentVariables.EXT_TASKFILE);
                    openFileDialog1.Multiselect = true;
                    if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            frmLoaderForm.Show();
                            Application.DoEvents();
                            foreach (string strFile in openFileDialog1.FileNames)
                            {
                                // The first path outside the application's task area stops the
                                // whole loop; files already opened stay open, and the finally
                                // block still hides the loader and resets the cursor.
                                if (!Routines.IsValidAAPath(strFile))
                                {
                                    frmLoaderForm.Hide();
                                    string strfilePath = Routines.GetApplicationPath() + Automation.Common.EnvironmentVariables.TASKS_FOLDER;
                                    MessageBox.Show(string.Format(AppConstants.msg_TaskNotFromApplicationPath, strfilePath), AppConstants.title_MsgboxElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                // Only a successful open is added to the recent file list, but
                                // initDirectory moves to each file's folder, so the next dialog
                                // starts where the last file was.
                                if (createNewTask(System.IO.Path.GetFileNameWithoutExtension(strFile), false, strFile))
                                {
                                    AddItemToFileList(strFile);
                                }
                                // Set Current Directory to static var
                                this.initDirectory = System.IO.Path.GetDirectoryName(strFile);
                                InitializeRecentFiles();
                            }
                        }
                        finally
                        {
                            frmLoaderForm.Hide();
                            Cursor = Cursors.Default;
                        }
                    }
                }
			
            }
            catch (Exception ex) { frmLoaderForm.Hide(); Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex); }
			
        }
		
		
		
		
        private void SetFocus()
        {
            // BeginInvoke queues the call on the viewer's thread, so focus is set after the
            // current event finishes.
            TaskViewer editorModule = GetActiveTaskViewer();
            if (editorModule != null)
                editorModule.BeginInvoke((MethodInvoker)editorModule.SetFocus);
        }
		
        /// <summary>
        /// Saves all the Unsaved tabs when user tries to save all the tasks
        /// Although it was not found in UI Design, this will help save all the tasks.
        /// </summary>
        private void SaveAllTabbedTasks()
        {
            try
            {
                // Walks the tabs from last to first, skipping controls that are not TaskTab,
                // activates each unsaved tab so the save menu handler runs with it active, then
                // returns to the tab active at the start.
                TaskTab previousTab = TrapLoaderCtrl.ActiveTasklabel;
                for (int k = TrapLoaderCtrl.Controls.Count - 1; k >= 0; k--)
                {
                    if (TrapLoaderCtrl.Controls[k].GetType() == typeof(TaskTab))
                    {
                        TaskTab currentTab = (TaskTab)TrapLoaderCtrl.Controls[k];
                        if (currentTab.IsTaskUnSaved)
                        {
                            currentTab.TabActivate();
                            TrapLoaderCtrl.EnsureVisible(currentTab);
                            mnuSaveTask_Click(null, null);
                            Application.DoEvents();
                        }
                    }
                }
                previousTab.TabActivate();
                TrapLoaderCtrl.EnsureVisible(previousTab);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty);
            }
        }
		
        /// <summary>
        /// The active viewer saves task.Task and returns an empty string on success. Success also
        /// requires ShowOutput to return true; the file is then added to the recent list and the
        /// output button enabled. Cancelled saves and external-change notices fail silently, and
        /// other messages are shown.
        /// </summary>
        private bool SaveTask(TaskTab task)
        {
            try
            {
                if (GetActiveTaskViewer() == null)
                    return false;
				
                string rtnValue;
                if (GetActiveTaskViewer() != null)
                {
                    rtnValue = GetActiveTaskViewer().SaveTask(false, task.Task);
                    //Check if the Task was saved 
                    if (rtnValue.Length.Equals(0))
                    {
                        if (!ShowOutput())
                            return false;
                        ToggleControls(false);
                        ToggleRunMenu(true);

                        AddItemToFileList(task.Task.FilePath);
                        GetActiveTaskViewer().IsSaved = true;
                        pbOutputWindow.Enabled = true;
                        return true;
                    }
                    else if (!rtnValue.Equals(AppConstants.SavingCancelled) && !rtnValue.Equals(AppConstants.task_modifiedexternally))
                    {
                        MessageBox.Show(rtnValue, AppConstants.title_MsgboxElveRo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                return false;
            }
            catch (Exception ex) { Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty); return false; }
        }
		
		
		
        /// <summary>
        /// Starts a move drag of the given node from tveTaskEdit; DoDragDrop blocks until the drop
        /// ends.
        /// </summary>
        private void DoDrag(System.Windows.Forms.TreeNode item, System.Windows.Forms.DragDropEffects eff)
        {
            tveTaskEdit.DoDragDrop(item, eff);
        }
		
        private void DoDragFromProject(System.Windows.Forms.TreeNode item, System.Windows.Forms.DragDropEffects eff)
        {
            tveTaskEdit.DoDragDrop(item, eff);
        }
		
        /// <summary>
        /// Left-button drags only; the dragged node is selected first so the drag carries it.
        /// Invoke runs the drag synchronously, so frmitemDrag is hidden after the drop has
        /// finished.
        /// </summary>
        private void treeview_CommandList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (!e.Item.Equals(this.tveTaskEdit.SelectedNode))
                    {
                        this.tveTaskEdit.SelectedNode = (System.Windows.Forms.TreeNode)e.Item;
                    }
                    Invoke(new TreeNodeDragDelegate(DoDrag), new object[] { this.tveTaskEdit.SelectedNode, DragDropEffects.Move });
                    if (NormalViewControl.frmitemDrag != null)
                        NormalViewControl.frmitemDrag.Visible = false;
                }
            }
            catch (Exception ex) { Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty); }
        }
		
        private void treeViewChildTask_nodemouseclick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Only leaf nodes add a command, and only when the click lies inside the node's
                // bounds, edges included: bounds X 20, Y 40, W 80, H 16 accept X 20 to 100 and Y
                // 40 to 56.
                if (tveTaskEdit.SelectedNode != null && tveTaskEdit.SelectedNode.FirstNode == null)
                {
                    if (e.X >= tveTaskEdit.SelectedNode.Bounds.X && e.Y >= tveTaskEdit.SelectedNode.Bounds.Y && e.X <= (tveTaskEdit.SelectedNode.Bounds.X + tveTaskEdit.SelectedNode.Bounds.Width) && e.Y <= (tveTaskEdit.SelectedNode.Bounds.Y + tveTaskEdit.SelectedNode.Bounds.Height))
                    {
                        AddCommand(tveTaskEdit.SelectedNode);
                    }
                }
            }
            catch (Exception ex) { Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty); }

        }
		
        private void AddCommand(TreeNode node)
        {
            try
            {
                if (GetActiveTaskViewer() == null)
                    return;

                TaskViewer editorModule = GetActiveTaskViewer();
                string tag = "";
                string name = "";
                // Index is the node's one-based position among its siblings, so the third child
                // gives "3".
                string index =Convert.ToString((node.Index + 1));
                if (node.Tag != null)
                {
                    // Tag and Name drop their first four characters; a value shorter than that
                    // throws, which is logged and no command is added.
                    tag = node.Tag.ToString().Substring(4);
                    if (!string.IsNullOrEmpty(node.Name))
                    {
                        name = node.Name.Substring(4);
                    }
                }
                else
                {
                    // Without a Tag, the command group is taken from the nearest ancestor whose
                    // Name starts with TASK_COMMANDS; if none exists, node becomes null and the
                    // exception is logged.
                    name = node.Name.Substring(4);
                    while (!node.Name.StartsWith(Automation.Core.Shared.Constants.TASK_COMMANDS))
                        node = node.Parent;
                    tag = node.Name.Substring(4);
                }

                // For the COMMANDS group the index sent is the text of the node that supplied the
                // tag instead of the position.
                if (tag.Equals(Automation.Core.Shared.Constants.COMMANDS))
                {
                    index = node.Text;
                }
                editorModule.AddCommand(tag, name, index);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, ex, string.Empty);
            }
        }
	}
}
