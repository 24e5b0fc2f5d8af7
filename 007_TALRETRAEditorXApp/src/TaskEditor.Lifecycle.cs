/*
 * Editor window lifecycle: startup, close, debugger shutdown and task tab handling. Loading starts
 * in TaskEditor_Load, which queues bgwLoadTask; RunBackgroundWork sends each job back to the UI
 * thread, and the completed handler hides the loader form. Tab activation, closing and removal go
 * through ActivateTask, CloseTask and RemoveTask, which share the active-tab state in
 * TrapLoaderCtrl and the single _taskViewer. Closing is decided in FormClosingAction from
 * closeRequested and eEijDimRhV, which NewInstanceMessageReceived and WndProc set before Close
 * runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MouseKeyboardLibrary;
using Automation.Common;
using Automation.Common.Communication;
using Automation.Util;
using Automation.Util.Configuration;
using TALRETRA.CustomControls;
using TALRETRA.EditorX.App.Shared;
using TALRETRA.EditorX.Controller;
using TALRETRA.Main;
using Routines = Automation.Common.Routines;
using Message = Automation.Common.Communication.Message;

namespace TALRETRA.EditorX.App
{
    public partial class TaskEditor : AAForm
    {

        #region Private Methods
        private void ShutDownAAEditor()
        {
            // Any exception from the steps below is logged and not rethrown, so the method can be
            // called from a worker thread without ending it.
            try
            {

                // The server thread is aborted and cleared only while it is still alive; a
                // finished thread keeps its reference.
                if (_serverThread != null)
                {
                    if (_serverThread.IsAlive)
                    {
                        _serverThread.Abort();
                        _serverThread = null;
                    }
                }

                MethodInvoker d = new MethodInvoker(EnableDisableMainForm);
                // Control.Invoke runs the delegate on the form's UI thread and waits for it, so
                // controls are not touched from the calling thread.
                Invoke(d);

                try
                {
                    // A shutdown request is sent to the connected peer only while the connection
                    // is up; a closed connection skips straight to the cleanup below.
                    if (_eventTracker != null && _eventTracker.IsConnected)
                    {
                        Message msg = new Message();
                        msg.ActionName = Message.Actions.ShutDownDebugger;
                        _eventTracker.SendMessage(msg);
                        Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Closed the editor from thread startCMDReceiver .", string.Empty);
                    }

                    // The debug-session flags are cleared before the tracker is torn down, so UI
                    // checks that read them no longer see an active session.
                    eHqf9Dmwpt = false;
                    _DisplaySnapPointTreeView = false;
                    enbfvjFktJ = false;
                    debugStarted = false;

                    if (_eventTracker != null)
                    {
                        _eventTracker.Stop();
                        // Unsubscribing with new delegate instances works because delegate
                        // equality compares target and method, so the form's handlers are detached
                        // and the tracker no longer refers to it.
                        _eventTracker.OnClientConnected -= new Server.OnClientConnectedHandler(Server_OnClientConnected);
                        _eventTracker.OnMessageReceived -= new Server.OnMessageReceivedHandler(Server_OnMessageReceived);
                        _eventTracker = null;
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is logged on its own, so EnableMainForm below still runs.
                    Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Unable to close the tcp connection. ", string.Empty, ex);
                }

                MethodInvoker d1 = new MethodInvoker(EnableMainForm);
                Invoke(d1);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Unable to shutdown the editor from the Thread startCMDReceiver. ", string.Empty, ex);
            }
        }

        private void StopDebugger()
        {
            try
            {
                // When the debug process is running and the tracker is connected, the debugger is
                // asked to shut itself down; in every other case the editor shuts down locally
                // through ShutDownAAEditor.
                Process process = Routines.GetProcessByName(Application.StartupPath, "TALRETRA.Debug.exe", true);

                if (process != null && _eventTracker != null && _eventTracker.IsConnected)
                {
                    Message msg = new Message();
                    msg.ActionName = Message.Actions.ShutDownDebugger;

                    _eventTracker.SendMessage(msg);
                }
                else
                {
                    ShutDownAAEditor();
                }
            }

            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Unable to shutdown the debugger.", string.Empty, ex);
            }
        }

        private void UpdateWatchVariables(Message e)
        {
            // The update is sent to the thread that owns NormalView, so Message parameters
            // received on a worker thread can be applied to the control.
            _taskViewer.NormalView.Invoke(new Action<SerializableDictionary<string, string>>(UpdateWatchVariableValues), new object[] { e.Parameters });
        }

        private void UpdateWatchVariableValues(SerializableDictionary<string, string> values)
        {
            _taskViewer.NormalView.UpdateWatchVariableValues(values);
        }

        /// <summary>
        /// Returns false when the user declines the prompt, when saving fails or on any exception,
        /// and true otherwise, even if debugging is not enabled or index is negative and nothing
        /// runs.
        /// </summary>
        bool ExecuteRunStep(int index)
        {
            try
            {
                // The prompt appears only while btnDebugStepInto is enabled; answering Yes saves
                // the active task first, and the run goes on only if that save succeeds.
                if (btnDebugStepInto.Enabled)
                {
                    DialogResult = MessageBox.Show("", AppConstants.ElveRoTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (DialogResult == DialogResult.Yes)
                    {
                        if (!SaveTask(TrapLoaderCtrl.ActiveTasklabel))
                        {
                            return false;
                        }
                        else
                        {
                            // GetFormattedTaskName returns an empty string on failure, so the tab
                            // label, tag and tooltip are only updated when a usable name comes
                            // back.
                            string taskName = GetFormattedTaskName(Path.GetFileName(TrapLoaderCtrl.ActiveTasklabel.Task.FilePath));
                            if (!string.IsNullOrEmpty(taskName))
                            {
                                TrapLoaderCtrl.ActiveTasklabel.Text = taskName;
                                TrapLoaderCtrl.ActiveTasklabel.Tag = TrapLoaderCtrl.ActiveTasklabel.Text;
                                TrapLoaderCtrl.ActiveTasklabel.TabToolTip = TrapLoaderCtrl.ActiveTasklabel.Task.FilePath;
                                TrapLoaderCtrl.ActiveTasklabel.IsTaskUnSaved = false;
                            }

                        }
                    }
                    else
                        return false;
                }

                // Only a non-negative index starts a run: the index is stored in debugCommandIndex
                // and eHqf9Dmwpt is set before DebugPlay reads them.
                if (index >= 0)
                {
                    if (!IsTaskDebugEnabled())
                    {
                        return true;
                    }
                    eHqf9Dmwpt = true;
                    debugCommandIndex = index;
                    DebugPlay(true);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private string[] GetWatchVariables()
        {
            return _taskViewer.NormalView.WatchVariables;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Protected Methods

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // A window message whose id equals eXtfKBYd5o sets eEijDimRhV before normal
            // processing, and FormClosingAction then lets the form close instead of hiding it.
            if (m.Msg == eXtfKBYd5o)
            {
                eEijDimRhV = true;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Closing goes ahead only when closeRequested or eEijDimRhV is set after every task
        /// closes; otherwise the form is hidden and the close is cancelled, so the process keeps
        /// running.
        /// </summary>
        private void FormClosingAction(Object sender, FormClosingEventArgs e)
        {
            try
            {

                Cursor = Cursors.WaitCursor;
                    try
                {
                    // In snap-info mode, with either the snap point tree view or eSZfZTl9Wc
                    // active, the close is refused outright and closeRequested is reset, so a
                    // later close must request it again.
                    if (_SelectToViewSnapInfoEnabled == true)
                        {
                            if (_DisplaySnapPointTreeView == true || eSZfZTl9Wc == true)
                            {
                                MessageBox.Show("", AppConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                closeRequested = false;
                                e.Cancel = true;
                                return;
                            }
                        }
                }
                catch { }

                // CloseAllTasks returning zero or less is taken to mean a task was not closed (for
                // example a cancelled save prompt), so the close is cancelled and the form stays
                // as it was.
                if (CloseAllTasks() > 0)
                {
                    _taskViewer.ResetTaskViewer();
                    if (eEijDimRhV == false)
                    {
                        this.Hide();
                    }
                    if (closeRequested || eEijDimRhV)
                    {
                        closeRequested = false;
                        e.Cancel = false;
                        // The list of open tasks is written to LastOpenTasks.json only on a close
                        // that actually goes ahead.
                        SaveOpenTasks("LastOpenTasks.json");
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    closeRequested = false;
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Exiting the ConsoleApp ", string.Empty, ex);
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On an exception the form closes only when eEijDimRhV is set, still saving the
                // open-task list; otherwise the cancel state set before the failure stands.
                if (eEijDimRhV == true)
                {
                    SaveOpenTasks("LastOpenTasks.json");
                    e.Cancel = false;
                }
            }
            finally
            {              
                this.Cursor = Cursors.Default;
            }
        }

        private void TaskEditor_KeyUp(Object sender, KeyEventArgs e)
        {
            CheckDebugMode(e);
        }
        #endregion

        #region Private Methods

        private void CheckDebugMode(KeyEventArgs e)
        {
            // Escape stops the debugger only while both snap-info mode and the snap point tree
            // view are on; other keys and states are ignored.
            if (_SelectToViewSnapInfoEnabled && _DisplaySnapPointTreeView)
            {
                Keys k = e.KeyCode;
                switch (k)
                {
                    case Keys.Escape:
                        StopDebugger();
                        break;
                }
            }
        }   

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the viewer call is logged instead of being raised to the
                // click handler.
                _taskViewer.RunFromThisStep();
            }
            catch(Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Unable To Execute RunFromThisStep", string.Empty, ex);
            }
        }

        private void btnStep_Click(object sender, EventArgs e)
        {
            TaskViewer taskViewer = GetActiveTaskViewer();
            // efUjnZdex6 is enabled only when there is an active task viewer whose task has at
            // least one command.
            if (taskViewer != null && taskViewer.Task.Commands.Count > 0)
            {
                efUjnZdex6.Enabled = true;
            }
            else
            {
                efUjnZdex6.Enabled = false;
            }
        }

        private void menuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (GetActiveTaskViewer() == null)
            {
                // eCJBgCS1Bh is enabled only when an active task viewer exists.
                eCJBgCS1Bh.Enabled = false;
            }
            else
            {
                eCJBgCS1Bh.Enabled = true;
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Routines.ShowHelp(85, false, default(Routines.HelpSourceFile), "");
        }

        /// <summary>
        /// Returns one more than the largest number parsed from the matching tab captions, starting
        /// from 1; for example, tabs whose numeric parts are 2 and 5 give 6.
        /// </summary>
        private int GetNewTaskNumber()
        {
            try
            {
                int next = 1;
                foreach (Control control in TrapLoaderCtrl.Controls)
                {
                    // The cast assumes every child of TrapLoaderCtrl is a TaskTab; any other
                    // control, or a caption whose tail is not a number, throws and the method
                    // returns 1.
                    TaskTab tab = (TaskTab)control;
                    if (tab.Text.ToLower().StartsWith(""))
                    {
                        string name;
                        if (tab.Text.EndsWith(""))
                        {
                            name = tab.Text.Replace("", string.Empty);
                        }
                        else
                        {
                            name = tab.Text;
                        }
                        // The numeric part is read from the eighth character onward, and one is
                        // added so the result is the next free number.
                        int number = Convert.ToInt32(name.Substring(7)) + 1;
                        if (next < number)
                        {
                            next = number;
                        }
                    }
                }
                return next;
            }
            catch
            {
                return 1;
            }
        }

        private void TaskEditor_Load(object sender, EventArgs e)
        {
            // The handler is subscribed first so that messages from later instances reach
            // NewInstanceMessageReceived.
            SingleInstanceApplication.NewInstanceMessage += new NewInstanceMessageEventHandler(NewInstanceMessageReceived);
            if (Routines.IsSMARTAdaptorEnabled)
            {
                smartCaptureImage.Visible = true;
                // With the adaptor on, eeaBECHkJ2 is moved to sit 5 pixels below
                // smartCaptureImage; for example, Top 100 and Height 40 put it at 145.
                eeaBECHkJ2.Top = smartCaptureImage.Top + smartCaptureImage.Height + 5;
                ReloadAdapterTreeView();
            }
            CustomControlCommon.TURN_ON_UNICODE_SUPPORT = Routines.IsUnicode;
            btnDebugStepInto.EnabledImage = Routines.GetImage("");
            btnDebugStepInto.DisabledImage = Routines.GetImage("");
            btnContinue.DisabledImage = Routines.GetImage("");
            btnContinue.EnabledImage = btnContinue.DisabledImage;
            btnStop.DisabledImage = Routines.GetImage("");
            btnStop.EnabledImage = Routines.GetImage("");
            pnlMainBorder.Text = Routines.GetProductTitle() + "";
            SetEditorMode();
            if (_SelectToViewSnapInfoEnabled)
            {
                DisableRecorder(true);
                if (_SnapPointToggled)
                {
                    linkLabelSwitchToPlaybackView.Text = "";
                }
                else
                {
                    linkLabelSwitchToPlaybackView.Text = "";
                }
            }
            else
            {
                DisableRecorder(false);
            }
            btnRun.ButtonBackGroundImage = Routines.GetImage("");
            if (Routines.GetProductType() == Routines.ProductTypes.Enterprise)
            {
                btnRun.BackColor = SystemColors.ActiveBorder;
            }
            btnRun.BringToFront();
            // In normal startup the loader form is shown and DoEvents lets it paint before the
            // background load is queued; backgroundWorkerLoading_RunWorkerCompleted hides it
            // again.
            if (TALRETRA.EditorX.App.Shared.Routines.StartUpMode == TALRETRA.EditorX.App.Shared.Routines.StartUpModes.Normal)
            {
                frmLoaderForm.Show();
                Application.DoEvents();
            }
            // The worker runs one job at a time, so the load is queued only if bgwLoadTask is
            // idle; if it is busy, this call skips the load.
            if (!bgwLoadTask.IsBusy)
            {
                bgwLoadTask.RunWorkerAsync(bgWorkerArg.loadtask);
            }
        }

        private void LoadCommandButtonImage()
        {
            e8KjMKQov2.ButtonBackGroundImage = e8KjMKQov2.ButtonDisableImage = Routines.GetImage("");
        }

        private void SetChatButtonVisibility()
        {
            chatPictureBox.Visible = FeatureAvailability.IsChatEnabled();
            if (chatPictureBox.Visible)
            {
                chatPictureBox.Image = Routines.GetImage("");
            }
            else
            {
                // With chat hidden, e8KjMKQov2 is moved so its right edge lines up with the chat
                // box's right edge; for example, chat Left 400 and Width 30 with a 24-pixel button
                // give Left 406.
                e8KjMKQov2.Left = chatPictureBox.Left + chatPictureBox.Width - e8KjMKQov2.Width;
            }
        }

        private void BringEditorToFront()
        {
            // A minimized window is restored asynchronously; otherwise the window is brought
            // forward through a series of native focus calls, with a key press of Keys.None in
            // between.
            try
            {
                this.Show();
                if (this.WindowState == FormWindowState.Minimized)
                {
                    NativeMethods.ShowWindowAsync(this.Handle, 9);
                }
                else
                {
                    NativeMethods.SetForegroundWindow((int)this.Handle);
                    Application.DoEvents();
                    KeyboardSimulator.KeyDown(Keys.None);
                    KeyboardSimulator.KeyUp(Keys.None);
                    NativeMethods.SwitchToThisWindow(this.Handle, true);
                    NativeMethods.BringWindowToTop(this.Handle);
                }
            }
            catch
            {
            }
            // The editor handle is recorded even if the focus calls throw, because that exception
            // is swallowed above.
            Routines.EditorHandle = this.Handle;
        }

        private void NewInstanceMessageReceived(object sender, string[] message)
        {
            try
            {
                // Only message[1] is read as the command, so a null array or one with fewer than
                // two entries is ignored.
                if (message == null)
                {
                    return;
                }
                if (message.Length >= 2)
                {
                    string command = message[1];
                    // Branches are tested in order; a command that matches none of the literals is
                    // passed to OpenTaskFiles, and the window is brought forward only if that
                    // returns true.
                    if (command == "")
                    {
                        this.Opacity = 100d;
                        this.ShowInTaskbar = true;
                        this.Visible = true;
                        New_Click(null, null);
                        BringEditorToFront();
                    }
                    else if (command == "")
                    {
                        // closeRequested is set before Close so FormClosingAction knows whether to
                        // end the form (true) or only hide it after the tasks close (false).
                        closeRequested = true;
                        this.Close();
                    }
                    else if (command == "")
                    {
                        closeRequested = false;
                        this.Close();
                    }
                    else if (command == "")
                    {
                        SaveAllTabbedTasks();
                    }
                    else if (OpenTaskFiles(message))
                    {
                        BringEditorToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "", "", ex);
            }
        }

        private void imgHelp_Click(object sender, EventArgs e)
        {
            Routines.ShowHelp(85, false, default(Routines.HelpSourceFile), "");
        }

        private void openForumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("");
        }

        private void submitTicketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("");
        }

        private void askXpertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Routines.NavigateToAskExpertLink();
        }

        private void backgroundWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                RunBackgroundWork(e);
            }
            catch
            {
            }
        }

        private void RunBackgroundWork(DoWorkEventArgs e)
        {
            try
            {
                object[] args = null;
                bgWorkerArg action;
                // The argument is either a bare bgWorkerArg or an object array holding the action
                // at index 0 and a TaskTab at index 1; the two array-based actions depend on that
                // layout.
                if (e.Argument.GetType() == typeof(bgWorkerArg))
                {
                    action = (bgWorkerArg)Enum.Parse(typeof(bgWorkerArg), e.Argument.ToString());
                }
                else
                {
                    args = (object[])e.Argument;
                    action = (bgWorkerArg)Enum.Parse(typeof(bgWorkerArg), args[0].ToString());
                }

                switch (action)
                {
                    case bgWorkerArg.loadtask:
                        // LoadTask is posted to the UI thread, so the worker ends right away and
                        // the completed handler may run before loading finishes.
                        this.BeginInvoke(new MethodInvoker(LoadTask));
                        break;
                    case bgWorkerArg.gettaskviewerstatus:
                        TaskTab taskTab = (TaskTab)args[1];
                        // Invoke blocks the worker until the viewer's UI thread returns the
                        // status, which is then stored on the tab for later restoring.
                        object status = _taskViewer.Invoke(new Func<TaskViewerStatus>(_taskViewer.GetTaskViewerStatus), null);
                        taskTab.TaskViewerStatus = (TaskViewerStatus)status;
                        break;
                    case bgWorkerArg.settaskviewer:
                        // The status saved on the tab is sent back to the viewer asynchronously; a
                        // tab with no stored status passes null.
                        _taskViewer.BeginInvoke(new Action<TaskViewerStatus>(_taskViewer.SetTaskviewer), new object[] { ((TaskTab)args[1]).TaskViewerStatus });
                        break;
                }
            }
            catch
            {
            }
        }

        private void backgroundWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                frmLoaderForm.BeginInvoke(new MethodInvoker(frmLoaderForm.Hide));
            }
            catch
            {
            }
        }

        private void ActivateTask(TaskTab childform)
        {
            try
            {
                // Outside snap-info mode, snap point recordings are removed from the task before
                // it is shown.
                if (!_SelectToViewSnapInfoEnabled)
                {
                    RemoveSnapPointRecordings(childform.Task);
                }
                TrapLoaderCtrl.ActiveTasklabel = childform;
                TaskEditor_TextChanged();
                _taskViewer.Task = childform.Task;
                frmLoaderForm.Hide();
                Application.DoEvents();
                Application.DoEvents();
                if (!bgwLoadTask.IsBusy)
                {
                    // Restoring the tab's viewer status is skipped if the worker is busy, and the
                    // viewer then keeps whatever state the new task gives it.
                    bgwLoadTask.RunWorkerAsync(new object[] { bgWorkerArg.settaskviewer, childform });
                }
                _taskViewer.Focus();
                _taskViewer.NormalView.CloseFind();
            }
            catch
            {
            }
        }

        private bool CloseTask(TaskTab taskTab)
        {
            try
            {
                // The prompt appears when the tab is marked unsaved and has a file path, or when
                // its caption ends with the checked literal; other tabs close without a prompt.
                if (taskTab.IsTaskUnSaved && !string.IsNullOrEmpty(taskTab.Task.FilePath) || !string.IsNullOrEmpty(taskTab.Text) && taskTab.Text.EndsWith(""))
                {
                    string taskName = taskTab.Text;
                    if (taskName.EndsWith(""))
                    {
                        // The last character is dropped so the trailing caption marker does not
                        // appear in the prompt text.
                        taskName = taskName.Substring(0, taskName.Length - 1);
                    }
                    DialogResult result = DialogResult.No;
                    if (taskTab.Task.Commands.Count == 0)
                    {
                        result = MessageBox.Show("", AppConstants.ElveRoTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    }
                    else
                    {
                        result = MessageBox.Show("" + taskName + "", AppConstants.ElveRoTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    }
                    // Cancel keeps the tab open and scrolls it into view; Yes closes it only if
                    // the save succeeds; No discards the changes and closes.
                    if (result == DialogResult.Cancel)
                    {
                        TrapLoaderCtrl.ResetVisibleCount();
                        TrapLoaderCtrl.EnsureVisible(taskTab);
                        return false;
                    }
                    if (result == DialogResult.Yes && !SaveTask(taskTab))
                    {
                        return false;
                    }
                }
                // The method returns true only after the tab has been removed; this return value
                // serves as the tab's OnClosing answer.
                TrapLoaderCtrl.MaintainDisplayTask(taskTab);
                RemoveTask(taskTab);
                GC.Collect();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void RemoveTask(TaskTab taskTab)
        {
            try
            {
                // The viewer is cleared and the tab removed before activation, so ActivateTask
                // binds whichever tab TrapLoaderCtrl reports as active after the removal.
                taskTab.UpdateTaskLabelIndexes();
                _taskViewer.EmptyVisualizeView();
                _taskViewer.Task = null;
                TrapLoaderCtrl.Controls.Remove(taskTab);
                taskTab.TaskViewerStatus.SelectedIndexCollection = null;
                taskTab.TaskViewerStatus = null;
                ActivateTask(TrapLoaderCtrl.ActiveTasklabel);
                // The handlers are detached after activation so the removed tab no longer holds
                // the form through its events.
                taskTab.OnTaskActivate -= new TaskTab.TaskActivateDelegate(ActivateTask);
                taskTab.OnClosing -= new TaskTab.ClosingDelegate(CloseTask);
                taskTab.Task = null;
                GC.Collect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// To keep the execution status of task viewer in controller
        /// </summary>
        private void GetTaskViewerStatus(TaskTab taskLabel)
        {
            // The status is captured only when the worker is idle; if it is busy, cancellation is
            // requested and this call records no status.
            if (!bgwLoadTask.IsBusy)
            {
                bgwLoadTask.RunWorkerAsync(new object[] { bgWorkerArg.gettaskviewerstatus, taskLabel });
            }
            else
            {
                bgwLoadTask.CancelAsync();
            }
        }

        private void DisplayErrorManager()
        {
            _taskViewer.DisplayErrorManager();
        }

        private void DisplayVariableManager()
        {
            _taskViewer.DisplayVariableManager();
        }

        private void lblVariable_Click(Object sender, EventArgs e)
        {
            DisplayErrorManager();
        }

        private void linkVariables_LinkClicked_1(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            DisplayErrorManager();
        }

        private void toolStripVariableManager_Click(Object sender, EventArgs e)
        {
            DisplayVariableManager();
        }

        private void linkVariablesDsiplay_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            DisplayVariableManager();
        }

        private string GetFormattedTaskName(string taskName)
        {
            try
            {
                string ret = null;
                // A name ending in the task-file extension loses its last five characters; any
                // other name comes back unchanged, and a null name gives an empty string through
                // the catch.
                if (taskName.EndsWith(EnvironmentVariables.EXT_TASKFILE))
                {
                    ret = taskName.Remove(taskName.Length - 5, 5);
                }
                else
                {
                    ret = taskName;
                }
                return ret;
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion

        private void ShowOpendTabs(object sender, EventArgs e)
        {
            // The menu is placed to the right of TrapLoaderCtrl, with fixed offsets from btnRun's
            // top.
            this.DebugContextMenuStrip1.Show(this, new Point( this.TrapLoaderCtrl.Left + this.TrapLoaderCtrl.Width + 90, btnRun.Top+100));
        }

        private void buildTabLayoutPanel(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The menu is rebuilt each time it opens, so it reflects the tabs open at that
                // moment, and every item gets the same item_Click handler.
                DebugContextMenuStrip1.Items.Clear();
                foreach (TaskTab itemTaskTab in TrapLoaderCtrl.Controls)
                {
                    ToolStripMenuItem items = new ToolStripMenuItem();
                    items.Text = itemTaskTab.Text.ToString();
                    if (!string.IsNullOrEmpty(itemTaskTab.Task.FilePath))
                    {
                        items.ToolTipText = itemTaskTab.Task.FilePath.ToString();
                    }
                    else
                    {
                        items.ToolTipText = itemTaskTab.Text;
                    }

                    // An item is bold only when both its caption and its file path match the
                    // active tab's, ignoring case; matching captions on different files stay
                    // regular.
                    if ((TrapLoaderCtrl.ActiveTasklabel.Text.ToLower() == itemTaskTab.Text.ToLower()))
                    {
                        if ((TrapLoaderCtrl.ActiveTasklabel.Task.FilePath.ToLower() == itemTaskTab.Task.FilePath.ToLower()))
                        {
                            items.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(8.25), FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
                        }
                        else
                        {
                            items.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(8.25), FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
                        }
                    }
                    else
                    {
                        items.Font = new Font("Microsoft Sans Serif", Convert.ToSingle(8.25), FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
                    }

                    items.Click += new EventHandler(item_Click);
                    // An exception part way through leaves the menu with only the items added so
                    // far.
                    DebugContextMenuStrip1.Items.Add(items);
                }
            }
            catch (Exception)
            {                
            }
        }
    }
}
