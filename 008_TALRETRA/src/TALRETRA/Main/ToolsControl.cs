/*
 * Shows a captioned, clickable panel whose caption decides which tool a click opens. Clicks on the
 * panel or its label both go to OnClick, which matches the caption text exactly. For the matched
 * tool it opens something itself (report runner, workflow launcher, designer window,
 * server-communication dialog), raises OnToolsControlClicked with a Tools value for the host to
 * act on, or does both. A caption that matches no case does nothing, and nothing runs while
 * Global.runtimeInstance is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Resources;
using OrchestraDesignerWindows;
using ReportLauncher;

namespace TALRETRA.Main
{
    public partial class ToolsControl : AAUserControl
    {
        /// <summary>
        /// Tools that can be opened from the control.
        /// </summary>
        public enum Tools
        {
            /// <summary>
            /// These values are raised through OnToolsControlClicked; ReportDesigner,
            /// WorkflowDesigner and Orchestradesigner are never raised here, because those tools
            /// are opened directly.
            /// </summary>
            ServerCommunication,
            ReportDesigner,
            DeploymentManager,
            WorkflowDesigner,
            Orchestradesigner,
            TriggerManager,
            ScheduleManager,
            CumulusIntegration,
            SynchronizeAdaptors,
        }

        /// <summary>
        /// OnToolsControlClickedHandler is used to indicate that Tool was clicked.
        /// It is handled to exeute corresponding form.
        /// </summary>
        /// <param name="tool"></param>
        public delegate void OnToolsControlClickedHandler(Tools tool);

        /// <summary>
        /// Raised only after any login or client check for that tool has passed; with no
        /// subscriber, the handlers that only raise it do nothing.
        /// </summary>
        public event OnToolsControlClickedHandler OnToolsControlClicked;

        public ToolsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Caption also picks the tool: the text must equal one of the strings in OnClick,
        /// such as Report Designer, or clicks are ignored.
        /// </summary>
        public string Caption
        {
            get
            {
                return this.lblTitle.Text;
            }
            set
            {
                this.lblTitle.Text = value;
            }
        }

        /// <summary>
        /// Clicks on the label do not reach the panel, so both click handlers are needed for the
        /// whole area to respond.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            OnClick();
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            OnClick();
        }

        private void OnClick()
        {
            if (Global.runtimeInstance == true)
                return;
            // Captions map to tools: Adaptors to SynchronizeAdaptors, Advanced Data Mining to
            // CumulusIntegration, Task Editor to the workflow launcher, Orchestrator to the
            // designer window and Server Over View to ScheduleManager. Matching is exact and
            // case-sensitive.
            switch (this.lblTitle.Text)
            {
                default:
                    return;
                case ("Adaptors"):
                    {
                        if (OnToolsControlClicked != null)
                        {                            
                            OnToolsControlClicked(Tools.SynchronizeAdaptors);                           
                        }
                        break;
                    }
                case ("Server Communication"):
                {
                    HandleServerCommunication();
                    break;
                }
                case ("Report Designer"):
                {
                    HandleReportManager();
                    break;
                }
                case ("Deployment Manager"):
                { 
                    HandleDeploymentManager();
                    break;     
                }
                case("Advanced Data Mining"):
                    {
                        HandleCumulusIntegration();
                        break;
                    }
                case("Task Editor"):
                   {
                       HandleWorkflow();
                     break;
                    }

                case ("Orchestrator"):
                    {
                        HandleOrchestradesigner();
                        break;
                    }



                case ("Trigger Manager"):
                    {
                        HandleTriggerManager();
                        break;
                    }
                case ("Server Over View"):
                    {
                        HandleScheduleManager();
                        break;
                    }
                
            }
        }
        #region private function

        /// <summary>
        /// OptionSetectedfrmPropertyBtn is set to PropertiesForSafeDisposal before ShowDialog, so
        /// the value is in place when the modal form opens.
        /// </summary>
        private void OptionsForSafeDisposal()
        {
            var frmOptions = new frmOptions();
            frmOptions.OptionSetectedfrmPropertyBtn = "PropertiesForSafeDisposal";
            frmOptions.ShowDialog();
        }
        /// <summary>
        /// When offline, the login dialog runs first. Only an OK result that leaves Global.IsOnline
        /// true raises DeploymentManager and opens the server-communication dialog; a cancelled
        /// login opens nothing. When already online, the dialog opens at once and no event is
        /// raised.
        /// </summary>
        public void HandleDeploymentManager()
        {
            try
            {
                if (!Global.IsOnline)
                {
                    var frmlg = new frmSMLogin();
                    frmlg.ShowDialog();
                    if (frmlg.DialogResult == DialogResult.OK && Global.IsOnline)
                    {
                        if (OnToolsControlClicked != null)
                        {
                            OnToolsControlClicked(Tools.DeploymentManager);
                        }
                        using (var SrvCom = new frmServerCommunication())
                            SrvCom.ShowDialog();
                    }
                    frmlg.Dispose();
                }
                else
                {
                    using (var SrvCom = new frmServerCommunication())
                        SrvCom.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.WorkspaceControlBase, Automation.Common.Log.LogTypes.Error, "Unable to show Deployment Manager.", string.Empty, ex);
            }
        }

        /// <summary>
        /// Failures from the workflow launcher here and from the designer window below are logged
        /// rather than shown.
        /// </summary>
        public void HandleWorkflow()
        {
            try
            {
                WorkflowWindows.WorkflowLauncher.CreateNewWorkflow();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.WorkspaceControlBase, Automation.Common.Log.LogTypes.Error, "Unable to show Workflow Designer.", string.Empty, ex);
            }

        }

        public void HandleOrchestradesigner()
        {
            try
            {
                DesignerWindowRegistry.ShowBlankDesigner();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.WorkspaceControlBase, Automation.Common.Log.LogTypes.Error, "Unable to show Orchestra Designer.", string.Empty, ex);
            }
        }

        private void AdaptorOperationToolsControl()
        {
            if (OnToolsControlClicked != null)
            {
                OnToolsControlClicked(Tools.SynchronizeAdaptors);
            }
        }
        
        /// <summary>
        /// The checks run in order: IP mode stops with a startup message, then an offline user must
        /// log in or an online one must pass IsValidClient. The event fires and the dialog opens
        /// only after every check passes.
        /// </summary>
        public void HandleServerCommunication()
        {
            try
            {
                if (Routines.IsIPEnabled == true)
                {
                    string message = UiStrings.StartupMessage;
                    string caption = UiStrings.ProductTitle;
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (!Global.IsOnline)
                {
                    Global.commType = CommunicationType.ServerCommunication;
                    if (!Global.svrCommunication.ProcessUserLogin(false))
                        return;
                }
                else
                {
                    if (!Global.svrCommunication.IsValidClient(null, ServerCommunication.CommunicationOperartion.None, true))
                        return;
                }
                // The event fires before the modal dialog, so subscribers act before ShowDialog
                // blocks this call.
                if (OnToolsControlClicked != null)
                {
                    OnToolsControlClicked(Tools.ServerCommunication);
                }
                using (var SrvCom = new frmServerCommunication())
                    SrvCom.ShowDialog();
            }
            catch (Exception ex)
            {
                // Exceptions from the login, the validation or the dialog are logged, not shown.
                Automation.Common.Log.Write(Automation.Common.Log.Modules.WorkspaceControlBase, Automation.Common.Log.LogTypes.Error, "Server communication failed.", string.Empty, ex);
            }
        }

        /// <summary>
        /// The trigger, schedule and data-mining handlers only raise the event and leave opening
        /// the tool to the host.
        /// </summary>
        public void HandleTriggerManager()
        {
            if (OnToolsControlClicked != null)
            {
                OnToolsControlClicked(Tools.TriggerManager);
            }

        }

        public void HandleScheduleManager()
        {
            if (OnToolsControlClicked != null)
            {
                OnToolsControlClicked(Tools.ScheduleManager);
            }
        }

        /// <summary>
        /// Reports are opened through ReportRunner directly, passing an empty string and two false
        /// flags. No event is raised, and no exception is caught here.
        /// </summary>
        public void HandleReportManager()
        {
            ReportRunner.LaunchWithPathCheck("", false, false);
        }

        public void HandleCumulusIntegration()
        {
            if (OnToolsControlClicked != null)
            {
                OnToolsControlClicked(Tools.CumulusIntegration);
            }
        }


        #endregion
    }
}
