using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// The task view of the editor: shows the open task's commands and its variable manager
    /// (NormalViewControl) and saves the task.
    /// </summary>
    public class TaskViewer : UserControl
    {
        public delegate void TaskUpdate(TaskActions action);
        public delegate void RunFromStep(int index);
        public delegate void EnableDebugButton(bool flag);
        public delegate void EnableDisableSnapImage(bool toggle);
        public delegate void EnableDisableDebugWatch(bool toggle);
        public delegate void DisableDebugging(bool disable);
        public delegate void TogglesSnapPoint();

        public event TaskUpdate OnTaskUpdate;
        public event RunFromStep OnRunFromStep;
        public event EnableDebugButton onDebugEnabled;
        public event EnableDisableSnapImage OnEnableDisableSnapImage;
        public event EnableDisableDebugWatch OnEnableDisableDebugWatch;
        public event DisableDebugging OnVisualize;
        public event TogglesSnapPoint OnToggleSnapPoint;

        private Task _task;
        private readonly NormalViewControl _normalView;
        // the task's command lists before the changes that can be taken back, and after those taken back
        private readonly Stack<ICommand[]> _undoList = new Stack<ICommand[]>();
        private readonly Stack<ICommand[]> _redoList = new Stack<ICommand[]>();

        public TaskViewer()
        {
            _normalView = new NormalViewControl();
            _normalView.Dock = DockStyle.Fill;
            _normalView.OnVariablesChanged += delegate { RaiseTaskUpdate(TaskActions.ChangeVariableValue); };
            Controls.Add(_normalView);
        }

        public int Id { get; set; }
        public bool IsSaved { get; set; }
        public bool IsVisualize { get; set; }
        public List<int> SelectedCmdsCollection { get; set; }
        public NormalViewControl NormalView { get { return _normalView; } }

        /// <summary>The task shown; setting it shows its commands and variables.</summary>
        public Task Task
        {
            get { return _task; }
            set
            {
                _task = value;
                _undoList.Clear();
                _redoList.Clear();
                _normalView.ShowTask(_task);
            }
        }

        public void OpenTask()
        {
            _normalView.ShowTask(_task);
            IsSaved = true;
        }

        /// <summary>
        /// Saves the task to its file, asking for one when the task has none; with showMessages a
        /// failed save is also reported here. Returns "" when saved, otherwise the error.
        /// </summary>
        public string SaveTask(bool showMessages, Task task)
        {
            if (task == null)
                return "No task";
            string path = task.FilePath;
            if (string.IsNullOrEmpty(path))
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "Task (*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE + ")|*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE;
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return ControllerConstants.SavingCancelled;
                    path = dialog.FileName;
                }
            }
            string error = task.Save(path);
            if (string.IsNullOrEmpty(error))
            {
                IsSaved = true;
                return string.Empty;
            }
            if (showMessages)
            {
                MessageBox.Show(error, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return error;
        }

        public void RefreshList()
        {
            _normalView.ShowTask(_task);
        }

        public void RefreshDebugLine(int index)
        {
            _normalView.SelectCommand(index);
        }

        public void EnableDisableNormalView(bool debugging) { _normalView.VariableManager.LockMenuItems(!debugging); }
        public void EnableDisableDebug(bool enable) { if (onDebugEnabled != null) onDebugEnabled(enable); }
        public void EnableDisableBreakPoints(bool enable) { _normalView.BreakPointsEnabled = enable; }
        public void EnableDisableVarWatch(bool enable) { _normalView.VariableManager.ShowVariableWatch(enable); }

        public void ToggleBreakPoint()
        {
            _normalView.ToggleBreakPoint();
        }

        public void ToggleSnapPoint()
        {
            if (OnToggleSnapPoint != null) OnToggleSnapPoint();
        }

        /// <summary>Takes back the last change to the task's commands, or with redo brings back the last one taken back.</summary>
        public void HandleUndoRedoAction(bool redo)
        {
            Stack<ICommand[]> from = redo ? _redoList : _undoList;
            if (from.Count == 0)
                return;
            (redo ? _undoList : _redoList).Push(_task.Commands.Cast<ICommand>().ToArray());
            _task.Commands.Clear();
            _task.Commands.Add(from.Pop());
            RefreshList();
            RaiseTaskUpdate(TaskActions.ChangeVariableValue);
        }

        /// <summary>
        /// Adds the catalogue's command of the group (tag) and name after the selected line, or at the end,
        /// shows it and marks the task changed (the editor marks its tab unsaved on this action).
        /// </summary>
        public void AddCommand(string tag, string name, string index)
        {
            List<int> selected = _normalView.SelectedIndexes();
            int line = selected.Count > 0 ? selected[selected.Count - 1] + 1 : _task.Commands.Count;
            _undoList.Push(_task.Commands.Cast<ICommand>().ToArray());
            _redoList.Clear();
            _task.Commands.Insert(line, Command.Create(_task, tag + "." + name));
            RefreshList();
            _normalView.SelectCommand(line);
            RaiseTaskUpdate(TaskActions.ChangeVariableValue);
        }

        public TaskViewerStatus GetTaskViewerStatus()
        {
            TaskViewerStatus status = new TaskViewerStatus();
            status.SelectedIndexCollection = _normalView.SelectedIndexes();
            return status;
        }

        public void SetTaskviewer(TaskViewerStatus status)
        {
            _normalView.ShowTask(_task);
            if (status != null && status.SelectedIndexCollection != null)
                foreach (int index in status.SelectedIndexCollection)
                    _normalView.SelectCommand(index);
        }

        public void SetFocus()
        {
            _normalView.Focus();
        }

        public void RunFromThisStep()
        {
            List<int> selected = _normalView.SelectedIndexes();
            if (OnRunFromStep != null && selected.Count > 0)
                OnRunFromStep(selected[0]);
        }

        public void ResetTaskViewer()
        {
            _normalView.ShowTask(null);
        }

        public void EmptyVisualizeView()
        {
            IsVisualize = false;
            if (OnVisualize != null) OnVisualize(false);
        }

        public void DisplayVariableManager()
        {
            _normalView.VariableManager.Visible = true;
            _normalView.VariableManager.BringToFront();
        }

        public void DisplayErrorManager()
        {
            _normalView.VariableManager.Visible = false;
        }

        private void RaiseTaskUpdate(TaskActions action)
        {
            IsSaved = false;
            if (OnTaskUpdate != null) OnTaskUpdate(action);
        }
    }
}
