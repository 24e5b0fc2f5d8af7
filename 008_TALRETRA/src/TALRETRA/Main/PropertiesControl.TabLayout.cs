/*
 * Handles the properties panel's tab strip, where one mouse position is hit-tested against the
 * cells of tableLayoutPanel1 to pick column 0, 1 or 2. Those columns switch to the general,
 * schedule or trigger view. Each accepted switch saves the outgoing tab through SaveCurrentTab
 * while CurrentTab still names it, but only when _taskFilePath is set. The schedule and trigger
 * columns open only for task files whose extension is in a fixed list, and the mouse-move handler
 * sets the cursor using that same list. Other handlers resize, paint borders, show help, set
 * option fields (focusedFieldIndex, reservedShortTwo), and write property changes, task entries
 * and ROI records to the logs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Automation.Util;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.Common.SystemLog;

using TALRETRA.Main.UserControls;
using Automation.Core.TaskModel;
using TALRETRA.CustomControls;
using TALRETRA.Main.Properties;
using Automation.Common.ROI;

namespace TALRETRA.Main
{
    public partial class PropertiesControl : UserControl
    {
        /// <summary>
        /// Does nothing unless FeatureAvailibility.PropartyUI is on. It finds the clicked cell by
        /// adding up row heights and column widths, switches the view for that column, then raises
        /// mouseClick. The finally block always resumes layout and calls SetPropertyTab, even on an
        /// early return or a rejected tab.
        /// </summary>
        private void OnTabLayoutClick(Object sender, MouseEventArgs e)
        {
            if (!FeatureAvailibility.PropartyUI)
                return;

            try
            {
                // Layout stays suspended while several panels change visibility and z-order, so
                // the control lays out once. The finally block below pairs this with ResumeLayout.
                this.SuspendLayout();
                int currentRowTop = 0;
                int currentRow = 0;
                // Cells are walked row by row, and each cell's left and top edges are the running
                // totals of earlier widths and heights. For example, with column widths 100, 120
                // and 100, a click at x=150 misses column 0 (0–99) and hits column 1 (100–219).
                // Rectangle.Contains leaves out the right and bottom edges, so a point on a
                // boundary belongs to the next cell.
                foreach (int height in tableLayoutPanel1.GetRowHeights())
                {
                    int currentColumnLeft = 0;
                    int currentColumn = 0;
                    foreach (int width in tableLayoutPanel1.GetColumnWidths())
                    {
                        Rectangle cellRect = new Rectangle(currentColumnLeft, currentRowTop, width, height);
                        if (cellRect.Contains(e.Location))
                        {
                            // This is set before the extension checks below, so it changes even
                            // when the schedule or trigger view is then refused.
                            SelectedTabIndex = currentColumn;
                            if (currentColumn == 0)
                            {
                                // The outgoing tab has to be saved before CurrentTab is
                                // reassigned, because SaveCurrentTab is handed the tab being left.
                                // With no task path, nothing is saved.
                                if (_taskFilePath != null)
                                    SaveCurrentTab(CurrentTab);

                                CurrentTab = TabPageName.tpGeneral;
                                tableLayoutPanel1.BackgroundImage = Global.GetImage(Resources.PROPERTIES_TAB_1__BACKGROUND);
                                this.hintLabel.Visible = false;
                                if (!FeatureAvailibility.PropartyUI)
                                    logoPictureBox.BackgroundImage = Global.GetImage(Resources.P_GENERAL_TAB);
                                else
                                    logoPictureBox.BackgroundImage = Global.GetImage(Resources.P_GENERAL_TAB_NEW);
                                this.generalPanel.Visible = true;
                                this.generalPanel.BringToFront();
                                this.generalTabPanel.Visible = true;
                                this.generalTabPanel.BringToFront();
                                this.sidePanel.Visible = true;
                            }
                            else if (currentColumn == 1)
                            {
                                // Path.GetExtension gives null for a null path, so the ?? turns a
                                // missing path into an empty extension. Both sides are lowercased,
                                // so the match ignores case. The break leaves the column loop
                                // unless the extension is a listed one. The package extension
                                // counts only when the product type is not Enterprise.
                                string extension = (System.IO.Path.GetExtension(_taskFilePath) ?? string.Empty).ToLower();
                                if (!extension.Equals(EnvironmentVariables.EXT_TASKFILE.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_WEBTASK.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_EXECUTABLE.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_SAP.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_WORKFLOW.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_BOT.ToLower())
                                    && (Routines.GetProductType() == Routines.ProductTypes.Enterprise || !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_PACKAGE.ToLower())))
                                    break;

                                if (_taskFilePath != null)
                                    SaveCurrentTab(CurrentTab);

                                CurrentTab = TabPageName.tpSchedule;
                                tableLayoutPanel1.BackgroundImage = Global.GetImage(Resources.PROPERTIES_TAB_2__BACKGROUND);

                                this.detailsPanel.Visible = true;
                                this.detailsPanel.BringToFront();

                                // Shows or hides the schedule list before the schedule control is
                                // refreshed.
                                ToggleDisplayScheduleList();

                                // The shared scheduleListView is attached only when the control
                                // has no list yet, so an existing list is kept.
                                if (scheduleControl.ScheduleList == null)
                                    scheduleControl.ScheduleList = scheduleListView;
                                // TaskPath is assigned before RefreshView so that the refresh
                                // reads the task just opened.
                                scheduleControl.TaskPath = _taskFilePath;

                                scheduleControl.RefreshView();
                                scheduleControl.SelectScheduleTypeCombo();

                            }
                            else if (currentColumn == 2)
                            {
                                // This list matches the schedule column's list, plus the attended
                                // bot extension. That means an attended bot file can open the
                                // trigger view but not the schedule view.
                                string extension = (System.IO.Path.GetExtension(_taskFilePath) ?? string.Empty).ToLower();
                                if (!extension.Equals(EnvironmentVariables.EXT_TASKFILE.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_WEBTASK.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_EXECUTABLE.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_SAP.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_WORKFLOW.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_BOT.ToLower())
                                    && !extension.Equals(Constants.LIST_NAME_TASK_FILE_ATTENDED_BOT.ToLower())
                                    && (Routines.GetProductType() == Routines.ProductTypes.Enterprise || !extension.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_PACKAGE.ToLower())))
                                    break;

                                if (_taskFilePath != null)
                                    SaveCurrentTab(CurrentTab);

                                CurrentTab = TabPageName.tpTrigger;
                                tableLayoutPanel1.BackgroundImage = Global.GetImage(Resources.PROPERTIES_TAB_3__BACKGROUND);

                                this.footerPanel.Visible = true;
                                this.footerPanel.BringToFront();
                                // The trigger list is refreshed first, so EditSelectedTrigger
                                // works on the current entries before the type combo is synced.
                                RefreshTriggerList();
                                EditSelectedTrigger();
                                this.triggerControl.SelectTriggerTypeCombo();
                            }
                            // After a cell is handled, listeners get the click and the method
                            // returns, which skips the fallback raise below. The finally block
                            // still runs.
                            if (mouseClick != null)
                            {
                                mouseClick(sender, e);
                            }
                            return;
                        }

                        currentColumnLeft += width;
                        currentColumn += 1;
                    }
                    currentRowTop += height;
                    currentRow += 1;
                }

                // if tab page text is not click 
                if (mouseClick != null)
                {
                    // Reached when no cell contains the point, or when an extension check broke
                    // out of the column loop, so listeners still get the click.
                    mouseClick(sender, e);
                }
            }
            finally
            {
                this.ResumeLayout();
                SetPropertyTab();
            }
        }
        /// <summary>
        /// When PropartyUI is on, keeps menuPanel 30 pixels in from the right edge and shrinks
        /// contentPanel by the same margin plus the logo width. It also subtracts sidePanel only
        /// while that panel is visible.
        /// </summary>
        private void OnResizeLayout2(object sender, EventArgs e)
        {
            if (!FeatureAvailibility.PropartyUI)
                return;

            if (sidePanel.Visible)
            {
                // Example: Width 800 and sidePanel.Width 200 put the menu at x=570. With a
                // 100-pixel logo, contentPanel gets 800-200-100-30 = 470.
                menuPanel.Location = new System.Drawing.Point(this.Width - sidePanel.Width - 30, sidePanel.Location.Y);
                contentPanel.Width = this.Width - sidePanel.Width - logoPictureBox.Width - 30;
            }
            else
            {
                menuPanel.Location = new System.Drawing.Point(this.Width - 30, sidePanel.Location.Y);
                contentPanel.Width = this.Width - logoPictureBox.Width - 30;
            }
        }

        #region OnPaintBorder
        /// <summary>
        /// Draws a one-pixel solid border in BorderColor around this control's whole client area.
        /// </summary>
        private void OnPaintBorder(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(
              e.Graphics, this.ClientRectangle,
              BorderColor, ButtonBorderStyle.Solid);
        }
        #endregion

        #region OnSidePanelPaint
        /// <summary>
        /// Outlines sidePanel's client area with a fixed light RGB colour (210, 210, 190).
        /// </summary>
        private void OnSidePanelPaint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(
                    e.Graphics, this.sidePanel.ClientRectangle,
                    System.Drawing.Color.FromArgb(210, 210, 190), ButtonBorderStyle.Solid);
        }
        #endregion

        #region OnGeneralHelpClick
        private void OnGeneralHelpClick(object sender, EventArgs e)
        {
            // Passes a help topic number, a flag, the help source and an inline text string to
            // Routines.ShowHelp.
            Routines.ShowHelp(92, false, Routines.HelpSourceFile.RelWiseHelp, "Use the Notification field to specify the email ID(s) and subject of the email notification. You can configure this setting to send notifications when  task runs successfully or when task fails.\n\nEnter an email ID, then press ENTER. To enable automatic notifications, select the corresponding Email Notification check box.\n\nThis field is mandatory if you select Email Notification check box.");
     
        }

        #endregion

        private void OnScheduleHelpClick(object sender, EventArgs e)
        {
            Routines.ShowHelp(3020, false, Routines.HelpSourceFile.RelWiseHelp, "When you schedule a task,  the schedule properties (Email ID, Notify, Log file, Options) override the settings in this task. When TRUE (selected) is displayed, the Schedule properties are used and the Notify, Log file, Email ID,  Output folder and drive mapping options in this tab are ignored.");
        }

        private void OnTriggerHelpClick(object sender, EventArgs e)
        {
            Routines.ShowHelp(98, false, Routines.HelpSourceFile.RelWiseHelp, "When a task runs, the storeValue task command takes the value from a data source and stores it in "
                + "a task variable. The parameters in this field (<<Column name>>, Sheet1$&lt;Column no.>) are substituted by values from each  row of the data source. The task performs on the values provided for each column in that row.\n\nAny existing parameter list in the task is displayed. The parameters list originates in the storeValue task command parameter Column name or Sheet$<Column no>. You can add new parameters, edit individual parameters, or clear the entire parameter list.\n\nFor example, the storeValue command can take the input parameters, listed as:"
            + "\nC:\\data\\updatedInventory.xls\t<<ITEMID>>\t<<ITEMDESC>>\t<<QTYSHIP>>"
            + "\nand find the values, that is:"
            + "\nC:\\data\\updatedInventory.xls\t01031792\tKeyboard, Wireless, Q967791\t12"
            + "\n\nThis means the task takes the value for each task variable from the input data source (in this example, a text file; the field could apply to a spreadsheet, a database or any other source) and assigns it to the task variable. All parameters in a task command (that is, in each row) must map to the columns in the file — or to the column numbers in a spreadsheet: Sheet$&lt;Col no>.\n\nYou can also click the corresponding <Add> button in the Parameter Details window, and type the entries for the column and column name manually. List file fields to save the data.\n\nThe parameters you enter here override the parameters set for a given column and column name in the data source storeValue command."
                + "\n\nFor more information on how the parameter list executes, refer to the storeValues task command.");
        }

        #region "Enable and Disable Check Box"

        /// <summary>
        /// Turns each LogPropertyEntry into one system-log record. The entry's Index, cast to
        /// PropertiesEnum, picks the message prefix, and its Label picks the suffix. Nothing is
        /// written when EnhancedFeaturesinLogFile is off. A label that no case matches leaves the
        /// message empty, but a record holding just the comma and file name is still written.
        /// </summary>
        private void WritePropertiesToLog(List<LogPropertyEntry> LogProperty)
        {
            if (!FeatureAvailibility.EnhancedFeaturesinLogFile) return;
            //Write to log property Activity
            int _keyLogProperty;
            string _valueProperty = string.Empty;
            string _intValue = string.Empty;
            string _message = string.Empty;
            LogXml objlogxml = new LogXml();
            try
            {
                // The loop index can move forward inside the Repeat cases, so one pass may use up
                // two entries.
                for (int i = 0; i < LogProperty.Count; i++)
                {
                    // Cleared on every entry so that a message built for the previous property is
                    // never logged again.
                    _message = string.Empty;
                    _keyLogProperty = LogProperty[i].Index;
                    _valueProperty = LogProperty[i].Label;

                    // The Index is cast to PropertiesEnum with no range check. An index with no
                    // matching case falls through to the shared write with an empty message.
                    switch ((PropertiesEnum)_keyLogProperty)
                    {
                        #region Priority
                        case PropertiesEnum.Priority:
                            switch (_valueProperty)
                            {
                                case Constants.ENABLED_TEXT:
                                    _message = objlogxml.PriorityC + Constants.PRIORITY_RESOURCE_SENSITIVE;
                                    break;
                                case Constants.DISABLED_TEXT:
                                    _message = objlogxml.PriorityC + Constants.PRIORITY_RESOURCE_NONSENSITIVE;
                                    break;
                                case Constants.LIST_STRING_ACTIVITIES_CONTROL_REFRESH:
                                    _message = objlogxml.PriorityC + Constants.LIST_STRING_ACTIVITIES_CONTROL_REFRESH;
                                    break;
                            }
                            break;
                        #endregion
                        #region Run Other Windows
                        case PropertiesEnum.RunOtherWindows:
                            switch (_valueProperty)
                            {
                                case Constants.ENABLED_TEXT:
                                    _message = objlogxml.RunOtherWindC + Constants.LIST_NAME_BLAZE_ENABLED;
                                    break;
                                case Constants.DISABLED_TEXT:
                                    _message = objlogxml.RunOtherWindC + Constants.LIST_NAME_BLAZE_DISABLED;
                                    break;
                            }
                            break;
                        #endregion
                        case PropertiesEnum.Description:
                            _message = objlogxml.DescriptionC;
                            break;
                        #region Repeat
                        case PropertiesEnum.Repeat:
                        // Repeat and Repeated share one case, so both produce the same messages.
                        case PropertiesEnum.Repeated:
                            switch (_valueProperty)
                            {
                                case Constants.DISABLED_TEXT:
                                    _message = objlogxml.RepeatDoNotC;
                                    break;
                                case Constants.ENABLED_TEXT:
                                    // Takes the repeat time from the following entry's Label, so
                                    // the caller must place that entry directly after this one.
                                    // Example: [Repeat "ENABLED_TEXT", x "5"] logs RepeatTimeC +
                                    // "5" + TXTRPTTIME, then skips the "5" entry.
                                    _intValue = LogProperty[i + 1].Label;
                                    _message = objlogxml.RepeatTimeC + _intValue + Constants.TXTRPTTIME;
                                    //increment counter so that the repeat time is not considered as seperate field
                                    i++;
                                    break;
                                case Constants.LIST_STRING_SCHEDULE_BASIC_CRITERIA_EXIT:
                                    _message = objlogxml.RepeatUntilC;
                                    break;
                                case Constants.LIST_NAME_BLAZE_ENABLED:
                                    // Same pairing as the enabled case, but TXTRPT is put before
                                    // the time value.
                                    _intValue = LogProperty[i + 1].Label;
                                    _message = objlogxml.RepeatTimeC + Constants.TXTRPT + _intValue + Constants.TXTRPTTIME;
                                    //increment counter so that the repeat time is not considered as seperate field
                                    i++;
                                    break;
                            }
                            break;
                        #endregion
                        case PropertiesEnum.RepeatInterval:
                            _message = objlogxml.RepeatIntervalC + _valueProperty;
                            break;
                        #region Repeat on Error
                        case PropertiesEnum.RepeatOnError:
                            switch (_valueProperty)
                            {
                                case Constants.DISABLED_TEXT:
                                    _message = objlogxml.RepeatOnErrorC + Constants.RPTERRNODO;
                                    break;
                                case Constants.ENABLED_TEXT:
                                    _message = objlogxml.RepeatOnErrorC + Constants.RPTERRDO;
                                    break;
                            }
                            break;
                        #endregion
                        #region Run Speed
                        // The three run speeds map as follows: DISABLED_TEXT logs low,
                        // ENABLED_TEXT logs medium and LIST_NAME_BLAZE_ENABLED logs high.
                        case PropertiesEnum.RunSpeed:
                            switch (_valueProperty)
                            {
                                case Constants.DISABLED_TEXT:
                                    _message = objlogxml.RunSpeedC + Constants.LIST_STRING_LOW;
                                    break;
                                case Constants.ENABLED_TEXT:
                                    _message = objlogxml.RunSpeedC + Constants.LABEL_TEXT_MEDIUM;
                                    break;
                                case Constants.LIST_NAME_BLAZE_ENABLED:
                                    _message = objlogxml.RunSpeedC + Constants.LABEL_TEXT_HIGH;
                                    break;
                            }
                            break;
                        #endregion
                        #region Email Notify
                        case PropertiesEnum.EmailNotify:
                            switch (_valueProperty)
                            {
                                case Constants.DISABLED_TEXT:
                                    _message = objlogxml.EmailNotifyC + Constants.EMAILNOTIFYDONOT;
                                    break;
                                case Constants.ENABLED_TEXT:
                                    _message = objlogxml.EmailNotifyC + Constants.EMAILNOTIFYDO;
                                    break;
                            }
                            break;
                        #endregion

                        case PropertiesEnum.EmailAdress:
                            _message = objlogxml.EmailAddressC + _valueProperty;
                            break;
                    }
                    // Every record gets a fresh timestamp, the Properties subcategory and the name
                    // worked out from _taskFilePath. The main log type comes from the extension of
                    // FileRelPath, read after SetFileNameAndPath has run.
                    objlogxml.SetDateTime();
                    objlogxml.SysLogSubC = Convert.ToInt32(SysLogSubCat.Properties);
                    string strFileName = objlogxml.SetFileNameAndPath(_taskFilePath, string.Empty);
                    objlogxml.SetSysLogMainType(System.IO.Path.GetExtension(objlogxml.FileRelPath).Trim().ToLower());
                    _message = _message + objlogxml.CommaC + strFileName;
                    objlogxml.Description = _message;
                    objlogxml.WriteToSystemLog();
                }
                // This clears only the local parameter. The caller's reference to the list is
                // untouched.
                LogProperty = null;

            }
            catch (Exception ex)
            {
                // The try surrounds the whole loop, so one failing entry stops every later entry
                // from being written. The error is logged under this method's name, taken from
                // StackFrame(0).
                Log.Write(Log.Modules.Core, Log.LogTypes.ErrorMessage, new StackFrame(0).GetMethod().Name, string.Empty,
                                  ex);
            }
        }

        /// <summary>
        /// Writes one system-log record, which is the Activity text, the comma and the file name.
        /// The file comes from task.FilePath rather than _taskFilePath, and this method is not
        /// gated by EnhancedFeaturesinLogFile.
        /// </summary>
        private void WriteTaskLogEntry( string Activity)
        {
            try
            {
                LogXml objlogxml = new LogXml();

                objlogxml.SetDateTime();
                objlogxml.SysLogSubC = Convert.ToInt32(SysLogSubCat.Properties);
                string strFileName = objlogxml.SetFileNameAndPath(task.FilePath, string.Empty);
                objlogxml.SetSysLogMainType(System.IO.Path.GetExtension(objlogxml.FileRelPath).Trim().ToLower());
                objlogxml.Description = Activity + objlogxml.CommaC + strFileName;
                objlogxml.WriteToSystemLog();
            }
            catch (Exception ex)
            {
                // Failures are logged under a fixed label instead of the method name.
                Log.Write(Log.Modules.Core, Log.LogTypes.ErrorMessage, "EditorX Log for Task added",
                              string.Empty, ex);
            }
        }

        /// <summary>
        /// Builds a TaskROIProperty for the task and writes it through ROILogClass. Only DryRun and
        /// TaskAdded set a status and an ROI value, each converted to double from its ROIConstant.
        /// Any other status keeps the object's initial values. Nothing here catches exceptions, so
        /// failures reach the caller.
        /// </summary>
        private void WriteRoiLog(string taskname, TaskStatusEnum taskstatus)
        {
            TaskROIProperty objTask = new TaskROIProperty();
            objTask.taskName = taskname;

            switch (taskstatus)
            {
                case TaskStatusEnum.DryRun:
                    objTask.taskStatus = TaskStatusEnum.DryRun;
                    objTask.taskRoi = Convert.ToDouble(ROIConstant.TASK_ROI_DRY_RUN);
                    break;

                case TaskStatusEnum.TaskAdded:
                    objTask.taskStatus = TaskStatusEnum.TaskAdded;
                    objTask.taskRoi = Convert.ToDouble(ROIConstant.TASK_ROI_ADD);
                    break;
                default:
                    break;
            }

            objTask.renameTaskName = String.Empty;


            ROILogClass mROIlogObj = new ROILogClass(objTask);
            mROIlogObj.WriteToRoiLogFile();
        }
        #endregion
        #region OnTabDeactivated
        /// <summary>
        /// Saves the current tab when the tab loses activation, as long as a task file is open.
        /// </summary>
        private void OnTabDeactivated(object sender, EventArgs e)
        {
            if (_taskFilePath != null) SaveCurrentTab(CurrentTab);
        }
        #endregion
        #region OnFirstOptionChecked
        /// <summary>
        /// The four option handlers record which option is chosen in focusedFieldIndex (0 to 3).
        /// Only option 0 disables the password fields.
        /// </summary>
        private void OnFirstOptionChecked(object sender, EventArgs e)
        {
            SetPasswordFieldsEnabled(false);
            focusedFieldIndex = 0;
        }
        #endregion
        #region OnSecondOptionChecked
        private void OnSecondOptionChecked(object sender, EventArgs e)
        {
            SetPasswordFieldsEnabled(true);
            focusedFieldIndex = 1;
            // The second option sends focus straight to the email address box.
            emailAddressTextBox.Focus();
        }
        #endregion
        #region OnThirdOptionChecked
        private void OnThirdOptionChecked(object sender, EventArgs e)
        {
            SetPasswordFieldsEnabled(true);
            focusedFieldIndex = 2;
        }
        #endregion
        #region OnFourthOptionChecked
        private void OnFourthOptionChecked(object sender, EventArgs e)
        {
            SetPasswordFieldsEnabled(true);
            focusedFieldIndex = 3;
            // The fourth option sends focus to the comment box.
            commentTextBox.Focus();
        }
        #endregion
        #region OnSubOptionZeroChecked
        private void OnSubOptionZeroChecked(object sender, EventArgs e)
        {
            // Sub-options zero, one and two store 0, 1 and 2 in reservedShortTwo. The last handler
            // raised decides the value.
            reservedShortTwo = 0;
        }
        #endregion
        #region OnSubOptionOneChecked
        private void OnSubOptionOneChecked(object sender, EventArgs e)
        {
            reservedShortTwo = 1;
        }
        #endregion
        #region OnSubOptionTwoChecked
        private void OnSubOptionTwoChecked(object sender, EventArgs e)
        {
            reservedShortTwo = 2;
        }
        #endregion
        #region OnEmailSettingsClick
        /// <summary>
        /// Shows the email notification dialog modally, but only when email notify is checked and
        /// the General settings monitor mode equals PTY_ATTENDED. PTY_UNATTENDED is passed to
        /// UserConfiguration.GetValue as the last argument.
        /// </summary>
        private void OnEmailSettingsClick(object sender, MouseEventArgs e)
        {
            if (UserConfiguration.GetValue(ProductComponents.General, Constants.SECTION_NAME_SETTINGS,
                                       Constants.PTY_MONITOR_MODE, Constants.PTY_UNATTENDED) == Constants.PTY_ATTENDED && emailNotifyCheckBox.Checked)
            {
                var frmNotify = new FrmEmailNotificationMSG();
                frmNotify.ShowDialog();
            }
        }
        #endregion
        #region OnShowDetailsChanged
        private void OnShowDetailsChanged(object sender, EventArgs e)
        {
            // securityDetailsPanel follows option2CheckBox, shown when it is checked and hidden
            // otherwise.
            if (option2CheckBox.Checked)
            {
                securityDetailsPanel.Visible = true;
            }
            else
            {
                securityDetailsPanel.Visible = false;
            }
        }
            
        #endregion
        #region OnNoOpClick
        private void OnNoOpClick(object sender, EventArgs e)
        {
        }
        #endregion
        #region OnEmailHelpClick
        private void OnEmailHelpClick(object sender, EventArgs e)
        {
            Routines.ShowHelp(3033, false, Routines.HelpSourceFile.RelWiseHelp, "When you schedule a task,  the schedule properties (Email ID, Notify, Log file, Options) override the settings in this task. "
                                                                                    + "When TRUE (selected) is displayed, the Schedule properties are used and the Notify, Log file, Email ID,  Output folder and drive mapping options in this tab are ignored.");
        }
        #endregion
        #region OnTabLayoutMouseMove
        /// <summary>
        /// Sets the tab strip cursor, but only when PropartyUI is on. When _taskFilePath is null,
        /// GetExtension returns null and ToLower throws, and the catch below then sets the hand
        /// cursor.
        /// </summary>
        private void OnTabLayoutMouseMove(Object sender, MouseEventArgs e)
        {
            if (!FeatureAvailibility.PropartyUI)
                return;

            try
            {
                int currentRowTop = 0;
                int currentRow = 0;
                string type = System.IO.Path.GetExtension(_taskFilePath).ToLower();
                // For any listed extension, the hand cursor is set at once and no hit test runs.
                // The package extension counts here only outside Enterprise, which is the same
                // rule the click handler uses.
                if (type.Equals(EnvironmentVariables.EXT_TASKFILE.ToLower())
                    || type.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_WEBTASK.ToLower())
                    || type.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_EXECUTABLE.ToLower())
                    || type.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_SAP.ToLower())
                    || type.Equals(Constants.LIST_NAME_TASK_FILE_WORKFLOW.ToLower())
                    || type.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_BOT.ToLower())
                    || (Routines.GetProductType() != Routines.ProductTypes.Enterprise && type.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_PACKAGE.ToLower()))
                    )
                {
                    tableLayoutPanel1.Cursor = Cursors.Hand;
                    return;
                }
                // Cells are walked the same way as in the click handler. Each visited cell assigns
                // the cursor whether it is hit or not, so the last assignment wins. A break stops
                // only the current row's column loop.
                foreach (int height in tableLayoutPanel1.GetRowHeights())
                {
                    int currentColumnLeft = 0;
                    int currentColumn = 0;
                    foreach (int width in tableLayoutPanel1.GetColumnWidths())
                    {
                        Rectangle cellRect = new Rectangle(currentColumnLeft, currentRowTop, width, height);
                        if (cellRect.Contains(e.Location))
                        {
                            // Over column 1 the arrow cursor is shown, because the click handler
                            // refuses the schedule view for these extensions.
                            if (currentColumn == 1)
                            {
                                tableLayoutPanel1.Cursor = Cursors.Arrow;
                                break;
                            }
                            else if (currentColumn == 2)
                            {
                                // Over column 2 the arrow is shown unless the extension is one the
                                // trigger column accepts. An accepted one falls through to the
                                // hand cursor.
                                if (!type.Equals(EnvironmentVariables.EXT_TASKFILE.ToLower())
                                    && !type.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_WEBTASK.ToLower())
                                    && !type.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_EXECUTABLE.ToLower())
                                    && !type.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_SAP.ToLower())
                                    && !type.Equals(Constants.LIST_NAME_TASK_FILE_WORKFLOW.ToLower())
                                    && !type.Equals(Constants.LIST_NAME_TASK_FILE_EXTENSION_BOT.ToLower())
                                    && !type.Equals(Constants.LIST_NAME_TASK_FILE_ATTENDED_BOT.ToLower()))
                                {
                                    tableLayoutPanel1.Cursor = Cursors.Arrow;
                                    break;
                                }
                            }

                            tableLayoutPanel1.Cursor = Cursors.Hand;
                        }
                        else
                        {
                            // The handCursor field is built once from the H_POINT resource bytes
                            // and cached, so later moves reuse it.
                            if (handCursor == null)
                            {
                                using (MemoryStream memoryStream = new MemoryStream(Resources.H_POINT))
                                {
                                    handCursor = new Cursor(memoryStream);
                                }
                            }

                            tableLayoutPanel1.Cursor = Cursors.Hand;
                        }

                        currentColumnLeft += width;
                        currentColumn += 1;
                    }
                    currentRowTop += height;
                    currentRow += 1;
                }
            }
            catch
            {
                // Any exception during the hit test leaves the hand cursor in place.
                tableLayoutPanel1.Cursor = Cursors.Hand;
            }
        }
        #endregion
        #region OnPanelPaint
        /// <summary>
        /// Draws a solid panelBorderColor border around the client area of whichever Panel raised
        /// the paint event.
        /// </summary>
        private void OnPanelPaint(object sender, PaintEventArgs e)
        {
            var panel = sender as Panel;
            ControlPaint.DrawBorder(
                e.Graphics, panel.ClientRectangle,
                panelBorderColor, ButtonBorderStyle.Solid);
        }

        #endregion

        /// <summary>
        /// When disposing, the designer's components container is disposed before the base class
        /// cleans up. On the finalizer path (disposing false), only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
