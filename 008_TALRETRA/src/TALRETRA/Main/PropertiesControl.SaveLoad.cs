/*
 * Moves task-file settings between the task file at _taskFilePath and the controls of each
 * properties tab, with load and save methods per tab. Each save method clears the content's change
 * flag, reloads the file and compares each control with the stored value. It copies any difference
 * into the content, sets the flag and collects LogPropertyEntry items for some fields. Only when
 * IsXmlContentChanged reports a change does it write the file, call AssignClonedCopy, pass the
 * entries to WritePropertiesToLog and call NotifyTaskPath. SetTabFocus dispatches loads by tab and
 * SaveCurrentTab dispatches saves, and every method except loadpropertiesTab and HideTabPanels
 * ends silently through an empty catch when anything throws.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Automation.Common;
using SystemLog = Automation.Common.SystemLog;
using System.Collections.Generic;
using Automation.Common.Security;
using System.Management;

namespace TALRETRA.Main
{
    public partial class PropertiesControl : UserControl
    {
        /// <summary>
        /// Writes the General tab back to the task file, field by field, and saves only if
        /// something differs from what is on disk.
        /// </summary>
        public void Savegeneraltab()
        {
            // If priorityValueLabel, delayLabel or retryCountLabel holds non-numeric text,
            // Convert.ToInt32 throws and the empty catch ends the method before SaveFile, so no
            // change from this call reaches the file.
            try
            {

                List<LogPropertyEntry> gp_Properties_Log = new List<LogPropertyEntry>();
                LogPropertyEntry entityLog = new LogPropertyEntry();
                // The flag is cleared before Load so that only the differences found below mark
                // the content as changed; the final IsXmlContentChanged check depends on this.
                _taskFileContent.SetXmlContent(false);
                _taskFileContent.Load(_taskFilePath);

                // In create-exe mode the status, last-run and search boxes are blanked before the
                // comparisons, so those empty values are what gets compared and stored below. The
                // mode is then switched off so the blanking happens only once.
                if (this.createExeMode)
                {
                    this.statusLabelValue.Text = string.Empty;
                    this.lastRunValueLabel.Text = string.Empty;
                    this.searchTextBox.Text = string.Empty;
                    createExeMode = false;
                }

                // The combo's selected index is stored directly as EncryptMode; for example,
                // picking index 2 when the file holds 1 stores 2 and logs it under
                // PropertiesEnum.EncryptMode with label "2".
                if (_taskFileContent.EncryptMode != queueCombo.SelectedIndex)
                {
                    _taskFileContent.EncryptMode = Convert.ToInt32(this.queueCombo.SelectedIndex);
                    _taskFileContent.SetXmlContent(true);

                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.EncryptMode);
                    int currntMode = _taskFileContent.EncryptMode;
                    entityLog.Label = currntMode.ToString();
                    gp_Properties_Log.Add(entityLog);
                }

                // Status is overwritten only when the file already holds a value. An empty stored
                // status stays empty, so placeholder text such as "Not run yet..." shown by
                // loadgeneralTab is never written back. LastRunTime and the created-on time below
                // follow the same rule.
                if (!string.IsNullOrEmpty(_taskFileContent.Status) && _taskFileContent.Status != this.statusLabelValue.Text)
                {
                    _taskFileContent.Status = this.statusLabelValue.Text;
                    _taskFileContent.SetXmlContent(true);
                }

                if (!string.IsNullOrEmpty(_taskFileContent.LastRunTime) && _taskFileContent.LastRunTime != this.lastRunValueLabel.Text)
                {
                    _taskFileContent.LastRunTime = this.lastRunValueLabel.Text;
                    _taskFileContent.SetXmlContent(true);
                }

                // The created-on time round-trips through descriptionValueLabel, which
                // loadgeneralTab fills from the file or from the file system creation time.
                if (!string.IsNullOrEmpty(_taskFileContent.GetCreatedOnTime()) && _taskFileContent.GetCreatedOnTime() != this.descriptionValueLabel.Text)
                {
                    _taskFileContent.SetCreatedOnTime(this.descriptionValueLabel.Text);
                    _taskFileContent.SetXmlContent(true);
                }
                // The checkbox state is logged as "1" or "0" through Convert.ToInt32 on the bool.
                if (_taskFileContent.ClosesAfterRun != enabledCheckBox.Checked)
                {
                    _taskFileContent.ClosesAfterRun = this.enabledCheckBox.Checked;
                    _taskFileContent.SetXmlContent(true);
                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.CloseRecorder);
                    entityLog.Label = (Convert.ToInt32(_taskFileContent.ClosesAfterRun)).ToString();
                    gp_Properties_Log.Add(entityLog);
                }

                // MaxRetry, RetryInterval and ErrorThreshold are parsed from label text on every
                // save. Their changes are stored but not added to the log list.
                if (_taskFileContent.MaxRetry != Convert.ToInt32(this.priorityValueLabel.Text))
                {
                    _taskFileContent.MaxRetry = Convert.ToInt32(this.priorityValueLabel.Text);
                    _taskFileContent.SetXmlContent(true);
                }

                if (_taskFileContent.RetryInterval != Convert.ToInt32(this.delayLabel.Text))
                {
                    _taskFileContent.RetryInterval = Convert.ToInt32(this.delayLabel.Text);
                    _taskFileContent.SetXmlContent(true);
                }

                if (_taskFileContent.ErrorThreshold != Convert.ToInt32(this.retryCountLabel.Text))
                {
                    _taskFileContent.ErrorThreshold = Convert.ToInt32(this.retryCountLabel.Text);
                    _taskFileContent.SetXmlContent(true);
                }

                // The full description text becomes the log label, so the log entry carries the
                // new text itself.
                if (_taskFileContent.Description != this.searchTextBox.Text)
                {
                    _taskFileContent.Description = this.searchTextBox.Text;
                    _taskFileContent.SetXmlContent(true);

                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.Description);
                    entityLog.Label = _taskFileContent.Description;
                    gp_Properties_Log.Add(entityLog);
                }

                // Nothing is written, logged or announced unless at least one comparison above set
                // the change flag.
                if (_taskFileContent.IsXmlContentChanged())
                {
                    _taskFileContent.SaveFile(_taskFilePath);
                    _taskFileContent.AssignClonedCopy(_taskFileContent);
                    WritePropertiesToLog(gp_Properties_Log);
                    NotifyTaskPath();
                }
            }
            catch { }
        }
        /// <summary>
        /// loadpropertiesTab Load the tab name to tab page
        /// </summary>
        public void loadpropertiesTab()
        {
            // With a task file open, the tab that was current is saved before switching, so edits
            // on it are not lost. With no path there is no file to save to.
            if (this._taskFilePath != null)
            {
                this.SaveCurrentTab(this.CurrentTab);
            }

            // CurrentTab is changed only after the save, so SaveCurrentTab still saw the tab being
            // left.
            CurrentTab = PropertiesControl.TabPageName.tpGeneral;
            this.tableLayoutPanel1.BackgroundImage = Global.GetImage("General_Tab.png");
            this.hintLabel.Visible = false;

            // The marker image depends on FeatureAvailibility.PropartyUI: an orange rectangle when
            // it is off, a focus arrow when it is on.
            if (!FeatureAvailibility.PropartyUI)
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("rectangle-orange.png");
            }
            else
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("General_focus_arrow.png");
            }
            // Both General panels are shown and raised above the other tab panels, and sidePanel
            // is made visible again.
            generalPanel.Visible = true;
            generalPanel.BringToFront();

            this.generalTabPanel.Visible = true;
            this.generalTabPanel.BringToFront();
            this.sidePanel.Visible = true;
        }

        public void loadgeneralTab()
        {
            try
            {
                // Reloads the file so the controls show what is on disk rather than any unsaved
                // in-memory values.
                this._taskFileContent.Load(this._taskFilePath);
                this.createdLabel.Text = Path.GetFileName(this._taskFilePath);
                // Empty status, created-on and last-run values are shown as placeholder text.
                // Savegeneraltab only writes these fields back when the stored value is non-empty,
                // so the placeholders stay on screen only.
                if (string.IsNullOrEmpty(this._taskFileContent.Status))
                    this.statusLabelValue.Text = "Not run yet...";
                else
                    this.statusLabelValue.Text = this._taskFileContent.Status;
                //
                if (string.IsNullOrEmpty(this._taskFileContent.GetCreatedOnTime()))
                    this.descriptionValueLabel.Text = "Not created yet...";
                else
                    this.descriptionValueLabel.Text = this._taskFileContent.GetCreatedOnTime();
                //
                if (string.IsNullOrEmpty(this._taskFileContent.LastRunTime))
                    this.lastRunValueLabel.Text = "Not run yet...";
                else
                    this.lastRunValueLabel.Text = this._taskFileContent.LastRunTime;

                // EncryptMode becomes the combo's selected index. A value outside the combo's item
                // range makes the setter throw, and the catch then skips every field below.
                this.queueCombo.SelectedIndex = _taskFileContent.EncryptMode;


                this.enabledCheckBox.Checked = this._taskFileContent.ClosesAfterRun;
                this.priorityValueLabel.Text = this._taskFileContent.MaxRetry.ToString();
                this.delayLabel.Text = this._taskFileContent.RetryInterval.ToString();
                this.retryCountLabel.Text = this._taskFileContent.ErrorThreshold.ToString();
                this.searchTextBox.Text = this._taskFileContent.Description;
                FileInfo fileInfo = new FileInfo(this._taskFilePath);
                // For .atmx and .loop files the extension is compared lower-cased. The created
                // label shows the file system creation time in the general "{0:g}" format, and
                // empty status and last-run values show "Successful" and "Not Available" instead
                // of the earlier placeholders.
                if (fileInfo.Extension.ToLower().Equals(".atmx") || fileInfo.Extension.ToLower().Equals(".loop") || fileInfo.Extension.ToLower().Equals("aal"))
                {
                    this.descriptionValueLabel.Text = string.Format("{0:g}", fileInfo.CreationTime);
                    this.statusLabelValue.Text = string.IsNullOrEmpty(this._taskFileContent.Status) ? "Successful" : this._taskFileContent.Status;
                    this.lastRunValueLabel.Text = string.IsNullOrEmpty(this._taskFileContent.LastRunTime) ? "Not Available" : this._taskFileContent.LastRunTime;
                }
                this.hintLabel.Visible = false;
            }
            catch { }
        }
        /// <summary>
        /// saveRepeatTab Save Repeat tabpage values
        /// </summary>
        public void saveRepeatTab()
        {
            try
            {

                #region Create variables needed for LogPropertyEntry
                List<LogPropertyEntry> gp_Properties_Log = new List<LogPropertyEntry>();
                LogPropertyEntry entityLog = new LogPropertyEntry();
                #endregion
                // Set only when the stored RepeatMode already equals focusedFieldIndex. In that
                // case no RepeatMode entry has been logged yet, so the branches below add one
                // together with a changed repeat value.
                bool IsRepeatModeChanged = false;
                // The flag is cleared before loading so that only differences found in this call
                // trigger a save.
                this._taskFileContent.SetXmlContent(false);
                this._taskFileContent.Load(this._taskFilePath);
                //Repeat Mode saving
                if (this._taskFileContent.RepeatMode != this.focusedFieldIndex)
                {
                    // focusedFieldIndex holds the chosen repeat option and is stored as
                    // RepeatMode; a change here is logged at once.
                    _taskFileContent.RepeatMode = this.focusedFieldIndex;
                    _taskFileContent.SetXmlContent(true);
                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.RepeatMode);
                    entityLog.Label = this._taskFileContent.RepeatMode.ToString();
                    gp_Properties_Log.Add(entityLog);
                }
                else
                {
                    IsRepeatModeChanged = true;
                }
                // In mode 1 the repeat count comes from emailAddressTextBox.
                if (this._taskFileContent.RepeatMode == 1)
                {

                    // An empty or invalid count opens frmRepeatOptions with true to ask for one.
                    // OK stores RepeatTimes when it differs from Repeat, while any other dialog
                    // result resets RepeatMode to 0. That reset also sets the flag, so it is
                    // saved.
                    if (string.IsNullOrEmpty(this.emailAddressTextBox.Text.Trim()) || !IsValidRepeatCount(emailAddressTextBox.Text.Trim()))
                    {
                        using (frmRepeatOptions runFormDialog = new frmRepeatOptions(Path.GetFileName(this._taskFilePath), true))
                        {
                            runFormDialog.ShowDialog();
                            if (runFormDialog.DialogResult == DialogResult.OK)
                            {
                                if (this._taskFileContent.Repeat != runFormDialog.RepeatTimes)
                                {
                                    this._taskFileContent.Repeat = runFormDialog.RepeatTimes;
                                    this._taskFileContent.SetXmlContent(true);
                                    if (IsRepeatModeChanged)//To avoid duplication of attributes in xml data
                                    {
                                        entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.RepeatMode);
                                        entityLog.Label = this._taskFileContent.RepeatMode.ToString();
                                        gp_Properties_Log.Add(entityLog);
                                    }
                                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.Repeat);
                                    entityLog.Label = (this._taskFileContent.Repeat.ToString());
                                    gp_Properties_Log.Add(entityLog);
                                }
                            }
                            else
                            {
                                this._taskFileContent.RepeatMode = 0;
                                this._taskFileContent.SetXmlContent(true);
                            }
                        }
                    }
                    else if (this._taskFileContent.Repeat != this.emailAddressTextBox.Text)
                    {
                        // A valid count that differs from the stored Repeat is saved directly; for
                        // example, typing "5" over a stored "3" stores "5" and logs it under
                        // PropertiesEnum.Repeat.
                        this._taskFileContent.Repeat = this.emailAddressTextBox.Text;
                        this._taskFileContent.SetXmlContent(true);

                        if (IsRepeatModeChanged)//To avoid duplication of attributes in xml data
                        {
                            entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.RepeatMode);
                            entityLog.Label = this._taskFileContent.RepeatMode.ToString();
                            gp_Properties_Log.Add(entityLog);
                        }
                        entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.Repeat);
                        entityLog.Label = (this._taskFileContent.Repeat.ToString());
                        gp_Properties_Log.Add(entityLog);

                    }
                }
                else if (this._taskFileContent.RepeatMode == 3)
                {
                    // Mode 3 joins the three boxes with ':'; for example, "1", "2" and "3" become
                    // "1:2:3". loadrepeatTab splits this back into the same three boxes.
                    string txtfrmdays = this.commentTextBox.Text + ':' + this.versionTextBox.Text + ':' + this.authorTextBox.Text;
                    // When IsValidTime rejects the three parts, frmRepeatOptions is opened with
                    // false. The OK and cancel results are handled as in mode 1.
                    if (string.IsNullOrEmpty(txtfrmdays) || !IsValidTime(this.commentTextBox.Text, this.versionTextBox.Text, this.authorTextBox.Text))
                    {
                        using (frmRepeatOptions runFormDialog = new frmRepeatOptions(Path.GetFileName(this._taskFilePath), false))
                        {
                            runFormDialog.ShowDialog();
                            if (runFormDialog.DialogResult == DialogResult.OK)
                            {
                                if (this._taskFileContent.Repeat != runFormDialog.RepeatTimes)
                                {
                                    this._taskFileContent.Repeat = runFormDialog.RepeatTimes;
                                    this._taskFileContent.SetXmlContent(true);
                                    if (IsRepeatModeChanged)//To avoid duplication of attributes in xml data
                                    {
                                        entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.RepeatMode);
                                        entityLog.Label = this._taskFileContent.RepeatMode.ToString();
                                        gp_Properties_Log.Add(entityLog);
                                    }
                                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.Repeat);
                                    entityLog.Label = (this._taskFileContent.Repeat.ToString());
                                    gp_Properties_Log.Add(entityLog);
                                }
                            }
                            else
                            {
                                this._taskFileContent.RepeatMode = 0;
                                this._taskFileContent.SetXmlContent(true);
                            }
                        }
                    }
                    else if (this._taskFileContent.Repeat != txtfrmdays)
                    {
                        // Unlike the mode 1 path, a direct change here logs only the Repeat entry,
                        // never a RepeatMode entry.
                        this._taskFileContent.Repeat = txtfrmdays;
                        this._taskFileContent.SetXmlContent(true);
                        entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.Repeat);
                        entityLog.Label = (this._taskFileContent.Repeat.ToString());
                        gp_Properties_Log.Add(entityLog);
                    }
                }
                // Empty delay boxes are set to "0" in the controls before joining. For example,
                // value "5" with an empty unit gives retryTime "5:0", and both empty give "0:0".
                if (this.delayUnitTextBox.Text == string.Empty)
                {
                    this.delayUnitTextBox.Text = "0";
                }
                if (this.delayValueTextBox.Text == string.Empty)
                {
                    this.delayValueTextBox.Text = "0";
                }
                string retryTime = this.delayValueTextBox.Text + ':' + this.delayUnitTextBox.Text;
                // The joined value is logged under PropertiesEnum.RetryOnError.
                if (this._taskFileContent.RetryTime != retryTime)
                {
                    this._taskFileContent.RetryTime = retryTime;
                    this._taskFileContent.SetXmlContent(true);
                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.RetryOnError);
                    entityLog.Label = (this._taskFileContent.RetryTime.ToString());
                    gp_Properties_Log.Add(entityLog);
                }
                // The checkbox is stored as RepeatDownTime and logged as "1" or "0".
                if (this._taskFileContent.RepeatDownTime != this.retryCheckBox.Checked)
                {
                    this._taskFileContent.RepeatDownTime = this.retryCheckBox.Checked;
                    this._taskFileContent.SetXmlContent(true);
                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.DownTime);
                    entityLog.Label = (Convert.ToInt32(this._taskFileContent.RepeatDownTime)).ToString();
                    gp_Properties_Log.Add(entityLog);
                }
                // After saving, loadrepeatTab reloads the controls from disk. This way a
                // RepeatMode reset to 0 by a cancelled dialog shows up as the first option being
                // selected.
                if (this._taskFileContent.IsXmlContentChanged())
                {
                    this._taskFileContent.SaveFile(this._taskFilePath);
                    this._taskFileContent.AssignClonedCopy(this._taskFileContent);
                    this.WritePropertiesToLog(gp_Properties_Log);
                    NotifyTaskPath();
                    this.loadrepeatTab();
                }
            }
            catch { }
        }
        /// <summary>
        /// loadrepeatTab Load Repeat tabpage values
        /// </summary>
        public void loadrepeatTab()
        {
            try
            {
                // Reloads the file, then maps RepeatMode to a radio button. Each case calls the
                // matching option handler directly, passing null for both sender and event args.
                // Mode values other than 0 to 3 leave the radios as they were.
                this._taskFileContent.Load(this._taskFilePath);
                switch (this._taskFileContent.RepeatMode)
                {
                    case 0:
                        this.radioOption4.Checked = true;
                        this.OnFirstOptionChecked(null, null);
                        break;
                    case 1:
                        this.radioOption3.Checked = true;
                        this.OnSecondOptionChecked(null, null);
                        this.emailAddressTextBox.Text = this._taskFileContent.Repeat;
                        break;
                    case 2:
                        this.radioOption2.Checked = true;
                        this.OnThirdOptionChecked(null, null);
                        break;
                    case 3:
                        this.radioOption1.Checked = true;
                        this.OnFourthOptionChecked(null, null);
                        // The boxes are filled only when the value splits into exactly three
                        // parts. For example, "1:2:3" fills them, while "5" leaves them showing
                        // their earlier text.
                        string[] txtweeksdays = this._taskFileContent.Repeat.Split(':');
                        if (txtweeksdays.Length == 3)
                        {
                            this.commentTextBox.Text = txtweeksdays[0];
                            this.versionTextBox.Text = txtweeksdays[1];
                            this.authorTextBox.Text = txtweeksdays[2];
                        }
                        break;
                }

                // An empty RetryTime clears both delay boxes and unticks delayCheckBox.
                if (string.IsNullOrEmpty(this._taskFileContent.RetryTime))
                {
                    this.delayCheckBox.Checked = false;
                    this.delayValueTextBox.Text = string.Empty;
                    this.delayUnitTextBox.Text = string.Empty;
                }
                else
                {
                    // delayCheckBox is ticked when either part is above zero: "0:30" ticks it,
                    // "0:0" does not. A value without ':' makes index 1 throw, and a non-numeric
                    // part makes Convert.ToInt32 throw. In both cases the catch skips the
                    // remaining fields, including retryCheckBox.
                    string[] txtRetryTime = this._taskFileContent.RetryTime.Split(':');
                    if (!string.IsNullOrEmpty(txtRetryTime[0]) && !string.IsNullOrEmpty(txtRetryTime[1]))
                    {
                        if (Convert.ToInt32(txtRetryTime[0]) > 0 || Convert.ToInt32(txtRetryTime[1]) > 0)
                        {
                            this.delayCheckBox.Checked = true;
                        }
                        else if (Convert.ToInt32(txtRetryTime[0]) < 1 && Convert.ToInt32(txtRetryTime[1]) < 1)
                        {
                            this.delayCheckBox.Checked = false;
                        }
                    }
                    else
                    {
                        this.delayCheckBox.Checked = false;
                    }

                    // The boxes receive the raw parts whatever the checkbox state, so "0:0" still
                    // shows zeros.
                    this.delayValueTextBox.Text = txtRetryTime[0];
                    this.delayUnitTextBox.Text = txtRetryTime[1];
                }
                this.retryCheckBox.Checked = this._taskFileContent.RepeatDownTime;
            }
            catch { }
        }

        /// <summary>
        /// saveSpeedTab Save Speed tabpage values
        /// </summary>
        public void saveSpeedTab()
        {
            try
            {
                #region Create variables needed for LogPropertyEntry
                List<LogPropertyEntry> gp_Properties_Log = new List<LogPropertyEntry>();
                LogPropertyEntry entityLog = new LogPropertyEntry();
                #endregion

                // The flag is cleared after Load here. The only field compared is TaskRunMode
                // against reservedShortTwo, and a change is logged under
                // PropertiesEnum.TaskRunMode.
                this._taskFileContent.Load(this._taskFilePath);
                this._taskFileContent.SetXmlContent(false);
                if (this._taskFileContent.TaskRunMode != this.reservedShortTwo)
                {
                    this._taskFileContent.TaskRunMode = this.reservedShortTwo;
                    this._taskFileContent.SetXmlContent(true);

                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.TaskRunMode);
                    entityLog.Label = (this._taskFileContent.TaskRunMode.ToString());
                    gp_Properties_Log.Add(entityLog);
                }

                // The file is written only when TaskRunMode differed.
                if (this._taskFileContent.IsXmlContentChanged())
                {
                    this._taskFileContent.SaveFile(this._taskFilePath);
                    this._taskFileContent.AssignClonedCopy(this._taskFileContent);
                    this.WritePropertiesToLog(gp_Properties_Log);
                    NotifyTaskPath();
                }

            }
            catch { }
        }

        public void loadspeedtab()
        {
            try
            {
                this._taskFileContent.Load(this._taskFilePath);
                // GlobalSpeed is only displayed; saveSpeedTab writes back TaskRunMode alone.
                this.filterLabel.Text = this._taskFileContent.GlobalSpeed;
                // Modes 0, 1 and 2 select radioOption7, radioOption6 and radioOption5 in that
                // order. Any other value leaves the radios unchanged.
                switch (this._taskFileContent.TaskRunMode)
                {
                    case 0:
                        this.radioOption7.Checked = true;
                        break;
                    case 1:
                        this.radioOption6.Checked = true;
                        break;
                    case 2:
                        this.radioOption5.Checked = true;
                        break;
                }
            }
            catch { }
        }

        private void SaveNotificationTab()
        {
            try
            {
                #region Create variables needed for LogPropertyEntry
                List<LogPropertyEntry> gp_Properties_Log = new List<LogPropertyEntry>();
                LogPropertyEntry entityLog = new LogPropertyEntry();
                #endregion
                this._taskFileContent.Load(this._taskFilePath);
                this._taskFileContent.SetXmlContent(false);

                // The stored Schedule mirrors the text of the first list item. An empty list
                // clears a non-empty stored schedule. Schedule changes are saved but not logged.
                if (this.scheduleListView.Items.Count > 0)
                {
                    if (this._taskFileContent.Schedule != this.scheduleListView.Items[0].Text)
                    {
                        _taskFileContent.Schedule = this.scheduleListView.Items[0].Text;
                        _taskFileContent.SetXmlContent(true);
                    }
                }
                else if (_taskFileContent.Schedule.Length > 0)
                {
                    _taskFileContent.Schedule = string.Empty;
                    _taskFileContent.SetXmlContent(true);
                }

                // The owner-email flag is logged as "1" or "0".
                if (this._taskFileContent.OwnerEmailType != this.emailNotifyCheckBox.Checked)
                {
                    this._taskFileContent.OwnerEmailType = this.emailNotifyCheckBox.Checked;
                    this._taskFileContent.SetXmlContent(true);

                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.OwnerEmail);
                    entityLog.Label = (Convert.ToInt32(this._taskFileContent.OwnerEmailType)).ToString();
                    gp_Properties_Log.Add(entityLog);
                }

                // An empty box never replaces the stored Email, so clearing the box leaves the old
                // address in the file.
                if (!string.IsNullOrEmpty(this.limitValueTextBox.Text) && this._taskFileContent.Email != this.limitValueTextBox.Text)
                {
                    this._taskFileContent.Email = this.limitValueTextBox.Text;
                    this._taskFileContent.SetXmlContent(true);

                    entityLog.Index = Convert.ToInt32(SystemLog.PropertiesEnum.EmailAddress);
                    entityLog.Label = (this._taskFileContent.Email.ToString());
                    gp_Properties_Log.Add(entityLog);
                }

                if (this._taskFileContent.IsXmlContentChanged())
                {
                    this._taskFileContent.SaveFile(this._taskFilePath);
                    this._taskFileContent.AssignClonedCopy(this._taskFileContent);
                    this.WritePropertiesToLog(gp_Properties_Log);
                    NotifyTaskPath();
                }
            }
            catch { }
        }

        private void LoadNotificationTab()
        {
            try
            {
                // Reloads the file before filling the two notification controls.
                this._taskFileContent.Load(this._taskFilePath);
                this.emailNotifyCheckBox.Checked = this._taskFileContent.OwnerEmailType;
                // When the RoboServer "CONFIGURATION" section has a non-empty value for the
                // AAOptionEnums.To key and owner email is off, that configured value is shown.
                // Otherwise the task's own Email is shown.
                if (Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.RoboServer, "CONFIGURATION", AAOptionEnums.To.ToString(), string.Empty).Length > 0 && !_taskFileContent.OwnerEmailType)
                    this.limitValueTextBox.Text = Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.RoboServer, "CONFIGURATION", AAOptionEnums.To.ToString(), "");
                else
                    this.limitValueTextBox.Text = this._taskFileContent.Email;
            }
            catch { }
        }

        private void LoadHotkeyTab()
        {
            try
            {
                // The hotkey control receives the task path first, then the key that GetHotKey
                // returns for that path.
                this.hotkeyControl.TaskFilePath = this._taskFilePath;
                this.hotkeyControl.SelectedKey = GetHotKey(this._taskFilePath);
            }
            catch { }
        }

        private void LoadScheduleTab()
        {
            try
            {
                // The schedule control receives the task path as stored, with IsEdit false and
                // scheduleListView as its list, before RefreshView is called. The trigger control
                // gets the path converted by Routines.ConvertToRelativePath. After that the list
                // display is toggled, the trigger controls reset, the trigger list refreshed and
                // the selected trigger opened for editing.
                this.hotkeyControl.SelectedKey = GetHotKey(this._taskFilePath);
                this.scheduleControl.TaskPath = this._taskFilePath;
                this.scheduleControl.IsEdit = false;
                this.scheduleControl.ScheduleList = this.scheduleListView;
                this.triggerControl.TaskFile = Routines.ConvertToRelativePath(this._taskFilePath);
                this.scheduleControl.RefreshView();
                ToggleDisplayScheduleList();
                this.triggerControl.ResetControlValues();
                RefreshTriggerList();
                EditSelectedTrigger();
            }
            catch { }
        }

        /// <summary>
        /// SaveCurrentTab Save the values to task file
        /// </summary>
        private void SaveCurrentTab(PropertiesControl.TabPageName tabName)
        {
            try
            {
                // General, Repeat, Speed and Notification each have a save method. Hotkey and
                // Security have no save step here, so leaving those tabs writes nothing.
                switch (CurrentTab)
                {
                    case PropertiesControl.TabPageName.tpGeneral:
                        this.Savegeneraltab();
                        break;

                    case PropertiesControl.TabPageName.tpRepeat:
                        this.saveRepeatTab();
                        break;

                    case PropertiesControl.TabPageName.tpSpeed:
                        this.saveSpeedTab();
                        break;

                    case PropertiesControl.TabPageName.tpNotification:
                        this.SaveNotificationTab();
                        break;

                    case PropertiesControl.TabPageName.tpHotkey:
                        break;

                    case PropertiesControl.TabPageName.tpSecurity:
                        break;
                }
            }
            catch { }
        }
        /// <summary>
        /// SetTabFocus Load the respective tab for click and navigation
        /// </summary>
        /// <param name="tabName">Tab to load</param>
        public void SetTabFocus(PropertiesControl.TabPageName tabName)
        {
            try
            {
                // Loads the controls of the given tab from the file. It neither saves the previous
                // tab nor changes CurrentTab; saving goes through SaveCurrentTab or
                // loadpropertiesTab.
                PropertiesControl.TabPageName selectedTab = tabName;
                switch (selectedTab)
                {
                    case PropertiesControl.TabPageName.tpGeneral:
                        this.loadgeneralTab();
                        break;

                    case PropertiesControl.TabPageName.tpRepeat:
                        this.loadrepeatTab();
                        break;

                    case PropertiesControl.TabPageName.tpSpeed:
                        this.loadspeedtab();
                        break;

                    case PropertiesControl.TabPageName.tpNotification:
                        this.LoadNotificationTab();
                        break;

                    case PropertiesControl.TabPageName.tpHotkey:
                        this.LoadHotkeyTab();
                        break;

                    case PropertiesControl.TabPageName.tpSecurity:
                        this.LoadPasswordState();
                        break;
                }
            }
            catch { }
        }
        // set properties tab pages panels visibility to false
        private void HideTabPanels()
        {
            // Hides every tab panel and the side panel; loadpropertiesTab makes generalTabPanel
            // and sidePanel visible again.
            this.generalTabPanel.Visible = false;
            this.hotkeyPanel.Visible = false;
            this.schedulePanelTop.Visible = false;
            this.notificationTabPanel.Visible = false;
            this.hotkeyTabPanel.Visible = false;
            this.securityTabPanel.Visible = false;
            this.sidePanel.Visible = false;
        }
    }
}
