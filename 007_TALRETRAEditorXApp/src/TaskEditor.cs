using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using TALRETRA.EditorX.Controller;

using ElveRo.Notification;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using Automation.Common;

using Automation.Common.Communication;
using Log = Automation.Common.Log;
using Routines = TALRETRA.EditorX.App.Shared.Routines;

namespace TALRETRA.EditorX.App
{
    public partial class TaskEditor : AAForm
    {
        #region " DECLARTIONS "

        private const int SB_VERT = 1;
        private const int PROPERTIES_BUTTON_TOP = 17;

        private INotificationService _notificationService;
        private Thread _serverThread;
        private Server _eventTracker;

        private TaskController _taskController;
        private int _taskCounter;
        private string _currentChildProgressValue;
        private TaskViewer _normalViewTaskViewer;
        private bool _flagOutputVariableSelected;
        private bool _isExistsInputVariable = false;
        private Dictionary<string, string[]> _htAddonActivities = new Dictionary<string, string[]>();

        private Point m_oStartDragPoint;
        Automation.Common.Routines.CertificateTypes cert;
        private string _tempFilePath;

        bool _BrowserEmbeded = false;
        bool _isOpenedAsMdiChild = false;

        bool isLicenseExceeded;

        private ToolTip _iconInActiveToolTip;
        private frmLoading frmLoaderForm;
        private string strMenuText = string.Empty;
        private int m_INdentationSize = 4;
        private bool _isSearchEnable = false;
        private bool _DisplaySnapPointTreeView = false;
        private bool _isSearchPerforming = false;
        private bool _loadListView = false;
        private bool _SelectToViewSnapInfoEnabled = false;
        private bool _BpToggled = false;
        private bool _BackButtonClicked = false;
        private bool _ForwardButtonClicked = false;
        private bool _SnapPointToggled = false;
        private bool _SaveEnabled = false;
        private bool _IgnoreFocusEnabled = false;
        private System.ComponentModel.IContainer components;
        private MenuStrip mnTaskEditor;
        private ToolStripMenuItem miEdit;
        private ToolStripMenuItem miView;
        private ToolStripMenuItem miInsert;
        private ToolStripMenuItem miNew;
        private ToolStripMenuItem miOpen;
        private ToolStripMenuItem miRecently;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miSaveAs;
        private ToolStripMenuItem miSaveAll;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem miExit;
        private ToolStripMenuItem miCut;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem miCopy;
        private ToolStripMenuItem miPaste;
        private ToolStripMenuItem miDelete;
        private ToolStripMenuItem miFind;
        private ToolStripMenuItem miFindNext;
        private ToolStripMenuItem miToggleDebugPane;
        private ToolStripMenuItem miRun;
        private ToolStripMenuItem miRunFromLine;
        private ToolStripMenuItem miStop;
        private ToolStripMenuItem miPause;
        private ToolStripMenuItem miStepInto;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem miOptions;
        private ToolStripMenuItem miContent;
        private ToolStripMenuItem miFile;
        private ToolStripMenuItem miAbout;
        private ToolStripMenuItem miHelp;
        private ToolStripMenuItem miTools;
        private Panel northPanel;
        private LinkLabel linkLabelDebugCommands;
        private LinkLabel linkLabelEdit;
        private LinkLabel linkLabelSwitchToPlaybackView;
        private LinkLabel linkLabelEnableToggleSnapPointView;
        private LinkLabel linkLabelStart;
        private LinkLabel linkLabelRemoveBreakPoints;
        private LinkLabel linkLabelStepOver;
        private LinkLabel linkLabelStepInto;
        private AAImageButton btnByFileBack;
        private AAImageButton btnByFileForward;
        private AALabel aaLabel2;
        private AALabel lblFormTitle;
        private AALabel aaLabel1;
        private AAImageButton btnByFileClose;
        private AACommandButton btnNext;
        private AACommandButton btnConditionalStepInto;
        private AACommandButton btnStepIntoMyTask;
        private AACommandButton btnSetOrRemoveBPs;
        private AACommandButton btnStepInto;
        private AACommandButton btnStepOver;
        private AACommandButton btnRemoveBreakPoints;
        private AACommandButton btnStart;
        private AACommandButton btnPlay;
        private Panel mainLeftPanel;
        private AAPanel aaPanel3;
        private AARadioButton radioButtonsType;
        private AALineControl LockView;
        private AALabel aaLabel7;
        private Panel bottomLeftPanel;
        private AALineControl aaLineControl8;
        private AALineControl aaLineControl6;
        private AALineControl aaLineControl4;
        private AALineControl aaLineControl1;
        private AALabel aaLabel6;
        private FlowLayoutPanel pnlDebugBPS;
        private ToolStripMenuItem viewBreakPointsToolStripMenuItem;
        private ToolStripMenuItem viewCallStackToolStripMenuItem;
        private ToolStripMenuItem addWatchToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem deleteAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem expandAllToolStripMenuItem;
        private ToolStripMenuItem collapseAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private AATreeView tveTaskEdit;
        private Panel mainPanel;
        private BackgroundWorker bgwLoadTask;
        private AAPanel pnlTaskViewerLoader;
        private MultiTaskViewControl TrapLoaderCtrl;
        private TaskViewer _taskViewer;
        private Panel navigationPanel;
        private ContextMenuStrip DebugContextMenuStrip1;
        private ToolStripMenuItem newMyTaskToolStripMenuItem;
        private AACommandButton viewDebugPaneButton;
        private ToolStripMenuItem viewDebugPaneToolStripMenuItem;
        private OnlineHelpSearch onlineHelpSearch;
        private PictureBox pctReferenceTreeSearchImage;
        private Panel upperPanel;
        private FlowLayoutPanel flowlayoutpanel3;
        private AATreeView tveAdaptorEditor;
        private PictureBox smartCaptureImage;
        private AALabel aaLabel10;
        private AALineControl aaLineControl2;
        private Panel adaptorSidePanel;
        #endregion " DECLARATIONS "

