/*
 * Opens workflow editor windows and routes their events into the main application. ShowWorkflow
 * checks the server create permission, brings an existing window to the front if the task id maps
 * to a handle that still resolves to a Form, and otherwise builds a frmWorkFlow, subscribes its
 * events, records its handle in WindowHandles and shows it. Windows report handle additions and
 * removals through OnFormHandleAction, which keeps WindowHandles in step. Edit and run requests,
 * command dialogs and saves go to the editor, task player, BaseCommandUI and TaskFileSaver.
 */
namespace WorkflowWindows
{
    using System;
    using ElveRo.WorkflowManager;
    using Automation.Core.TaskModel;
    using System.Collections.Generic;
    using Automation.Common;
    using Automation.Core.TaskModel.CommandModel;
    using System.Windows.Forms;
    using TALRETRA.EditorX.UI;
    using TALRETRA.Main;

    internal class WorkflowLauncher
    {
        /// <summary>
        /// Maps a task id to the handle of its open workflow window; static, so it is shared by
        /// every launch in the process.
        /// </summary>
        public static Dictionary<string, IntPtr> WindowHandles = new Dictionary<string, IntPtr>();

        public static void ShowWorkflow(string taskId)
        {
            try
            {
                // Without create permission the method returns without opening anything or showing
                // a message.
                if (TALRETRA.Main.Global.svrCommunication.GetCreatePermission())
                {
                    if (WindowHandles.ContainsKey(taskId))
                    {
                        IntPtr zero = WindowHandles[taskId];
                        // A zero handle, or one that Control.FromHandle no longer maps to a Form,
                        // falls through to opening a new window.
                        if (zero != IntPtr.Zero)
                        {
                            Form form = Control.FromHandle(zero) as Form;
                            if (form != null)
                            {
                                form.BringToFront();
                                return;
                            }
                        }
                    }
                    frmWorkFlow flow = new frmWorkFlow(taskId);
                    SubscribeWorkflowEvents(flow);
                    // Reading flow.Handle creates the window handle before Show, so it can be
                    // recorded first.
                    AddWorkflowToAppDomain(taskId, flow.Handle);
                    flow.Show();
                    flow.Activate();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the permission check, is logged here and not
                // rethrown.
                Log.Write(Log.Modules.MainApp, Log.LogTypes.Error, "Dynamic workflow open", string.Empty, ex);
            }
        }

        private static void AddWorkflowToAppDomain(string taskId, IntPtr hWindowHandle)
        {
            // A duplicate task id is ignored, so the first recorded handle stays until it is
            // removed.
            if (!WindowHandles.ContainsKey(taskId))
            {
                WindowHandles.Add(taskId, hWindowHandle);
            }
        }

        private static void RemoveWorkflowFromAppDomain(string taskId)
        {
            if (WindowHandles.ContainsKey(taskId))
            {
                WindowHandles.Remove(taskId);
            }
        }

        public static void CreateNewWorkflow()
        {
            // Not recorded in WindowHandles here, so repeated calls open separate windows.
            frmWorkFlow flow = new frmWorkFlow();
            SubscribeWorkflowEvents(flow);
            flow.Show();
        }

        public static void SubscribeWorkflowEvents(frmWorkFlow flow)
        {
            // Each call adds another set of handlers, so subscribing the same form twice makes
            // every event run its handler twice.
            flow.OnSave += new frmWorkFlow.SaveWorkflowDel(WorkflowLauncher.SaveWorkFlow);
            flow.OnShowCommadUI += new frmWorkFlow.ShowCommadUI(WorkflowLauncher.ShowCommandUI);
            flow.OnWorkflowOperation += new frmWorkFlow.WorkflowOperations(WorkflowLauncher.OnWorkflowOperation);
            flow.OnWFFormHandleAction += new frmWorkFlow.WFFormHandle(WorkflowLauncher.OnFormHandleAction);
        }

        private static void OnFormHandleAction(Actions action, string taskId, IntPtr hWindowHandle)
        {
            switch (action)
            {
                case Actions.Add:
                    AddWorkflowToAppDomain(taskId, hWindowHandle);
                    return;
                case Actions.Remove:
                    RemoveWorkflowFromAppDomain(taskId);
                    return;
                default:
                    return;
            }
        }

        private static void OnWorkflowOperation(OperationType operation, string taskId)
        {
            switch (operation)
            {
                case OperationType.Edit:
                    TALRETRA.Main.Global.OpenEditor(taskId);
                    return;
                case OperationType.Run:
                    TALRETRA.Main.CommonMethods.PlayTask(taskId);
                    return;
                default:
                    return;
            }
        }

        private static ICommand ShowCommandUI(ICommand command)
        {
            BaseCommandUI commandUI = new BaseCommandUI(command);
            // Returns the same instance that was passed in on OK and null on any other result,
            // letting callers tell a confirm from a cancel.
            if (commandUI.ShowUI() == DialogResult.OK)
            {
                return command;
            }
            return null;
        }

        private static string SaveWorkFlow(ITask task, bool throwException = true)
        {
            // The throwException flag, true by default, is passed on to TaskFileSaver.SaveTask
            // unchanged.
            return TaskFileSaver.SaveTask(task, throwException);
        }
    }
}
