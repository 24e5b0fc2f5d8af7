using System;
using System.IO;
using Automation.Common;

namespace TALRETRA.Main
{
    // The main window's constructor, in the order its pieces imply (each step uses what the one before it made),
    // and the constants and fields the pieces read but no piece declares.
    public partial class frmMain
    {
        private const string STR_0F = "0.##";
        private const string STR_KB = " KB";
        private const string SPACE = " ";
        private const string STR_TASK = "Task";
        private const string STR_EXE = "Executable";
        private const string STR_bot_package = "Bot Package";
        private const string STR_META_BOT = "Meta Bot";
        private const string ROOT_FOLDER_NAME = "My Tasks";
        private const string _PACKAGECHECK = "ShowIntro";
        private const string CONFIG_ENABLED = Automation.Util.Constants.ConfigConstants.CONST_ENABLED;

        // Menu items InitializeComponent creates that no piece declares.
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productLinkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trayCreateTaskMenuItem;
        private Converter<string, string> pathConverter;

        // The data-exploration panel of the MasterBOT/BUILDDERNET products; InitializeMainForm keeps it hidden.
        private System.Windows.Forms.Panel btnExploreDataPanel = new System.Windows.Forms.Panel();
        private Converter<string, string> nameConverter;

        /// <summary>Kinds of DSA files as the task list shows them.</summary>
        private readonly DSANameTexts DSAName = new DSANameTexts();

        /// <summary>Lists the files of a folder clicked in the navigation bar.</summary>
        private void UpdateTasks(System.Windows.Forms.TreeNode node)
        {
            if (node == null || node.Tag == null)
                return;
            selectedNode = node;
            CurrentPath = node.Tag.ToString();
            RefreshFileList();
        }

        /// <summary>
        /// After a file or folder changed on disk: the tree shows the changed folder again and the task list is read
        /// again (the watcher handlers' and the rename handler's follow-up).
        /// </summary>
        private void UpdateFileExplorerList(string changedPath, UpdateOperation operation)
        {
            FileReloadContext context = new FileReloadContext();
            context.Owner = this;
            context.changedPath = changedPath;
            context.CurrentOperation = operation;
            context.RefreshTreeNode();
            RefreshFileList();
        }

        /// <summary>Hides the window; the tray icon stays (a double-click there shows it again). A hidden window has no
        /// taskbar button; ShowInTaskbar stays as it is, as changing it makes Mono build the window anew and load it again.</summary>
        private void MinimizeToTray()
        {
            this.Hide();
            trayIcon.Visible = true;
        }

