/*
 * Runs the task editor window. The constructor builds the designer layout and then creates the
 * extra controls the other layouts declare. LoadTask must be called next: it runs
 * InitializeControls to apply the theme, fill the command tree through a TaskController and place
 * the debug links, then runs LoadArgs to open task files from the command line or, outside silent
 * start-up, a blank task. Small helpers switch menus and debug buttons, keep a most-recent-first
 * file list, and send every way of picking a tree node to AddCommand. The debug helpers share
 * _eventTracker and the IsDebugStarted flags on TrapLoaderCtrl and the viewer's NormalView.
 * SnapPointCheckedChanged switches the form into the snap-point debugging layout.
 */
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
using System.Linq;
using Automation.Common;
using Automation.Theme;
using Automation.Core.TaskModel;

using Automation.Common.Communication;
using Log = Automation.Common.Log;
using Message = Automation.Common.Communication.Message;
using Task = Automation.Core.TaskModel.Task;
using Routines = TALRETRA.EditorX.App.Shared.Routines;

namespace TALRETRA.EditorX.App
{
    public partial class TaskEditor : AAForm
    {
        #region " DECLARTIONS "

        /// <summary>
        /// Win32 scroll-bar selector for the vertical bar, passed to SetScrollPos when
        /// InitializeControls positions the command tree.
        /// </summary>
        private const int SB_VERT = 1;
        /// <summary>
        /// Y coordinate given to btnConditionalStepInto when no browser is embedded;
        /// InitializeControls uses it in that branch only.
        /// </summary>
        private const int PROPERTIES_BUTTON_TOP = 17;

        private INotificationService _notificationService;
        private Thread _serverThread;
        /// <summary>
        /// Connection to the player during a debug session. EditXActionId sends nothing unless it
        /// is set and connected, and EndDebugSession stops it and sets it back to null.
        /// </summary>
        private Server _eventTracker;

        private TaskController _taskController;
        /// <summary>
        /// Appended to strMyTaskText to name the blank task LoadArgs opens; with the value 0 the
        /// name is "MyTask0".
        /// </summary>
        private int _taskCounter;
        private string _currentChildProgressValue;
        private TaskViewer _normalViewTaskViewer;
        private bool _flagOutputVariableSelected;
        private bool _isExistsInputVariable = false;
        private Dictionary<string, string[]> _htAddonActivities = new Dictionary<string, string[]>();

        private Point m_oStartDragPoint;
        /// <summary>
        /// Filled from GetCertificateType while InitializeControls runs.
        /// </summary>
        Automation.Common.Routines.CertificateTypes cert;
        private string _tempFilePath;

        /// <summary>
        /// Picks the debug layout in InitializeControls: true shows the debug-commands link and
        /// Next, false moves the edit link and the conditional step button instead.
        /// </summary>
        bool _BrowserEmbeded = false;
        /// <summary>
        /// Set from CheckHeader during InitializeControls, so it is true only when an MDI parent
        /// hosts the form.
        /// </summary>
        bool _isOpenedAsMdiChild = false;

        bool isLicenseExceeded;

