using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Normal (edit) view of a task: its command list above the variable manager.
    /// </summary>
    public class NormalViewControl : UserControl
    {
        /// <summary>Feedback label shown beside the cursor while a command is dragged.</summary>
        public static ItemDragLabel frmitemDrag;

        private readonly ListView lstCommands;
        private readonly VariableManagerControl variableManager;
        private readonly Splitter splitter;

        public event MethodInvoker OnVariablesChanged;

        public NormalViewControl()
        {
            lstCommands = new ListView();
            lstCommands.View = View.Details;
            lstCommands.FullRowSelect = true;
            lstCommands.HideSelection = false;
            lstCommands.Columns.Add("#", 40);
            lstCommands.Columns.Add("Command", 600);
            lstCommands.Dock = DockStyle.Fill;

            variableManager = new VariableManagerControl();
            variableManager.Dock = DockStyle.Right;
            variableManager.Width = 300;
            variableManager.OnVariableManagerUpdated += delegate { if (OnVariablesChanged != null) OnVariablesChanged(); };
            variableManager.OnVariableViewChange += VariableManager_OnVariableViewChange;

            splitter = new Splitter();
            splitter.Dock = DockStyle.Right;

            Controls.Add(lstCommands);
            Controls.Add(splitter);
            Controls.Add(variableManager);

            if (frmitemDrag == null)
            {
                frmitemDrag = new ItemDragLabel();
            }
        }

        public VariableManagerControl VariableManager { get { return variableManager; } }
        public bool BreakAddedButNotSaved { get; set; }
        public bool IsDebugStarted { get; set; }
        public bool BreakPointsEnabled { get; set; }
        public string[] WatchVariables { get { return variableManager.WatchVariables; } }

        /// <summary>The command lines shown.</summary>
        public ListView CommandList { get { return lstCommands; } }

        public void ShowTask(Task task)
        {
            lstCommands.BeginUpdate();
            lstCommands.Items.Clear();
            if (task != null && task.Commands != null)
            {
                int line = 1;
                foreach (ICommand command in task.Commands)
                {
                    lstCommands.Items.Add(new ListViewItem(new string[] { line.ToString(), command.GetInputText(true) }));
                    line++;
                }
            }
            lstCommands.EndUpdate();
            variableManager.MyTask = task;
            variableManager.FillVariables();
        }

        public void SelectCommand(int index)
        {
            if (index >= 0 && index < lstCommands.Items.Count)
            {
                lstCommands.Items[index].Selected = true;
                lstCommands.Items[index].EnsureVisible();
            }
        }

        public List<int> SelectedIndexes()
        {
            List<int> indexes = new List<int>();
            foreach (int index in lstCommands.SelectedIndices)
                indexes.Add(index);
            return indexes;
        }

        public void ToggleBreakPoint()
        {
            foreach (ListViewItem item in lstCommands.SelectedItems)
            {
                item.BackColor = item.BackColor == Color.IndianRed ? lstCommands.BackColor : Color.IndianRed;
                BreakAddedButNotSaved = true;
            }
        }

        public void UpdateWatchVariableValues(Automation.Common.SerializableDictionary<string, string> values)
        {
            variableManager.UpdateWatchVariableValues(values);
        }

        public void EnableDisableVarWatchAddRemove(bool enable)
        {
            variableManager.LockMenuItems(enable);
        }

        public void CloseFind()
        {
        }

        private void VariableManager_OnVariableViewChange(int view)
        {
            // 1: closed, 0: maximise bar clicked
            variableManager.Visible = view == 0;
            splitter.Visible = variableManager.Visible;
        }

        /// <summary>Label that follows the cursor while an item is dragged.</summary>
        public class ItemDragLabel : Label
        {
            public ItemDragLabel()
            {
                AutoSize = true;
                Visible = false;
            }

            public string LabelText
            {
                get { return Text; }
                set { Text = value; }
            }
        }
    }
}