        /// <summary>Closing the window keeps the client in the tray unless an exit was asked for (tray Exit, log-off).</summary>
        private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing && !CommonMethods.allowExitApplication)
            {
                e.Cancel = true;
                MinimizeToTray();
            }
        }

        /// <summary>Puts the selected task's full path on the clipboard.</summary>
        private void OnCopyPathClick(object sender, EventArgs e)
        {
            if (taskListView.SelectedIndices.Count > 0)
                System.Windows.Forms.Clipboard.SetText(TaskFiles[taskListView.SelectedIndices[0]].GetLabel());
        }

        /// <summary>The licence file changed: the folders and the task list are read again.</summary>
        private void LicenseFileSystemChanged(object sender, FileSystemEventArgs e)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(RefreshAll));
        }

        /// <summary>The task buttons act only on a list that has tasks (as RefreshFileList sets them).</summary>
        private void UpdateButtons()
        {
            DeleteButton.Enabled = CreateExeButton.Enabled = PlayButton.Enabled = EditButton.Enabled = taskListView.Items.Count != 0;
        }

        /// <summary>A runtime-only client shows the count of its tasks again after files changed.</summary>
        private void RefreshCountAndTypeOfTasks(Routines.CertificateTypes certificateType)
        {
            UpdateTaskCount();
        }

        /// <summary>The File menu's items that open the task editor (new task, record, empty editor).</summary>
        private void EditorVisibility(bool visible)
        {
            newMenuItem.Visible = recordMenuItem.Visible = duplicateMenuItem.Visible = visible;
        }

        /// <summary>Without the Control Room's create permission the task menu cannot edit, rename or export tasks.</summary>
        private void SetMenuRights(bool createPermitted)
        {
            OpenInEditorMenuItem.Enabled = RenameItemMenuItem.Enabled = ReplayMenuItem.Enabled = CreateExeMenuItem.Enabled = createPermitted;
        }

        /// <summary>The folder the Enterprise navigation starts from: the product's task folder.</summary>
        private string GetDefaultSearchAttendedFolder()
        {
            return Path.Combine(Routines.GetApplicationPath(), Routines.GetProductName(false), StringConstants.TasksFolderName);
        }

        /// <summary>Type-ahead in the (virtual) task list: the key typed finds the next task whose name starts with it.</summary>
        private void HandleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || TaskFiles == null)
                return;
            System.Windows.Forms.ListViewItem item = taskListView.FindItemWithText(e.KeyChar.ToString(), false,
                taskListView.SelectedIndices.Count > 0 ? (taskListView.SelectedIndices[0] + 1) % Math.Max(1, TaskFiles.Count) : 0);
            if (item != null)
            {
                taskListView.SelectedIndices.Clear();
                taskListView.SelectedIndices.Add(item.Index);
                taskListView.EnsureVisible(item.Index);
            }
            e.Handled = true;
        }

        /// <summary>Finds a virtual row by the start of its file name (MatchesSearchText), from the start index on.</summary>
        private void HandleSearchForVirtualItem(object sender, System.Windows.Forms.SearchForVirtualItemEventArgs e)
        {
            searchText = e.Text;
            for (int i = 0; i < TaskFiles.Count; i++)
            {
                int index = (e.StartIndex + i) % TaskFiles.Count;
                if (MatchesSearchText(TaskFiles[index]))
                {
                    e.Index = index;
                    return;
                }
            }
        }

        /// <summary>The ROI label shows the time saved so far (as the window shows it when it loads).</summary>
        private void RefreshRoiLabelOnLoad(object sender, EventArgs e)
        {
            string currentInfo = new Automation.Common.ROI.ROILogClass().GetROIValueFromSettings();
            this.hintLabel.Text = currentInfo == string.Empty ? "$0" : "Total time saved: " + currentInfo;
        }

        private void RefreshRoiLabelOnShown(object sender, EventArgs e)
        {
            RefreshRoiLabelOnLoad(sender, e);
        }

        /// <summary>A group of the bar was opened: its selected folder is listed (Tasks, Processes, Reports…).</summary>
        private void UpdatePanelVisibility(TALRETRA.Main.MainForm.NavigationPanel.NavigationItems item)
        {
            if (selectedNode != null)
                UpdateTasks(selectedNode);
        }

        /// <summary>The list's columns as the column settings give them.</summary>
        private void ApplyLayoutSettings()
        {
            LoadTaskListColumns();
        }

        private void UpdateToolbarState()
        {
            UpdateButtons();
        }

        /// <summary>A click on a column header sorts the tasks by name, each click the other way round.</summary>
        private void OnColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            if (TaskFiles == null)
                return;
            bool descending = taskListView.Sorting == System.Windows.Forms.SortOrder.Ascending;
            taskListView.Sorting = descending ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.Ascending;
            TaskFiles.Sort((a, b) => descending ? string.Compare(b.FileName, a.FileName, StringComparison.CurrentCultureIgnoreCase)
                : string.Compare(a.FileName, b.FileName, StringComparison.CurrentCultureIgnoreCase));
            taskListView.Refresh();
        }

        /// <summary>Column widths the user sets are kept in the column settings.</summary>
        private void HandleColumnWidthChanging(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
        {
            SaveColumnSettings();
        }

        /// <summary>The row under the mouse becomes the selected one.</summary>
        private void SelectPendingItemOnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.ListViewItem item = taskListView.GetItemAt(e.X, e.Y);
            if (item != null)
                item.Selected = true;
        }

        /// <summary>A deleted task is entered in the ROI log.</summary>
        private void WriteRoiLog(string taskPath)
        {
            Automation.Common.ROI.TaskROIProperty task = new Automation.Common.ROI.TaskROIProperty();
            task.taskName = taskPath;
            task.taskStatus = Automation.Common.ROI.TaskStatusEnum.None;
            task.renameTaskName = string.Empty;
            new Automation.Common.ROI.ROILogClass(task).WriteToRoiLogFile();
        }

        /// <summary>Whether a valid licence file is there (the secured-bundle path needs one).</summary>
        private bool CheckLicenseStatus()
        {
            return Routines.IsLicenseFileValid(false);
        }

        /// <summary>After folders changed the count of tasks the licence counts is shown again.</summary>
        private void GetLicense(Routines.CertificateTypes certificateType)
        {
            RefreshCountAndTypeOfTasks(certificateType);
        }

        /// <summary>The Control Room's create permission decides the editor items and the task menu's rights.</summary>
        private void PermissionsCheck(Routines.CertificateTypes certificateType)
        {
            createPermitted = Global.svrCommunication.GetCreatePermission();
            EditorVisibility(createPermitted);
            SetMenuRights(createPermitted);
        }

        public frmMain()
        {
            CurrentFolder = Path.Combine(Routines.GetApplicationPath(), Routines.GetProductName(false));
            SettingsFilePath = Routines.GetApplicationPath();
            ReservedFolderNames = new string[] { Routines.GetProductName(false), ROOT_FOLDER_NAME };
            pendingFiles = new string[0];
            InitializeComponent();
            InitializeItemContextMenu();
            ApplyProductBranding();
            // The navigation bar selects its first folder as soon as it is shown, and listing it needs the extensions.
            LoadProductExtensions();
            InitNavigationBar();
            LoadToolButtons();
            LoadEnvironment();
            InitIdleTimeOut();
            IsStartupPending = true;
            HandleCommandLineArgs(Environment.GetCommandLineArgs());
        }
    }
}
