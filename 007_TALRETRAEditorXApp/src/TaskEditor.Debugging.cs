/*
 * Handles the editor's debugging and task-management commands: toggling break and snap points on
 * the active task viewer, saving and closing tasks, and running a step-by-step debug session.
 * DebugPlay starts a Server and launches the player with a debug argument string. The server
 * callbacks Server_OnClientConnected and Server_OnMessageReceived route UI work through Invoke or
 * BeginInvoke. ExecuteNextStep and RunToBreakPoint drive the session by sending Hook, SnapPoint
 * and CmdExecuted messages, then blocking until a ClosePlayer reply sets playerClosed. These paths
 * share debugCommandIndex, debugStarted, _DisplaySnapPointTreeView and _eventTracker, and an index
 * of -1 ends the session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using TALRETRA.CustomControls.Controls;
using TALRETRA.EditorX.Controller;
using AA.Resources.Properties;
using Automation.Common;
using Automation.Common.Communication;
using Automation.Common.Player;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.CommandModel.ParameterModel;
using Message = Automation.Common.Communication.Message;

namespace TALRETRA.EditorX.App
{
	public partial class TaskEditor : AAForm
	{
		/// <summary>
		/// Toggles the snap point on the active task viewer. With no viewer this does nothing, and
		/// any exception is logged rather than raised.
		/// </summary>
		private void SetAllSnapPoints()
		{
			try
			{
				if (GetActiveTaskViewer() == null)
				{
					return;
				}
				TaskViewer taskViewer = GetActiveTaskViewer();
				taskViewer.ToggleSnapPoint();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>SetAllSnapPoints", string.Empty, ex);
			}
		}

		private void lnkBreakPoint_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetBreakPoint();
		}

		private void mnuBreakPoint_Click(object sender, EventArgs e)
		{
			SetBreakPoint();
		}

		/// <summary>
		/// Both the link label handler and the menu handler above call this, so both entries toggle
		/// the same break point state on the active viewer.
		/// </summary>
		private void SetBreakPoint()
		{
			try
			{
				if (GetActiveTaskViewer() == null)
				{
					return;
				}
				TaskViewer taskViewer = GetActiveTaskViewer();
				taskViewer.ToggleBreakPoint();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>SetBreakPoint", string.Empty, ex);
			}
		}

		private void mnuRemoveAllBreakPoints_Click(object sender, EventArgs e)
		{
			SetRemoveAllBreakPoints();
		}

		/// <summary>
		/// Clears HasBreakPoint on every command of the active task, then refreshes the list. flag
		/// records whether anything was cleared. Outside a debug view (_DisplaySnapPointTreeView
		/// false), the task is saved only when a break point was actually removed. During a debug
		/// view, the change is only marked as pending on NormalView.
		/// </summary>
		private void SetRemoveAllBreakPoints()
		{
			try
			{
				if (GetActiveTaskViewer() == null)
				{
					return;
				}
				bool flag = false;
				TaskViewer taskViewer = GetActiveTaskViewer();
				for (int i = 0; i < taskViewer.Task.Commands.Count; i++)
				{
					if (taskViewer.Task.Commands[i].HasBreakPoint)
					{
						flag = true;
						taskViewer.Task.Commands[i].HasBreakPoint = false;
					}
				}
				// The refresh runs even when nothing changed, so the list stays in step with the
				// command flags.
				taskViewer.RefreshList();
				if (!_DisplaySnapPointTreeView)
				{
					if (!flag)
					{
						return;
					}
					taskViewer_OnTaskUpdate(TaskActions.Save);
				}
				else
				{
					if (_taskViewer == null || _taskViewer.NormalView == null)
					{
						return;
					}
					// In a debug view the save is deferred; this flag tells the normal view that
					// break point edits are pending.
					_taskViewer.NormalView.BreakAddedButNotSaved = true;
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>RemoveAllBreakPoints", string.Empty, ex);
			}
		}

		/// <summary>
		/// Saves the active task, asking for confirmation first when it has no commands. After a
		/// successful save it unloads the view, reloads the task list and reopens the task by its
		/// file path. It then points the tab's label, tag and tooltip at the saved path and clears
		/// the unsaved markers.
		/// </summary>
		private void mnuSaveTask_Click(object sender, EventArgs e)
		{
			try
			{
				if (GetActiveTaskViewer() == null)
				{
					return;
				}
				TaskViewer taskViewer = GetActiveTaskViewer();
				if (taskViewer != null)
				{
					// An empty task needs an explicit Yes; No or Cancel abandons the save.
					if (taskViewer.Task.Commands.Count == 0)
					{
						DialogResult dialogResult = MessageBox.Show(Resources.CloseTask, AppConstants.ElveRoTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (dialogResult != DialogResult.Yes)
						{
							return;
						}
					}

					string text;
					// SaveTask returns an empty string on success. A result starting with MK is
					// shown in a message box and the save is repeated. Any other non-empty result
					// returns silently. The loop therefore ends only on success or on a non-MK
					// result.
					while (true)
					{
						text = taskViewer.SaveTask(true, taskViewer.Task);
						if (!(text != ""))
						{
							break;
						}
						if (!text.StartsWith("MK"))
						{
							return;
						}
						MessageBox.Show(text, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					UnloadTaskView(false);
					RefreshTaskList(true);
					// The tab is reopened by file path because the previous view was unloaded
					// above.
					SwitchToTaskAlreadyOpen(taskViewer.Task.FilePath);
					string text2 = GetFormattedTaskName(Path.GetFileName(taskViewer.Task.FilePath));
					// If no display name can be formatted from the file name, the method returns
					// here. The tab text is left unchanged and IsSaved and IsTaskUnSaved are not
					// reset.
					if (string.IsNullOrEmpty(text2))
					{
						return;
					}
					TrapLoaderCtrl.ActiveTasklabel.Text = text2;
					TrapLoaderCtrl.ActiveTasklabel.Tag = taskViewer.Task.FilePath;
					TrapLoaderCtrl.ActiveTasklabel.TabToolTip = taskViewer.Task.FilePath;
					taskViewer.IsSaved = true;
					TrapLoaderCtrl.ActiveTasklabel.IsTaskUnSaved = false;
					TaskEditor_TextChanged();
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>SaveTask", string.Empty, ex);
			}
		}

		/// <summary>
		/// While a tree node is dragged, shows the shared drag form with the node's text just right
		/// of the cursor. The X offset is 10 pixels, so a cursor at (200, 300) places the form at
		/// (210, 300).
		/// </summary>
		private void treeView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			try
			{
				if (GetActiveTaskViewer() == null)
				{
					return;
				}
				if (tveTaskEdit.SelectedNode == null)
				{
					return;
				}
				NormalViewControl.frmitemDrag.LabelText = tveTaskEdit.SelectedNode.Text;
				m_oStartDragPoint = Cursor.Position;
				m_oStartDragPoint.X = m_oStartDragPoint.X + 10;
				NormalViewControl.frmitemDrag.Location = m_oStartDragPoint;
				NormalViewControl.frmitemDrag.Visible = true;
				NormalViewControl.frmitemDrag.BringToFront();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>____1>GiveFeedback", string.Empty, ex);
			}
		}

		/// <summary>
		/// Shows or hides editor controls according to the certificate type in cert. Console hides
		/// all the listed controls. ControlRoom hides the first three but shows the snap point link
		/// and two others, moving two of them to fixed positions. WorkStation, Node, Studio and
		/// UnAttended show them all and set edqftmYTy4 true. Other certificate types leave
		/// visibility unchanged, and the product title is refreshed whichever branch ran.
		/// </summary>
		private void SetEditorMode()
		{
			try
			{
				switch (cert)
				{
				case Routines.CertificateTypes.Console:
					edqftmYTy4 = false;
					ehDjCwDoan.Visible = false;
					e0OjuZu4CJ.Visible = false;
					eepjL4kH3U.Visible = false;
					linkLabelEnableToggleSnapPointView.Visible = false;
					eeGjGxb6gr.Visible = false;
					e8pjfkpo18.Visible = false;
					break;
				case Routines.CertificateTypes.ControlRoom:
					edqftmYTy4 = false;
					ehDjCwDoan.Visible = false;
					e0OjuZu4CJ.Visible = false;
					eepjL4kH3U.Visible = false;
					linkLabelEnableToggleSnapPointView.Visible = true;
					eeGjGxb6gr.Visible = true;
					e8pjfkpo18.Visible = true;
					// Fixed positions for this mode: x 551 and 522. The second control takes its Y
					// from eXtfKBYd5o.
					linkLabelEnableToggleSnapPointView.Location = new Point(551, 20);
					eeGjGxb6gr.Location = new Point(522, eXtfKBYd5o);
					break;
				case Routines.CertificateTypes.WorkStation:
				case Routines.CertificateTypes.Node:
					edqftmYTy4 = true;
					ehDjCwDoan.Visible = true;
					e0OjuZu4CJ.Visible = true;
					eepjL4kH3U.Visible = true;
					linkLabelEnableToggleSnapPointView.Visible = true;
					eeGjGxb6gr.Visible = true;
					e8pjfkpo18.Visible = true;
					break;
				case Routines.CertificateTypes.Studio:
				case Routines.CertificateTypes.UnAttended:
					edqftmYTy4 = true;
					ehDjCwDoan.Visible = true;
					e0OjuZu4CJ.Visible = true;
					eepjL4kH3U.Visible = true;
					linkLabelEnableToggleSnapPointView.Visible = true;
					eeGjGxb6gr.Visible = true;
					e8pjfkpo18.Visible = true;
					break;
				}
				AppConstants.ElveRoTitle = Routines.GetProductTitle();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>SetEditorMode()", string.Empty, ex);
			}
		}

		/// <summary>
		/// Only an explicit Yes counts as confirmation; No and Cancel both return false.
		/// </summary>
		private bool ConfirmCloseProgram()
		{
			return MessageBox.Show(Resources.CloseTask + Environment.NewLine + Resources.CloseProgram, Resources.Maestro, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>
		/// Returns 0 when there is no active viewer or when a tab refuses to close. Returns 1 when
		/// every TaskTab agreed to close, and 2 when an exception was logged. Iterating from the
		/// last control keeps the indexes still to be visited stable if a tab leaves the collection
		/// while closing.
		/// </summary>
		private int CloseAllTasks()
		{
			try
			{
				if (GetActiveTaskViewer() == null)
				{
					return 0;
				}
				bool flag = false;
				for (int i = TrapLoaderCtrl.Controls.Count - 1; i >= 0; i--)
				{
					if (TrapLoaderCtrl.Controls[i].GetType() == typeof(TaskTab))
					{
						TaskTab taskTab = (TaskTab)TrapLoaderCtrl.Controls[i];
						// The editor is brought to the front only once, at the first unsaved tab
						// met; later unsaved tabs don't repeat it.
						if (taskTab.IsTaskUnSaved && !flag)
						{
							flag = true;
							BringEditorToFront();
						}
						// A tab that refuses to close stops the loop with 0, and tabs at lower
						// indexes stay open.
						if (!taskTab.RaiseClosing())
						{
							return 0;
						}
					}
				}
				return 1;
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "clsTaskEditor>CloseAllTasks", string.Empty, ex);
				return 2;
			}
		}

		private void mnuCloseTask_Click(object sender, EventArgs e)
		{
			CloseTask(TrapLoaderCtrl.ActiveTasklabel);
		}

		private void taskViewControl_ControlsChanged(object sender, EventArgs e)
		{
			// Task menus are enabled only while TrapLoaderCtrl holds at least one control.
			EnableTaskMenus(TrapLoaderCtrl.Controls.Count != 0);
		}

		private void EnableTaskMenus(bool enabled)
		{
			eImjx3QA6k.Enabled = enabled;
			es5jJOQcpQ.Enabled = enabled;
			e2yBxR03Pt.Enabled = enabled;
		}

		private void MSRedo_Click(object sender, EventArgs e)
		{
			try
			{
				// HandleUndoRedoAction takes true for redo here and false for undo in
				// MSUndo_Click.
				GetActiveTaskViewer().HandleUndoRedoAction(true);
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>MSRedo_Click()", string.Empty, ex);
			}
		}

		private void MSUndo_Click(object sender, EventArgs e)
		{
			try
			{
				GetActiveTaskViewer().HandleUndoRedoAction(false);
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>MSUndo_Click()", string.Empty, ex);
			}
		}

		private void SetRedoEnabled(bool enabled)
		{
			redoMenuItem.Enabled = enabled;
		}

		private void SetUndoEnabled(bool enabled)
		{
			undoMenuItem.Enabled = enabled;
		}

		/// <summary>
		/// Returns true at the first command that either carries a snap point or is a hooked
		/// command in the snip group, compared case-insensitively. Because &amp;&amp; binds tighter
		/// than ||, HasSnapPoint alone is enough. Each ICommand is cast to Command, and any
		/// exception is logged and yields false.
		/// </summary>
		private bool HasSnapPoints()
		{
			try
			{
				TaskViewer taskViewer = GetActiveTaskViewer();
				foreach (ICommand current in taskViewer.Task.Commands)
				{
					Command command = (Command)current;
					if (command.Group.ToLower() == "snip" && command.HasHook || command.HasSnapPoint)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>HasSnapPoints", string.Empty, ex);
				return false;
			}
			return false;
		}

		/// <summary>
		/// Runs on _serverThread, which DebugPlay starts. Every 750 ms it repaints the tree view,
		/// the variable manager and the form, with DoEvents after each update. The loop ends only
		/// when an exception escapes, and the empty catch then ends the thread.
		/// </summary>
		private void SatTaskStatus()
		{
			try
			{
				while (true)
				{
					tveTaskEdit.Update();
					Application.DoEvents();
					_taskViewer.NormalView.VariableManager.Update();
					Application.DoEvents();
					base.Update();
					Application.DoEvents();
					Thread.Sleep(750);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Starts or advances a debug run of the active task. If runFromStep is false,
		/// debugCommandIndex is reset to the first enabled command; if true, the current index is
		/// kept. With no debug view showing, it starts the Server until the player reports
		/// DebugStarted. With a view showing, it executes one step instead. The player is launched
		/// whenever no debug view is showing afterwards and no step reported that the session
		/// ended.
		/// </summary>
		public void DebugPlay(bool runFromStep)
		{
			TaskViewer taskViewer = GetActiveTaskViewer();
			bool flag = false;
			if (taskViewer == null)
			{
				return;
			}
			if (!_SelectToViewSnapInfoEnabled && e6ifTL16G9 && HasSnapPoints())
			{
				_SelectToViewSnapInfoEnabled = false;
				_BpToggled = true;
				HandleSnapPointDebug();
			}
			if (_SelectToViewSnapInfoEnabled)
			{
				// The status thread is created only once and kept in _serverThread; later debug
				// runs do not start another.
				if (_serverThread == null)
				{
					_serverThread = new Thread(new ThreadStart(SatTaskStatus));
					_serverThread.Priority = ThreadPriority.Normal;
					_serverThread.Start();
				}
				enbfvjFktJ = true;
				if (!_DisplaySnapPointTreeView)
				{
					btnStepOver.Enabled = _SelectToViewSnapInfoEnabled;
					linkLabelStepOver.Enabled = _SelectToViewSnapInfoEnabled;
					TrapLoaderCtrl.IsDebugStarted = true;
					_taskViewer.NormalView.IsDebugStarted = true;
					if (!runFromStep)
					{
						// Skips disabled commands. If commands 0 and 1 are disabled and 2 is
						// enabled, the index ends at 2. If all commands are disabled, it ends at
						// Commands.Count.
						debugCommandIndex = 0;
						while (debugCommandIndex < taskViewer.Task.Commands.Count)
						{
							if (!taskViewer.Task.Commands[debugCommandIndex].IsDisabled)
							{
								break;
							}
							debugCommandIndex++;
						}
					}
					// Start returns a non-empty string on error. The error rolls back both
					// IsDebugStarted flags, is shown to the user, and aborts before any launch.
					if (!debugStarted)
					{
						_eventTracker = new Server();
						_eventTracker.OnClientConnected += new Server.OnClientConnectedHandler(Server_OnClientConnected);
						_eventTracker.OnMessageReceived += new Server.OnMessageReceivedHandler(Server_OnMessageReceived);
						string text = _eventTracker.Start();
						if (!string.IsNullOrEmpty(text))
						{
							TrapLoaderCtrl.IsDebugStarted = false;
							_taskViewer.NormalView.IsDebugStarted = false;
							MessageBox.Show(text, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
				}
				else
				{
					flag = ExecuteNextStep();
				}
			}
			if (!_DisplaySnapPointTreeView && !flag)
			{
				try
				{
					Thread.Sleep(300);
					debugTaskPath = taskViewer.Task.FilePath;
					// The argument string carries the debug flag, runFromStep and the start index,
					// for example debug=True;runFromStep=False;index=2.
					CommonMethods.Start(taskViewer.Task.FilePath, CommonMethods.PlayerSource.Application, "debug=" + _SelectToViewSnapInfoEnabled + ";runFromStep=" + runFromStep + ";index=" + debugCommandIndex);
					efJjiJWCKs.Enabled = true;
					Thread.Sleep(300);
				}
				catch (Exception ex)
				{
					Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>DebugTask", string.Empty, ex);
					MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Steps repeatedly while Breakonok allows it and the session is live with its debug view
		/// shown. It stops on a break point command, on index -1, or when the session state is
		/// cleared. eHqf9Dmwpt is reset afterwards.
		/// </summary>
		private void RunToBreakPoint()
		{
			while (Breakonok() && (debugStarted && _DisplaySnapPointTreeView))
			{
				ExecuteNextStep();
			}
			eHqf9Dmwpt = false;
		}

		/// <summary>
		/// Returns false when debugCommandIndex is -1 or points at a command with a break point;
		/// otherwise true, including for indexes past the end of the list. With a break point on
		/// command 3, index 3 gives false and index 4 gives true.
		/// </summary>
		private bool Breakonok()
		{
			if (debugCommandIndex.Equals(-1))
			{
				return false;
			}
			TaskViewer taskViewer = GetActiveTaskViewer();
			if (debugCommandIndex >= 0 && debugCommandIndex < taskViewer.Task.Commands.Count && taskViewer.Task.Commands[debugCommandIndex].HasBreakPoint)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// If the runtime process is not running, only the local debug state is reset. If it is
		/// running and the server is connected, a ClosePlayer message is sent. If it is running but
		/// the server is not connected, nothing happens. Every exception is swallowed.
		/// </summary>
		private void StopDebugPlayer()
		{
			try
			{
				if (_eventTracker == null)
				{
					return;
				}
				Process[] processesByName = Process.GetProcessesByName("AARunTimeProcess");
				if (processesByName.Length <= 0)
				{
					ResetDebugState();
					return;
				}
				if (_eventTracker.IsConnected)
				{
					Message message = new Message();
					message.ActionName = Message.Actions.ClosePlayer;
					_eventTracker.SendMessage(message);
					Thread.Sleep(50);
					return;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Advances the connected player by one command. Returns true when the session cannot
		/// continue: no server, no runtime process, index -1, or index past the last command.
		/// Returns false after a step or on a connection failure. It highlights the current
		/// command, sends Hook and SnapPoint first if that command has them, then sends
		/// CmdExecuted. It then blocks until Server_OnMessageReceived sees ClosePlayer and sets
		/// playerClosed.
		/// </summary>
		private bool ExecuteNextStep()
		{
			if (_eventTracker == null)
			{
				return true;
			}
			Process process = Routines.GetProcessByName(Application.StartupPath, "AARunTimeProcess", true);
			if (process == null)
			{
				EndDebugSession();
				return true;
			}
			Thread.Sleep(100);
			if (debugCommandIndex <= -1)
			{
				EndDebugSession();
				return true;
			}
			// A lost connection clears the debug view flag and debugStarted, so the next DebugPlay
			// creates a new server. Returning false lets DebugPlay launch the player again.
			if (!_eventTracker.IsConnected)
			{
				MessageBox.Show(Resources.Debug_ConnectFailure, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				_DisplaySnapPointTreeView = false;
				debugStarted = false;
				return false;
			}
			InvokeSelectDebugTask();
			TaskViewer taskViewer = GetActiveTaskViewer();
			if (debugCommandIndex >= taskViewer.Task.Commands.Count)
			{
				return true;
			}
			SetCommandSelection();
			if (debugCommandIndex >= 0 && taskViewer.Task.Commands[debugCommandIndex].HasHook)
			{
				Message hookMessage = new Message();
				hookMessage.ActionName = Message.Actions.Hook;
				_eventTracker.SendMessage(hookMessage);
				Thread.Sleep(50);
			}
			if (debugCommandIndex >= 0 && taskViewer.Task.Commands[debugCommandIndex].HasSnapPoint)
			{
				Message snapMessage = new Message();
				snapMessage.ActionName = Message.Actions.SnapPoint;
				_eventTracker.SendMessage(snapMessage);
				Thread.Sleep(50);
			}
			Message message = new Message();
			message.ActionName = Message.Actions.CmdExecuted;
			// playerClosed is cleared before sending, so a flag left over from an earlier step
			// cannot end the wait below.
			playerClosed = false;
			_eventTracker.SendMessage(message);
			DateTime sentAt = DateTime.Now;
			if (debugCommandIndex != -1)
			{
				// The message is resent whenever more than 2 seconds pass without a reply. Sent at
				// t=0, it is resent at about t=2.1 and then roughly every 2.2 seconds.
				while (!playerClosed)
				{
					Thread.Sleep(100);
					if ((DateTime.Now - sentAt).TotalSeconds > 2.0)
					{
						_eventTracker.SendMessage(message);
						Thread.Sleep(100);
						sentAt = DateTime.Now;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Both steps go through Invoke, so the debug task window is selected and its debug line
		/// refreshed on the form's thread before this returns.
		/// </summary>
		private void SetCommandSelection()
		{
			InvokeSelectDebugTask();
			try
			{
				Invoke(new CommandSelectionHandler(RefreshDebugLine));
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>_SetCommandSelection", string.Empty, ex);
			}
		}

		private void InvokeSelectDebugTask()
		{
			Invoke(new TaskSelectionHandler(SelectDebugTaskWindow));
		}

		/// <summary>
		/// Dispatches player messages by ActionName. DebugDone and NavigateCmnd are queued with
		/// BeginInvoke, so this handler doesn't wait for them. View and SingleStep write player
		/// values into the current command's parameters and set eNrfGqlysR. ClosePlayer releases
		/// the wait in ExecuteNextStep. InitializeVariables, Hook and BreakPointOccured messages
		/// are ignored.
		/// </summary>
		private void Server_OnMessageReceived(Message message)
		{
			MethodInvoker debugDoneInvoker = null;
			MethodInvoker navigateInvoker = null;
			switch (message.ActionName)
			{
			case Message.Actions.InitializeVariables:
			case Message.Actions.Hook:
			case Message.Actions.BreakPointOccured:
				return;
			case Message.Actions.DebugStarted:
				// Variables are sent to the player before debugStarted is set; from then on
				// DebugPlay won't create another server.
				InitializeDebugVariables();
				debugStarted = true;
				return;
			case Message.Actions.DebugDone:
				if (debugDoneInvoker == null)
				{
					debugDoneInvoker = new MethodInvoker(OnDebugDone);
				}
				base.BeginInvoke(debugDoneInvoker);
				return;
			case Message.Actions.NavigateCmnd:
				// The player reports the command index it moved to. A value of -1 ends the session
				// here instead of navigating.
				debugCommandIndex = Convert.ToInt32(message.Parameters["CommandIndex"]);
				if (debugCommandIndex.Equals(-1))
				{
					EndDebugSession();
					return;
				}
				if (navigateInvoker == null)
				{
					navigateInvoker = new MethodInvoker(OnNavigateCommand);
				}
				base.BeginInvoke(navigateInvoker);
				return;
			case Message.Actions.TrackVariables:
				UpdateWatchVariables(message);
				return;
			case Message.Actions.View:
			{
				TaskViewer taskViewer = GetActiveTaskViewer();
				if (taskViewer.Task.Commands[debugCommandIndex].Parameters["Image"] == null || message.Parameters == null || message.Parameters.Count <= 0)
				{
					return;
				}
				// Only an existing file at Path replaces the command's Image parameter.
				string text = message.Parameters["Path"];
				if (!File.Exists(text))
				{
					return;
				}
				taskViewer.Task.Commands[debugCommandIndex].SetParameter("Image", Image.FromFile(text));
				eNrfGqlysR = true;
				return;
			}
			case Message.Actions.SingleStep:
			{
				TaskViewer taskViewer2 = GetActiveTaskViewer();
				if (message.Parameters == null || message.Parameters.Count <= 0)
				{
					return;
				}
				// Each key and value pair overwrites the parameter of the same name on the command
				// at debugCommandIndex.
				foreach (KeyValuePair<string, string> current in message.Parameters)
				{
					taskViewer2.Task.Commands[debugCommandIndex].SetParameter(current.Key, current.Value);
				}
				eNrfGqlysR = true;
				return;
			}
			case Message.Actions.ClosePlayer:
				playerClosed = true;
				return;
			}
		}

		/// <summary>
		/// Sends the player one InitializeVariables message listing every variable name with an
		/// empty value. The names are read through VariableManager.Invoke, so that control is
		/// accessed on its own thread. A null list sends nothing, and a disconnected server shows
		/// an error instead.
		/// </summary>
		private void InitializeDebugVariables()
		{
			if (_eventTracker == null)
			{
				return;
			}
			if (_eventTracker.IsConnected)
			{
				Message message = new Message();
				message.ActionName = Message.Actions.InitializeVariables;
				string[] array = (string[])_taskViewer.NormalView.VariableManager.Invoke(new VariableNamesHandler(GetVariableNames));
				if (array == null)
				{
					return;
				}
				string[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					string key = array2[i];
					message.Parameters.Add(key, "");
				}
				_eventTracker.SendMessage(message);
				return;
			}
			else
			{
				MessageBox.Show(Resources.CannotInitializeVariables, Resources.Debug_ConnectFailure, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// When the player connects, the current debug line is selected, the debug view flag is
		/// set, and eSZfZTl9Wc and eNrfGqlysR are cleared. OnDebugClientConnected then runs through
		/// a blocking Invoke, but only if a viewer is active.
		/// </summary>
		private void Server_OnClientConnected()
		{
			MethodInvoker method = null;
			SetCommandSelection();
			_DisplaySnapPointTreeView = true;
			eSZfZTl9Wc = false;
			eNrfGqlysR = false;
			if (GetActiveTaskViewer() == null)
			{
				return;
			}
			if (method == null)
			{
				method = new MethodInvoker(OnDebugClientConnected);
			}
			Invoke(method);
		}

		/// <summary>
		/// Highlights the command at debugCommandIndex; SetCommandSelection calls this through
		/// Invoke.
		/// </summary>
		private void RefreshDebugLine()
		{
			try
			{
				if (GetActiveTaskViewer() == null)
				{
					return;
				}
				TaskViewer taskViewer = GetActiveTaskViewer();
				taskViewer.RefreshDebugLine(debugCommandIndex);
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>_SetCommandSelection", string.Empty, ex);
			}
		}

		/// <summary>
		/// Runs only if the active viewer isn't showing the task being debugged. It then searches
		/// the MDI children for one whose control named TaskViewer holds a task at debugTaskPath,
		/// and activates the first match. Failures are logged and also written to the console.
		/// </summary>
		private void SelectDebugTaskWindow()
		{
			try
			{
				if (GetActiveTaskViewer() == null)
				{
					return;
				}
				TaskViewer taskViewer = GetActiveTaskViewer();
				if (debugTaskPath != taskViewer.Task.FilePath)
				{
					Form[] mdiChildren = MdiChildren;
					for (int i = 0; i < mdiChildren.Length; i++)
					{
						Form form = mdiChildren[i];
						if (form != null && form.Controls.Count > 0)
						{
							taskViewer = (TaskViewer)form.Controls["TaskViewer"];
							if (taskViewer.Task != null && debugTaskPath.Equals(taskViewer.Task.FilePath))
							{
								form.Select();
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.AAEditor, Log.LogTypes.Error, "TaskEditor>____1>RefreshTask", string.Empty, ex);
				Console.WriteLine(ex.Message);
			}
		}
	}
}