        /// <summary>
        /// Builds the editor window; the splash form is shown while tasks load.
        /// </summary>
        public TaskEditor(frmLoading loadingForm)
        {
            frmLoaderForm = loadingForm;
            InitializeComponent();
        }

        #region Handlers wired by InitializeComponent

        private void New_Click(object sender, EventArgs e)
        {
            createNewTask(string.Empty, true, string.Empty);
        }

        private void DebugMode_Click(object sender, EventArgs e)
        {
            MakeTaskEditable();
        }

        private void StartDebugging_Click(object sender, EventArgs e)
        {
            DebugPlay(false);
        }

        private void mnuStepInto_Click(object sender, EventArgs e)
        {
            DebugPlay(false);
        }

        private void Continue_Click(object sender, EventArgs e)
        {
            RunToBreakPoint();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            RunToBreakPoint();
        }

        private void Stop_Click(object sender, EventArgs e)
        {
            StopDebugger();
        }

        private void closePanel_Click(object sender, EventArgs e)
        {
            searchPanel.Visible = false;
        }

        private void lnkCollapseAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tveTaskEdit.CollapseAll();
        }

        private void lnkExpandAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tveTaskEdit.ExpandAll();
        }

        #endregion

        [DllImport("user32.dll", EntryPoint = "SetScrollPos")]
        private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        public void LoadTask()
        {
            InitializeControls();
            Application.DoEvents();
            LoadArgs();
            Application.DoEvents();
            Opacity = 100;
        }

        private void SetCustomImages()
        {
            btnStart.ButtonBackGroundImage = Automation.Common.Routines.GetImage("btnStart.gif");
            btnRemoveBreakPoints.ButtonBackGroundImage = Automation.Common.Routines.GetImage("deleteRedDot.png");
            btnStepInto.ButtonBackGroundImage = Automation.Common.Routines.GetImage("btnStepInto.gif");
            btnSetOrRemoveBPs.ButtonBackGroundImage = Automation.Common.Routines.GetImage("btnBP.gif");
            btnStepOver.ButtonBackGroundImage = Automation.Common.Routines.GetImage("btnStepOver.gif");
            btnStepIntoMyTask.ButtonBackGroundImage = Automation.Common.Routines.GetImage("btnStepIntoMyTask.gif");
            btnConditionalStepInto.ButtonBackGroundImage = Automation.Common.Routines.GetImage("btnConditionalStepInto.gif");
            btnNext.ButtonBackGroundImage = Automation.Common.Routines.GetImage("NextEn.png");
        }

        /// <summary>
        /// Handles start up opertation including: Command line Args, .xml (task/tool) file open
        /// </summary>       
        private void LoadArgs()
        {
            bool fileLoaded = false;
            string[] args = Environment.GetCommandLineArgs();
            if (args != null)
                if (args.Length > 1)
                    for (int iter = 1; iter < args.Length; iter++)
                    {
                        string strFilePath = args[iter];
                        if (Path.GetExtension(strFilePath).ToLower().Equals(Automation.Common.EnvironmentVariables.EXT_TASKFILE))
                        {
                            if (strFilePath.StartsWith("\""))
                            {
                                strFilePath = strFilePath.Substring(1);
                            }
                            if (strFilePath.EndsWith("\""))
                            {
                                strFilePath = strFilePath.Substring(0, strFilePath.Length - 1);
                            }
                            if (File.Exists(strFilePath))
                            {
                                frmLoaderForm.Show();
                                Application.DoEvents();
                                string strTaskName = (Path.GetFileNameWithoutExtension(strFilePath));
                                Opacity = 100;
                                if (EditTask(strTaskName, false, strFilePath))
                                {
                                    OpenFromLink(strFilePath);

                                }
                                fileLoaded = true;
                                frmLoaderForm.Hide();
                            }
                        }
                    }

            if (!fileLoaded)
            {
                if (frmLoaderForm != null && !Routines.StartUpMode.Equals(Routines.StartUpModes.SilentStartUp)
                    && !frmLoaderForm.Visible)
                {
                    frmLoaderForm.Show();
                }
                Application.DoEvents();
                if (Routines.StartUpMode != Routines.StartUpModes.SilentStartUp)
                {                        
                    EditTask(strMyTaskText + _taskCounter, true, string.Empty);
                }
                if (!Routines.StartUpMode.Equals(Routines.StartUpModes.SilentStartUp))
                {
                    _taskViewer.BringToFront();
                    if (frmLoaderForm != null)
                    {
                        frmLoaderForm.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// Create a instance of TaskController and get the TaskNodes
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                ApplyTheme();
                this.Icon = Automation.Common.Routines.GetWindowIcon();

                _taskController = new TaskController();

                radioButtonsType.SelectedItem = EditorPreferencesController.DefaultHeader;

                cert = Automation.Common.Routines.GetCertificateType();
                _taskController.IntializeController();
                
                _taskController.LoadAllCommandView(tveTaskEdit);
                tveTaskEdit.CollapseAll();

                tveTaskEdit.BeginUpdate();
                SetScrollPos(tveTaskEdit.Handle, SB_VERT, 5, true);
                tveTaskEdit.EndUpdate();

                LoadConnectionData();
                CheckIfConnectionsConfigured();
                if (Automation.Common.Routines.IsSMARTAdaptorEnabled)
                {
                    smartCaptureImage.Image = Automation.Common.Routines.GetImage("LaunchAdaptorSC.ico");

                    _taskController.LoadAdaptorView(tveAdaptorEditor);
                }
                LoadUpToDateFavouriteList();
                AttachFavouriteHandlers();
                if (_BrowserEmbeded)
                {
                    
                    linkLabelDebugCommands.Visible = true;
                    btnNext.Visible = true;
                }
                else
                {
                    linkLabelEdit.Location = new System.Drawing.Point(422, 20);
                    btnConditionalStepInto.Location = new System.Drawing.Point(393, PROPERTIES_BUTTON_TOP);
                }

                pnlDebugBPS.BringToFront();
                BuildWatch();
                BuildCallstack();
                AddNotificationEventHandlers();

                AttachIconInActiveToolTip(tveTaskEdit);
                this.Icon = Automation.Common.Routines.GetWindowIcon();
                _isOpenedAsMdiChild = CheckHeader();

                this.Text = AppConstants.ElveRoTitle + " - MyTask Editor";
                miFile.Text = AppConstants.ElveRoTitle;
                if (tveTaskEdit.Nodes.Count > 0)
                {
                    tveTaskEdit.Nodes[0].EnsureVisible();
                }                

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.Trace, Log.LogTypes.Error, "Error while intializing resources", string.Empty, ex);
            }
        }

        public void _taskViewer_OnToggleSnapPoint()
        {
            SnapPointCheckedChanged();
        }


        /// <summary>
        /// Handles Enables or disables the debugging
        /// </summary>
        private void SnapPointCheckedChanged()
        {
            try
            {
              
                if (_SelectToViewSnapInfoEnabled && _DisplaySnapPointTreeView)
                {
                    MessageBox.Show("Already Pressed SnapPoint Button.....", AppConstants.ElveRoTitle);
                    return;
                }

                _BpToggled = true;               
                _SelectToViewSnapInfoEnabled = true;
              
                linkLabelEnableToggleSnapPointView.Text = "Hide SnapPoint Details";
                miToggleDebugPane.Text = "Hide SnapPoint Details";
               
                linkLabelStepInto.Visible = _SelectToViewSnapInfoEnabled;
                btnStepInto.Visible = _SelectToViewSnapInfoEnabled;
                linkLabelStepOver.Visible = _SelectToViewSnapInfoEnabled;
                btnStepOver.Visible = _SelectToViewSnapInfoEnabled;
              
                linkLabelStepOver.Enabled = _DisplaySnapPointTreeView;
                btnStepOver.Enabled = _DisplaySnapPointTreeView;
                
                linkLabelRemoveBreakPoints.Visible = _SelectToViewSnapInfoEnabled;
                btnRemoveBreakPoints.Visible = _SelectToViewSnapInfoEnabled;
                linkLabelStart.Visible = _SelectToViewSnapInfoEnabled;
                btnStart.Visible = _SelectToViewSnapInfoEnabled;

                miRun.Enabled = _SelectToViewSnapInfoEnabled;
                miRunFromLine.Enabled = _SelectToViewSnapInfoEnabled;
                miStop.Enabled = _SelectToViewSnapInfoEnabled;
                miPause.Enabled = _SelectToViewSnapInfoEnabled;
                miStepInto.Enabled = _SelectToViewSnapInfoEnabled;

                if (!_SnapPointToggled)
                {
                    ToggleDebugPane(_SelectToViewSnapInfoEnabled);
                    viewDebugPaneToolStripMenuItem.Text = "Hide Debugging Tools";
                    _SnapPointToggled = _SelectToViewSnapInfoEnabled;
                }

                TaskViewer taskViewer = GetActiveTaskViewer();
                if (taskViewer != null)
                {
                    taskViewer.EnableDisableNormalView(_DisplaySnapPointTreeView);
                    taskViewer.EnableDisableDebug(_SelectToViewSnapInfoEnabled);
                    taskViewer.EnableDisableBreakPoints(_BpToggled);
                    taskViewer.RefreshList();
                }               
            }

            catch (Exception exError)
            {
                Automation.Common.Log.Write(Log.Modules.Trace, Log.LogTypes.Error, "Error while toggling SnapPoint details", string.Empty, exError);
                
            }

        }
   
    }  
    
}
