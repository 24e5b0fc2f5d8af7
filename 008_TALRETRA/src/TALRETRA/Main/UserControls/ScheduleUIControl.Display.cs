/*
 * Sets up the schedule-entry part of a user control, keeps the start date and time chosen for each
 * schedule type, and writes system and ROI log entries. SetPanelsToDisplay stores the parent mode
 * first, then fills the combo boxes and resets them, so every loader and reset that runs after it
 * branches on that stored mode. The duration and end-date combos are bound only in
 * ScheduleManagerDateTime mode, which is why the reset and slot methods return early in other
 * modes. CaptureScheduleValues saves the start combos under currentScheduleType,
 * RestoreScheduleValues loads the slot of the newly selected type, and SetDateTimeValues seeds one
 * or all four slot fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Automation;
using Automation.Common;
using Automation.EventWatcherLibrary;
using Automation.Common.ROI;
using TALRETRA.Main.EventWatcher;
using Automation.Common.SystemLog;
using System.IO;
namespace TALRETRA.Main.UserControls
{
	public partial class ScheduleUIControl : UserControl
	{
		/// <summary>
		/// Builds one system-log entry for the schedule being saved. The category is edited or
		/// added, chosen by isEditMode. The description is that prefix, then a comma, Desc, another
		/// comma, and the file text that SetFileNameAndPath returns. Any exception is logged under
		/// the task editor module and goes no further.
		/// </summary>
		public void SetValuesToWriteSysLog(string FullPath, string RelPath, string Desc)
		{
            try
            {
                LogXml logXml = new LogXml();
                string empty = string.Empty;
                logXml.SetDateTime();
                if (this.isEditMode)
                {
                    logXml.SysLogSubC = Convert.ToInt32(SysLogSubCat.ScheduleTaskEdited);
                    empty = logXml.ScheduleC + logXml.EditC;
                }
                else
                {
                    logXml.SysLogSubC = Convert.ToInt32(SysLogSubCat.ScheduleTaskAdd);
                    empty = logXml.ScheduleC + logXml.AddedC;
                }
                // With Desc "Nightly" this yields the Schedule+Edit (or Added) prefix followed by
                // ",Nightly," and then the path text from the next line.
                empty = empty + logXml.CommaC + Desc + logXml.CommaC;
                string selectableFileNameAndPath = logXml.SetFileNameAndPath(FullPath, RelPath);
                logXml.Description = empty + selectableFileNameAndPath;
                // FileName and the main log type are both read from logXml.FileRelPath after
                // SetFileNameAndPath has run, not from the RelPath argument directly.
                logXml.FileName = Path.GetFileName(logXml.FileRelPath);
                // The extension is trimmed and lower-cased, so ".XML" and ".xml" give the same
                // main type.
                logXml.SetSysLogMainType(Path.GetExtension(logXml.FileRelPath).Trim().ToLower());
                logXml.WriteToSystemLog();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.TASK_EDITOR, Log.LogTypes.EXCEPTION, Constants._LOG_TASKEDITORSCHEDULER_SETTINGSCHEDULEDETAILS, string.Empty, ex);
            }
        }
        /// <summary>
        /// Writes one ROI log record marking taskName as added. Its ROI value is the manual-task
        /// constant converted to double, and its rename field is empty.
        /// </summary>
        private void LogRoiTask(string taskName)
		{
			ROILogClass rOILogClass = new ROILogClass(new TaskROIProperty
			{
				taskName = taskName,
				taskStatus = TaskStatusEnum.Add,
				taskRoi = (double)ROIConstant.ManualTaskValue,
				renameTaskName = string.Empty
			});
			rOILogClass.WriteToRoiLogFile();
		}
		/// <summary>
		/// Must run before the schedule controls are used. It configures the file dialog, sizes and
		/// styles the panels for the given parent mode, then fills and resets all selection combos.
		/// Failures are logged, not rethrown.
		/// </summary>
		public void SetPanelsToDisplay(ParentMode parentMode)
		{
            try
            {
                // Stored before anything else, because LoadScheduleTypes, LoadHourLists,
                // LoadMinuteLists and ResetRepeatDefaults all read this.parentMode.
                this.parentMode = parentMode;
                this.openFileDialog.Title = Constants.MessageBoxExe;
                this.openFileDialog.InitialDirectory = this.initialFolder + "\\";
                // The filter string is built by appending formatted segments in a fixed order. The
                // two segments that follow depend on the product type and on MTPCount.
                this.openFileDialog.Filter = string.Format(Constants.SettingScheduleDetails, EnvironmentVariables.EXT_TASKFILE);
                this.openFileDialog.Filter += string.Format(Constants.SettingScheduleDetails1, Constants.MessageBoxXML);
                this.openFileDialog.Filter += string.Format(Constants.SettingScheduleDetails2, Constants.MessageBoxFileType2);
                this.openFileDialog.Filter += string.Format(Constants.SettingScheduleDetails3, Constants.MessageBoxInfo);
                this.openFileDialog.Filter += string.Format(Constants.SettingScheduleDetails4, Constants.MessageBoxAll);
                if (Routines.GetProductType() != Routines.ProductTypes.ControlRoomEdition)
                {
                    this.openFileDialog.Filter += string.Format(Constants.SettingScheduleDetails5, Constants.MessageBoxBot);
                }
                if (Routines.MTPCount > 1)
                {
                    this.openFileDialog.Filter += string.Format(Constants.SettingScheduleDetails6, Constants.MessageBoxAaprt);
                }
                // The main panel ends 10 pixels below the footer, and the control itself takes the
                // same height.
                this.mainPanel.Height = this.footerPanel.Top + this.footerPanel.Height + 10;
                base.Height = this.mainPanel.Height;
                // Outside the task editor the file panel is shown with its browse button hidden.
                if (this.parentMode != ParentMode.TaskEditor)
                {
                    this.filePanel.Visible = true;
                    this.headerLabel.Text = Constants.MessageboxTaskFilePath;
                    this.browseButton.Visible = false;
                }
                else
                {
                    this.filePanel.Visible = false;
                }
                // Only the two schedule manager modes restyle the panel. The converter panel is
                // shown only for the date-time mode and is hidden in every other mode.
                if (this.parentMode == ParentMode.ScheduleManagerDateTime || this.parentMode == ParentMode.ScheduleManagerSystem)
                {
                    if (this.parentMode == ParentMode.ScheduleManagerDateTime)
                    {
                        this.converterPanel.Visible = true;
                        this.dateTimeLabel.Text = Constants.MessageboxDateTime;
                    }
                    this.optionLabel.Location = new Point(15, this.optionLabel.Location.Y);
                    this.mainPanel.BackColor = this.panelBackColor;
                    this.mainPanel.OuterBorderColor = this.panelBorderColor;
                    this.mainPanel.IsRoundedPanel = this.isPanelRounded;
                    // Right-aligns cancelButton 5 pixels inside the button row and places
                    // cancelButton2 10 pixels to its left. For example, a row at X 0 with width
                    // 400 and 80-pixel buttons puts cancelButton at 315 and cancelButton2 at 225.
                    this.cancelButton.Location = new Point(this.buttonRowPanel.Location.X + this.buttonRowPanel.Width - this.cancelButton.Width - 5, this.cancelButton.Location.Y);
                    this.cancelButton2.Location = new Point(this.cancelButton.Location.X - this.cancelButton2.Width - 10, this.cancelButton2.Location.Y);
                }
                else
                {
                    this.converterPanel.Visible = false;
                }
                // The lists are bound before the resets below, because ResetToCurrentDateTime and
                // ResetRepeatDefaults assign SelectedValue on these combos.
                this.LoadHourLists();
                this.LoadMinuteLists();
                this.PopulateDateControls();
                this.PopulateDayOfYearControl();
                this.PopulateWeekOfYearControl();
                this.PopulateDayOfMonthControl();
                this.PopulateWhichWeekControl();
                this.PopulateDaysOfWeekControl();
                this.PopulateRepeatUnitControl();
                this.LoadScheduleTypes();
                this.ResetToCurrentDateTime();
                this.ResetRepeatDefaults();
                this.scheduleTypeCombo.Select();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.TASK_EDITOR, Log.LogTypes.EXCEPTION, Constants._LOG_TASKEDITORSCHEDULER_SETTINGPARENT, string.Empty, ex);
            }
        }
        /// <summary>
        /// Reacts to a schedule type change. When isEditing is set, it only clears that flag, so
        /// exactly one call is skipped. Otherwise it clears the description, resets the start
        /// fields in task-editor mode, and in date-time mode enables or disables the end-date
        /// options.
        /// </summary>
        private void UpdateRepeatControls()
		{
            if (this.isEditing)
            {
                this.isEditing = false;
                return;
            }
            this.descriptionTextBox.Text = "";
            if (this.parentMode == ParentMode.TaskEditor)
            {
                this.ResetToCurrentDateTime();
            }
            // OneTimeOnly disables the end date. For other types the end-time panel is re-enabled
            // only when its check box is ticked; an unticked box leaves the panel as it was.
            if (this.parentMode == ParentMode.ScheduleManagerDateTime)
            {
                if ((ScheduleMethods.ScheduleType)this.scheduleTypeCombo.SelectedValue == ScheduleMethods.ScheduleType.OneTimeOnly)
                {
                    this.endDateCheck.Enabled = false;
                    this.endTimeOptionsPanel.Enabled = false;
                }
                else
                {
                    this.endDateCheck.Enabled = true;
                    if (this.endDateCheck.Checked)
                    {
                        this.endTimeOptionsPanel.Enabled = true;
                    }
                }
                this.scheduleTypeCombo.Select();
            }
        }
        /// <summary>
        /// Sets the start combos to the current local time and puts the daily, weekly and
        /// month/week selectors back to their defaults: every day, interval disabled, all months
        /// selected, no weeks selected.
        /// </summary>
        private void ResetToCurrentDateTime()
		{
            DateTime now = DateTime.Now;
            this.startHourCombo.SelectedValue = now.Hour;
            this.startMinuteCombo.SelectedValue = now.Minute;
            this.startDayCombo.SelectedValue = now.Day;
            this.startMonthCombo.SelectedValue = now.Month;
            // The year goes through SetYearComboValue by ref rather than a direct SelectedValue
            // assignment.
            this.SetYearComboValue(ref this.startYearCombo, now.Year);
            this.dailyEveryDayRadio.Select();
            this.dailyIntervalCombo.Enabled = false;
            this.weekRadio.Select();
            this.SelectAllMonths();
            this.DeselectAllWeeks();
        }
        /// <summary>
        /// Runs only in date-time mode, because the end, duration and repeat combos receive data
        /// sources only in that mode.
        /// </summary>
        private void ResetRepeatDefaults()
		{
            if (this.parentMode != ParentMode.ScheduleManagerDateTime)
            {
                return;
            }
            DateTime now = DateTime.Now;
            this.endDayCombo.SelectedValue = now.Day;
            this.endMonthCombo.SelectedValue = now.Month;
            this.SetYearComboValue(ref this.endYearCombo, now.Year);
            this.durationHoursCombo.SelectedValue = 1;
            this.durationMinutesCombo.SelectedValue = 0;
            // At 23:xx this selects 24, the extra entry that LoadHourLists adds only to
            // durationLimitHoursCombo.
            this.durationLimitHoursCombo.SelectedValue = now.Hour + 1;
            this.durationLimitMinutesCombo.SelectedValue = now.Minute;
            this.repeatUnitCombo.SelectedValue = ScheduleUIControl.RepeatHoursMinutes.Minutes;
            this.repeatIntervalBox.Text = Constants._USERCNTRLEVnTSETTINGDETAILSMINS;
            this.durationAlternateRadio.Checked = true;
            // Repeat and end date start unticked, with their option panels disabled to match.
            this.repeatCheck.Checked = false;
            this.endDateCheck.Checked = false;
            this.repeatOptionsPanel.Enabled = false;
            this.endTimeOptionsPanel.Enabled = false;
        }
        /// <summary>
        /// Saves the current start combos into the slot of the schedule type that was active
        /// before, currentScheduleType. Any exception, such as a null SelectedValue failing the int
        /// cast, abandons the capture silently.
        /// </summary>
        private void CaptureScheduleValues()
		{
            if (this.parentMode != ParentMode.ScheduleManagerDateTime)
            {
                return;
            }
            try
            {
                PanelSlot slot = new PanelSlot(0);
                slot.SetValues((int)this.startHourCombo.SelectedValue, (int)this.startMinuteCombo.SelectedValue, (int)this.startDayCombo.SelectedValue, (int)this.startMonthCombo.SelectedValue, (int)this.startYearCombo.SelectedValue);
                // A slot whose year reads 0 is not stored, so the previously saved slot is kept.
                if (slot.Year == 0)
                {
                    return;
                }
                // Monthly and MonthlyDOW share one slot. Types not listed here store nothing.
                switch (this.currentScheduleType)
                {
                    case ScheduleMethods.ScheduleType.Daily:
                        this.firstSlot = slot;
                        break;
                    case ScheduleMethods.ScheduleType.Weekly:
                        this.secondSlot = slot;
                        break;
                    case ScheduleMethods.ScheduleType.Monthly:
                    case ScheduleMethods.ScheduleType.MonthlyDOW:
                        this.monthlySchedule = slot;
                        break;
                    case ScheduleMethods.ScheduleType.OneTimeOnly:
                        this.fourthSlot = slot;
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Loads the saved start values for the type now selected in scheduleTypeCombo. Exceptions
        /// are swallowed.
        /// </summary>
        private void RestoreScheduleValues()
		{
            if (this.parentMode != ParentMode.ScheduleManagerDateTime)
            {
                return;
            }
            try
            {
                PanelSlot slot = new PanelSlot(0);
                switch ((ScheduleMethods.ScheduleType)this.scheduleTypeCombo.SelectedValue)
                {
                    case ScheduleMethods.ScheduleType.Daily:
                        slot = this.firstSlot;
                        break;
                    case ScheduleMethods.ScheduleType.Weekly:
                        slot = this.secondSlot;
                        break;
                    case ScheduleMethods.ScheduleType.Monthly:
                    case ScheduleMethods.ScheduleType.MonthlyDOW:
                        slot = this.monthlySchedule;
                        break;
                    case ScheduleMethods.ScheduleType.OneTimeOnly:
                        slot = this.fourthSlot;
                        break;
                }
                // Only a slot with a positive year is applied. currentScheduleType is updated only
                // in that case, so CaptureScheduleValues otherwise keeps filing under the earlier
                // type.
                if (slot.Year > 0)
                {
                    this.startHourCombo.SelectedValue = slot.Hour;
                    this.startMinuteCombo.SelectedValue = slot.Minute2;
                    this.startDayCombo.SelectedValue = slot.Day2;
                    this.startMonthCombo.SelectedValue = slot.Month;
                    this.SetYearComboValue(ref this.startYearCombo, slot.Year);
                    this.currentScheduleType = (ScheduleMethods.ScheduleType)this.scheduleTypeCombo.SelectedValue;
                }
            }
            catch (Exception)
            {
            }
        }
		/// <summary>
		/// Copies the current start combos into the slots. With the default isSetAllValues every
		/// type's slot receives them. Otherwise only the slot for scheduleType does, and Select or
		/// unlisted types change nothing.
		/// </summary>
		public void SetDateTimeValues(bool isSetAllValues = true, ScheduleMethods.ScheduleType scheduleType = ScheduleMethods.ScheduleType.Select)
		{
			if (this.parentMode != ParentMode.ScheduleManagerDateTime)
			{
				return;
			}
			try
			{
				PanelSlot slot = new PanelSlot(0);
				slot.SetValues((int)this.startHourCombo.SelectedValue, (int)this.startMinuteCombo.SelectedValue, (int)this.startDayCombo.SelectedValue, (int)this.startMonthCombo.SelectedValue, (int)this.startYearCombo.SelectedValue);
				if (isSetAllValues)
				{
					this.firstSlot = slot;
					this.secondSlot = slot;
					this.monthlySchedule = slot;
					this.fourthSlot = slot;
				}
				else
				{
                    switch (scheduleType)
                    {
                        case ScheduleMethods.ScheduleType.Daily:
                            this.firstSlot = slot;
                            break;
                        case ScheduleMethods.ScheduleType.Weekly:
                            this.secondSlot = slot;
                            break;
                        case ScheduleMethods.ScheduleType.Monthly:
                        case ScheduleMethods.ScheduleType.MonthlyDOW:
                            this.monthlySchedule = slot;
                            break;
                        case ScheduleMethods.ScheduleType.OneTimeOnly:
                            this.fourthSlot = slot;
                            break;
                        default:
                            break;
                    }
                }
                // Focus moves to the name box after the slots are updated. If an exception occurs
                // first, focus does not move.
                this.nameTextBox.Focus();
            }
            catch (Exception)
            {
            }
		}
		/// <summary>
		/// Index 0 is the first entry the binding in LoadScheduleTypes produced, and that entry
		/// differs by parent mode.
		/// </summary>
		public void ResetScheduleTypeSelection(bool select = true)
		{
                this.scheduleTypeCombo.SelectedIndex = 0;
                if (select)
                {
                    this.scheduleTypeCombo.Select();
                }
		}
		/// <summary>
		/// Fills scheduleTypeCombo with the types allowed in the current mode. The task editor gets
		/// a leading Select entry plus all types. Date-time mode gets the four calendar types.
		/// System mode gets the startup and log-on types, and the idle type only on systems older
		/// than Vista.
		/// </summary>
		private void LoadScheduleTypes()
		{
			try
			{
				Dictionary<ScheduleMethods.ScheduleType, string> dictionary = new Dictionary<ScheduleMethods.ScheduleType, string>();
				if (this.parentMode == ParentMode.TaskEditor)
				{
					dictionary.Add(ScheduleMethods.ScheduleType.Select, Constants._USERCNTRLEVnTSETTINGSELECT);
				}
				if (this.parentMode == ParentMode.TaskEditor || this.parentMode == ParentMode.ScheduleManagerDateTime)
				{
					dictionary.Add(ScheduleMethods.ScheduleType.Daily, this.MsgOnceADay);
					dictionary.Add(ScheduleMethods.ScheduleType.Weekly, this.MsgOnceAWeek);
					dictionary.Add(ScheduleMethods.ScheduleType.Monthly, this.Msgonceamonth);
					dictionary.Add(ScheduleMethods.ScheduleType.OneTimeOnly, this.OneTimeOnly);
				}
				if (this.parentMode == ParentMode.TaskEditor || this.parentMode == ParentMode.ScheduleManagerSystem)
				{
					dictionary.Add(ScheduleMethods.ScheduleType.ComputerStarts, this.ComputerStarts);
					dictionary.Add(ScheduleMethods.ScheduleType.LogOn, this.LogOn);
					if (!GlobalMembers.IsVistaOrHigherOS())
					{
						dictionary.Add(ScheduleMethods.ScheduleType.ComputerIdle, this.ComputerIdle);
					}
				}
				// This flag is true only while DataSource is being assigned, which is when the
				// binding itself changes the selection.
				this.isBindingScheduleTypes = true;
				this.scheduleTypeCombo.ValueMember = "Key";
				this.scheduleTypeCombo.DisplayMember = "Value";
				this.scheduleTypeCombo.DataSource = new BindingSource(dictionary, null);
				this.isBindingScheduleTypes = false;
				// Setting -1 first guarantees that the following assignment of index 0 is a real
				// selection change, even if index 0 was already selected.
				if (this.parentMode != ParentMode.TaskEditor)
				{
					this.scheduleTypeCombo.SelectedIndex = -1;
				}
				this.scheduleTypeCombo.SelectedIndex = 0;
				// Clearing does not empty the combo, because BindingSource copies an enumerable
				// that is not a list into its own list when it is bound.
				dictionary.Clear();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.TASK_EDITOR, Log.LogTypes.EXCEPTION, Constants._LOG_TASKEDITORSCHEDULER_LOADSCHEDULER, string.Empty, ex);
			}
		}
		/// <summary>
		/// Binds hour lists with keys 0–23 and two-digit text. In date-time mode the duration hours
		/// combo also gets 0–23, and the duration limit combo additionally gets key 24.
		/// </summary>
		private void LoadHourLists()
		{
			try
			{
				Dictionary<int, string> dictionary = new Dictionary<int, string>();
				for (int i = 0; i < 24; i++)
				{
					// Single digits get a leading zero: 7 shows as "07", while 12 stays "12".
					dictionary.Add(i, (i < 10) ? ("0" + i.ToString()) : i.ToString());
				}
				this.startHourCombo.ValueMember = "Key";
				this.startHourCombo.DisplayMember = "Value";
				this.startHourCombo.DataSource = new BindingSource(dictionary, null);
				if (this.parentMode == ParentMode.ScheduleManagerDateTime)
				{
					this.durationHoursCombo.ValueMember = "Key";
					this.durationHoursCombo.DisplayMember = "Value";
					this.durationHoursCombo.DataSource = new BindingSource(dictionary, null);
					// Added after durationHoursCombo is bound, so only durationLimitHoursCombo
					// contains entry 24.
					dictionary.Add(24, Constants.MessageBoxNone24);
					this.durationLimitHoursCombo.ValueMember = "Key";
					this.durationLimitHoursCombo.DisplayMember = "Value";
					this.durationLimitHoursCombo.DataSource = new BindingSource(dictionary, null);
				}
				dictionary.Clear();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.TASK_EDITOR, Log.LogTypes.EXCEPTION, Constants._LOG_TASKEDITORSCHEDULER_SHOWHOUR, string.Empty, ex);
			}
		}
		/// <summary>
		/// Binds 0–59 with two-digit text to the start minute combo. In date-time mode both
		/// duration minute combos get the same list.
		/// </summary>
		private void LoadMinuteLists()
		{
			try
			{
				Dictionary<int, string> dictionary = new Dictionary<int, string>();
				for (int i = 0; i < 60; i++)
				{
					dictionary.Add(i, (i < 10) ? ("0" + i.ToString()) : i.ToString());
				}
				this.startMinuteCombo.ValueMember = "Key";
				this.startMinuteCombo.DisplayMember = "Value";
				this.startMinuteCombo.DataSource = new BindingSource(dictionary, null);
				if (this.parentMode == ParentMode.ScheduleManagerDateTime)
				{
					this.durationLimitMinutesCombo.ValueMember = "Key";
					this.durationLimitMinutesCombo.DisplayMember = "Value";
					this.durationLimitMinutesCombo.DataSource = new BindingSource(dictionary, null);
					this.durationMinutesCombo.ValueMember = "Key";
					this.durationMinutesCombo.DisplayMember = "Value";
					this.durationMinutesCombo.DataSource = new BindingSource(dictionary, null);
				}
				dictionary.Clear();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.TASK_EDITOR, Log.LogTypes.EXCEPTION, Constants._LOG_TASKEDITORSCHEDULER_SHOWMINUTES, string.Empty, ex);
			}
		}
	}
}
