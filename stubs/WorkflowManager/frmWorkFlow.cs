// Stand-in for the ElveRo workflow designer window (ElveRo.WorkflowManager), which is not part of this build:
// it opens a workflow file (or a new one) and hands its Save, Edit and Run to the program through the designer's
// events; it draws no flow chart.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using static Automation.Core.Shared.Enums;

namespace ElveRo.WorkflowManager
{
    public enum Actions { Add, Remove }

    public enum OperationType { Edit, Run }

    public class frmWorkFlow : Form
    {
        public delegate string SaveWorkflowDel(ITask task, bool throwException = true);
        public delegate ICommand ShowCommadUI(ICommand command);
        public delegate void WorkflowOperations(OperationType operation, string taskId);
        public delegate void WFFormHandle(Actions action, string taskId, IntPtr hWindowHandle);

        public event SaveWorkflowDel OnSave;
        public event ShowCommadUI OnShowCommadUI;
        public event WorkflowOperations OnWorkflowOperation;
        public event WFFormHandle OnWFFormHandleAction;

        private readonly string taskId;
        private readonly ITask workflow;

        public frmWorkFlow() : this(string.Empty)
        {
        }

        public frmWorkFlow(string taskId)
        {
            this.taskId = taskId;
            workflow = File.Exists(taskId) ? new Task(taskId, TaskOpenModes.Edit) : new Task();
            Text = File.Exists(taskId) ? Path.GetFileName(taskId) : "Workflow";
            ClientSize = new Size(360, 60);
            AddButton("Save", 12, (s, e) => { if (OnSave != null) OnSave(workflow, true); });
            AddButton("Edit", 99, (s, e) => { if (OnWorkflowOperation != null) OnWorkflowOperation(OperationType.Edit, this.taskId); });
            AddButton("Run", 186, (s, e) => { if (OnWorkflowOperation != null) OnWorkflowOperation(OperationType.Run, this.taskId); });
            FormClosed += (s, e) => { if (OnWFFormHandleAction != null) OnWFFormHandleAction(Actions.Remove, this.taskId, IntPtr.Zero); };
        }

        private void AddButton(string text, int left, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(left, 16), Size = new Size(81, 26) };
            button.Click += click;
            Controls.Add(button);
        }
    }
}
