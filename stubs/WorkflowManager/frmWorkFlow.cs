// Stands in for the ElveRo workflow designer window (not part of this product): a window for one workflow (or a
// new one) that tells its host when it opens/closes (handle actions) and hands run/edit requests on.
using System;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;

namespace ElveRo.WorkflowManager
{
    public enum Actions { Add, Remove }

    public enum OperationType { Edit, Run }

    public class frmWorkFlow : Form
    {
        public delegate string SaveWorkflowDel(ITask task, bool throwException);
        public delegate ICommand ShowCommadUI(ICommand command);
        public delegate void WorkflowOperations(OperationType operation, string taskId);
        public delegate void WFFormHandle(Actions action, string taskId, IntPtr handle);

        public event SaveWorkflowDel OnSave;
        public event ShowCommadUI OnShowCommadUI;
        public event WorkflowOperations OnWorkflowOperation;
        public event WFFormHandle OnWFFormHandleAction;

        private readonly string taskId;

        public frmWorkFlow() : this(string.Empty)
        {
        }

        public frmWorkFlow(string taskId)
        {
            this.taskId = taskId;
            Text = string.IsNullOrEmpty(taskId) ? "New workflow" : taskId;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (OnWFFormHandleAction != null)
                OnWFFormHandleAction(Actions.Add, taskId, Handle);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (OnWFFormHandleAction != null)
                OnWFFormHandleAction(Actions.Remove, taskId, Handle);
            base.OnFormClosed(e);
        }
    }
}