        private ToolTip _iconInActiveToolTip;
        private frmLoading frmLoaderForm;
        private string strMenuText = string.Empty;
        private int m_INdentationSize = 4;
        private bool _isSearchEnable = false;
        /// <summary>
        /// Together with _SelectToViewSnapInfoEnabled this makes a repeated snap-point press show a
        /// message and stop. It also decides whether Step Over is enabled and what the normal view
        /// shows. EndDebugSession clears it.
        /// </summary>
        private bool _DisplaySnapPointTreeView = false;
        private bool _isSearchPerforming = false;
        private bool _loadListView = false;
        /// <summary>
        /// Set to true by SnapPointCheckedChanged. It then drives the visibility of the step, start
        /// and remove-breakpoint controls and the enabled state of the run menu items.
        /// </summary>
        private bool _SelectToViewSnapInfoEnabled = false;
        /// <summary>
        /// Passed to EnableDisableBreakPoints on the active viewer; SnapPointCheckedChanged sets it
        /// and nothing here clears it.
        /// </summary>
        private bool _BpToggled = false;
        private bool _BackButtonClicked = false;
        private bool _ForwardButtonClicked = false;
        /// <summary>
        /// Once true, SnapPointCheckedChanged no longer shows the debug pane or renames its menu
        /// item. HandleSnapPointDebug sets it as well.
        /// </summary>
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
        /// <summary>
        /// Command tree that TaskController.LoadAllCommandView fills; the expand, collapse and
        /// alignment helpers act on it.
        /// </summary>
        private AATreeView tveTaskEdit;
        private Panel mainPanel;
        private BackgroundWorker bgwLoadTask;
        private AAPanel pnlTaskViewerLoader;
        /// <summary>
        /// Holds the open tabs. An empty Controls collection means no task is open, which
        /// GetActiveTaskViewer, ShouldCloseEditor, GetTaskId and SaveOpenTasks all rely on.
        /// </summary>
        private MultiTaskViewControl TrapLoaderCtrl;
        /// <summary>
        /// The single viewer shared by every tab; most helpers below call it directly, without the
        /// null check GetActiveTaskViewer adds.
        /// </summary>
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
        private Theme theme;
        /// <summary>
        /// Most recent first with no repeats, as kept by AddItemToFileList; InitializeRecentFiles
        /// builds the menu from it in this order.
        /// </summary>
        private List<string> _recentFiles = new List<string>();
        private string initDirectory;
        /// <summary>
        /// Prefix of the blank task's name; see _taskCounter.
        /// </summary>
        private string strMyTaskText = "MyTask";
        private bool isEscButtonPressed;
        private bool isStandAlone = true;
        private bool debugPerformed;
        private bool editTaskStatus;
        /// <summary>
        /// Handed to the viewer by BuildWatch to switch the variable watch on or off.
        /// </summary>
        private bool blnVarWatchEnabled;
        /// <summary>
        /// Copied into the viewer's IsVisualize by the snap-image menu click.
        /// </summary>
        private bool enableSnapimage;
        private int executingTaskId = -1;
        private Point pos;
        private ToolTip myToolTip;
        // Debug state of the player session
        private int debugCommandIndex;
        private int eXtfKBYd5o;
        private string eLCfrT28XJ = string.Empty;
        private string debugTaskPath;
        private bool closeRequested;
        private bool eEijDimRhV;
        private bool edqftmYTy4;
        private bool debugStarted;
        private bool playerClosed;
        private bool eNrfGqlysR;
        private bool eHqf9Dmwpt;
        private bool enbfvjFktJ;
        private bool eSZfZTl9Wc;
        private bool e6ifTL16G9;
        // Controls of the other layouts that the one built by InitializeComponent does not hold
        private Control eeGjGxb6gr;
        private Control ehDjCwDoan;
        private Control eepjL4kH3U;
        private Control e8pjfkpo18;
        private Control e0OjuZu4CJ;
        private Control eeaBECHkJ2;
        private PictureBox chatPictureBox;
        private Control efUjnZdex6;
        private Control efJjiJWCKs;
        private Control aaLblOR;
        private Control btnCtrl;
        private Control btnGoToLine;
        private Control btnHelp;
        private Control btnInfo;
        private Control btnSendFeedback;
        private Control btnVariableTest;
        private Control btnWhatsNew;
        private Control buttonFindNext;
        private Control panelAddCommand;
        private Control panelEditFunctions;
        private Control tabControlMain;
        private Control tabControl2;
        private Control tabControl3;
        private Control taskTreeTabControl;
        private Control splitEditorTab;
        private PictureBox pictureBox1;
        private PictureBox pbOutputWindow;
        private AARadioButton tabControl1;
        private AACommandButton e8KjMKQov2;
        private ContextMenuStrip objcontextTab;
        private ToolStripMenuItem enableDisableWatchVar;
        private ToolStripItem eCJBgCS1Bh;
        private ToolStripItem eImjx3QA6k;
        private ToolStripItem es5jJOQcpQ;
        private ToolStripItem e2yBxR03Pt;
        private ToolStripItem redoMenuItem;
        private ToolStripItem undoMenuItem;
        private ToolStripItem saveAllTasksToolStripMenuItem;
        private ToolStripItem toolStripButtonSave;
        #endregion " DECLARATIONS "

        /// <summary>
        /// Builds the editor window; the splash form is shown while tasks load.
        /// </summary>
        public TaskEditor(frmLoading loadingForm)
        {
            // Stored before anything else so OpenTaskFiles and LoadArgs can show and hide the
            // splash while tasks load.
            frmLoaderForm = loadingForm;
            InitializeComponent();
            // Runs after InitializeComponent, so every field it assigns ends up holding the new,
            // unplaced instance.
            CreateUnplacedControls();
        }

