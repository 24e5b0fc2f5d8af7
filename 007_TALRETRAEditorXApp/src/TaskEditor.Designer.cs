namespace TALRETRA.EditorX.App
{
    public partial class TaskEditor
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskEditor));
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAsTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuXslt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCaptureTest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRecentTasks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCutCommands = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDebugMode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuStepInto = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStepOver = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContinue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToggleBreakpoint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBrowse = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAppId = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefreshAppIds = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.find_variable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOnlineTutorial = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.onlinePanel = new System.Windows.Forms.PictureBox();
            this.btnRun = new TALRETRA.CustomControls.AACommandButton();
            this.onlineHelpSearch = new TALRETRA.CustomControls.OnlineHelpSearch();
            this.pnlMainBorder = new TALRETRA.CustomControls.AALabel();
            this.alphaLineControl1 = new TALRETRA.CustomControls.AALineControl();
            this.topHeaderLineControl = new TALRETRA.CustomControls.AALineControl();
            this.leftBorderLineControl = new TALRETRA.CustomControls.AALineControl();
            this.rightBorderLineControl = new TALRETRA.CustomControls.AALineControl();
            this.btnDebugConnect = new TALRETRA.CustomControls.AACommandButton();
            this.btnDebugVariable = new TALRETRA.CustomControls.AACommandButton();
            this.btnDebugResume = new TALRETRA.CustomControls.AACommandButton();
            this.btnDebugPause = new TALRETRA.CustomControls.AACommandButton();
            this.btnDebugstopOnTaskEnd = new TALRETRA.CustomControls.AACommandButton();
            this.btnDebugStop = new TALRETRA.CustomControls.AACommandButton();
            this.btnDebugVisualizeCommand = new TALRETRA.CustomControls.AACommandButton();
            this.btnDebugStepOver = new TALRETRA.CustomControls.AACommandButton();
            this.btnDebugStepInto = new TALRETRA.CustomControls.AAImageButton();
            this.pnlDivider8 = new TALRETRA.CustomControls.AALabel();
            this.pnlDivider7 = new TALRETRA.CustomControls.AALabel();
            this.pnlDivider6 = new TALRETRA.CustomControls.AALabel();
            this.btnContinue = new TALRETRA.CustomControls.AAImageButton();
            this.btnStop = new TALRETRA.CustomControls.AAImageButton();
            this.lnkUndo = new System.Windows.Forms.LinkLabel();
            this.lnkRedo = new System.Windows.Forms.LinkLabel();
            this.lnkCut = new System.Windows.Forms.LinkLabel();
            this.lnkCopy = new System.Windows.Forms.LinkLabel();
            this.lnkPaste = new System.Windows.Forms.LinkLabel();
            this.lnkDelete = new System.Windows.Forms.LinkLabel();
            this.lnkCollapseAll = new System.Windows.Forms.LinkLabel();
            this.lnkExpandAll = new System.Windows.Forms.LinkLabel();
            this.topBorderPanel = new System.Windows.Forms.Panel();
            this.pnlRightBorder = new TALRETRA.CustomControls.AAPanel();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.explorerPanel = new System.Windows.Forms.Panel();
            this.tveTaskEdit = new TALRETRA.CustomControls.AATreeView();
            this.tabPanel = new System.Windows.Forms.Panel();
            this.collapsibleLabel = new TALRETRA.CustomControls.AALabel();
            this.radioTaskView = new TALRETRA.CustomControls.AARadioButton();
            this.alphaLineControl2 = new TALRETRA.CustomControls.AALineControl();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.circleControl = new TALRETRA.CustomControls.AALineControl();
            this.closePanelImg = new System.Windows.Forms.PictureBox();
            this.searchLabel = new TALRETRA.CustomControls.AALabel();
            this.searchFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.searchTreeView = new TALRETRA.CustomControls.AATreeView();
            this.bgwLoadTask = new System.ComponentModel.BackgroundWorker();
            this.ctxTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.editorPanel = new System.Windows.Forms.Panel();
            this.taskEditPanel = new TALRETRA.CustomControls.AAPanel();
            this._taskViewer = new TALRETRA.EditorX.Controller.TaskViewer();
            this.btnRemoveButton = new TALRETRA.CustomControls.AACommandButton();
            this.TrapLoaderCtrl = new MultiTaskViewControl();
            this.topHeaderPanel = new System.Windows.Forms.Panel();
            this.MainMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onlinePanel)).BeginInit();
            this.topBorderPanel.SuspendLayout();
            this.pnlRightBorder.SuspendLayout();
            this.explorerPanel.SuspendLayout();
            this.tabPanel.SuspendLayout();
            this.searchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closePanelImg)).BeginInit();
            this.searchFlowPanel.SuspendLayout();
            this.ctxTreeView.SuspendLayout();
            this.editorPanel.SuspendLayout();
            this.taskEditPanel.SuspendLayout();
            this.topHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.AutoSize = false;
            this.MainMenu.BackColor = System.Drawing.SystemColors.Control;
            this.MainMenu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuDebug,
            this.mnuTask,
            this.mnuSearch,
            this.mnuHelp});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.MainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MainMenu.Size = new System.Drawing.Size(1284, 20);
            this.MainMenu.Stretch = false;
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip";
            // 
            // mnuFile
            // 
            this.mnuFile.AutoSize = false;
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.toolStripSeparator1,
            this.mnuSave,
            this.mnuSaveAs,
            this.mnuSaveAsTemplate,
            this.toolStripSeparator2,
            this.mnuXslt,
            this.mnuCaptureTest,
            this.toolStripSeparator3,
            this.mnuRecentTasks,
            this.toolStripSeparator5,
            this.mnuClose});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 18);
            this.mnuFile.Text = "File";
            this.mnuFile.DropDownOpening += new System.EventHandler(this.menuItem_DropDownOpening);
            this.mnuFile.Click += new System.EventHandler(this.menuItem_DropDownOpening);
            // 
            // mnuNew
            // 
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Size = new System.Drawing.Size(152, 22);
            this.mnuNew.Text = "New";
            this.mnuNew.Click += new System.EventHandler(this.New_Click);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(152, 22);
            this.mnuOpen.Text = "Open";
            this.mnuOpen.Click += new System.EventHandler(this.OpenFile);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuSave
            // 
            this.mnuSave.Enabled = false;
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuSave.Size = new System.Drawing.Size(152, 22);
            this.mnuSave.Text = "Save";
            this.mnuSave.Click += new System.EventHandler(this.mnuSaveTask_Click);
            // 
            // mnuSaveAs
            // 
            this.mnuSaveAs.Enabled = false;
            this.mnuSaveAs.Name = "mnuSaveAs";
            this.mnuSaveAs.Size = new System.Drawing.Size(152, 22);
            this.mnuSaveAs.Text = "Save As";
            // 
            // mnuSaveAsTemplate
            // 
            this.mnuSaveAsTemplate.Enabled = false;
            this.mnuSaveAsTemplate.Name = "mnuSaveAsTemplate";
            this.mnuSaveAsTemplate.Size = new System.Drawing.Size(152, 22);
            this.mnuSaveAsTemplate.Text = "Save As Template";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.toolStripSeparator2.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuXslt
            // 
            this.mnuXslt.Enabled = false;
            this.mnuXslt.Name = "mnuXslt";
            this.mnuXslt.Size = new System.Drawing.Size(152, 22);
            this.mnuXslt.Text = "Export...";
            // 
            // mnuCaptureTest
            // 
            this.mnuCaptureTest.Enabled = false;
            this.mnuCaptureTest.Name = "mnuCaptureTest";
            this.mnuCaptureTest.Size = new System.Drawing.Size(152, 22);
            this.mnuCaptureTest.Text = "Capture Test";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.toolStripSeparator3.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuRecentTasks
            // 
            this.mnuRecentTasks.Name = "mnuRecentTasks";
            this.mnuRecentTasks.Size = new System.Drawing.Size(152, 22);
            this.mnuRecentTasks.Text = "Recent Tasks";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.toolStripSeparator5.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuClose
            // 
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size(152, 22);
            this.mnuClose.Text = "Close Task";
            this.mnuClose.Click += new System.EventHandler(this.mnuCloseTask_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.AutoSize = false;
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUndo,
            this.mnuRedo,
            this.toolStripSeparator4,
            this.mnuCutCommands,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(37, 18);
            this.mnuEdit.Text = "Edit";
            this.mnuEdit.DropDownOpening += new System.EventHandler(this.menuItem_DropDownOpening);
            this.mnuEdit.Click += new System.EventHandler(this.menuItem_DropDownOpening);
            // 
            // mnuUndo
            // 
            this.mnuUndo.Name = "mnuUndo";
            this.mnuUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnuUndo.Size = new System.Drawing.Size(154, 22);
            this.mnuUndo.Text = "Undo";
            this.mnuUndo.Click += new System.EventHandler(this.MSUndo_Click);
            // 
            // mnuRedo
            // 
            this.mnuRedo.Name = "mnuRedo";
            this.mnuRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mnuRedo.Size = new System.Drawing.Size(154, 22);
            this.mnuRedo.Text = "Redo";
            this.mnuRedo.Click += new System.EventHandler(this.MSRedo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.toolStripSeparator4.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(151, 6);
            // 
            // mnuCutCommands
            // 
            this.mnuCutCommands.Enabled = false;
            this.mnuCutCommands.Name = "mnuCutCommands";
            this.mnuCutCommands.Size = new System.Drawing.Size(154, 22);
            this.mnuCutCommands.Text = "Cut";
            // 
            // mnuCut
            // 
            this.mnuCut.Enabled = false;
            this.mnuCut.Name = "mnuCut";
            this.mnuCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuCut.Size = new System.Drawing.Size(154, 22);
            this.mnuCut.Text = "Delete";
            // 
            // mnuCopy
            // 
            this.mnuCopy.Enabled = false;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuCopy.Size = new System.Drawing.Size(154, 22);
            this.mnuCopy.Text = "Copy";
            // 
            // mnuPaste
            // 
            this.mnuPaste.Enabled = false;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnuPaste.Size = new System.Drawing.Size(154, 22);
            this.mnuPaste.Text = "Paste";
            // 
            // mnuDebug
            // 
            this.mnuDebug.AutoSize = false;
            this.mnuDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDebugMode,
            this.toolStripSeparator8,
            this.mnuStepInto,
            this.mnuStepOver,
            this.mnuContinue,
            this.mnuToggleBreakpoint,
            this.mnuStop});
            this.mnuDebug.Name = "mnuDebug";
            this.mnuDebug.Size = new System.Drawing.Size(51, 18);
            this.mnuDebug.Text = "Debug";
            // 
            // mnuDebugMode
            // 
            this.mnuDebugMode.Name = "mnuDebugMode";
            this.mnuDebugMode.Size = new System.Drawing.Size(178, 22);
            this.mnuDebugMode.Text = "Debug Mode";
            this.mnuDebugMode.Click += new System.EventHandler(this.DebugMode_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.toolStripSeparator8.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(175, 6);
            // 
            // mnuStepInto
            // 
            this.mnuStepInto.Enabled = false;
            this.mnuStepInto.Name = "mnuStepInto";
            this.mnuStepInto.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuStepInto.Size = new System.Drawing.Size(178, 22);
            this.mnuStepInto.Text = "Start Debugging";
            this.mnuStepInto.Click += new System.EventHandler(this.StartDebugging_Click);
            // 
            // mnuStepOver
            // 
            this.mnuStepOver.Enabled = false;
            this.mnuStepOver.Name = "mnuStepOver";
            this.mnuStepOver.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.mnuStepOver.Size = new System.Drawing.Size(178, 22);
            this.mnuStepOver.Text = "Step Into";
            this.mnuStepOver.Click += new System.EventHandler(this.stepIntolinkLabel_Click);
            // 
            // mnuContinue
            // 
            this.mnuContinue.Enabled = false;
            this.mnuContinue.Name = "mnuContinue";
            this.mnuContinue.ShortcutKeyDisplayString = "F6";
            this.mnuContinue.Size = new System.Drawing.Size(178, 22);
            this.mnuContinue.Text = "Continue";
            this.mnuContinue.Click += new System.EventHandler(this.Continue_Click);
            // 
            // mnuToggleBreakpoint
            // 
            this.mnuToggleBreakpoint.Enabled = false;
            this.mnuToggleBreakpoint.Name = "mnuToggleBreakpoint";
            this.mnuToggleBreakpoint.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.mnuToggleBreakpoint.Size = new System.Drawing.Size(178, 22);
            this.mnuToggleBreakpoint.Text = "Toggle Breakpoint";
            this.mnuToggleBreakpoint.Click += new System.EventHandler(this.mnuBreakPoint_Click);
            // 
            // mnuStop
            // 
            this.mnuStop.Enabled = false;
            this.mnuStop.Name = "mnuStop";
            this.mnuStop.Size = new System.Drawing.Size(178, 22);
            this.mnuStop.Text = "Stop";
            this.mnuStop.Click += new System.EventHandler(this.Stop_Click);
            // 
            // mnuTask
            // 
            this.mnuTask.AutoSize = false;
            this.mnuTask.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBrowse,
            this.mnuAppId,
            this.mnuRefreshAppIds});
            this.mnuTask.Name = "mnuTask";
            this.mnuTask.Size = new System.Drawing.Size(45, 18);
            this.mnuTask.Text = "Task";
            this.mnuTask.DropDownOpening += new System.EventHandler(this.menuItem_DropDownOpening);
            // 
            // mnuBrowse
            // 
            this.mnuBrowse.Enabled = false;
            this.mnuBrowse.Name = "mnuBrowse";
            this.mnuBrowse.Size = new System.Drawing.Size(197, 22);
            this.mnuBrowse.Text = "Web Service Calls";
            // 
            // mnuAppId
            // 
            this.mnuAppId.Name = "mnuAppId";
            this.mnuAppId.Size = new System.Drawing.Size(197, 22);
            this.mnuAppId.Text = "Application Id";
            // 
            // mnuRefreshAppIds
            // 
            this.mnuRefreshAppIds.Name = "mnuRefreshAppIds";
            this.mnuRefreshAppIds.Size = new System.Drawing.Size(197, 22);
            this.mnuRefreshAppIds.Text = "Refresh Application Id";
            // 
            // mnuSearch
            // 
            this.mnuSearch.AutoSize = false;
            this.mnuSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.find_variable});
            this.mnuSearch.Name = "mnuSearch";
            this.mnuSearch.Size = new System.Drawing.Size(43, 18);
            this.mnuSearch.Text = "Search";
            this.mnuSearch.DropDownOpening += new System.EventHandler(this.menuItem_DropDownOpening);
            // 
            // find_variable
            // 
            this.find_variable.Name = "find_variable";
            this.find_variable.Size = new System.Drawing.Size(146, 22);
            this.find_variable.Text = "Find Variable";
            // 
            // mnuHelp
            // 
            this.mnuHelp.AutoSize = false;
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOnlineTutorial,
            this.mnuOnlineHelp,
            this.mnuSupport,
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(41, 18);
            this.mnuHelp.Text = "Help";
            // 
            // mnuOnlineTutorial
            // 
            this.mnuOnlineTutorial.Name = "mnuOnlineTutorial";
            this.mnuOnlineTutorial.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuOnlineTutorial.Size = new System.Drawing.Size(306, 22);
            this.mnuOnlineTutorial.Text = "Online Tutorial";
            // 
            // mnuOnlineHelp
            // 
            this.mnuOnlineHelp.Name = "mnuOnlineHelp";
            this.mnuOnlineHelp.Size = new System.Drawing.Size(306, 22);
            this.mnuOnlineHelp.Text = "Online Help Search";
            this.mnuOnlineHelp.Click += new System.EventHandler(this.imgHelp_Click);
            // 
            // mnuSupport
            // 
            this.mnuSupport.Name = "mnuSupport";
            this.mnuSupport.Size = new System.Drawing.Size(306, 22);
            this.mnuSupport.Text = "Support";
            this.mnuSupport.Click += new System.EventHandler(this.submitTicketToolStripMenuItem_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(306, 22);
            this.mnuAbout.Text = "About";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.panel1.Controls.Add(this.onlinePanel);
            this.panel1.Controls.Add(this.btnRun);
            this.panel1.Controls.Add(this.onlineHelpSearch);
            this.panel1.Controls.Add(this.pnlMainBorder);
            this.panel1.Controls.Add(this.alphaLineControl1);
            this.panel1.Controls.Add(this.topHeaderLineControl);
            this.panel1.Controls.Add(this.leftBorderLineControl);
            this.panel1.Controls.Add(this.rightBorderLineControl);
            this.panel1.Controls.Add(this.btnDebugConnect);
            this.panel1.Controls.Add(this.btnDebugVariable);
            this.panel1.Controls.Add(this.btnDebugResume);
            this.panel1.Controls.Add(this.btnDebugPause);
            this.panel1.Controls.Add(this.btnDebugstopOnTaskEnd);
            this.panel1.Controls.Add(this.btnDebugStop);
            this.panel1.Controls.Add(this.btnDebugVisualizeCommand);
            this.panel1.Controls.Add(this.btnDebugStepOver);
            this.panel1.Controls.Add(this.btnDebugStepInto);
            this.panel1.Controls.Add(this.pnlDivider8);
            this.panel1.Controls.Add(this.pnlDivider7);
            this.panel1.Controls.Add(this.pnlDivider6);
            this.panel1.Controls.Add(this.btnContinue);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.lnkUndo);
            this.panel1.Controls.Add(this.lnkRedo);
            this.panel1.Controls.Add(this.lnkCut);
            this.panel1.Controls.Add(this.lnkCopy);
            this.panel1.Controls.Add(this.lnkPaste);
            this.panel1.Controls.Add(this.lnkDelete);
            this.panel1.Controls.Add(this.lnkCollapseAll);
            this.panel1.Controls.Add(this.lnkExpandAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1284, 55);
            this.panel1.TabIndex = 1;
            // 
            // onlinePanel
            // 
            this.onlinePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.onlinePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.onlinePanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.onlinePanel.Location = new System.Drawing.Point(1239, 14);
            this.onlinePanel.Name = "onlinePanel";
            this.onlinePanel.Size = new System.Drawing.Size(37, 27);
            this.onlinePanel.TabIndex = 80;
            this.onlinePanel.TabStop = false;
            this.onlinePanel.Click += new System.EventHandler(this.buttonChat_Click);
            this.onlinePanel.MouseHover += new System.EventHandler(this.buttonChat_MouseHover);
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnRun.BackColor1 = System.Drawing.Color.White;
            this.btnRun.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnRun.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnRun.ButtonBackGroundImage = ((System.Drawing.Image)(resources.GetObject("btnRun.ButtonBackGroundImage")));
            this.btnRun.ButtonDisableImage = ((System.Drawing.Image)(resources.GetObject("btnRun.ButtonDisableImage")));
            this.btnRun.ButtonEnabled = true;
            this.btnRun.ButtonText = null;
            this.btnRun.ButtonTextFont = null;
            this.btnRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRun.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnRun.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnRun.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnRun.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnRun.IsDefault = false;
            this.btnRun.Location = new System.Drawing.Point(1206, 14);
            this.btnRun.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRun.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(27, 27);
            this.btnRun.TabIndex = 35;
            this.btnRun.ToolTip = "Click to start executing the current task";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.OnButtonClick += new System.EventHandler(this.mnuStepInto_Click);
            // 
            // onlineHelpSearch
            // 
            this.onlineHelpSearch.ActiveSearchImageName = null;
            this.onlineHelpSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.onlineHelpSearch.BackColor = System.Drawing.Color.Transparent;
            this.onlineHelpSearch.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onlineHelpSearch.InactiveSearchImageName = null;
            this.onlineHelpSearch.InactiveSearchText = null;
            this.onlineHelpSearch.Location = new System.Drawing.Point(984, 13);
            this.onlineHelpSearch.Name = "onlineHelpSearch";
            this.onlineHelpSearch.Size = new System.Drawing.Size(175, 28);
            this.onlineHelpSearch.TabIndex = 41;
            // 
            // pnlMainBorder
            // 
            this.pnlMainBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMainBorder.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlMainBorder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMainBorder.DoNotChangeFont = false;
            this.pnlMainBorder.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pnlMainBorder.ForeColor = System.Drawing.Color.Black;
            this.pnlMainBorder.IsUnicodeSupportOn = false;
            this.pnlMainBorder.Location = new System.Drawing.Point(1162, 5);
            this.pnlMainBorder.Name = "pnlMainBorder";
            this.pnlMainBorder.Size = new System.Drawing.Size(2, 46);
            this.pnlMainBorder.TabIndex = 40;
            this.pnlMainBorder.Text = "aALabel1";
            this.pnlMainBorder.Visible = false;
            // 
            // alphaLineControl1
            // 
            this.alphaLineControl1.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.alphaLineControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alphaLineControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.alphaLineControl1.Location = new System.Drawing.Point(0, 53);
            this.alphaLineControl1.Name = "alphaLineControl1";
            this.alphaLineControl1.Size = new System.Drawing.Size(1284, 1);
            this.alphaLineControl1.TabIndex = 39;
            // 
            // topHeaderLineControl
            // 
            this.topHeaderLineControl.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.topHeaderLineControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.topHeaderLineControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.topHeaderLineControl.Location = new System.Drawing.Point(0, 1);
            this.topHeaderLineControl.Name = "topHeaderLineControl";
            this.topHeaderLineControl.Size = new System.Drawing.Size(1284, 1);
            this.topHeaderLineControl.TabIndex = 38;
            // 
            // leftBorderLineControl
            // 
            this.leftBorderLineControl.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.leftBorderLineControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.leftBorderLineControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.leftBorderLineControl.Location = new System.Drawing.Point(0, 0);
            this.leftBorderLineControl.Name = "leftBorderLineControl";
            this.leftBorderLineControl.Size = new System.Drawing.Size(1284, 1);
            this.leftBorderLineControl.TabIndex = 37;
            // 
            // rightBorderLineControl
            // 
            this.rightBorderLineControl.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.rightBorderLineControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rightBorderLineControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rightBorderLineControl.Location = new System.Drawing.Point(0, 54);
            this.rightBorderLineControl.Name = "rightBorderLineControl";
            this.rightBorderLineControl.Size = new System.Drawing.Size(1284, 1);
            this.rightBorderLineControl.TabIndex = 36;
            // 
            // btnDebugConnect
            // 
            this.btnDebugConnect.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugConnect.BackColor1 = System.Drawing.Color.White;
            this.btnDebugConnect.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDebugConnect.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDebugConnect.ButtonBackGroundImage = null;
            this.btnDebugConnect.ButtonDisableImage = null;
            this.btnDebugConnect.ButtonEnabled = true;
            this.btnDebugConnect.ButtonText = null;
            this.btnDebugConnect.ButtonTextFont = null;
            this.btnDebugConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDebugConnect.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugConnect.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugConnect.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugConnect.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnDebugConnect.IsDefault = false;
            this.btnDebugConnect.Location = new System.Drawing.Point(787, 29);
            this.btnDebugConnect.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDebugConnect.Name = "btnDebugConnect";
            this.btnDebugConnect.Size = new System.Drawing.Size(18, 18);
            this.btnDebugConnect.TabIndex = 34;
            this.btnDebugConnect.ToolTip = "";
            this.btnDebugConnect.UseVisualStyleBackColor = false;
            this.btnDebugConnect.Visible = false;
            this.btnDebugConnect.OnButtonClick += new System.EventHandler(this.Stop_Click);
            // 
            // btnDebugVariable
            // 
            this.btnDebugVariable.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugVariable.BackColor1 = System.Drawing.Color.White;
            this.btnDebugVariable.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDebugVariable.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDebugVariable.ButtonBackGroundImage = null;
            this.btnDebugVariable.ButtonDisableImage = null;
            this.btnDebugVariable.ButtonEnabled = true;
            this.btnDebugVariable.ButtonText = null;
            this.btnDebugVariable.ButtonTextFont = null;
            this.btnDebugVariable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDebugVariable.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugVariable.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugVariable.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugVariable.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnDebugVariable.IsDefault = false;
            this.btnDebugVariable.Location = new System.Drawing.Point(787, 5);
            this.btnDebugVariable.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDebugVariable.Name = "btnDebugVariable";
            this.btnDebugVariable.Size = new System.Drawing.Size(18, 18);
            this.btnDebugVariable.TabIndex = 33;
            this.btnDebugVariable.ToolTip = "";
            this.btnDebugVariable.UseVisualStyleBackColor = false;
            this.btnDebugVariable.Visible = false;
            this.btnDebugVariable.OnButtonClick += new System.EventHandler(this.toolStripVariableManager_Click);
            // 
            // btnDebugResume
            // 
            this.btnDebugResume.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugResume.BackColor1 = System.Drawing.Color.White;
            this.btnDebugResume.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDebugResume.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDebugResume.ButtonBackGroundImage = null;
            this.btnDebugResume.ButtonDisableImage = ((System.Drawing.Image)(resources.GetObject("btnDebugResume.ButtonDisableImage")));
            this.btnDebugResume.ButtonEnabled = true;
            this.btnDebugResume.ButtonText = null;
            this.btnDebugResume.ButtonTextFont = null;
            this.btnDebugResume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDebugResume.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugResume.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugResume.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugResume.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnDebugResume.IsDefault = false;
            this.btnDebugResume.Location = new System.Drawing.Point(658, 29);
            this.btnDebugResume.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDebugResume.Name = "btnDebugResume";
            this.btnDebugResume.Size = new System.Drawing.Size(18, 18);
            this.btnDebugResume.TabIndex = 32;
            this.btnDebugResume.ToolTip = "";
            this.btnDebugResume.UseVisualStyleBackColor = false;
            this.btnDebugResume.Visible = false;
            this.btnDebugResume.OnButtonClick += new System.EventHandler(this.Continue_Click);
            // 
            // btnDebugPause
            // 
            this.btnDebugPause.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugPause.BackColor1 = System.Drawing.Color.White;
            this.btnDebugPause.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDebugPause.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDebugPause.ButtonBackGroundImage = null;
            this.btnDebugPause.ButtonDisableImage = null;
            this.btnDebugPause.ButtonEnabled = true;
            this.btnDebugPause.ButtonText = null;
            this.btnDebugPause.ButtonTextFont = null;
            this.btnDebugPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDebugPause.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugPause.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugPause.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugPause.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnDebugPause.IsDefault = false;
            this.btnDebugPause.Location = new System.Drawing.Point(658, 5);
            this.btnDebugPause.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDebugPause.Name = "btnDebugPause";
            this.btnDebugPause.Size = new System.Drawing.Size(18, 18);
            this.btnDebugPause.TabIndex = 31;
            this.btnDebugPause.ToolTip = "";
            this.btnDebugPause.UseVisualStyleBackColor = false;
            this.btnDebugPause.Visible = false;
            this.btnDebugPause.OnButtonClick += new System.EventHandler(this.stepIntolinkLabel_Click);
            // 
            // btnDebugstopOnTaskEnd
            // 
            this.btnDebugstopOnTaskEnd.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugstopOnTaskEnd.BackColor1 = System.Drawing.Color.White;
            this.btnDebugstopOnTaskEnd.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDebugstopOnTaskEnd.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDebugstopOnTaskEnd.ButtonBackGroundImage = null;
            this.btnDebugstopOnTaskEnd.ButtonDisableImage = null;
            this.btnDebugstopOnTaskEnd.ButtonEnabled = true;
            this.btnDebugstopOnTaskEnd.ButtonText = null;
            this.btnDebugstopOnTaskEnd.ButtonTextFont = null;
            this.btnDebugstopOnTaskEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDebugstopOnTaskEnd.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugstopOnTaskEnd.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugstopOnTaskEnd.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugstopOnTaskEnd.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnDebugstopOnTaskEnd.IsDefault = false;
            this.btnDebugstopOnTaskEnd.Location = new System.Drawing.Point(522, 29);
            this.btnDebugstopOnTaskEnd.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDebugstopOnTaskEnd.Name = "btnDebugstopOnTaskEnd";
            this.btnDebugstopOnTaskEnd.Size = new System.Drawing.Size(18, 18);
            this.btnDebugstopOnTaskEnd.TabIndex = 30;
            this.btnDebugstopOnTaskEnd.ToolTip = "";
            this.btnDebugstopOnTaskEnd.UseVisualStyleBackColor = false;
            this.btnDebugstopOnTaskEnd.Visible = false;
            // 
            // btnDebugStop
            // 
            this.btnDebugStop.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStop.BackColor1 = System.Drawing.Color.White;
            this.btnDebugStop.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDebugStop.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDebugStop.ButtonBackGroundImage = null;
            this.btnDebugStop.ButtonDisableImage = null;
            this.btnDebugStop.ButtonEnabled = true;
            this.btnDebugStop.ButtonText = null;
            this.btnDebugStop.ButtonTextFont = null;
            this.btnDebugStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDebugStop.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStop.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStop.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStop.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnDebugStop.IsDefault = false;
            this.btnDebugStop.Location = new System.Drawing.Point(522, 5);
            this.btnDebugStop.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDebugStop.Name = "btnDebugStop";
            this.btnDebugStop.Size = new System.Drawing.Size(18, 18);
            this.btnDebugStop.TabIndex = 29;
            this.btnDebugStop.ToolTip = "";
            this.btnDebugStop.UseVisualStyleBackColor = false;
            this.btnDebugStop.OnButtonClick += new System.EventHandler(this.DebugMode_Click);
            // 
            // btnDebugVisualizeCommand
            // 
            this.btnDebugVisualizeCommand.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugVisualizeCommand.BackColor1 = System.Drawing.Color.White;
            this.btnDebugVisualizeCommand.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDebugVisualizeCommand.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDebugVisualizeCommand.ButtonBackGroundImage = null;
            this.btnDebugVisualizeCommand.ButtonDisableImage = null;
            this.btnDebugVisualizeCommand.ButtonEnabled = true;
            this.btnDebugVisualizeCommand.ButtonText = null;
            this.btnDebugVisualizeCommand.ButtonTextFont = null;
            this.btnDebugVisualizeCommand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDebugVisualizeCommand.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugVisualizeCommand.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugVisualizeCommand.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugVisualizeCommand.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnDebugVisualizeCommand.IsDefault = false;
            this.btnDebugVisualizeCommand.Location = new System.Drawing.Point(390, 29);
            this.btnDebugVisualizeCommand.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDebugVisualizeCommand.Name = "btnDebugVisualizeCommand";
            this.btnDebugVisualizeCommand.Size = new System.Drawing.Size(18, 18);
            this.btnDebugVisualizeCommand.TabIndex = 28;
            this.btnDebugVisualizeCommand.ToolTip = "";
            this.btnDebugVisualizeCommand.UseVisualStyleBackColor = false;
            // 
            // btnDebugStepOver
            // 
            this.btnDebugStepOver.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepOver.BackColor1 = System.Drawing.Color.White;
            this.btnDebugStepOver.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDebugStepOver.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDebugStepOver.ButtonBackGroundImage = null;
            this.btnDebugStepOver.ButtonDisableImage = null;
            this.btnDebugStepOver.ButtonEnabled = true;
            this.btnDebugStepOver.ButtonText = null;
            this.btnDebugStepOver.ButtonTextFont = null;
            this.btnDebugStepOver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDebugStepOver.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepOver.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepOver.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepOver.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnDebugStepOver.IsDefault = false;
            this.btnDebugStepOver.Location = new System.Drawing.Point(390, 5);
            this.btnDebugStepOver.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDebugStepOver.Name = "btnDebugStepOver";
            this.btnDebugStepOver.Size = new System.Drawing.Size(18, 18);
            this.btnDebugStepOver.TabIndex = 27;
            this.btnDebugStepOver.ToolTip = "";
            this.btnDebugStepOver.UseVisualStyleBackColor = false;
            this.btnDebugStepOver.Visible = false;
            this.btnDebugStepOver.OnButtonClick += new System.EventHandler(this.stepOverlinkLabel_Click);
            // 
            // btnDebugStepInto
            // 
            this.btnDebugStepInto.AutoSize = true;
            this.btnDebugStepInto.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepInto.BackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepInto.BackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepInto.BorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepInto.ButtonText = "Step";
            this.btnDebugStepInto.ButtonTextFont = null;
            this.btnDebugStepInto.CornerRadius = 1;
            this.btnDebugStepInto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDebugStepInto.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepInto.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepInto.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnDebugStepInto.DisabledImage = null;
            this.btnDebugStepInto.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnDebugStepInto.Enabled = false;
            this.btnDebugStepInto.EnabledImage = null;
            this.btnDebugStepInto.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDebugStepInto.Location = new System.Drawing.Point(181, 10);
            this.btnDebugStepInto.MousePointer = TALRETRA.CustomControls.AAImageButton.MouseSymbol.Hand;
            this.btnDebugStepInto.Name = "btnDebugStepInto";
            this.btnDebugStepInto.Size = new System.Drawing.Size(74, 36);
            this.btnDebugStepInto.TabIndex = 26;
            this.btnDebugStepInto.Text = "Step Into";
            this.btnDebugStepInto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDebugStepInto.ToolTip = "";
            this.btnDebugStepInto.UseVisualStyleBackColor = false;
            // 
            // pnlDivider8
            // 
            this.pnlDivider8.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlDivider8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDivider8.DoNotChangeFont = false;
            this.pnlDivider8.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pnlDivider8.ForeColor = System.Drawing.Color.Black;
            this.pnlDivider8.IsUnicodeSupportOn = false;
            this.pnlDivider8.Location = new System.Drawing.Point(650, 5);
            this.pnlDivider8.Name = "pnlDivider8";
            this.pnlDivider8.Size = new System.Drawing.Size(2, 46);
            this.pnlDivider8.TabIndex = 25;
            this.pnlDivider8.Text = "aALabel1";
            // 
            // pnlDivider7
            // 
            this.pnlDivider7.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlDivider7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDivider7.DoNotChangeFont = false;
            this.pnlDivider7.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pnlDivider7.ForeColor = System.Drawing.Color.Black;
            this.pnlDivider7.IsUnicodeSupportOn = false;
            this.pnlDivider7.Location = new System.Drawing.Point(513, 5);
            this.pnlDivider7.Name = "pnlDivider7";
            this.pnlDivider7.Size = new System.Drawing.Size(2, 46);
            this.pnlDivider7.TabIndex = 24;
            this.pnlDivider7.Text = "aALabel1";
            // 
            // pnlDivider6
            // 
            this.pnlDivider6.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlDivider6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDivider6.DoNotChangeFont = false;
            this.pnlDivider6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pnlDivider6.ForeColor = System.Drawing.Color.Black;
            this.pnlDivider6.IsUnicodeSupportOn = false;
            this.pnlDivider6.Location = new System.Drawing.Point(382, 5);
            this.pnlDivider6.Name = "pnlDivider6";
            this.pnlDivider6.Size = new System.Drawing.Size(2, 46);
            this.pnlDivider6.TabIndex = 2;
            this.pnlDivider6.Text = "aALabel1";
            // 
            // btnContinue
            // 
            this.btnContinue.AutoSize = true;
            this.btnContinue.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnContinue.BackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnContinue.BackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnContinue.BorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnContinue.ButtonText = "Resume";
            this.btnContinue.ButtonTextFont = null;
            this.btnContinue.CornerRadius = 1;
            this.btnContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnContinue.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnContinue.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnContinue.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnContinue.DisabledImage = null;
            this.btnContinue.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnContinue.Enabled = false;
            this.btnContinue.EnabledImage = null;
            this.btnContinue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContinue.Location = new System.Drawing.Point(94, 10);
            this.btnContinue.MousePointer = TALRETRA.CustomControls.AAImageButton.MouseSymbol.Hand;
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(67, 36);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Text = "Resume";
            this.btnContinue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnContinue.ToolTip = "";
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnStop
            // 
            this.btnStop.AutoSize = true;
            this.btnStop.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnStop.BackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnStop.BackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnStop.BorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnStop.ButtonText = "Stop";
            this.btnStop.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.CornerRadius = 1;
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnStop.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnStop.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnStop.DisabledImage = null;
            this.btnStop.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnStop.EnabledImage = null;
            this.btnStop.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(9, 10);
            this.btnStop.MousePointer = TALRETRA.CustomControls.AAImageButton.MouseSymbol.Hand;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(70, 36);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop";
            this.btnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStop.ToolTip = "";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lnkUndo
            // 
            this.lnkUndo.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkUndo.AutoSize = true;
            this.lnkUndo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkUndo.ForeColor = System.Drawing.Color.FromArgb(118, 143, 131);
            this.lnkUndo.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkUndo.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lnkUndo.Location = new System.Drawing.Point(815, 33);
            this.lnkUndo.Name = "lnkUndo";
            this.lnkUndo.Size = new System.Drawing.Size(106, 14);
            this.lnkUndo.TabIndex = 20;
            this.lnkUndo.TabStop = true;
            this.lnkUndo.Text = "Undo (CTRL+Z)";
            this.lnkUndo.Visible = false;
            this.lnkUndo.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkUndo.Click += new System.EventHandler(this.Stop_Click);
            // 
            // lnkRedo
            // 
            this.lnkRedo.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkRedo.AutoSize = true;
            this.lnkRedo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRedo.ForeColor = System.Drawing.Color.FromArgb(118, 143, 131);
            this.lnkRedo.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkRedo.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lnkRedo.Location = new System.Drawing.Point(815, 9);
            this.lnkRedo.Name = "lnkRedo";
            this.lnkRedo.Size = new System.Drawing.Size(92, 14);
            this.lnkRedo.TabIndex = 19;
            this.lnkRedo.TabStop = true;
            this.lnkRedo.Text = "Redo (CTRL+Y)";
            this.lnkRedo.Visible = false;
            this.lnkRedo.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkRedo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MSRedo_Click);
            // 
            // lnkCut
            // 
            this.lnkCut.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkCut.AutoSize = true;
            this.lnkCut.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkCut.ForeColor = System.Drawing.Color.FromArgb(118, 143, 131);
            this.lnkCut.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkCut.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lnkCut.Location = new System.Drawing.Point(687, 33);
            this.lnkCut.Name = "lnkCut";
            this.lnkCut.Size = new System.Drawing.Size(54, 14);
            this.lnkCut.TabIndex = 16;
            this.lnkCut.TabStop = true;
            this.lnkCut.Text = "Delete";
            this.lnkCut.Visible = false;
            this.lnkCut.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkCut.Click += new System.EventHandler(this.Continue_Click);
            // 
            // lnkCopy
            // 
            this.lnkCopy.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkCopy.AutoSize = true;
            this.lnkCopy.DisabledLinkColor = System.Drawing.Color.FromArgb(118, 143, 131);
            this.lnkCopy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkCopy.ForeColor = System.Drawing.Color.FromArgb(118, 143, 131);
            this.lnkCopy.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkCopy.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lnkCopy.Location = new System.Drawing.Point(687, 9);
            this.lnkCopy.Name = "lnkCopy";
            this.lnkCopy.Size = new System.Drawing.Size(85, 14);
            this.lnkCopy.TabIndex = 15;
            this.lnkCopy.TabStop = true;
            this.lnkCopy.Text = "Copy (CTRL+C)";
            this.lnkCopy.Visible = false;
            this.lnkCopy.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkCopy.Click += new System.EventHandler(this.stepIntolinkLabel_Click);
            // 
            // lnkPaste
            // 
            this.lnkPaste.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkPaste.AutoSize = true;
            this.lnkPaste.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkPaste.ForeColor = System.Drawing.Color.FromArgb(118, 143, 131);
            this.lnkPaste.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkPaste.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lnkPaste.Location = new System.Drawing.Point(551, 33);
            this.lnkPaste.Name = "lnkPaste";
            this.lnkPaste.Size = new System.Drawing.Size(74, 14);
            this.lnkPaste.TabIndex = 12;
            this.lnkPaste.TabStop = true;
            this.lnkPaste.Text = "Paste (CTRL+V)";
            this.lnkPaste.Visible = false;
            this.lnkPaste.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // lnkDelete
            // 
            this.lnkDelete.ActiveLinkColor = System.Drawing.Color.FromArgb(118, 143, 131);
            this.lnkDelete.AutoSize = true;
            this.lnkDelete.DisabledLinkColor = System.Drawing.Color.FromArgb(80, 80, 54);
            this.lnkDelete.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkDelete.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lnkDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkDelete.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lnkDelete.Location = new System.Drawing.Point(551, 9);
            this.lnkDelete.Name = "lnkDelete";
            this.lnkDelete.Size = new System.Drawing.Size(93, 14);
            this.lnkDelete.TabIndex = 11;
            this.lnkDelete.TabStop = true;
            this.lnkDelete.Text = "Delete (CTRL+D)";
            this.lnkDelete.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkDelete.Click += new System.EventHandler(this.DebugMode_Click);
            // 
            // lnkCollapseAll
            // 
            this.lnkCollapseAll.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkCollapseAll.AutoSize = true;
            this.lnkCollapseAll.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkCollapseAll.ForeColor = System.Drawing.Color.FromArgb(118, 143, 131);
            this.lnkCollapseAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkCollapseAll.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lnkCollapseAll.Location = new System.Drawing.Point(419, 33);
            this.lnkCollapseAll.Name = "lnkCollapseAll";
            this.lnkCollapseAll.Size = new System.Drawing.Size(91, 14);
            this.lnkCollapseAll.TabIndex = 8;
            this.lnkCollapseAll.TabStop = true;
            this.lnkCollapseAll.Text = "Collapse (Alt+-)";
            this.lnkCollapseAll.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkCollapseAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCollapseAll_LinkClicked);
            // 
            // lnkExpandAll
            // 
            this.lnkExpandAll.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkExpandAll.AutoSize = true;
            this.lnkExpandAll.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkExpandAll.ForeColor = System.Drawing.Color.FromArgb(118, 143, 131);
            this.lnkExpandAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkExpandAll.LinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lnkExpandAll.Location = new System.Drawing.Point(419, 9);
            this.lnkExpandAll.Name = "lnkExpandAll";
            this.lnkExpandAll.Size = new System.Drawing.Size(60, 14);
            this.lnkExpandAll.TabIndex = 7;
            this.lnkExpandAll.TabStop = true;
            this.lnkExpandAll.Text = "Expand (+)";
            this.lnkExpandAll.Visible = false;
            this.lnkExpandAll.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkExpandAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkExpandAll_LinkClicked);
            // 
            // topBorderPanel
            // 
            this.topBorderPanel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.topBorderPanel.Controls.Add(this.pnlRightBorder);
            this.topBorderPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.topBorderPanel.Location = new System.Drawing.Point(5, 0);
            this.topBorderPanel.Name = "topBorderPanel";
            this.topBorderPanel.Size = new System.Drawing.Size(219, 585);
            this.topBorderPanel.TabIndex = 2;
            // 
            // pnlRightBorder
            // 
            this.pnlRightBorder.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlRightBorder.Controls.Add(this.searchPanel);
            this.pnlRightBorder.Controls.Add(this.tabPanel);
            this.pnlRightBorder.Controls.Add(this.explorerPanel);
            this.pnlRightBorder.Controls.Add(this.flowPanel);
            this.pnlRightBorder.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlRightBorder.IsFixed3D = false;
            this.pnlRightBorder.IsRoundedPanel = false;
            this.pnlRightBorder.Location = new System.Drawing.Point(4, 2);
            this.pnlRightBorder.Name = "pnlRightBorder";
            this.pnlRightBorder.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlRightBorder.Radius = 20;
            this.pnlRightBorder.Size = new System.Drawing.Size(214, 572);
            this.pnlRightBorder.TabIndex = 0;
            this.pnlRightBorder.XPosition = 3;
            this.pnlRightBorder.YPosition = 3;
            // 
            // flowPanel
            // 
            this.flowPanel.AutoScroll = true;
            this.flowPanel.BackColor = System.Drawing.SystemColors.Window;
            this.flowPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowPanel.Location = new System.Drawing.Point(8, 67);
            this.flowPanel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(200, 323);
            this.flowPanel.TabIndex = 38;
            this.flowPanel.Visible = false;
            // 
            // explorerPanel
            // 
            this.explorerPanel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.explorerPanel.Controls.Add(this.tveTaskEdit);
            this.explorerPanel.Location = new System.Drawing.Point(8, 408);
            this.explorerPanel.Name = "explorerPanel";
            this.explorerPanel.Size = new System.Drawing.Size(200, 96);
            this.explorerPanel.TabIndex = 38;
            // 
            // treeView
            // 
            this.tveTaskEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tveTaskEdit.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tveTaskEdit.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.tveTaskEdit.IsUnicodeSupportOn = false;
            this.tveTaskEdit.ItemHeight = 20;
            this.tveTaskEdit.Location = new System.Drawing.Point(1, 1);
            this.tveTaskEdit.Name = "treeView";
            this.tveTaskEdit.NodeBackColor = System.Drawing.Color.Transparent;
            this.tveTaskEdit.NodeSelectionColor = System.Drawing.Color.FromArgb(0, 172, 222);
            this.tveTaskEdit.ShowNodeToolTips = true;
            this.tveTaskEdit.Size = new System.Drawing.Size(199, 93);
            this.tveTaskEdit.TabIndex = 39;
            this.tveTaskEdit.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeview_CommandList_ItemDrag);
            this.tveTaskEdit.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewChildTask_nodemouseclick);
            this.tveTaskEdit.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.treeView_GiveFeedback);
            // 
            // tabPanel
            // 
            this.tabPanel.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.tabPanel.Controls.Add(this.collapsibleLabel);
            this.tabPanel.Controls.Add(this.radioTaskView);
            this.tabPanel.Controls.Add(this.alphaLineControl2);
            this.tabPanel.Location = new System.Drawing.Point(8, 9);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.Size = new System.Drawing.Size(200, 64);
            this.tabPanel.TabIndex = 37;
            // 
            // collapsibleLabel
            // 
            this.collapsibleLabel.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.collapsibleLabel.DoNotChangeFont = true;
            this.collapsibleLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsibleLabel.ForeColor = System.Drawing.Color.FromArgb(102, 51, 50);
            this.collapsibleLabel.IsUnicodeSupportOn = false;
            this.collapsibleLabel.Location = new System.Drawing.Point(6, 4);
            this.collapsibleLabel.Name = "collapsibleLabel";
            this.collapsibleLabel.Size = new System.Drawing.Size(110, 18);
            this.collapsibleLabel.TabIndex = 1;
            this.collapsibleLabel.Text = "Object Browser";
            // 
            // radioTaskView
            // 
            this.radioTaskView.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.radioTaskView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioTaskView.Location = new System.Drawing.Point(5, 27);
            this.radioTaskView.Name = "radioTaskView";
            this.radioTaskView.RadioButtonFont = null;
            this.radioTaskView.SelectedItem = "";
            this.radioTaskView.SelectedItemIndex = 2;
            this.radioTaskView.SelectedValue = "";
            this.radioTaskView.SetRadioCaption = new string[] {
        "Action",
        "Variable"};
            this.radioTaskView.SetTotalColumns = 2;
            this.radioTaskView.Size = new System.Drawing.Size(191, 25);
            this.radioTaskView.TabIndex = 2;
            this.radioTaskView.TotalRadioButtons = 2;
            // 
            // alphaLineControl2
            // 
            this.alphaLineControl2.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.alphaLineControl2.Location = new System.Drawing.Point(6, 24);
            this.alphaLineControl2.Name = "alphaLineControl2";
            this.alphaLineControl2.Size = new System.Drawing.Size(189, 5);
            this.alphaLineControl2.TabIndex = 4;
            // 
            // searchPanel
            // 
            this.searchPanel.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.searchPanel.Controls.Add(this.circleControl);
            this.searchPanel.Controls.Add(this.closePanelImg);
            this.searchPanel.Controls.Add(this.searchLabel);
            this.searchPanel.Controls.Add(this.searchFlowPanel);
            this.searchPanel.Location = new System.Drawing.Point(9, 7);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(197, 170);
            this.searchPanel.TabIndex = 40;
            this.searchPanel.Visible = false;
            // 
            // circleControl
            // 
            this.circleControl.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.circleControl.Location = new System.Drawing.Point(1, 22);
            this.circleControl.Name = "circleControl";
            this.circleControl.Size = new System.Drawing.Size(193, 5);
            this.circleControl.TabIndex = 4;
            // 
            // closePanelImg
            // 
            this.closePanelImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closePanelImg.Location = new System.Drawing.Point(167, 1);
            this.closePanelImg.Name = "closePanelImg";
            this.closePanelImg.Size = new System.Drawing.Size(26, 22);
            this.closePanelImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.closePanelImg.TabIndex = 40;
            this.closePanelImg.TabStop = false;
            this.closePanelImg.Click += new System.EventHandler(this.closePanel_Click);
            // 
            // searchLabel
            // 
            this.searchLabel.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.searchLabel.DoNotChangeFont = true;
            this.searchLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchLabel.ForeColor = System.Drawing.Color.FromArgb(102, 51, 50);
            this.searchLabel.IsUnicodeSupportOn = false;
            this.searchLabel.Location = new System.Drawing.Point(3, 4);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Size = new System.Drawing.Size(129, 18);
            this.searchLabel.TabIndex = 1;
            this.searchLabel.Text = "Available Matches";
            // 
            // searchFlowPanel
            // 
            this.searchFlowPanel.AutoScroll = true;
            this.searchFlowPanel.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.searchFlowPanel.Controls.Add(this.searchTreeView);
            this.searchFlowPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchFlowPanel.Location = new System.Drawing.Point(0, 27);
            this.searchFlowPanel.Name = "searchFlowPanel";
            this.searchFlowPanel.Size = new System.Drawing.Size(197, 142);
            this.searchFlowPanel.TabIndex = 39;
            // 
            // searchTreeView
            // 
            this.searchTreeView.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.searchTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.searchTreeView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchTreeView.ForeColor = System.Drawing.Color.FromArgb(182, 182, 182);
            this.searchTreeView.IsUnicodeSupportOn = false;
            this.searchTreeView.Location = new System.Drawing.Point(1, 1);
            this.searchTreeView.Margin = new System.Windows.Forms.Padding(1);
            this.searchTreeView.Name = "searchTreeView";
            this.searchTreeView.NodeBackColor = System.Drawing.Color.Transparent;
            this.searchTreeView.NodeSelectionColor = System.Drawing.Color.FromArgb(0, 172, 222);
            this.searchTreeView.ShowNodeToolTips = true;
            this.searchTreeView.Size = new System.Drawing.Size(195, 140);
            this.searchTreeView.TabIndex = 40;
            this.searchTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeview_CommandList_ItemDrag);
            // 
            // bgwLoadTask
            // 
            this.bgwLoadTask.WorkerSupportsCancellation = true;
            this.bgwLoadTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoading_DoWork);
            this.bgwLoadTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoading_RunWorkerCompleted);
            // 
            // ctxTreeView
            // 
            this.ctxTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxCopyToClipboard});
            this.ctxTreeView.MaximumSize = new System.Drawing.Size(0, 500);
            this.ctxTreeView.Name = "ctxTreeView";
            this.ctxTreeView.Size = new System.Drawing.Size(181, 26);
            // 
            // ctxCopyToClipboard
            // 
            this.ctxCopyToClipboard.Name = "ctxCopyToClipboard";
            this.ctxCopyToClipboard.Size = new System.Drawing.Size(180, 22);
            this.ctxCopyToClipboard.Text = "Copy to Clipboard";
            // 
            // editorPanel
            // 
            this.editorPanel.Controls.Add(this.taskEditPanel);
            this.editorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorPanel.Location = new System.Drawing.Point(224, 0);
            this.editorPanel.Name = "editorPanel";
            this.editorPanel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.editorPanel.Size = new System.Drawing.Size(1055, 585);
            this.editorPanel.TabIndex = this.editorPanelTabIndex;
            // 
            // taskEditPanel
            // 
            this.taskEditPanel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.taskEditPanel.Controls.Add(this.TrapLoaderCtrl);
            this.taskEditPanel.Controls.Add(this.btnRemoveButton);
            this.taskEditPanel.Controls.Add(this._taskViewer);
            this.taskEditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskEditPanel.InnerPanelColor = System.Drawing.Color.FromArgb(209, 167, 119);
            this.taskEditPanel.IsFixed3D = false;
            this.taskEditPanel.IsRoundedPanel = true;
            this.taskEditPanel.Location = new System.Drawing.Point(0, 0);
            this.taskEditPanel.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.taskEditPanel.Name = "taskEditPanel";
            this.taskEditPanel.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.taskEditPanel.Padding = new System.Windows.Forms.Padding(4, 12, 3, 0);
            this.taskEditPanel.Radius = 20;
            this.taskEditPanel.Size = new System.Drawing.Size(1050, 585);
            this.taskEditPanel.TabIndex = 15;
            this.taskEditPanel.XPosition = 3;
            this.taskEditPanel.YPosition = 5;
            // 
            // _taskViewer
            // 
            this._taskViewer.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this._taskViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._taskViewer.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._taskViewer.Id = 0;
            this._taskViewer.IsSaved = false;
            this._taskViewer.IsVisualize = false;
            this._taskViewer.Location = new System.Drawing.Point(4, 12);
            this._taskViewer.Name = "_taskViewer";
            this._taskViewer.SelectedCmdsCollection = null;
            this._taskViewer.Size = new System.Drawing.Size(1043, 573);
            this._taskViewer.TabIndex = 1;
            this._taskViewer.Task = null;
            this._taskViewer.OnTaskUpdate += new TALRETRA.EditorX.Controller.TaskViewer.TaskUpdate(this.taskViewer_OnTaskUpdate);
            this._taskViewer.OnRunFromStep += new TALRETRA.EditorX.Controller.TaskViewer.RunFromStep(this.taskViewer_OnRunFromStep);
            this._taskViewer.onDebugEnabled += new TALRETRA.EditorX.Controller.TaskViewer.EnableDebugButton(this.taskViewer_OnDebugEnabled);
            this._taskViewer.OnEnableDisableSnapImage += new TALRETRA.EditorX.Controller.TaskViewer.EnableDisableSnapImage(this.taskViewer_OnEnableDisableSnapImage);
            this._taskViewer.OnEnableDisableDebugWatch += new TALRETRA.EditorX.Controller.TaskViewer.EnableDisableDebugWatch(this.taskViewer_OnEnableDisableVarWatch);
            this._taskViewer.OnToggleSnapPoint += new TALRETRA.EditorX.Controller.TaskViewer.TogglesSnapPoint(this._taskViewer_OnToggleSnapPoint);
            // 
            // btnRemoveButton
            // 
            this.btnRemoveButton.BackColor = System.Drawing.Color.FromArgb(209, 167, 119);
            this.btnRemoveButton.BackColor1 = System.Drawing.Color.White;
            this.btnRemoveButton.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnRemoveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemoveButton.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnRemoveButton.ButtonBackGroundImage = null;
            this.btnRemoveButton.ButtonDisableImage = null;
            this.btnRemoveButton.ButtonEnabled = true;
            this.btnRemoveButton.ButtonText = null;
            this.btnRemoveButton.ButtonTextFont = null;
            this.btnRemoveButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveButton.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnRemoveButton.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnRemoveButton.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnRemoveButton.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.btnRemoveButton.FlatAppearance.BorderSize = 0;
            this.btnRemoveButton.IsDefault = false;
            this.btnRemoveButton.Location = new System.Drawing.Point(1123, 13);
            this.btnRemoveButton.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemoveButton.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnRemoveButton.Name = "btnRemoveButton";
            this.btnRemoveButton.Size = new System.Drawing.Size(15, 26);
            this.btnRemoveButton.TabIndex = 1;
            this.btnRemoveButton.TabStop = false;
            this.btnRemoveButton.ToolTip = "";
            this.btnRemoveButton.UseVisualStyleBackColor = false;
            // 
            // TrapLoaderCtrl
            // 
            this.TrapLoaderCtrl.ActiveTasklabel = null;
            this.TrapLoaderCtrl.BackColor = System.Drawing.Color.FromArgb(209, 167, 119);
            this.TrapLoaderCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.TrapLoaderCtrl.IsDebugStarted = false;
            this.TrapLoaderCtrl.Location = new System.Drawing.Point(4, 12);
            this.TrapLoaderCtrl.Name = "TrapLoaderCtrl";
            this.TrapLoaderCtrl.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TrapLoaderCtrl.Size = new System.Drawing.Size(1043, 27);
            this.TrapLoaderCtrl.TabIndex = 0;
            // 
            // topHeaderPanel
            // 
            this.topHeaderPanel.Controls.Add(this.editorPanel);
            this.topHeaderPanel.Controls.Add(this.topBorderPanel);
            this.topHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topHeaderPanel.Location = new System.Drawing.Point(0, 75);
            this.topHeaderPanel.Name = "topHeaderPanel";
            this.topHeaderPanel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 13);
            this.topHeaderPanel.Size = new System.Drawing.Size(1284, 598);
            this.topHeaderPanel.TabIndex = 2;
            // 
            // TaskEditor
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1284, 673);
            this.Controls.Add(this.topHeaderPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.MainMenu);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MainMenuStrip = this.MainMenu;
            this.MinimumSize = new System.Drawing.Size(1205, 700);
            this.Name = "TaskEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TALRETRA Task Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingAction);
            this.Load += new System.EventHandler(this.TaskEditor_Load);
            this.ResizeEnd += new System.EventHandler(this.TaskEditor_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaskEditor_KeyUp);
            this.Resize += new System.EventHandler(this.TaskEditor_Resize);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onlinePanel)).EndInit();
            this.topBorderPanel.ResumeLayout(false);
            this.pnlRightBorder.ResumeLayout(false);
            this.explorerPanel.ResumeLayout(false);
            this.tabPanel.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closePanelImg)).EndInit();
            this.searchFlowPanel.ResumeLayout(false);
            this.ctxTreeView.ResumeLayout(false);
            this.editorPanel.ResumeLayout(false);
            this.taskEditPanel.ResumeLayout(false);
            this.topHeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAsTemplate;
        private System.Windows.Forms.ToolStripMenuItem mnuXslt;
        private System.Windows.Forms.ToolStripMenuItem mnuCaptureTest;
        private System.Windows.Forms.ToolStripMenuItem mnuRecentTasks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuUndo;
        private System.Windows.Forms.ToolStripMenuItem mnuRedo;
        private System.Windows.Forms.ToolStripMenuItem mnuCutCommands;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuDebug;
        private System.Windows.Forms.ToolStripMenuItem mnuDebugMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuStepInto;
        private System.Windows.Forms.ToolStripMenuItem mnuStepOver;
        private System.Windows.Forms.ToolStripMenuItem mnuContinue;
        private System.Windows.Forms.ToolStripMenuItem mnuToggleBreakpoint;
        private System.Windows.Forms.ToolStripMenuItem mnuStop;
        private System.Windows.Forms.ToolStripMenuItem mnuTask;
        private System.Windows.Forms.ToolStripMenuItem mnuBrowse;
        private System.Windows.Forms.ToolStripMenuItem mnuAppId;
        private System.Windows.Forms.ToolStripMenuItem mnuRefreshAppIds;
        private System.Windows.Forms.ToolStripMenuItem mnuSearch;
        private System.Windows.Forms.ToolStripMenuItem find_variable;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuOnlineTutorial;
        private System.Windows.Forms.ToolStripMenuItem mnuOnlineHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuSupport;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox onlinePanel;
        private TALRETRA.CustomControls.AACommandButton btnRun;
        private TALRETRA.CustomControls.AALabel pnlMainBorder;
        private TALRETRA.CustomControls.AALineControl alphaLineControl1;
        private TALRETRA.CustomControls.AALineControl topHeaderLineControl;
        private TALRETRA.CustomControls.AALineControl leftBorderLineControl;
        private TALRETRA.CustomControls.AALineControl rightBorderLineControl;
        private TALRETRA.CustomControls.AACommandButton btnDebugConnect;
        private TALRETRA.CustomControls.AACommandButton btnDebugVariable;
        private TALRETRA.CustomControls.AACommandButton btnDebugResume;
        private TALRETRA.CustomControls.AACommandButton btnDebugPause;
        private TALRETRA.CustomControls.AACommandButton btnDebugstopOnTaskEnd;
        private TALRETRA.CustomControls.AACommandButton btnDebugStop;
        private TALRETRA.CustomControls.AACommandButton btnDebugVisualizeCommand;
        private TALRETRA.CustomControls.AACommandButton btnDebugStepOver;
        private TALRETRA.CustomControls.AAImageButton btnDebugStepInto;
        private TALRETRA.CustomControls.AALabel pnlDivider8;
        private TALRETRA.CustomControls.AALabel pnlDivider7;
        private TALRETRA.CustomControls.AALabel pnlDivider6;
        private TALRETRA.CustomControls.AAImageButton btnContinue;
        private TALRETRA.CustomControls.AAImageButton btnStop;
        private System.Windows.Forms.LinkLabel lnkUndo;
        private System.Windows.Forms.LinkLabel lnkRedo;
        private System.Windows.Forms.LinkLabel lnkCut;
        private System.Windows.Forms.LinkLabel lnkCopy;
        private System.Windows.Forms.LinkLabel lnkPaste;
        private System.Windows.Forms.LinkLabel lnkDelete;
        private System.Windows.Forms.LinkLabel lnkCollapseAll;
        private System.Windows.Forms.LinkLabel lnkExpandAll;
        private System.Windows.Forms.Panel topBorderPanel;
        private TALRETRA.CustomControls.AAPanel pnlRightBorder;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel explorerPanel;
        private System.Windows.Forms.Panel tabPanel;
        private TALRETRA.CustomControls.AALabel collapsibleLabel;
        private TALRETRA.CustomControls.AARadioButton radioTaskView;
        private TALRETRA.CustomControls.AALineControl alphaLineControl2;
        private System.Windows.Forms.Panel searchPanel;
        private TALRETRA.CustomControls.AALineControl circleControl;
        private System.Windows.Forms.PictureBox closePanelImg;
        private TALRETRA.CustomControls.AALabel searchLabel;
        private System.Windows.Forms.FlowLayoutPanel searchFlowPanel;
        private TALRETRA.CustomControls.AATreeView searchTreeView;
        private System.Windows.Forms.ContextMenuStrip ctxTreeView;
        private System.Windows.Forms.ToolStripMenuItem ctxCopyToClipboard;
        private System.Windows.Forms.Panel editorPanel;
        private TALRETRA.CustomControls.AAPanel taskEditPanel;
        private TALRETRA.CustomControls.AACommandButton btnRemoveButton;
        private System.Windows.Forms.Panel topHeaderPanel;
        private int editorPanelTabIndex;
    }
}
