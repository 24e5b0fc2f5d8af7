/*
 * Drives the task properties panel, covering which panels are enabled for each file type and
 * resetting fields to defaults. It also opens the task's log file, saves and reloads password
 * protection, and validates numeric input. The methods share the current task path `_taskFilePath`
 * and the `taskOptions` object. In `SavePassword`, validation and `Task.ResetPassword` run first,
 * then the options are saved, and last `LoadPasswordState` reloads `taskOptions` from the same
 * path and lays out the password controls. All failures inside the try blocks are written to the
 * Task log module instead of being shown to the user.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Automation;
using Automation.Common;
using ROI = Automation.Common.ROI;
using Automation.Common.SystemLog;
using static Automation.Core.Shared.Enums;
using Automation.Resources;
using Automation.Theme;

namespace TALRETRA.Main
{
    public partial class PropertiesControl
    {
        #region Enabe / Disable Various option On Task Properties

        /// <summary>
        /// Maps a file extension to enabled panels. The task file extension is handled before the
        /// switch and returns early; it is the only case that can enable the security tab, the
        /// queue combo and the enabled check box.
        /// </summary>
        private void SetControlsForTaskFile(string fileExtension)
        {
            // Plain string equality, so the comparison is case-sensitive: an extension in a
            // different case falls through to the switch and usually ends in the default branch.
            if (fileExtension == EnvironmentVariables.EXT_TASKFILE)
            {
                generalTabPanel.Enabled = true;
                cancelButton.ButtonEnabled = true;
                hotkeyTabPanel.Enabled = true;

                hotkeyPanel.Enabled = true;
                schedulePanelTop.Enabled = true;


                // In every branch except the default, the notification tab simply follows the
                // email notification feature flag.
                if (Automation.Common.FeatureAvailibility.EmailNotificationFeature == false)
                    notificationTabPanel.Enabled = false;
                else
                    notificationTabPanel.Enabled = true;

                // The security tab depends on the security feature only here; all other branches
                // force it off.
                if (Automation.Common.FeatureAvailibility.SecurityFeature == false)
                    securityTabPanel.Enabled = false;
                else
                    securityTabPanel.Enabled = true;

                detailsPanel.Enabled = true;
                footerPanel.Enabled = true;
                queueCombo.Enabled = true;

                enabledCheckBox.Enabled = true;

                // Returning keeps the switch below from overwriting these settings.
                return;
            }

            // Case labels must be compile-time constants, so the `Constants` members used here are
            // constant strings.
            switch (fileExtension)
            {
                // When a task file is opened, also enabled
                case Constants.TASKDLL:
                // For DLL, EXE and JS tasks, the hotkey tab is disabled while `hotkeyPanel` stays
                // enabled, and scheduling is off.
                case Constants.TASKEXE:
                case Constants.TASKJS:
                    generalTabPanel.Enabled = true;
                    cancelButton.ButtonEnabled = true;
                    hotkeyTabPanel.Enabled = false;

                    hotkeyPanel.Enabled = true;
                    schedulePanelTop.Enabled = false;
                    securityTabPanel.Enabled = false;
                    if (!Automation.Common.FeatureAvailibility.EmailNotificationFeature)
                        notificationTabPanel.Enabled = false;
                    else
                        notificationTabPanel.Enabled = true;

                    detailsPanel.Enabled = true;
                    footerPanel.Enabled = true;
                    queueCombo.Enabled = false;
                    enabledCheckBox.Enabled = false;

                    break;

                // When Pgm/Scn/Task file is created or Edit, enable following controls
                case Constants.TASKTXT:
                // Same as the DLL/EXE/JS group except that `schedulePanelTop` is enabled.
                case Constants.TASKIQP:
                case Constants.TASKXML:
                    generalTabPanel.Enabled = true;
                    cancelButton.ButtonEnabled = true;
                    hotkeyTabPanel.Enabled = false;
                    hotkeyPanel.Enabled = true;
                    schedulePanelTop.Enabled = true;
                    securityTabPanel.Enabled = false;

                    if (!Automation.Common.FeatureAvailibility.EmailNotificationFeature)
                        notificationTabPanel.Enabled = false;
                    else
                        notificationTabPanel.Enabled = true;

                    detailsPanel.Enabled = true;
                    footerPanel.Enabled = true;
                    queueCombo.Enabled = false;
                    enabledCheckBox.Enabled = false;

                    break;

                // When Bot file is created or Edit, enable following controls
                case Constants.TASKBOT:
                    // Bot files invert the hotkey pair: the hotkey tab is enabled but
                    // `hotkeyPanel` is disabled.
                    generalTabPanel.Enabled = true;
                    cancelButton.ButtonEnabled = true;
                    hotkeyTabPanel.Enabled = true;
                    hotkeyPanel.Enabled = false;
                    schedulePanelTop.Enabled = false;

                    securityTabPanel.Enabled = false;
                    if (!Automation.Common.FeatureAvailibility.EmailNotificationFeature)
                        notificationTabPanel.Enabled = false;
                    else
                        notificationTabPanel.Enabled = true;

                    detailsPanel.Enabled = true;
                    footerPanel.Enabled = true;
                    queueCombo.Enabled = false;
                    enabledCheckBox.Enabled = false;
                    break;

                // When Meta Bot file is created or Edit, enable following controls
                case Constants.METABOTTASK:
                    // Meta bot files disable both hotkey controls and scheduling, leaving only the
                    // general, notification, details and footer areas.
                    generalTabPanel.Enabled = true;
                    cancelButton.ButtonEnabled = true;
                    hotkeyTabPanel.Enabled = false;
                    hotkeyPanel.Enabled = false;
                    schedulePanelTop.Enabled = false;

                    securityTabPanel.Enabled = false;
                    if (!Automation.Common.FeatureAvailibility.EmailNotificationFeature)
                        notificationTabPanel.Enabled = false;
                    else
                        notificationTabPanel.Enabled = true;

                    detailsPanel.Enabled = true;
                    footerPanel.Enabled = true;
                    queueCombo.Enabled = false;
                    enabledCheckBox.Enabled = false;
                    break;

                // All other times disable following controls
                default:
                    // Unknown extensions disable editing, including the cancel button. Only the
                    // footer, and the details panel when the project tree UI feature is on, remain
                    // enabled.
                    generalTabPanel.Enabled = false;
                    cancelButton.ButtonEnabled = false;

                    hotkeyTabPanel.Enabled = false;

                    hotkeyPanel.Enabled = false;
                    schedulePanelTop.Enabled = false;

                    securityTabPanel.Enabled = false;
                    notificationTabPanel.Enabled = false;
                    if (Automation.Common.FeatureAvailibility.ProjectTreeUI)
                        detailsPanel.Enabled = true;
                    else
                        detailsPanel.Enabled = false;

                    // The footer panel is enabled in every branch.
                    footerPanel.Enabled = true;
                    queueCombo.Enabled = false;
                    enabledCheckBox.Enabled = false;

                    break;
            }
        }
        #endregion

        #region Task Property Specific Methods And Events

        /// <summary>
        /// Clear the values of the general tab.
        /// </summary>
        public void clearGeneralTab()
        {
            // clear all old values
            createdLabel.Text = string.Empty;
            // Resets the general tab only. `ClearPropertyTab` repeats these same steps, so default
            // values changed here should be changed there too.
            descriptionValueLabel.Text = string.Empty;
            statusLabelValue.Text = string.Empty;
            lastRunValueLabel.Text = string.Empty;

            // default combobox selection to first index
            queueCombo.SelectedIndex = 0;

            // The queue combo must hold at least one item, because setting `SelectedIndex` to 0 on
            // an empty list throws.
            enabledCheckBox.Checked = false; // uncheck Generate log info
            // Defaults are written as label text: priority 100, delay 10, retry count 3.
            priorityValueLabel.Text = "100";
            delayLabel.Text = "10";
            retryCountLabel.Text = "3";

            // clear description box
            searchTextBox.Clear();
        }

        /// <summary>
        /// In case of New Task clear the property window and disable this window.
        /// </summary>
        public void ClearPropertyTab()
        {
            // clear all old values
            createdLabel.Text = string.Empty;
            // Same reset as `clearGeneralTab`, followed by the redesigned option fields and then
            // disabling the whole control.
            descriptionValueLabel.Text = string.Empty;
            statusLabelValue.Text = string.Empty;
            lastRunValueLabel.Text = string.Empty;

            // default combobox selection to first index
            queueCombo.SelectedIndex = 0;

            enabledCheckBox.Checked = false; // uncheck Generate log info
            priorityValueLabel.Text = "100";
            delayLabel.Text = "10";
            retryCountLabel.Text = "3";


            // clear description box
            searchTextBox.Clear();

            #region Redesign Task Window
            // Selects `radioOption4`, which is neither option 1 nor option 3, and clears the
            // email, limit, filter and hotkey values.
            radioOption4.Checked = true;
            emailAddressTextBox.Clear();
            retryCheckBox.Checked = false;
            filterLabel.Text = string.Empty;
            emailNotifyCheckBox.Checked = false;
            limitValueTextBox.Clear();
            hotkeyControl.SelectedKey = string.Empty;
            #endregion

            // disable controls
            EnableDisablePropertyTab(false);
        }

        /// <summary>
        /// Always returns the panel to the General tab and shows the side panel, whatever the
        /// argument. The final `Enabled` assignment then turns the whole user control, including
        /// its children, on or off.
        /// </summary>
        public void EnableDisablePropertyTab(bool enable)
        {
            // Images are fetched by key through `Global.GetImage`.
            tableLayoutPanel1.BackgroundImage = Global.GetImage("propertyBackround");

            generalPanel.Visible = true;
            generalPanel.BringToFront();
            hintLabel.Visible = false;
            // The logo background depends on the `PropartyUI` feature flag: the selected-tab image
            // when it is off, the tabless image when it is on.
            if (!FeatureAvailibility.PropartyUI)
                logoPictureBox.BackgroundImage = Global.GetImage("btnTab_Selected");
            else
                logoPictureBox.BackgroundImage = Global.GetImage("btnTab_Tabless");

            generalTabPanel.Visible = true;
            // Initially set property tab General as a active tab
            CurrentTab = TabPageName.tpGeneral;
            // Brought to front after `CurrentTab` is set, so the General tab is the visible one.
            generalTabPanel.BringToFront();

            sidePanel.Visible = true;
            // based on new or open task, task window should be enable or disable
            this.Enabled = enable;
        }

        public void ChangeListColumnValueForSelectedTask(string columnName, string value)
        {

        }

        /// <summary>
        /// Method to display log file in the task editor
        /// </summary>
        public void ShowLog()
        {
            // Derives the log path from `_taskFilePath`. The task path must start with the
            // application path plus one separator character; a shorter path makes `Substring`
            // throw, which is caught and logged below.
            try
            {
                string applicationPath = Routines.GetApplicationPath();
                // based on task path, construct log path
                // E.g. task path is "c:\test\dir1\task1.iqq" application path is "c:\test\", so 
                // log path becomes "dir1\task1.log.escaped.xml"  
                string logFilePath = _taskFilePath.Substring(applicationPath.Length + 1);
                // `Replace` rewrites every occurrence of the log extension in the relative path,
                // not only a trailing one.
                logFilePath = logFilePath.Replace(EnvironmentVariables.EXT_LOGFILE, ".log.escaped.xml");
                // The relative part is combined back onto the application path to get a full path.
                logFilePath = Path.Combine(applicationPath, logFilePath);
                // Only the final extension is checked, lower-cased, and the first matching branch
                // rewrites it. For example, "dir1\task1.bot" becomes
                // "c:\test\dir1\task1.log.escaped.xml". A path with none of these extensions keeps
                // its name.
                if (Path.GetExtension(logFilePath).ToLower().Equals(EnvironmentVariables.EXT_TASKFILE))
                    logFilePath = logFilePath.Replace(EnvironmentVariables.EXT_TASKFILE, ".log.escaped.xml");
                else if (Path.GetExtension(logFilePath).ToLower().Equals(".case"))
                    logFilePath = logFilePath.Replace(".case", ".log.escaped.xml");
                else if (Path.GetExtension(logFilePath).ToLower().Equals(".bot"))
                    logFilePath = logFilePath.Replace(".bot", ".log.escaped.xml");
                else if (Path.GetExtension(logFilePath).ToLower().Equals(".js"))
                    logFilePath = logFilePath.Replace(".js", ".log.escaped.xml");

                // If the file is missing, an information box is shown instead and nothing is
                // started.
                if (File.Exists(logFilePath))
                {
                    // open the log file with its default program
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = logFilePath;
                    // Asks for the opened window to be maximized.
                    psi.WindowStyle = ProcessWindowStyle.Maximized;
                    Process.Start(psi);
                }
                else
                    MessageBox.Show("Log file not found!", "ElveRo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception err)
            {
                // Any error, such as a bad path or a failed start, is only logged, with the method
                // name taken from the current stack frame.
                Log.Write(Log.Modules.Task, Log.LogTypes.Error, new StackFrame().GetMethod().Name, String.Empty, err);
            }
        }

        /// <summary>
        /// Clear the password related fields and enable them according to the selected option
        /// </summary>
        /// <param name="enable"></param>
        private void SetPasswordFieldsEnabled(bool enable)
        {
            // clear all option selections
            delayCheckBox.Checked = false;
            // All option values are cleared whatever the value of `enable`.
            retryCheckBox.Checked = false;
            emailAddressTextBox.Text = string.Empty;
            commentTextBox.Text = string.Empty;
            versionTextBox.Text = string.Empty;
            authorTextBox.Text = string.Empty;

            // Toggle enable and disable fot controls
            delayCheckBox.Enabled = enable;
            // `enable` only controls the two check boxes. The text boxes follow the radio
            // selection regardless, so `enable` false with `radioOption3` checked still enables
            // the email box.
            retryCheckBox.Enabled = enable;

            // Option 3 enables only the email box, option 1 enables comment, version and author,
            // and any other selection disables all four.
            if (radioOption3.Checked)
            {
                emailAddressTextBox.Enabled = true;
                commentTextBox.Enabled = false;
                versionTextBox.Enabled = false;
                authorTextBox.Enabled = false;
            }
            else if (radioOption1.Checked)
            {
                emailAddressTextBox.Enabled = false;
                commentTextBox.Enabled = true;
                versionTextBox.Enabled = true;
                authorTextBox.Enabled = true;
            }
            else
            {
                emailAddressTextBox.Enabled = false;
                commentTextBox.Enabled = false;
                versionTextBox.Enabled = false;
                authorTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the schedule list, options panel and trigger label only when the list has items.
        /// </summary>
        public void ToggleDisplayScheduleList()
        {
            // If there are some records in the list
            try
            {
                // An empty list gives false and hides all three controls.
                bool hasSchedules = scheduleListView.Items.Count > 0 ? true : false;

                scheduleListView.Visible = hasSchedules;
                optionsPanel.Visible = hasSchedules;
                triggerLabel.Visible = hasSchedules;

                // leave edit mode when there are no schedules
                if (hasSchedules == false)
                    scheduleControl.IsEdit = false;

                // Schedule type selection is reset only when not editing, which leaves an edit in
                // progress untouched.
                if (scheduleControl.IsEdit == false)
                    scheduleControl.ResetScheduleTypeSelection(false);
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.Task, Log.LogTypes.Error, new StackFrame().GetMethod().Name, String.Empty, e);
            }
        }

        /// <summary>
        /// Returns true for a character `Char.IsNumber` accepts, which includes Unicode numeric
        /// characters beyond 0 to 9, and for three listed control character codes. Every other key
        /// returns false.
        /// </summary>
        private Boolean IsDigitKeyAllowed(KeyPressEventArgs e)
        {
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)24)
                return true;

            return false;
        }

        /// <summary>
        /// Reports the current task path to subscribers. The null check matters because invoking an
        /// unassigned delegate throws `NullReferenceException`.
        /// </summary>
        private void NotifyTaskPath()
        {
            if (taskPropertyUpdated != null)
            {
                taskPropertyUpdated(_taskFilePath);
            }
        }

        /// <summary>
        /// True when the text has neither '&lt;' nor '&gt;'; an empty string also gives true, and a
        /// null string throws.
        /// </summary>
        private bool HasNoAngleBrackets(string text)
        {
            char[] brackets = new char[] { '<', '>' };
            if (text.IndexOfAny(brackets) == -1)
                return true;

            return false;
        }

        /// <summary>
        /// In the password tab, `groupTextBox` holds the old password, `hoursTextBox` the new one
        /// and `minutesTextBox` the confirmation. Each validation failure shows a message and
        /// returns before anything is saved.
        /// </summary>
        private void SavePassword()
        {
            try
            {
                // Old password is required and is missing
                if (Task.IsPasswordRequired(PasswordOptions.Any) && string.IsNullOrEmpty(groupTextBox.Text))
                {
                    MessageBox.Show("Please enter old password", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    groupTextBox.Focus();

                    return;
                }

                // When both the password and confirm password areas have some text and are not the same
                if (hoursTextBox.Text.Length > 0 && !hoursTextBox.Text.Equals(minutesTextBox.Text))
                {
                    // The match check runs only when the new password is non-empty, so an empty
                    // new password with a filled confirm box passes.
                    MessageBox.Show("Text in the New Password and Confirm Password boxes must match", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    minutesTextBox.Focus();

                    return;
                }

                DialogResult r = DialogResult.None;
                if (protectCheckBox.Checked == false && lockCheckBox.Checked == false)
                {
                    // With neither mode checked, the user must confirm running without protection;
                    // answering No stops here.
                    r = MessageBox.Show("Not password checking option is selected. This task will run without any protection.\r\nDo you want to continue?", UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (r == DialogResult.No)
                        return;
                }


                #region When both the Edit & Play time options are unchecked
                if (lockCheckBox.Checked == false && protectCheckBox.Checked == false && r != DialogResult.Yes)
                {
                    lockCheckBox.Checked = true;
                    protectCheckBox.Checked = true;
                    hoursTextBox.Text = string.Empty;
                    minutesTextBox.Text = string.Empty;
                    return;
                }
                #endregion

                // Password protection has been changed
                string logString = string.Empty;
                // Picks the log entry from which fields are filled. Old filled and new empty is a
                // removal, both filled is a change, and only new filled is a new protection. Both
                // empty leaves `logString` empty, and it is still passed to `WriteTaskLogEntry`.
                LogXml log = new LogXml();

                if (groupTextBox.Text.Trim() != string.Empty && hoursTextBox.Text.Trim() == string.Empty)
                    logString = log.RemovePasswordC;

                else if (groupTextBox.Text.Trim() != string.Empty && hoursTextBox.Text.Trim() != string.Empty)
                    logString = log.PsswordChangedC;

                else if (groupTextBox.Text.Trim() == string.Empty && hoursTextBox.Text.Trim() != string.Empty)
                    logString = log.PasswordProtectC;
                WriteTaskLogEntry(logString);

                // This test uses untrimmed text, so a new password of only spaces still writes the
                // ROI edit entry with the task's relative path.
                if (hoursTextBox.Text != string.Empty)
                {
                    string newTaskName = Routines.ConvertToRelativePath(_taskFilePath);
                    WriteRoiLog(newTaskName, ROI.TaskStatusEnum.Edit);
                }

                // `protectCheckBox` maps to edit time and `lockCheckBox` to play time, matching
                // how `LoadPasswordState` fills them. Both checked, or neither, gives `Both`.
                PasswordOptions option = PasswordOptions.Both;

                // default assignment
                if (protectCheckBox.Checked == true && lockCheckBox.Checked == true)
                    option = PasswordOptions.Both;
                else if (protectCheckBox.Checked == false && lockCheckBox.Checked == true)
                    option = PasswordOptions.PlayTime;
                else if (protectCheckBox.Checked == true && lockCheckBox.Checked == false)
                    option = PasswordOptions.EditTime;
                else
                    option = PasswordOptions.Both;

                // reseting password to empty. showing a blank on screen may mislead the user
                if (hoursTextBox.Text.Trim().Length.Equals(0))
                {
                    // A whitespace-only new password is turned into an empty string before
                    // `ResetPassword` receives it.
                    hoursTextBox.Text = "";
                    minutesTextBox.Text = "";
                }
                // `ResetPassword` returns an empty string on success. Any other text is shown as
                // the error, focus returns to the old password box, and options are not saved.
                string result = Task.ResetPassword(groupTextBox.Text, hoursTextBox.Text, option);

                if (!result.Length.Equals(0))
                {
                    MessageBox.Show(result, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    groupTextBox.Focus();
                    return;
                }

                // Options are saved only when the footer is visible, which `LoadPasswordState`
                // makes true. The setters, path and changed flag are applied before `Save` is
                // called.
                if (optionsFooterPanel.Visible == true)
                {
                    taskOptions.SetOption2(option2CheckBox.Checked);
                    taskOptions.SetOption1(option1CheckBox.Checked);
                    taskOptions.SetTaskPath(_taskFilePath);
                    taskOptions.SetChanged(true);
                    taskOptions.Save(taskOptions);
                }
                // Reloads options and password layout from the task file so the screen reflects
                // what was saved.
                LoadPasswordState();

                groupTextBox.Clear();
                hoursTextBox.Clear();
                minutesTextBox.Clear();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.Task, Log.LogTypes.Error, new StackFrame().GetMethod().Name, string.Empty, e);
            }
        }  

        /// <summary>
        /// Reloads `taskOptions` from `_taskFilePath`, clears the three password boxes and fills
        /// the option check boxes. It then lays out the password area according to whether the task
        /// needs a password.
        /// </summary>
        private void LoadPasswordState()
        {
            try
            {
                taskOptions.Load(_taskFilePath);

                groupTextBox.Clear();
                hoursTextBox.Clear();
                minutesTextBox.Clear();

                optionsFooterPanel.Visible = true;
                option1CheckBox.Checked = taskOptions.GetOption1();
                option2CheckBox.Checked = taskOptions.GetOption2();

                // password is required
                if (Task.IsPasswordRequired(PasswordOptions.Any))
                {
                    // Password-required layout: the old password row appears at y 103, and the new
                    // and confirm rows move down to y 127 and y 151. The mode check boxes show the
                    // task's actual edit-time and play-time settings.
                    minutesLabel.Text = "This task is password protected.\r\nPassword required";
                    secondsLabel.Text = "Password required for following modes";

                    groupLabel.Visible = true;
                    groupTextBox.Visible = true;

                    groupLabel.Location = new Point(3, 103);
                    groupTextBox.Location = new Point(85, 103);

                    protectCheckBox.Checked = Task.IsEditTimePassword;
                    lockCheckBox.Checked = Task.IsPlayTimePassword;

                    weekdayLabel.Location = new Point(3, 127);
                    hoursTextBox.Location = new Point(85, 127);

                    monthLabel.Location = new Point(3, 145);
                    minutesTextBox.Location = new Point(85, 151);
                }
                else
                {
                    // Otherwise the old password row is hidden, the new and confirm rows move up
                    // to y 103 and y 128, and both mode boxes are forced on. The heading text
                    // depends on whether this is a trial version.
                    if (Routines.IsTrialVersion() == true)
                        minutesLabel.Text = "Trial version period is OVER!\r\nThis task is locked.";
                    else
                        minutesLabel.Text = "This task is protected\r\nThis task may only be run in Play mode.";

                    secondsLabel.Text = "These features are disabled";

                    groupLabel.Visible = false;
                    groupTextBox.Visible = false;

                    protectCheckBox.Checked = true;
                    lockCheckBox.Checked = true;

                    weekdayLabel.Location = new Point(3, 103);
                    hoursTextBox.Location = new Point(85, 103);

                    monthLabel.Location = new Point(3, 122);
                    minutesTextBox.Location = new Point(85, 128);
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.Task, Log.LogTypes.Error, new StackFrame().GetMethod().Name, String.Empty, e);
            }
        }

        /// <summary>
        /// Validate hours range is 0 to 99, minutes and seconds range is 0 to 59, and that not all of them are zero
        /// </summary>
        /// <param name="hours"></param>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        /// <returns>Return true if validation pass.</returns>
        private Boolean IsValidTime(String hours, String minutes, String seconds)
        {
            // `Convert.ToInt32` turns null into 0 and throws on text that is non-numeric or
            // outside the int range; the catch turns any such error into false.
            try
            {
                if (Convert.ToInt32(hours) < 0 || Convert.ToInt32(hours) > 99)
                    return false;

                if (Convert.ToInt32(minutes) < 0 || Convert.ToInt32(minutes) > 59)
                    return false;

                if (Convert.ToInt32(seconds) < 0 || Convert.ToInt32(seconds) > 59)
                    return false;

                // All-zero input is rejected, so ("0","0","0") gives false while ("0","1","0")
                // gives true; ("100","0","0") fails the hours range.
                if (Convert.ToInt32(hours) == 0 && Convert.ToInt32(minutes) == 0 && Convert.ToInt32(seconds) == 0)
                    return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates that the repeat count range is 1 to 32000.
        /// </summary>
        /// <param name="count"></param>
        /// <returns>Return true if validation pass.</returns>
        private Boolean IsValidRepeatCount(string count)
        {
            try
            {
                // Accepts 1 to 32000: "0" and "32001" give false, "32000" gives true, and null
                // converts to 0 and so gives false.
                if (Convert.ToInt32(count) <= 0 || Convert.ToInt32(count) > 32000)
                    return false;

            }
            catch
            {
                return false;
            }


            return true;
        }
        #endregion
    }
}