        /// <summary>
        /// Creates the controls that the editor's other layouts declare and InitializeComponent does
        /// not build, so that the pieces which set them work; they are not placed on the form.
        /// </summary>
        private void CreateUnplacedControls()
        {
            // None of the menu items created here is added to mnTaskEditor or to another item's
            // DropDownItems.
            mnTaskEditor = new MenuStrip();
            miEdit = new ToolStripMenuItem();
            miView = new ToolStripMenuItem();
            miInsert = new ToolStripMenuItem();
            miNew = new ToolStripMenuItem();
            miOpen = new ToolStripMenuItem();
            miRecently = new ToolStripMenuItem();
            miSaveAs = new ToolStripMenuItem();
            miSaveAll = new ToolStripMenuItem();
            miExit = new ToolStripMenuItem();
            miCut = new ToolStripMenuItem();
            miCopy = new ToolStripMenuItem();
            miPaste = new ToolStripMenuItem();
            miDelete = new ToolStripMenuItem();
            miFind = new ToolStripMenuItem();
            miFindNext = new ToolStripMenuItem();
            miToggleDebugPane = new ToolStripMenuItem();
            miRun = new ToolStripMenuItem();
            miRunFromLine = new ToolStripMenuItem();
            miStop = new ToolStripMenuItem();
            miPause = new ToolStripMenuItem();
            miStepInto = new ToolStripMenuItem();
            miOptions = new ToolStripMenuItem();
            miContent = new ToolStripMenuItem();
            miFile = new ToolStripMenuItem();
            miAbout = new ToolStripMenuItem();
            miHelp = new ToolStripMenuItem();
            miTools = new ToolStripMenuItem();
            northPanel = new Panel();
            linkLabelDebugCommands = new LinkLabel();
            linkLabelEdit = new LinkLabel();
            linkLabelSwitchToPlaybackView = new LinkLabel();
            linkLabelEnableToggleSnapPointView = new LinkLabel();
            linkLabelStart = new LinkLabel();
            linkLabelRemoveBreakPoints = new LinkLabel();
            linkLabelStepOver = new LinkLabel();
            linkLabelStepInto = new LinkLabel();
            // These are the button instances that SetCustomImages gives images to and
            // SnapPointCheckedChanged shows or hides.
            btnByFileBack = new AAImageButton();
            btnByFileForward = new AAImageButton();
            aaLabel2 = new AALabel();
            aaLabel1 = new AALabel();
            btnByFileClose = new AAImageButton();
            btnNext = new AACommandButton();
            btnConditionalStepInto = new AACommandButton();
            btnStepIntoMyTask = new AACommandButton();
            btnSetOrRemoveBPs = new AACommandButton();
            btnStepInto = new AACommandButton();
            btnStepOver = new AACommandButton();
            btnRemoveBreakPoints = new AACommandButton();
            btnStart = new AACommandButton();
            btnPlay = new AACommandButton();
            mainLeftPanel = new Panel();
            aaPanel3 = new AAPanel();
            radioButtonsType = new AARadioButton();
            LockView = new AALineControl();
            aaLabel7 = new AALabel();
            bottomLeftPanel = new Panel();
            aaLineControl8 = new AALineControl();
            aaLineControl6 = new AALineControl();
            aaLineControl4 = new AALineControl();
            aaLineControl1 = new AALineControl();
            aaLabel6 = new AALabel();
            pnlDebugBPS = new FlowLayoutPanel();
            viewBreakPointsToolStripMenuItem = new ToolStripMenuItem();
            viewCallStackToolStripMenuItem = new ToolStripMenuItem();
            addWatchToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            deleteAllToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            expandAllToolStripMenuItem = new ToolStripMenuItem();
            collapseAllToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            mainPanel = new Panel();
            pnlTaskViewerLoader = new AAPanel();
            navigationPanel = new Panel();
            DebugContextMenuStrip1 = new ContextMenuStrip();
            newMyTaskToolStripMenuItem = new ToolStripMenuItem();
            viewDebugPaneButton = new AACommandButton();
            viewDebugPaneToolStripMenuItem = new ToolStripMenuItem();
            pctReferenceTreeSearchImage = new PictureBox();
            upperPanel = new Panel();
            flowlayoutpanel3 = new FlowLayoutPanel();
            tveAdaptorEditor = new AATreeView();
            smartCaptureImage = new PictureBox();
            aaLabel10 = new AALabel();
            aaLineControl2 = new AALineControl();
            adaptorSidePanel = new Panel();
            // Fields typed only as Control get a bare Control, which carries just the common
            // properties such as Visible, Text and Location.
            eeGjGxb6gr = new Control();
            ehDjCwDoan = new Control();
            eepjL4kH3U = new Control();
            e8pjfkpo18 = new Control();
            e0OjuZu4CJ = new Control();
            eeaBECHkJ2 = new Control();
            chatPictureBox = new PictureBox();
            efUjnZdex6 = new Control();
            efJjiJWCKs = new Control();
            aaLblOR = new Control();
            btnCtrl = new Control();
            btnGoToLine = new Control();
            btnHelp = new Control();
            btnInfo = new Control();
            btnSendFeedback = new Control();
            btnVariableTest = new Control();
            btnWhatsNew = new Control();
            buttonFindNext = new Control();
            panelAddCommand = new Control();
            panelEditFunctions = new Control();
            tabControlMain = new Control();
            tabControl2 = new Control();
            tabControl3 = new Control();
            taskTreeTabControl = new Control();
            splitEditorTab = new Control();
            pictureBox1 = new PictureBox();
            pbOutputWindow = new PictureBox();
            tabControl1 = new AARadioButton();
            e8KjMKQov2 = new AACommandButton();
            objcontextTab = new ContextMenuStrip();
            enableDisableWatchVar = new ToolStripMenuItem();
            eCJBgCS1Bh = new ToolStripMenuItem();
            eImjx3QA6k = new ToolStripMenuItem();
            es5jJOQcpQ = new ToolStripMenuItem();
            e2yBxR03Pt = new ToolStripMenuItem();
            redoMenuItem = new ToolStripMenuItem();
            undoMenuItem = new ToolStripMenuItem();
            saveAllTasksToolStripMenuItem = new ToolStripMenuItem();
            toolStripButtonSave = new ToolStripMenuItem();
        }

