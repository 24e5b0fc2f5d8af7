/*
 * A Windows Forms user control for adding or editing one trigger: the user picks a trigger type,
 * fills in the fields for that type, and then saves or cancels. A change of type runs
 * UpdateLayout, which hides all seven type panels and shows the one that matches the type. It then
 * stacks the browse and footer panels under the top panel and resizes the control, and in
 * TriggerManager mode the parent form too, before loading the window, process or service list
 * where needed. Save calls SaveTrigger, raises OnSaveButtonClicked, writes a system log entry and
 * an ROI log entry, and launches the monitor process. Cancel resets the fields in scheduling mode
 * and then raises OnCancelButtonClicked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Automation.Common;
using Automation.Common.ROI;
using Automation.Common.SystemLog;
using Automation.EventWatcherLibrary;
using Automation.EventWatcherLibrary.Triggers;
using TALRETRA.CustomControls;

namespace TALRETRA.Main.UserControls
{
    /// <summary>
    /// Encapsulates the trigger options used while adding or editing a trigger.
    /// </summary>
    public partial class TriggerUIControl : UserControl
    {
        #region "public"

        #region "variable declaration"

        /// <summary>
        /// Task path passed to both WriteSystemLog and WriteRoiLog after a successful save; the ROI
        /// entry uses it as the task name.
        /// </summary>
        public string TaskFile;
        /// <summary>
        /// Copied into AddTri at save time; ResetControlValues sets it back to true, which puts the
        /// control in add mode.
        /// </summary>
        public bool IsAdd;
        /// <summary>
        /// Set to true by ResetControlValues and then pushed into EnabledCheckBox.
        /// </summary>
        private bool TriggerEnabled;
        public string EditID;
        private TriggerCollection triggers;
        /// <summary>
        /// Changes behaviour in three places: in SchedulingMode, cancel resets the fields and the
        /// footer moves up 10 for Performance triggers; in TriggerManager, UpdateLayout resizes the
        /// parent form.
        /// </summary>
        private ParentMode parentMode;
        /// <summary>
        /// While true, UpdateLayout returns at once and leaves the panels as they are.
        /// </summary>
        private bool isPopulating;
        /// <summary>
        /// Description placed between the two commas of the system log message written after a
        /// save.
        /// </summary>
        public string Desc;
        /// <summary>
        /// Snapshot of IsAdd taken in OnSaveClick; WriteSystemLog reads it to choose between the
        /// add and edit subcategory and message.
        /// </summary>
        public bool AddTri;
        /// <summary>
        /// Backing value for TriggerCertificateType.
        /// </summary>
        private Routines.CertificateTypes certificateType;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// headerPanel, middlePanel, typeOnePanel, lowerPanel, detailsPanel, settingsPanel and
        /// typeFourPanel each hold the fields of one trigger type, following the mapping in
        /// UpdateLayout; the other controls are read and written by the handlers below.
        /// </summary>
        private AALabel titleLabel;
        private AATextBox FilePathBox;
        private AAPanel topPanel;
        private AACheckBox EnabledCheckBox;
        private AALabel fileLabel;
        private AALabel triggerTypeLabel;
        private AACombobox triggerTypeCombo;
        private AALabel typeLabel;
        private AACombobox folderActionCombo;
        private AACombobox FileActionBox;
        private AALabel eventLabel;
        private AATextBox folderPathTextBox;
        private AACommandButton browseFolderButton;
        private AALabel folderLabel;
        private AACheckBox SubFolderCheckBox;
        private AAPanel typeOnePanel;
        private AAPanel middlePanel;
        private AACommandButton browseButton;
        private AAPanel statusPanel;
        private AACombobox DriveBox;
        private AALabel subTypeLabel;
        private AALabel valueLabel;
        private AAPanel headerPanel;
        private AACommandButton addButton;
        private AACombobox WindowTitleBox;
        private AALabel windowTitleLabel;
        private AACombobox WindowActionBox;
        private AALabel categoryLabel;
        private OpenFileDialog fileDialog;
        private AACommandButton cancelCommandButton;
        private AACommandButton saveCommandButton;
        private AACombobox CategoryBox;
        private AALabel actionLabel;
        private AALabel sourceLabel;
        private AALabel targetLabel;
        private AATextBox PollMinsBox;
        private AACombobox PerformanceActionBox;
        private AATextBox PasswordBox;
        private AALabel targetNameLabel;
        private AATextBox UserNameBox;
        private AATextBox PortBox;
        private AAPanel typeFourPanel;
        private AALabel hintLabel;
        private AALabel helpLabel;
        private AATextBox HostNameBox;
        private AALabel commentLabel;
        private AALabel countLabel;
        private AACombobox EmailActionBox;
        private AAPanel browsePanel;
        private AAPanel settingsPanel;
        private AACommandButton refreshButton;
        private AALabel intervalLabel;
        private AACombobox ServiceNameBox;
        private AALabel unitLabel;
        private AACombobox ServiceActionBox;
        private AAPanel detailsPanel;
        private AACommandButton clearButton;
        private AALabel timeLabel;
        private AACombobox ProcessNameBox;
        private AALabel timeUnitLabel;
        private AACombobox ProcessActionBox;
        private AAPanel lowerPanel;
        private AALabel statusLabel;
        private AATextBox ValueBox;
        private AACommandButton browseButton2;
        private Panel mainPanel;
        private Label folderPathLabel;
        private Label fileNameLabel;
        private TextBox TaskNameBox;
        private AACommandButton SelectTaskButton;
        private AACheckBox UseSslCheckBox;
        private Panel footerPanel;
        #endregion

        #region "Properties"

        /// <summary>
        /// Returns the inner save button itself, so the host works with the same instance the
        /// control uses.
        /// </summary>
        public AACommandButton SaveButton
        {
            get
            {
                return saveCommandButton;
            }
        }

        public AACommandButton CancelButton
        {
            get
            {
                return cancelCommandButton;
            }
        }

        /// <summary>
        /// Every set calls LoadTriggerTypes, even when the value is unchanged, so the trigger type
        /// list is rebuilt for the current certificate type.
        /// </summary>
        public Routines.CertificateTypes TriggerCertificateType
        {
            get
            {
                return certificateType;
            }
            set
            {
                certificateType = value;
                LoadTriggerTypes();
            }
        }
        #endregion

        #region "Events"

        /// <summary>
        /// Raised only after SaveTrigger returns true, and before the logs are written and the
        /// monitor is launched.
        /// </summary>
        public event OnSaveButtonClickedHandler OnSaveButtonClicked;

        /// <summary>
        /// Raised on cancel after any scheduling-mode reset, so the fields are already cleared when
        /// handlers run.
        /// </summary>
        public event OnCancelButtonClickedHandler OnCancelButtonClicked;
        #endregion

        #region "Constructor"
        /// <summary>
        /// constructor
        /// </summary>
        public TriggerUIControl()
        {
            // EditID starts as an empty string rather than null.
            EditID = string.Empty;
            InitializeComponent();
        }
        #endregion

        #region "Event Handlers"

        /// <summary>
        /// txt box validation for double - Numbers + Dot (.) alone
        /// </summary>   
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnDecimalKeyPress(Object sender, KeyPressEventArgs eventArgs)
        {
            // Digits and '.' pass through, and so do control characters such as Backspace; any
            // other key sets Handled so the character is dropped. For example, 'a' is blocked and
            // '\b' is kept.
            if (!char.IsDigit(eventArgs.KeyChar) && eventArgs.KeyChar != '.') //Accepts Number and '.' ALone
            {
                if (char.IsControl(eventArgs.KeyChar))
                {
                    eventArgs.Handled = false;
                }
                else
                    eventArgs.Handled = true;
            }
        }

        /// <summary>
        /// txt box validation for interger - Numbers alone
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnDigitKeyPress(Object sender, KeyPressEventArgs eventArgs)
        {
            // Same rule as the decimal handler without the dot: digits and control characters
            // pass, and everything else is swallowed.
            if (!char.IsDigit(eventArgs.KeyChar)) //Accepts Number
            {
                if (char.IsControl(eventArgs.KeyChar))
                {
                    eventArgs.Handled = false;
                }
                else
                    eventArgs.Handled = true;
            }
        }

        /// <summary>
        /// Port number should be whole numbers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnIntegerKeyPress(Object sender, KeyPressEventArgs eventArgs)
        {
            // Same rule as OnDigitKeyPress: digits and control characters such as Backspace pass,
            // and all other keys are dropped.
            if (!char.IsDigit(eventArgs.KeyChar)) //Accepts Number
            {
                if (char.IsControl(eventArgs.KeyChar))
                {
                    eventArgs.Handled = false;
                }
                else
                    eventArgs.Handled = true;
            }
        }
        /// <summary>
        /// Displays the Open File Dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnBrowseTaskFileClick(Object sender, EventArgs eventArgs)
        {
            // The filter starts from a resource format filled with the task extension and product
            // name; each appended pair uses one resource value as both label and pattern, so a
            // value v adds "|v|*v".
            fileDialog.Filter = string.Format(TALRETRA.Main.Properties.Resources.AAStartUpFiles, EnvironmentVariables.EXT_TASKFILE, Routines.GetProductName(false));

            fileDialog.Filter += String.Format("|{0}|*{0}", TALRETRA.Main.Properties.Resources.DialogSavePackageXI);
            fileDialog.Filter += String.Format("|{0}|*{0}", TALRETRA.Main.Properties.Resources.DialogSaveScript);
            fileDialog.Filter += String.Format("|{0}|*{0}", TALRETRA.Main.Properties.Resources.DialogSaveAdditionalFilter);

            // This extra filter entry is offered only when MTPCount is above 1.
            if (Routines.MTPCount > 1)
            {
                fileDialog.Filter += String.Format("|{0}|*{0}", TALRETRA.Main.Properties.Resources.DialogSaveAA74PackageBot);
            }

            fileDialog.InitialDirectory = CommonMethods.GetInitialDirectoryPathForFileDialog(this.TaskNameBox.Text);
            // Any result other than Cancel counts as accepted here.
            if (fileDialog.ShowDialog() != DialogResult.Cancel)
            {
                string strPath = string.Empty;
                string appPath = Routines.GetApplicationPath();
                // Only files under the application path are accepted; any other file leaves
                // TaskNameBox unchanged and shows a message instead.
                if (fileDialog.FileName.StartsWith(appPath))
                {
                    // The path is made relative, and if it still begins with the product name,
                    // that name plus one more character (the separator) is removed: a
                    // six-character name strips the first seven characters.
                    strPath = Routines.ConvertToRelativePath(fileDialog.FileName);
                    //if the relative path starts with "ElveRo\" then it will take and want t0 be run as it is
                    //Therefore stripping it off antoher "ElveRo\" 
                    if (strPath.StartsWith(Routines.GetProductName(false)))
                    {
                        strPath = strPath.Remove(0, Routines.GetProductName(false).Length + 1);
                    }
                    this.TaskNameBox.Text = strPath;
                }
                else // we are checking whether tjr file is started from Application Folder
                {

                    // The message states the application folder as the only allowed location for
                    // bots.
                    MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.SelectTaskFromAppPathMsg, Environment.NewLine + @"Bots should be selected from the folder - " + appPath + @" only."), Automation.Resources.UiStrings.ProductTitle
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// operational changes based on trigger type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void UpdateLayout(Object sender, EventArgs eventArgs)
        {
            try
            {
                // An index of -1, as set during ResetControlValues, lands here and leaves the
                // layout untouched.
                if (isPopulating || triggerTypeCombo.SelectedIndex == -1)
                {
                    return;
                }

                // These flags record which list to load once the layout is done.
                bool blnIsService = false;
                bool blnIsWindow = false;
                bool blnIsProcess = false;
                bool blnIsPerformance = false;
                TriggerType Type;
                var visibleControl = (AAPanel)null;
                // All seven type panels are hidden first, so at most one stays visible afterwards.
                this.headerPanel.Visible = false;
                this.middlePanel.Visible = false;
                this.typeOnePanel.Visible = false;
                this.lowerPanel.Visible = false;
                this.detailsPanel.Visible = false;
                this.settingsPanel.Visible = false;
                this.typeFourPanel.Visible = false;

                if (this.triggerTypeCombo.SelectedIndex >= 0)
                {
                    // SelectedValue is cast straight to TriggerType, so the combo must be bound to
                    // TriggerType values; anything else throws and is logged below.
                    Type = (TriggerType)this.triggerTypeCombo.SelectedValue;

                    switch (Type) 
                    {
                        case TriggerType.Window:
                            blnIsWindow = true;
                            visibleControl = this.headerPanel;
                            break;

                        case TriggerType.File:
                            visibleControl = this.middlePanel;

                            break;

                        case TriggerType.Folder:
                            visibleControl = this.typeOnePanel;
                            break;

                        case TriggerType.Email:
                            visibleControl = this.lowerPanel;

                            break;

                        case TriggerType.Process:
                            blnIsProcess = true;
                            visibleControl = this.detailsPanel;

                            break;

                        case TriggerType.Service:
                            blnIsService = true;
                            visibleControl = this.settingsPanel;

                            break;

                        case TriggerType.Performance:
                            blnIsPerformance = true;
                            visibleControl = this.typeFourPanel;
                            break;
                        default:
                            break;
                    }
                }

                // The chosen panel sits directly under topPanel, and browsePanel grows to its
                // bottom plus 10. With topPanel at Top 0 and Height 40 and a panel Height of 100,
                // the panel Top becomes 40 and browsePanel Height becomes 150.
                if (visibleControl != null)
                {
                    visibleControl.Top = this.topPanel.Top + this.topPanel.Height;
                    this.browsePanel.Height = visibleControl.Top + visibleControl.Height + 10;
                    visibleControl.Visible = true;
                    this.footerPanel.Visible = true;
                }
                else
                {
                    // When no type matched, browsePanel shrinks to topPanel's bottom plus 10 and
                    // the footer, with its save and cancel buttons, is hidden.
                    this.browsePanel.Height = this.topPanel.Top + this.topPanel.Height + 10;
                    this.footerPanel.Visible = false;
                }

                // The footer goes directly under browsePanel and the control height is the footer
                // bottom plus 20. Continuing the example with browsePanel Top 0 and a footer
                // Height of 30, the footer Top is 150 and the control Height is 200.
                this.footerPanel.Top = this.browsePanel.Top + this.browsePanel.Height;

                if (parentMode == ParentMode.SchedulingMode)
                {
                    // This shift happens before the height is computed, so a Performance trigger
                    // in scheduling mode also makes the control 10 shorter.
                    if (blnIsPerformance)
                    {
                        this.footerPanel.Top -= 10;
                    }
                }
                this.Height = this.footerPanel.Top + this.footerPanel.Height + 20;
                if (this.parentMode == ParentMode.TriggerManager)
                {
                    // The parent form height becomes the control's top plus its height plus 15; a
                    // missing ParentForm throws here, and the exception is caught and logged
                    // below.
                    this.ParentForm.Height = this.Top + this.Height + 15;
                }

                // Lists load only after layout and only for window, process or service triggers;
                // other types load nothing here.
                if (blnIsWindow)
                {
                    LoadWindowList();
                }

                if (blnIsProcess)
                {
                    LoadProcessList();
                }

                if (blnIsService)
                {
                    LoadServiceList();
                }

            }
            catch (System.Exception ex)
            {
                // Errors are logged and swallowed, so the layout may be left partly applied with
                // some panels hidden.
                Log.Write(Log.Modules.CoreComponents, Log.LogTypes.Error, string.Empty, string.Empty, ex);
                CommonMethods.LogInfoToFile("Protect.cs-cmbTrgtype.SelectedIndexChanged" + ex.Message);

            }
        }

        /// <summary>
        /// Shows or hides the status fields for the selected category.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnEventNameChanged(Object sender, EventArgs eventArgs)
        {
            // The category is lower-cased and compared with each resource string. Only option two
            // shows the status panel and loads drives; a category that matches none leaves the
            // panel and label as they were.
            string category = this.CategoryBox.Text.ToLower();

            if (category == TALRETRA.Main.Properties.Resources.CategoryOptionOne)
            {
                this.statusPanel.Visible = false;
                this.statusLabel.Text = TALRETRA.Main.Properties.Resources.CategoryOptionOneStatus;
            }
            else if (category == TALRETRA.Main.Properties.Resources.CategoryOptionTwo)
            {
                this.statusPanel.Visible = true;
                this.statusLabel.Text = TALRETRA.Main.Properties.Resources.CategoryOptionTwoStatus;
                LoadDrives();
            }
            else if (category == TALRETRA.Main.Properties.Resources.CategoryOptionThree)
            {
                this.statusPanel.Visible = false;
                this.statusLabel.Text = TALRETRA.Main.Properties.Resources.CategoryOptionThreeStatus;
            }
        }

        /// <summary>
        /// folder browser dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnBrowseFolderClick(Object sender, EventArgs eventArgs)
        {
            // The dialog is disposed by the using block; the starting folder comes from the
            // current text, and only OK replaces it.
            using (FolderBrowserDialog fo = new FolderBrowserDialog())
            {
                fo.Description = TALRETRA.Main.Properties.Resources.DialogTrigHoldLoc;
                fo.SelectedPath = CommonMethods.GetSelectedPathForFolderDialog(this.folderPathTextBox.Text);

                if (fo.ShowDialog() == DialogResult.OK)
                {
                    this.folderPathTextBox.Text = fo.SelectedPath;
                }
            }

            // Focus returns to the path box whether or not a folder was picked.
            this.folderPathTextBox.Focus();
        }

        /// <summary>
        /// Selection changed in folder actions - OnChange event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnFolderActionChanged(Object sender, EventArgs eventArgs)
        {
            try
            {
                // A null SelectedValue, as after a reset to index -1, changes nothing. Otherwise
                // the value's string is parsed as a FolderActions name, and a string that does not
                // match throws and is logged.
                if (folderActionCombo.SelectedValue != null)
                {
                    FolderActions folderActionSelected = (FolderActions)(Enum.Parse(typeof(FolderActions), folderActionCombo.SelectedValue.ToString()));
                    switch (folderActionSelected)
                    {
                        // Modification, rename and size-change actions force the subfolder option
                        // off and disable it; every other action re-enables it but keeps its
                        // current checked state.
                        case FolderActions.TriggerOnModification:
                        case FolderActions.TriggerOnRename:
                        case FolderActions.TriggerOnSizeChange:
                            {
                                SubFolderCheckBox.Checked = false;
                                SubFolderCheckBox.Enabled = false;

                                break;
                            }

                        default:
                            {
                                SubFolderCheckBox.Enabled = true;

                                break;
                            }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.Write(Log.Modules.CoreComponents, Log.LogTypes.Error, string.Empty, string.Empty, ex);
            }
        }

        /// <summary>
        /// Closes the Trigger Add Window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnCancelClick(Object sender, EventArgs eventArgs)
        {
            // Only scheduling mode clears the fields on cancel; other modes keep what was entered.
            if (parentMode == ParentMode.SchedulingMode)
            {
                ResetControlValues();
            }
            if (this.OnCancelButtonClicked != null)
            {
                this.OnCancelButtonClicked();
            }
        }

        /// <summary>
        /// Saves the trigger and starts the trigger monitor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnSaveClick(Object sender, EventArgs eventArgs)
        {
            // AddTri must be set before SaveTrigger and the logging, because WriteSystemLog reads
            // it rather than IsAdd.
            AddTri = IsAdd;
            // When SaveTrigger returns false, nothing else runs: no event, no logs and no monitor
            // launch.
            if (SaveTrigger())
            {
                if (OnSaveButtonClicked != null)
                {
                    OnSaveButtonClicked();
                }

                // An empty trigger name is passed, so the log path comes only from TaskFile.
                WriteSystemLog(string.Empty, TaskFile, Desc);

                // WriteRoiLog has no catch, so an exception there escapes this handler and the
                // monitor launch below is skipped.
                WriteRoiLog(TaskFile);

                // A fresh installer object launches the monitor process after every successful
                // save and is then dropped.
                ApplicationSetup.ApplicationInstaller tempTrigger = new ApplicationSetup.ApplicationInstaller();
                tempTrigger.LaunchMonitorProcess();
                tempTrigger = null;
                
            }
        }

        /// <summary>
        /// Clears the window title, reloads the window list and returns focus to the title box.
        /// </summary>
        private void OnClearWindowClick(Object sender, EventArgs eventArgs)
        {
            this.WindowTitleBox.Text = string.Empty;
            LoadWindowList();
            this.WindowTitleBox.Focus();
        }

        /// <summary>
        /// Clears the process name, reloads the process list and returns focus to the process box.
        /// </summary>
        private void OnClearFolderClick(Object sender, EventArgs eventArgs)
        {
            this.ProcessNameBox.Text = string.Empty;
            LoadProcessList();
            this.ProcessNameBox.Focus();
        }

        /// <summary>
        /// Reloads the service list without clearing the current service name.
        /// </summary>
        private void OnRefreshClick(Object sender, EventArgs eventArgs)
        {
            LoadServiceList();
            this.ServiceNameBox.Focus();
        }

        private void OnBrowseFileClick(Object sender, EventArgs eventArgs)
        {
            // The shared fileDialog gets its filter replaced on each use, so the task-file filter
            // from the other browse handler does not carry over; clearing FileName stops an
            // earlier choice from being pre-filled.
            this.fileDialog.Filter = TALRETRA.Main.Properties.Resources.DialogTrigFileDesc;
            this.fileDialog.FileName = string.Empty;
            this.fileDialog.InitialDirectory = CommonMethods.GetInitialDirectoryPathForFileDialog(this.FilePathBox.Text);
            if (this.fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.FilePathBox.Text = this.fileDialog.FileName;
            }
            this.FilePathBox.Focus();
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Adding the details for the system log and the messages for the successfull saving of Bot changes into the database
        /// </summary>
        /// <param name="TrigName"></param>
        /// <param name="TaskFile"></param>
        /// <param name="Desc"></param>
        private void WriteSystemLog(String TrigName, string TaskFile, string Desc)
        {
            try
            {
                LogXml systemLog = new LogXml();
                string SuccessMessage = string.Empty;

                // The subcategory and opening message depend on AddTri. An add produces TriggerC
                // followed by AddedC, and an edit produces TriggerC followed by EditC.
                systemLog.SetDateTime();

                if (!AddTri)
                {
                    systemLog.SysLogSubC = Convert.ToInt32(SysLogSubCat.EditTriggerUI);
                    SuccessMessage = systemLog.TriggerC + systemLog.EditC;
                }
                else
                {
                    systemLog.SysLogSubC = Convert.ToInt32(SysLogSubCat.AddTriggerUI);
                    SuccessMessage = systemLog.TriggerC + systemLog.AddedC;
                }

                // The final description is the opening message, a comma, Desc, a comma and the
                // full path from SetFileNameAndPath.
                string FullPath = systemLog.SetFileNameAndPath(TrigName, TaskFile);
                string strTemp2 = SuccessMessage;
                SuccessMessage = strTemp2 + systemLog.CommaC + Desc + systemLog.CommaC + FullPath;

                // The trimmed, lower-cased extension of FileRelPath selects the main log type.
                string ext = System.IO.Path.GetExtension(systemLog.FileRelPath).Trim().ToLower();
                systemLog.SetSysLogMainType(ext);
                systemLog.Description = SuccessMessage;
                systemLog.WriteToSystemLog();
            }
            catch (System.Exception e)
            {
                // Failures are logged and not rethrown, so the save flow goes on to the ROI log
                // and the monitor launch.
                Log.Write(Log.Modules.CoreComponents, Log.LogTypes.Error, "Failed to Add the string Details for the System Log", string.Empty, e);
            }
        }

        private void WriteRoiLog(string TaskFile)
        {

            // Each saved trigger records its task as a success with the default ROI and no rename.
            TaskROIProperty taskROIProperty = new TaskROIProperty { taskName = TaskFile, taskStatus = TaskStatusEnum.success, taskRoi = Convert.ToDouble(ROIConstant.DEFAULT_TASK_ROI), renameTaskName = string.Empty };

            ROILogClass roiLogCls = new ROILogClass(taskROIProperty);
            roiLogCls.WriteToRoiLogFile();
        }

        /// <summary>
        /// Reset the controls while starting a new task
        /// </summary>
        public void ResetControlValues()
        {
            try
            {
                // A reset always returns to add mode with the trigger enabled and SSL unchecked.
                this.IsAdd = true;
                TriggerEnabled = true;

                this.UseSslCheckBox.Checked = false;
                this.EnabledCheckBox.Checked = TriggerEnabled;
                this.statusPanel.Visible = false;

                this.HostNameBox.Text = string.Empty;
                this.PollMinsBox.Text = string.Empty;
                // The port goes back to the default from resources, not to empty like the other
                // text boxes.
                this.PortBox.Text = TALRETRA.Main.Properties.Resources.DefaultPortNumber;
                this.FilePathBox.Text = string.Empty;
                this.folderPathTextBox.Text = string.Empty;
                this.PasswordBox.Text = string.Empty;
                this.ValueBox.Text = string.Empty;
                this.TaskNameBox.Text = string.Empty;
                this.UserNameBox.Text = string.Empty;
                this.WindowTitleBox.Text = string.Empty;
                this.ProcessNameBox.Text = string.Empty;

                // An index of -1 leaves each action combo with no selection, which also disables
                // the folder action logic until a new choice is made.
                this.WindowActionBox.SelectedIndex = -1;
                this.FileActionBox.SelectedIndex = -1;
                this.folderActionCombo.SelectedIndex = -1;
                this.CategoryBox.SelectedIndex = -1;
                this.PerformanceActionBox.SelectedIndex = -1;
                this.ProcessActionBox.SelectedIndex = -1;
                this.ServiceActionBox.SelectedIndex = -1;

                // Passing through -1 before 0 makes the index really change even if it was already
                // 0, so a selected-index handler fires. An empty type list makes the set to 0
                // throw, which is caught and logged.
                this.triggerTypeCombo.SelectedIndex = -1;
                this.triggerTypeCombo.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Log.Write(Log.Modules.CoreComponents, Log.LogTypes.Error, "Failed to Reset Controls Value", string.Empty, ex);
            }

            // Runs outside the try, so the layout is rebuilt for the current type even when the
            // reset failed part way.
            UpdateLayout(null, null);
        }       
        #endregion
        #endregion //public
    }

}
