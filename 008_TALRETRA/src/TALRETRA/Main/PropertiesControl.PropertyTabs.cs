/*
 * Moves a task's property settings between the properties panel and its stored Property entry,
 * which is keyed by the relative form of _taskFilePath. SetPropertyTabForScripts and
 * SetPropertyTabForReports fill the panel from storage for script or report files. UpdateEntry
 * runs the other way: it copies edited control values back and queues a log item in pendingItems
 * for each logged change. RefreshHotkeyScheduleAndTrigger points the hotkey, schedule and trigger
 * controls at the file all at once, whereas SetPropertyTab refreshes only the one that matches
 * CurrentTab. The minute and second validators reset out-of-range or non-numeric delay input to
 * "0".
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Automation.Common;
using TALRETRA.Main.Properties;
using SystemLog = Automation.Common.SystemLog;
using Automation.Common.Configuration;
using Automation.Util;
using Automation.Core.CommonFiles.Report;
using Automation.Core.CommonFiles;



namespace TALRETRA.Main
{
    public partial class PropertiesControl : UserControl
    {
        #region " EventHandlers "
        /// <summary>
        /// Copies the panel into the stored entry. A missing entry is built from every control
        /// value and saved at once. An existing entry is compared field by field, and each
        /// differing field is overwritten and sets bIsRowCountChanged. The entry is written back,
        /// and the created time redisplayed, only when that flag ends up true, so leaving an
        /// unchanged task writes nothing. Any exception is logged with its stack trace and is not
        /// rethrown.
        /// </summary>
        private void UpdateEntry()
        {
            try
            {
                Boolean bIsRowCountChanged = false;
                Boolean bIsRepeatModeChanged = false;
                // Entries are looked up by the relative form of the task path, the same form
                // written to RelatvitePath below.
                Property propertyEntry = Property.LoadEntry(Automation.Common.Routines.ConvertToRelativePath(_taskFilePath),false);

                if (propertyEntry == null)
                {
                    propertyEntry = new Property();

                    //load new values
                    propertyEntry.RelatvitePath = Routines.ConvertToRelativePath(_taskFilePath);
                    propertyEntry.IsSendEmail = emailNotifyCheckBox.Checked;
                    propertyEntry.Email = limitValueTextBox.Text;
                    propertyEntry.IsTimeBetReps = delayCheckBox.Checked;
                    propertyEntry.IsUponErrorContinue = retryCheckBox.Checked;
                    propertyEntry.LastRunTime = lastRunValueLabel.Text;
                    propertyEntry.RepeatMode = focusedFieldIndex;
                    propertyEntry.RepeatTimes = emailAddressTextBox.Text;
                    propertyEntry.Status = statusLabelValue.Text;
                    string interVal = string.Empty;
                    // The interval is the two delay boxes joined by COLON_SEPERATOR. If either box
                    // is empty, the resource default is used instead, so a half-filled delay is
                    // never stored.
                    if (delayValueTextBox.Text != string.Empty && delayUnitTextBox.Text != string.Empty)
                    {
                        interVal = delayValueTextBox.Text + Resources.Values.COLON_SEPERATOR + delayUnitTextBox.Text;
                    }
                    else
                    {
                        interVal = Resources.Values.PROPERTIES_DEFAULT_TIME_BETWEEN_REPS;
                    }
                    propertyEntry.TimeBetRepsInterval = interVal;
                    // The replay speed is taken from reservedShortTwo, the same field compared
                    // against ReplaySpeed when the entry already exists.
                    propertyEntry.ReplaySpeed = reservedShortTwo;
                    propertyEntry.Description = searchTextBox.Text;
                    propertyEntry.SaveEntry(Routines.ConvertToRelativePath(_taskFilePath));

                    if (scheduleListView.Items.Count > 0)
                    {
                        if (propertyEntry.Schedule != scheduleListView.Items[0].Text)
                        {
                            propertyEntry.Schedule = scheduleListView.Items[0].Text;
                            bIsRowCountChanged = true;
                        }
                    }
                    else
                    {
                        propertyEntry.Schedule = string.Empty;
                    }
                }
                else
                {

                    bIsRowCountChanged = false;

                    if (propertyEntry.RelatvitePath != Routines.ConvertToRelativePath(_taskFilePath))
                    {
                        propertyEntry.RelatvitePath = Routines.ConvertToRelativePath(_taskFilePath);
                        bIsRowCountChanged = true;
                    }
                    

                    // Email is compared only inside this block, so an edited address is stored
                    // only when the send-email flag also changed in the same pass. Text equal to
                    // NO_VALUE is never stored as an address.
                    if (propertyEntry.IsSendEmail != emailNotifyCheckBox.Checked)
                    {
                        propertyEntry.IsSendEmail = emailNotifyCheckBox.Checked;
                        bIsRowCountChanged = true;
                       
                        if (propertyEntry.Email != limitValueTextBox.Text && !limitValueTextBox.Text.Equals(Resources.Values.NO_VALUE))
                        {
                            propertyEntry.Email = limitValueTextBox.Text;
                            bIsRowCountChanged = true;
                            AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_EMAIL), propertyEntry.Email.ToString());
                        }

                        // The flag is queued as "1" or "0" through Convert.ToInt32 of the checkbox
                        // state, after any address change item.
                        AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_SENDEMAIL_FLAG), Convert.ToInt32(emailNotifyCheckBox.Checked).ToString());
                    }

                    if (propertyEntry.IsTimeBetReps != delayCheckBox.Checked)
                    {
                        propertyEntry.IsTimeBetReps = delayCheckBox.Checked;
                        bIsRowCountChanged = true;
                    }
                    if (propertyEntry.IsUponErrorContinue != retryCheckBox.Checked)
                    {
                        propertyEntry.IsUponErrorContinue = retryCheckBox.Checked;
                        bIsRowCountChanged = true;
                        AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_ERROR_CONTINUE), propertyEntry.IsUponErrorContinue.ToString());
                    }
                    // LastRunTime and Status mirror labels and are saved without any log item.
                    if (propertyEntry.LastRunTime != lastRunValueLabel.Text)
                    {
                        propertyEntry.LastRunTime = lastRunValueLabel.Text;
                        bIsRowCountChanged = true;
                    }

                    // focusedFieldIndex carries the current repeat mode; a differing value is
                    // stored and logged here.
                    if (propertyEntry.RepeatMode != Convert.ToInt32(focusedFieldIndex))
                    {
                        propertyEntry.RepeatMode = Convert.ToInt32(focusedFieldIndex);
                        bIsRowCountChanged = true;
                        AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_REPEAT_MODE), propertyEntry.RepeatMode.ToString());
                    }
                    else
                    {
                        // bIsRepeatModeChanged is set only when the stored and current modes
                        // already match, so the extra mode log item in the branches below is
                        // queued only in that case, alongside the repeat-times item.
                        bIsRepeatModeChanged = true;
                    }

                    // RepeatTimes is refreshed for these two modes only; for any other mode the
                    // stored text is left untouched.
                    if (propertyEntry.RepeatMode == (int)RepeatValue.NTIMES)
                    {
                        if (propertyEntry.RepeatTimes != emailAddressTextBox.Text)
                        {
                            propertyEntry.RepeatTimes = emailAddressTextBox.Text;
                            bIsRowCountChanged = true;
                            if ((bIsRepeatModeChanged == true))
                                AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_REPEAT_MODE), propertyEntry.RepeatMode.ToString());

                            AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_REPEAT_TIMES), propertyEntry.RepeatTimes.ToString());
                        }
                    }
                    else if (propertyEntry.RepeatMode == (int)RepeatValue.AT)
                    {
                       // The three boxes are joined with COLON_SEPERATOR. SetPropertyTabForScripts
                       // later splits the stored text on ':' and indexes three parts.
                       string atTimes = commentTextBox.Text + Resources.Values.COLON_SEPERATOR + versionTextBox.Text + Resources.Values.COLON_SEPERATOR + authorTextBox.Text;
                       if (propertyEntry.RepeatTimes != atTimes)
                       {
                           propertyEntry.RepeatTimes = atTimes;
                           bIsRowCountChanged = true;
                           if ((bIsRepeatModeChanged == true))
                               AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_REPEAT_MODE), propertyEntry.RepeatMode.ToString());
                           AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_REPEAT_TIMES), propertyEntry.RepeatTimes.ToString());
                       }
                    }
                    if (propertyEntry.Status != statusLabelValue.Text)
                    {
                        propertyEntry.Status = statusLabelValue.Text;
                        bIsRowCountChanged = true;
                    }
                    string timeStr;
                    if (delayValueTextBox.Text != string.Empty && delayUnitTextBox.Text != string.Empty)
                    {
                        timeStr = delayValueTextBox.Text + Resources.Values.COLON_SEPERATOR + delayUnitTextBox.Text;
                    }
                    else
                    {
                        timeStr = Resources.Values.PROPERTIES_DEFAULT_TIME_BETWEEN_REPS;
                    }
                    // The interval is written only when the composed text differs both from the
                    // stored value and from INITIAL_TIMEREPS, so a value equal to INITIAL_TIMEREPS
                    // never replaces a stored interval.
                    if (timeStr != Resources.Values.INITIAL_TIMEREPS && propertyEntry.TimeBetRepsInterval != timeStr)
                    {
                        propertyEntry.TimeBetRepsInterval = timeStr;
                        bIsRowCountChanged = true;
                        AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_INTERVAL_SECONDS), propertyEntry.TimeBetRepsInterval.ToString());
                    }
                    if (propertyEntry.ReplaySpeed != reservedShortTwo)
                    {
                        propertyEntry.ReplaySpeed = reservedShortTwo;
                        bIsRowCountChanged = true;
                        AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_REPEAT_SPEED), propertyEntry.ReplaySpeed.ToString());
                    }
                    if (propertyEntry.Description != searchTextBox.Text)
                    {
                        propertyEntry.Description = searchTextBox.Text;
                        bIsRowCountChanged = true;
                        AddSystemLog(Convert.ToInt32(SystemLog.PropertiesEnum.CHANGE_DESCRIPTION), propertyEntry.Description.ToString());
                    }
                    // Only the first row of scheduleListView is stored; that list is handed to
                    // scheduleControl in RefreshHotkeyScheduleAndTrigger. An empty list clears a
                    // non-empty stored schedule and counts as a change.
                    if (scheduleListView.Items.Count > 0)
                    {
                        if (propertyEntry.Schedule != scheduleListView.Items[0].Text)
                        {
                            propertyEntry.Schedule = scheduleListView.Items[0].Text;
                            bIsRowCountChanged = true;
                        }
                    }
                    else
                    {
                        if (propertyEntry.Schedule.Length > 0)
                        {
                            propertyEntry.Schedule = string.Empty;
                            bIsRowCountChanged = true;
                        }
                    }

                    // propertyEntry.UpdateEntry persists the existing entry, and the created-time
                    // label is then re-read from the file.
                    if (bIsRowCountChanged)
                    {
                        propertyEntry.UpdateEntry();
                        DisplayCreatedDateTime();
                    }
                }
            }
            catch (Exception exc)
            {
                Automation.Common.Log.Write(Log.Modules.Main, Log.LogTypes.ERROR, exc.StackTrace.ToString(), string.Empty, exc);
            }
        }
        /// <summary>
        /// Queues one change record without writing any log itself; pendingItems only collects the
        /// property ID and the new value as text. For example, ticking the email checkbox queues
        /// CHANGE_SENDEMAIL_FLAG with the label "1".
        /// </summary>
        private void AddSystemLog(int propertyID, string propertyValue)
        {
            LogPropertyEntry entry = default(LogPropertyEntry);
            entry.Index = propertyID;
            entry.Label = propertyValue;
            pendingItems.Add(entry);
        }
        /// <summary>
        /// Saves the password state whenever the task changes, skipping it when Task is null.
        /// </summary>
        private void OnTaskChanged(object sender, EventArgs e)
        {
            if (Task != null)
                SavePassword();
        }
        /// <summary>
        /// Switches the panel to the General tab. The hint is hidden, the tab image is chosen by
        /// the PropartyUI feature flag, and the password state is reloaded only when a task is set.
        /// </summary>
        private void OnShowGeneralTab(object sender, EventArgs e)
        {
            hintLabel.Visible = false;
            if (!FeatureAvailibility.PropartyUI)
            {
                logoPictureBox.BackgroundImage = Global.GetImage("TabGeneral");
            }
            else
            {
                logoPictureBox.BackgroundImage = Global.GetImage("TabGeneralWPF");
            }
            CurrentTab = TabPageName.tpGeneral;
            generalTabPanel.Visible = true;
            generalTabPanel.BringToFront();
            sidePanel.Visible = true;
            if (Task != null)
                LoadPasswordState();
        }
       
       
       
        private void OnShowLogClicked(object sender, EventArgs e)
        {
            ShowLog();
        }

        /// <summary>
        /// Runs only while the delay checkbox is ticked and accepts whole minutes from 0 to 1440
        /// inclusive. Out-of-range input such as "1500" and text that does not parse, such as an
        /// empty box or "abc", both show a message. Either way the box is reset to "0", gets focus
        /// back and isInitialized is set; unparsable text reaches the catch because Convert.ToInt32
        /// throws FormatException.
        /// </summary>
        private void ValidateMinutesInput(object sender, EventArgs e)
        {
            if (!delayCheckBox.Checked)
                return;

            try
            {
                int minutes = Convert.ToInt32(delayValueTextBox.Text);
                if (minutes < 0 || minutes > 1440)
                {
                    MessageBox.Show("Please enter minutes between 0 and 1440.", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    delayValueTextBox.Text = "0";
                    delayValueTextBox.Focus();
                    isInitialized = true;
                }
            }
            catch (Exception exc)
            {
                Automation.Common.Log.Write(Log.Modules.Main, Log.LogTypes.ERROR, new StackFrame(0, false).GetMethod().Name, string.Empty, exc);
                MessageBox.Show("Please enter a valid number of minutes.", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                delayValueTextBox.Text = "0";
                delayValueTextBox.Focus();
                isInitialized = true;
            }
        }

        /// <summary>
        /// Follows the same pattern as the minutes check, but on delayUnitTextBox with the range 0
        /// to 59 inclusive. For example, "60" is rejected and reset to "0", while "59" passes.
        /// </summary>
        private void ValidateSecondsInput(object sender, EventArgs e)
        {
            if (!delayCheckBox.Checked)
                return;

            try
            {
                int seconds = Convert.ToInt32(delayUnitTextBox.Text);
                if (seconds < 0 || seconds > 59)
                {
                    MessageBox.Show(string.Format(Automation.Resources.UiStrings.DefaultLabel, "seconds"), Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    delayUnitTextBox.Text = "0";
                    delayUnitTextBox.Focus();
                    isInitialized = true;
                }
            }
            catch (Exception exc)
            {
                Automation.Common.Log.Write(Log.Modules.Main, Log.LogTypes.ERROR, new StackFrame(0, false).GetMethod().Name, string.Empty, exc);
                MessageBox.Show(string.Format(Automation.Resources.UiStrings.DefaultLabel, "seconds"), Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                delayUnitTextBox.Text = "0";
                delayUnitTextBox.Focus();
                isInitialized = true;
            }
        }
        #endregion

        #region " Property Tabs "
        /// <summary>
        /// Fills the panel from the stored entry for .js and .vbs files only. The extension test is
        /// case-insensitive, and any other or missing extension returns before any control is
        /// touched. Sub-controls are refreshed and fields cleared first, so when no entry exists
        /// the panel stays cleared.
        /// </summary>
        public void SetPropertyTabForScripts()
        {
            try
            {
                string extension = Path.GetExtension(_taskFilePath).ToLower();
                if (!extension.Equals(".js") && !extension.Equals(".vbs"))
                    return;

                RefreshHotkeyScheduleAndTrigger();
                createdLabel.Text = Path.GetFileName(_taskFilePath);
                ClearPropertyTab();

                Property propertyEntry = Property.LoadEntry(Routines.ConvertToRelativePath(_taskFilePath), false);
                if (propertyEntry == null)
                    return;

                this.Enabled = true;
                createdLabel.Text = Path.GetFileName(_taskFilePath);
                emailNotifyCheckBox.Checked = propertyEntry.IsSendEmail;
                // With notification off, the box shows the configured default recipient from the
                // Options EmailNotification setting instead of the stored address.
                if (emailNotifyCheckBox.Checked)
                {
                    limitValueTextBox.Text = propertyEntry.Email;
                }
                else
                {
                    limitValueTextBox.Text = ProductConfiguration.GetValue(ProductComponents.Options, "EmailNotification", AAOptionEnums.To.ToString(), string.Empty);
                }
                retryCheckBox.Checked = propertyEntry.IsUponErrorContinue;
                lastRunValueLabel.Text = string.IsNullOrEmpty(propertyEntry.LastRunTime) ? string.Empty : propertyEntry.LastRunTime;

                // Stored modes 0 to 3 tick the radio buttons in reverse order: 0 ticks
                // radioOption4 and 3 ticks radioOption1. Each matching handler is then called
                // directly with null arguments, and any other value leaves the radio buttons
                // unchanged.
                switch (propertyEntry.RepeatMode)
                {
                    case 0:
                        radioOption4.Checked = true;
                        OnFirstOptionChecked(null, null);
                        break;
                    case 1:
                        radioOption3.Checked = true;
                        OnSecondOptionChecked(null, null);
                        emailAddressTextBox.Text = propertyEntry.RepeatTimes;
                        break;
                    case 2:
                        radioOption2.Checked = true;
                        OnThirdOptionChecked(null, null);
                        break;
                    case 3:
                        radioOption1.Checked = true;
                        OnFourthOptionChecked(null, null);
                        // RepeatTimes needs at least three ':'-separated parts here. Fewer parts
                        // make the indexing throw, which the outer catch logs, and the fields
                        // after this point stay unset.
                        string[] timeParts = propertyEntry.RepeatTimes.Split(':');
                        commentTextBox.Text = timeParts[0];
                        versionTextBox.Text = timeParts[1];
                        authorTextBox.Text = timeParts[2];
                        break;
                }

                statusLabelValue.Text = propertyEntry.Status;

                if (string.IsNullOrEmpty(propertyEntry.TimeBetRepsInterval))
                {
                    delayCheckBox.Checked = false;
                    delayValueTextBox.Text = string.Empty;
                    delayUnitTextBox.Text = string.Empty;
                }
                else
                {
                    // The interval is split on ':'. "00:00", or any text with a positive part such
                    // as "05:00", ticks the delay box. "0:0" parses to zero on both sides without
                    // matching the "00" literal, so it unticks the box. A text without ':' throws
                    // on intervalParts[1] and is caught outside.
                    string[] intervalParts = propertyEntry.TimeBetRepsInterval.Split(':');
                    if (!string.IsNullOrEmpty(intervalParts[0]) && !string.IsNullOrEmpty(intervalParts[1]))
                    {
                        bool isDefaultInterval = intervalParts[0] == "00" && intervalParts[1] == "00";
                        if (isDefaultInterval || Convert.ToInt32(intervalParts[0]) > 0 || Convert.ToInt32(intervalParts[1]) > 0)
                        {
                            delayCheckBox.Checked = true;
                        }
                        else if (Convert.ToInt32(intervalParts[0]) < 1 && Convert.ToInt32(intervalParts[1]) < 1)
                        {
                            delayCheckBox.Checked = false;
                        }
                    }
                    else
                    {
                        delayCheckBox.Checked = false;
                    }
                    // Both boxes receive the split parts whatever the checkbox outcome was.
                    delayValueTextBox.Text = intervalParts[0];
                    delayUnitTextBox.Text = intervalParts[1];
                }

                // Replay speeds 0, 1 and 2 tick radioOption7, radioOption6 and radioOption5
                // respectively; any other value leaves them unchanged.
                switch (propertyEntry.ReplaySpeed)
                {
                    case 0:
                        radioOption7.Checked = true;
                        break;
                    case 1:
                        radioOption6.Checked = true;
                        break;
                    case 2:
                        radioOption5.Checked = true;
                        break;
                }

                searchTextBox.Text = propertyEntry.Description;
            }
            catch (Exception exc)
            {
                Automation.Common.Log.Write(Log.Modules.Main, Log.LogTypes.ERROR, new StackFrame(0, false).GetMethod().Name, string.Empty, exc);
            }
        }

        /// <summary>
        /// Fills the panel for .xrpt and .rpt report files, matching the extension
        /// case-insensitively; any other extension returns at once.
        /// </summary>
        public void SetPropertyTabForReports()
        {
            try
            {
                string extension = Path.GetExtension(_taskFilePath).ToLower();
                if (!extension.Equals(".xrpt") && !extension.Equals(".rpt"))
                    return;

                this.Enabled = true;
                RefreshHotkeyScheduleAndTrigger();
                createdLabel.Text = Path.GetFileName(_taskFilePath);
                ClearPropertyTab();
                this.Enabled = true;

                // Only .xrpt files are opened to read their properties; a .rpt file shows just its
                // name.
                if (extension.Equals(".xrpt"))
                {
                    ReportFile reportFile = new ReportFile(_taskFilePath);
                    // Errors while reading the report properties are swallowed. The file is still
                    // closed in finally, and the method goes on to lock the repeat options.
                    try
                    {
                        createdLabel.Text = Path.GetFileName(_taskFilePath);
                        emailNotifyCheckBox.Checked = Convert.ToBoolean(reportFile.Properties.IsNotifyEmail);
                        if (emailNotifyCheckBox.Checked)
                        {
                            limitValueTextBox.Text = reportFile.Properties.Email;
                        }
                        else
                        {
                            limitValueTextBox.Text = ProductConfiguration.GetValue(ProductComponents.Options, "EmailNotification", AAOptionEnums.To.ToString(), string.Empty);
                        }
                        lastRunValueLabel.Text = string.IsNullOrEmpty(reportFile.Properties.LastRunTime) ? string.Empty : reportFile.Properties.LastRunTime;
                        statusLabelValue.Text = string.IsNullOrEmpty(reportFile.Properties.Status) ? string.Empty : reportFile.Properties.Status;
                        descriptionValueLabel.Text = reportFile.Properties.Created;
                        searchTextBox.Text = reportFile.Properties.Description;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        reportFile.Close();
                    }
                }
                else
                {
                    createdLabel.Text = Path.GetFileName(_taskFilePath);
                }

                // Reports always show radioOption4 ticked with the whole radio group disabled, so
                // their repeat mode cannot be changed here.
                radioOption4.Checked = true;
                radioGroupPanel.Enabled = false;
                cancelButton.Enabled = true;
            }
            catch (Exception exc)
            {
                Automation.Common.Log.Write(Log.Modules.Main, Log.LogTypes.ERROR, new StackFrame(0, false).GetMethod().Name, string.Empty, exc);
            }
        }

        /// <summary>
        /// Shows the file's creation time in the "g" format, which is the short date and short time
        /// of the current culture.
        /// </summary>
        private void DisplayCreatedDateTime()
        {
            descriptionValueLabel.Text = string.Format("{0:g}", File.GetCreationTime(_taskFilePath));
        }

        /// <summary>
        /// Points the hotkey, schedule and trigger controls at _taskFilePath in one pass, unlike
        /// SetPropertyTab, which refreshes only the current tab. The trigger control takes the
        /// relative path while the other two take the full path. scheduleControl is also handed
        /// scheduleListView, the list UpdateEntry later reads the schedule from.
        /// </summary>
        private void RefreshHotkeyScheduleAndTrigger()
        {
            hotkeyControl.TaskFilePath = _taskFilePath;
            hotkeyControl.SelectedKey = GetHotKey(_taskFilePath);
            scheduleControl.TaskPath = _taskFilePath;
            scheduleControl.IsEdit = false;
            scheduleControl.ScheduleList = scheduleListView;
            triggerControl.TaskFile = Routines.ConvertToRelativePath(_taskFilePath);
            scheduleControl.RefreshView();
            ToggleDisplayScheduleList();
            triggerControl.ResetControlValues();
            RefreshTriggerList();
            EditSelectedTrigger();
        }

        /// <summary>
        /// Refreshes only the sub-control that belongs to CurrentTab; any other tab just enables
        /// the control and moves focus to that tab. The settings after the switch run for every
        /// tab.
        /// </summary>
        public void SetPropertyTab()
        {
            switch (CurrentTab)
            {
                case TabPageName.tpHotkey:
                    hotkeyControl.TaskFilePath = _taskFilePath;
                    hotkeyControl.SelectedKey = GetHotKey(_taskFilePath);
                    break;
                case TabPageName.tpSchedule:
                    scheduleControl.TaskPath = _taskFilePath;
                    scheduleControl.IsEdit = false;
                    scheduleControl.ScheduleList = scheduleListView;
                    scheduleControl.RefreshView();
                    ToggleDisplayScheduleList();
                    break;
                case TabPageName.tpTrigger:
                    triggerControl.TaskFile = Routines.ConvertToRelativePath(_taskFilePath);
                    triggerControl.ResetControlValues();
                    RefreshTriggerList();
                    EditSelectedTrigger();
                    break;
                default:
                    this.Enabled = true;
                    SetTabFocus(CurrentTab);
                    break;
            }

            // The extension is passed with its leading dot, as Path.GetExtension returns it.
            SetControlsForTaskFile(Path.GetExtension(_taskFilePath));
            // The queue label, combo and browse button are shown or hidden together by the
            // queueing feature flag.
            nameLabel.Visible = FeatureAvailibility.QueueingFeature;
            queueCombo.Visible = FeatureAvailibility.QueueingFeature;
            browseButton.Visible = FeatureAvailibility.QueueingFeature;

            // The certificate label appears only when all three checks hold: an Enterprise
            // product, a trial version and a trial certificate.
            certificateLabel.Visible = Routines.GetProductType() == Routines.ProductTypes.Enterprise
                && Routines.IsTrialVersion()
                && Routines.GetCertificateType() == Routines.CertificateTypes.Trial;
        }
        #endregion
    }
}