        #region Pieces the editor's other parts call

        /// <summary>
        /// Delegate types matching handlers below; for example AddActnTreeItemtoEditor fits
        /// AddActiontotask and VariableNamesHandler fits GetVariableNames.
        /// </summary>
        private delegate void CommandSelectionHandler();
        private delegate void TaskSelectionHandler();
        private delegate string[] VariableNamesHandler();
        private delegate void AddActnTreeItemtoEditor(TreeNode node, DragDropEffects effects);

        /// <summary>
        /// The task viewer of the active tab: the editor's one viewer shows the task of the tab
        /// activated last; there is none while no tab is open.
        /// </summary>
        private TaskViewer GetActiveTaskViewer()
        {
            // The count decides the result: with no tab in TrapLoaderCtrl this returns null even
            // when _taskViewer still holds a viewer.
            return TrapLoaderCtrl.Controls.Count > 0 ? _taskViewer : null;
        }

        private void ApplyTheme()
        {
            // The theme is read from default.xml only on the first call and then kept, so later
            // calls only apply it again.
            if (null == theme)
            {
                theme = new Theme();
                theme.LoadFile("default.xml");
            }
            // A new ThemeManager is made on each call, given the cached theme, and applied to this
            // form.
            IThemeManager manager = new ThemeManager();
            manager.SetTheme(theme);
            manager.ApplyTheme(this);
        }

        /// <summary>Save menu follows unsaved changes.</summary>
        private void ToggleControls(bool unsaved)
        {
            mnuSave.Enabled = unsaved;
        }

        /// <summary>Debug and run follow a saved task.</summary>
        private void ToggleRunMenu(bool enabled)
        {
            mnuDebug.Enabled = enabled;
            btnRun.ButtonEnabled = enabled;
        }

        private void ToggleDebugPane(bool show)
        {
            // All seven step and stop buttons share one visibility; SnapPointCheckedChanged calls
            // this with true the first time it runs.
            foreach (Control control in new Control[] { btnDebugStepOver, btnDebugStepInto, btnContinue, btnStop, btnDebugStop, btnDebugPause, btnDebugResume })
            {
                control.Visible = show;
            }
        }

        private void mnu_EnableSnapImage_Click(object sender, EventArgs e)
        {
            // The click does not flip the flag; it copies its current value to the viewer.
            _taskViewer.IsVisualize = enableSnapimage;
        }

        /// <summary>Asks the password of a protected task and opens it with it.</summary>
        private Task ShowLoginBox(string filePath, Task task, out DialogResult result)
        {
            // The prompt is built in code, and the using block disposes it when the method
            // returns, after the password text has been read.
            using (Form prompt = new Form())
            {
                TextBox password = new TextBox();
                password.UseSystemPasswordChar = true;
                // The text box sits at x 10 and is 260 wide; the button sits at x 195 and is 75
                // wide. Both right edges land at 270 inside the 280-wide client area.
                password.SetBounds(10, 10, 260, 20);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(195, 40, 75, 25);
                prompt.Text = Path.GetFileName(filePath);
                prompt.ClientSize = new Size(280, 75);
                prompt.Controls.Add(password);
                prompt.Controls.Add(ok);
                // AcceptButton makes Enter work like clicking OK.
                prompt.AcceptButton = ok;
                prompt.StartPosition = FormStartPosition.CenterParent;
                result = prompt.ShowDialog(this);
                // On cancel or closing the window, the task passed in comes back unchanged and
                // still open; result tells the caller which case happened.
                if (result != DialogResult.OK)
                {
                    return task;
                }
                // On OK the old task is closed first and a new Task is built from the same path
                // and the typed password. The caller must switch to the returned object.
                task.Close();
                return new Task(filePath, password.Text);
            }
        }

        /// <summary>Shows what the saved task's commands still lack.</summary>
        private bool ShowOutput()
        {
            // Returns false, with no message, when no tab is open or the viewer holds no task.
            TaskViewer taskViewer = GetActiveTaskViewer();
            if (taskViewer == null || taskViewer.Task == null)
            {
                return false;
            }
            // An empty result shows no box, but the method still returns true because the check
            // ran.
            string output = taskViewer.Task.ValidateCommands();
            if (!string.IsNullOrEmpty(output))
            {
                MessageBox.Show(output, AppConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return true;
        }

        private void OpenFromLink(string filePath)
        {
            // The list is updated before the menu is rebuilt, so the opened path shows first.
            AddItemToFileList(filePath);
            InitializeRecentFiles();
        }

        private void AddItemToFileList(string filePath)
        {
            // Removing before inserting moves a path that is already listed to the top instead of
            // adding it twice: opening b in [a, b, c] gives [b, a, c]. Nothing here caps the
            // length.
            _recentFiles.Remove(filePath);
            _recentFiles.Insert(0, filePath);
        }

        /// <summary>Fills File > Recent Tasks; a click opens the task again.</summary>
        private void InitializeRecentFiles()
        {
            // Cleared first so each rebuild does not add a second copy of the items.
            mnuRecentTasks.DropDownItems.Clear();
            foreach (string filePath in _recentFiles)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(filePath);
                // Each item's delegate captures its own path and reopens it as OpenTaskFiles does:
                // the name without extension, false, and the path.
                item.Click += delegate { createNewTask(Path.GetFileNameWithoutExtension(filePath), false, filePath); };
                mnuRecentTasks.DropDownItems.Add(item);
            }
        }

        /// <summary>Writes the open tasks' files, as a JSON list, to the given file in the application folder.</summary>
        private void SaveOpenTasks(string fileName)
        {
            // Only tabs whose task has a non-empty FilePath are written, so new unsaved tasks are
            // left out. Backslashes are escaped before quotes so the backslashes added for quotes
            // are not doubled again; C:\a"b becomes "C:\\a\"b".
            string[] files = TrapLoaderCtrl.Controls.OfType<TaskTab>().Where(t => t.Task != null && !string.IsNullOrEmpty(t.Task.FilePath))
                .Select(t => "\"" + t.Task.FilePath.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"").ToArray();
            // The file in the application folder is overwritten; with no qualifying tab it
            // receives "[]".
            File.WriteAllText(Path.Combine(Automation.Common.Routines.GetApplicationPath(), fileName), "[" + string.Join(",", files) + "]");
        }

        private void UnloadTaskView(bool unload)
        {
            // False leaves the viewer as it is.
            if (unload)
            {
                _taskViewer.ResetTaskViewer();
            }
        }

        private void RefreshTaskList(bool refresh)
        {
            // False skips the refresh.
            if (refresh)
            {
                _taskViewer.RefreshList();
            }
        }

        private void RefreshTaskTree()
        {
            _taskViewer.RefreshList();
        }

        private void DefaultTreeViewAlignment()
        {
            tveTaskEdit.CollapseAll();
        }

        private void EnableDisableMainFormControls(bool enabled)
        {
            MainMenu.Enabled = enabled;
            explorerPanel.Enabled = enabled;
        }

        private void BtnNewTask_Click(bool enabled)
        {
            mnuNew.Enabled = enabled;
        }

        private int GetTaskId(Task task)
        {
            // The foreach casts each child to TaskTab, so it expects TrapLoaderCtrl to hold only
            // tabs. Tasks are matched by reference, and -1 means no tab holds the task.
            foreach (TaskTab tab in TrapLoaderCtrl.Controls)
            {
                if (tab.Task == task)
                {
                    return tab.Index;
                }
            }
            return -1;
        }

        private bool ShouldCloseEditor()
        {
            // The editor counts as closable only once no tab is left.
            return TrapLoaderCtrl.Controls.Count == 0;
        }

        private void CloseEditor()
        {
            Close();
        }

        private void RestoreEditor()
        {
            BringEditorToFront();
        }

        private void DisposeActiveReferences(Task task)
        {
            // Clears the visualize view of the one shared viewer.
            _taskViewer.EmptyVisualizeView();
        }

        private void OnDoubleClickCatagoryView(TreeNode node)
        {
            // Double-click, drag-and-drop and adaptor selection all lead to the same AddCommand
            // call with the node.
            AddCommand(node);
        }

        private void AddActiontotask(TreeNode node, DragDropEffects effects)
        {
            AddCommand(node);
        }

        private void AddAdapterToTask(TreeNode node)
        {
            AddCommand(node);
        }

        private void BuildWatch()
        {
            _taskViewer.EnableDisableVarWatch(blnVarWatchEnabled);
        }

        private void AttachIconInActiveToolTip(TreeView tree)
        {
            _iconInActiveToolTip = new ToolTip();
            // The tooltip text is the first root node's text, or empty for an empty tree. Each
            // call creates a new ToolTip and replaces the field.
            _iconInActiveToolTip.SetToolTip(tree, tree.Nodes.Count > 0 ? tree.Nodes[0].Text : string.Empty);
        }

        /// <summary>True when the editor is hosted in another window.</summary>
        private bool CheckHeader()
        {
            // Being an MDI child is the only test for being hosted.
            return MdiParent != null;
        }

        // Connections, favourites, the call stack and notifications have no store in this build;
        // the editor starts with none of them.
        private void LoadConnectionData() { }
        private void CheckIfConnectionsConfigured() { }
        private void LoadUpToDateFavouriteList() { }
        private void AttachFavouriteHandlers() { }
        private void BuildCallstack() { }
        private void AddNotificationEventHandlers() { }

        #region Debug session

        private void EndDebugSession()
        {
            // The flags are cleared before the tracker stops. Nulling it afterwards makes
            // EditXActionId send nothing and lets a second call skip Stop.
            _DisplaySnapPointTreeView = false;
            TrapLoaderCtrl.IsDebugStarted = false;
            _taskViewer.NormalView.IsDebugStarted = false;
            if (_eventTracker != null)
            {
                _eventTracker.Stop();
                _eventTracker = null;
            }
        }

        private void ResetDebugState()
        {
            // The list refresh comes after EndDebugSession, so it runs with the debug flags
            // already off.
            EndDebugSession();
            _taskViewer.RefreshList();
        }

        private void OnDebugDone()
        {
            ResetDebugState();
        }

        private void OnNavigateCommand()
        {
            _taskViewer.RefreshDebugLine(debugCommandIndex);
        }

        private void OnDebugClientConnected()
        {
            // Sets the same two flags that EndDebugSession clears, so the tab control and the
            // normal view agree.
            TrapLoaderCtrl.IsDebugStarted = true;
            _taskViewer.NormalView.IsDebugStarted = true;
        }

        private void HandleSnapPointDebug()
        {
            // Setting the flag first stops a later SnapPointCheckedChanged from opening the debug
            // pane again.
            _SnapPointToggled = true;
            _taskViewer.EnableDisableDebug(true);
        }

        /// <summary>Sends a step action to the player of the debug session.</summary>
        private void EditXActionId(string actionId, bool execute, string parameter)
        {
            // Nothing is sent, and no error is raised, when there is no tracker, it is not
            // connected, or execute is false.
            if (_eventTracker == null || !_eventTracker.IsConnected || !execute)
            {
                return;
            }
            Message message = new Message();
            // Each step goes out as one SingleStep message carrying the action id and its
            // parameter.
            message.ActionName = Message.Actions.SingleStep;
            message.Parameters["ActionId"] = actionId;
            message.Parameters["Parameter"] = parameter;
            _eventTracker.SendMessage(message);
        }

        private string[] GetVariableNames()
        {
            // Gives one name per variable in the order the task lists them; it expects
            // _taskViewer.Task to be set.
            return _taskViewer.Task.Variables.Select(v => v.Name).ToArray();
        }

        #endregion

        #endregion

        #region Handlers wired by InitializeComponent

        private void New_Click(object sender, EventArgs e)
        {
            // Same flags LoadArgs uses for a blank task, but with an empty name and no file path.
            createNewTask(string.Empty, true, string.Empty);
        }

        private void DebugMode_Click(object sender, EventArgs e)
        {
            MakeTaskEditable();
        }

        private void StartDebugging_Click(object sender, EventArgs e)
        {
            // Start Debugging and the Step Into menu (below) make the same DebugPlay(false) call.
            DebugPlay(false);
        }

        private void mnuStepInto_Click(object sender, EventArgs e)
        {
            DebugPlay(false);
        }

        private void Continue_Click(object sender, EventArgs e)
        {
            // Both Continue handlers run to the next breakpoint through RunToBreakPoint.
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

        /// <summary>
        /// Win32 SetScrollPos. It returns the previous position; InitializeControls catches the
        /// exceptions thrown where user32 cannot be loaded.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetScrollPos")]
        private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        public void LoadTask()
        {
            InitializeControls();
            // DoEvents between the steps lets the form process pending messages, such as painting,
            // before the task files load.
            Application.DoEvents();
            LoadArgs();
            Application.DoEvents();
            // Form.Opacity is a fraction from 0 to 1; 100 is above the top, so the form ends up
            // fully opaque.
            Opacity = 100;
        }

        private void SetCustomImages()
        {
            // Each debug button gets its picture by file name through GetImage.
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
        /// Opens each task file among the arguments (after the program's own) in a tab; true when one opened
        /// </summary>
        private bool OpenTaskFiles(string[] args)
        {
            // Stays false unless an existing task file was found, which tells LoadArgs whether to
            // open a blank task.
            bool fileLoaded = false;
            if (args != null)
                if (args.Length > 1)
                    for (int iter = 1; iter < args.Length; iter++)
                    {
                        string strFilePath = args[iter];
                        // Environment.GetCommandLineArgs puts the program itself at index 0, so
                        // the loop starts at 1. Files with any other extension are skipped without
                        // a message.
                        if (Path.GetExtension(strFilePath).ToLower().Equals(Automation.Common.EnvironmentVariables.EXT_TASKFILE))
                        {
                            // One quote is stripped at each end, so "C:\t.x" in quotes becomes
                            // C:\t.x before the existence check.
                            if (strFilePath.StartsWith("\""))
                            {
                                strFilePath = strFilePath.Substring(1);
                            }
                            if (strFilePath.EndsWith("\""))
                            {
                                strFilePath = strFilePath.Substring(0, strFilePath.Length - 1);
                            }
                            // Paths that do not exist are passed over silently.
                            if (File.Exists(strFilePath))
                            {
                                frmLoaderForm.Show();
                                Application.DoEvents();
                                string strTaskName = (Path.GetFileNameWithoutExtension(strFilePath));
                                Opacity = 100;
                                // Only a successful open adds the path to the recent list.
                                // fileLoaded is set either way, so even a failed open stops
                                // LoadArgs from adding a blank task.
                                if (createNewTask(strTaskName, false, strFilePath))
                                {
                                    OpenFromLink(strFilePath);

                                }
                                fileLoaded = true;
                                frmLoaderForm.Hide();
                            }
                        }
                    }
            return fileLoaded;
        }

        /// <summary>
        /// Handles start up opertation including: Command line Args, .xml (task/tool) file open
        /// </summary>       
        private void LoadArgs()
        {
            // Task files from the command line come first; the blank-task path below runs only
            // when none of them existed.
            bool fileLoaded = OpenTaskFiles(Environment.GetCommandLineArgs());
            if (!fileLoaded)
            {
                // The splash is shown only outside silent start-up and when it is not already on
                // screen.
                if (frmLoaderForm != null && !Routines.StartUpMode.Equals(Routines.StartUpModes.SilentStartUp)
                    && !frmLoaderForm.Visible)
                {
                    frmLoaderForm.Show();
                }
                Application.DoEvents();
                if (Routines.StartUpMode != Routines.StartUpModes.SilentStartUp)
                {                        
                    // Silent start-up opens no task at all, so the editor starts with no tab.
                    createNewTask(strMyTaskText + _taskCounter, true, string.Empty);
                }
                if (!Routines.StartUpMode.Equals(Routines.StartUpModes.SilentStartUp))
                {
                    // In this branch a task was just created, so the viewer comes to the front and
                    // the splash is hidden.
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

                // The controller is created and initialised before either tree is filled from it.
                _taskController = new TaskController();

                radioButtonsType.SelectedItem = EditorPreferencesController.DefaultHeader;

                cert = Automation.Common.Routines.GetCertificateType();
                _taskController.IntializeController();
                
                _taskController.LoadAllCommandView(tveTaskEdit);
                // The tree is collapsed first so the scroll position set next applies to the
                // collapsed list.
                tveTaskEdit.CollapseAll();

                // BeginUpdate and EndUpdate hold off redrawing while the scroll bar moves;
                // EndUpdate runs after the catch, so a missing user32 does not leave drawing
                // suspended.
                tveTaskEdit.BeginUpdate();
                try
                {
                    // Puts the tree's vertical bar at position 5 and redraws it.
                    SetScrollPos(tveTaskEdit.Handle, SB_VERT, 5, true);
                }
                catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
                {
                    // No user32 (Mono on Linux): the tree keeps its scroll position; the set-up goes on.
                }
                tveTaskEdit.EndUpdate();

                LoadConnectionData();
                CheckIfConnectionsConfigured();
                // The adaptor tree and its capture image are filled only when the SMART adaptor is
                // enabled.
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
                    // With no embedded browser, the edit link and the conditional step button move
                    // to fixed spots near x 400.
                    linkLabelEdit.Location = new System.Drawing.Point(422, 20);
                    btnConditionalStepInto.Location = new System.Drawing.Point(393, PROPERTIES_BUTTON_TOP);
                }

                // Raises the breakpoint panel to the top of the z-order so the controls around it
                // do not cover it.
                pnlDebugBPS.BringToFront();
                BuildWatch();
                BuildCallstack();
                AddNotificationEventHandlers();

                AttachIconInActiveToolTip(tveTaskEdit);
                this.Icon = Automation.Common.Routines.GetWindowIcon();
                _isOpenedAsMdiChild = CheckHeader();

                // Window and file menu titles come from the application title.
                this.Text = AppConstants.ElveRoTitle + " - MyTask Editor";
                miFile.Text = AppConstants.ElveRoTitle;
                if (tveTaskEdit.Nodes.Count > 0)
                {
                    // Runs after SetScrollPos, so scrolling the first node into view may move the
                    // tree away from position 5.
                    tveTaskEdit.Nodes[0].EnsureVisible();
                }                

            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed. The steps after the failing one are
                // skipped, and the form goes on partly set up.
                Automation.Common.Log.Write(Log.Modules.Trace, Log.LogTypes.Error, "Error while intializing resources", string.Empty, ex);
            }
        }

        public void _taskViewer_OnToggleSnapPoint()
        {
            // The viewer's snap-point toggle goes through the same handler as the editor's own
            // button.
            SnapPointCheckedChanged();
        }


        /// <summary>
        /// Handles Enables or disables the debugging
        /// </summary>
        private void SnapPointCheckedChanged()
        {
            try
            {
              
                // The second press is refused only while both flags are on; because
                // EndDebugSession clears _DisplaySnapPointTreeView, the same press works again
                // after a session ends.
                if (_SelectToViewSnapInfoEnabled && _DisplaySnapPointTreeView)
                {
                    MessageBox.Show("Already Pressed SnapPoint Button.....", AppConstants.ElveRoTitle);
                    return;
                }

                // These flags are only set to true here, never back to false, so the labels always
                // read Hide after the first call.
                _BpToggled = true;               
                _SelectToViewSnapInfoEnabled = true;
              
                linkLabelEnableToggleSnapPointView.Text = "Hide SnapPoint Details";
                miToggleDebugPane.Text = "Hide SnapPoint Details";
               
                linkLabelStepInto.Visible = _SelectToViewSnapInfoEnabled;
                btnStepInto.Visible = _SelectToViewSnapInfoEnabled;
                linkLabelStepOver.Visible = _SelectToViewSnapInfoEnabled;
                btnStepOver.Visible = _SelectToViewSnapInfoEnabled;
              
                // Step Over stays visible but is enabled only while the snap-point tree view is
                // displayed.
                linkLabelStepOver.Enabled = _DisplaySnapPointTreeView;
                btnStepOver.Enabled = _DisplaySnapPointTreeView;
                
                linkLabelRemoveBreakPoints.Visible = _SelectToViewSnapInfoEnabled;
                btnRemoveBreakPoints.Visible = _SelectToViewSnapInfoEnabled;
                linkLabelStart.Visible = _SelectToViewSnapInfoEnabled;
                btnStart.Visible = _SelectToViewSnapInfoEnabled;

                // Run, run-from-line, stop, pause and step-into follow the same flag as the step
                // buttons.
                miRun.Enabled = _SelectToViewSnapInfoEnabled;
                miRunFromLine.Enabled = _SelectToViewSnapInfoEnabled;
                miStop.Enabled = _SelectToViewSnapInfoEnabled;
                miPause.Enabled = _SelectToViewSnapInfoEnabled;
                miStepInto.Enabled = _SelectToViewSnapInfoEnabled;

                // The debug pane is shown only once; after that _SnapPointToggled keeps later
                // calls from renaming the menu item or toggling the pane.
                if (!_SnapPointToggled)
                {
                    ToggleDebugPane(_SelectToViewSnapInfoEnabled);
                    viewDebugPaneToolStripMenuItem.Text = "Hide Debugging Tools";
                    _SnapPointToggled = _SelectToViewSnapInfoEnabled;
                }

                TaskViewer taskViewer = GetActiveTaskViewer();
                if (taskViewer != null)
                {
                    // A null viewer, meaning no tab is open, skips these updates, while the menus
                    // and buttons above still change.
                    taskViewer.EnableDisableNormalView(_DisplaySnapPointTreeView);
                    taskViewer.EnableDisableDebug(_SelectToViewSnapInfoEnabled);
                    taskViewer.EnableDisableBreakPoints(_BpToggled);
                    taskViewer.RefreshList();
                }               
            }

            catch (Exception exError)
            {
                // Errors are logged and not rethrown, so a failure partway leaves some controls
                // switched and others not.
                Automation.Common.Log.Write(Log.Modules.Trace, Log.LogTypes.Error, "Error while toggling SnapPoint details", string.Empty, exError);
                
            }

        }
   
    }  
    
}
