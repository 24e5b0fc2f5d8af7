/*
 * Loads a stored schedule into the editing controls of the schedule control and keeps those
 * controls consistent. OnEdit finds the schedule name (from the selected list item or from the
 * ScheduleName property), fetches its trigger, and fills the shared start, end, repeat and
 * duration controls from it. The trigger's runtime type name decides which controls are filled.
 * SetMonthChecks, SetDayOfWeekChecks, SetYearComboValue and UpdateDurationControls are helpers
 * that OnEdit calls, and SetStartDate and SetStartTime reuse the same year-combo logic. The
 * isEditing flag is raised for the whole load and cleared at the end.
 */
namespace TALRETRA.Main.UserControls
{
    using TALRETRA.CustomControls;
    using TALRETRA.Main.EventWatcher;
    using Automation.Common;
    using Automation.EventWatcherLibrary.Schedules;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class ScheduleUIControl : UserControl
    {
        // Methods
        public string OnEdit()
        {
            // isEditing stays true while controls are filled programmatically and is cleared only
            // at the normal end of the method. The two early returns below exit before that point,
            // so they also skip recording oldTaskPath.
            this.isEditing = true;
            this.IsEdit = true;
            // str is the message returned to the caller. It stays empty on success, when no
            // schedule name is found, and when a load error is caught and logged.
            string str = string.Empty;
            string scheduleName = string.Empty;
            bool checkEndDate = false;
            // These hold the trigger's end date, repeat interval and duration, collected in the
            // switch below. They are applied only afterwards, and only in ScheduleManagerDateTime
            // mode.
            DateTime now = DateTime.Now;
            int durationMinutes = 0;
            int intervalMinutes = 0;
            try
            {
                if (this.parentMode == ParentMode.ScheduleManagerTime)
                {
                    // In this mode the name comes from the Tag of the first selected list item.
                    // With nothing selected the name stays empty and the whole load is skipped.
                    if ((this.ScheduleList.Items.Count > 0) && (this.ScheduleList.SelectedItems.Count > 0))
                    {
                        scheduleName = this.ScheduleList.SelectedItems[0].Tag.ToString();
                    }
                }
                else
                {
                    scheduleName = this.ScheduleName;
                    // Exactly one leading backslash is removed before the path is shown and
                    // prefixed. For example, TaskPath "\Jobs\A" with initialFolder "Root" shows
                    // "Jobs\A" in the name box and becomes "Root\Jobs\A".
                    if (this.TaskPath.StartsWith(@"\"))
                    {
                        this.TaskPath = this.TaskPath.Substring(1);
                    }
                    this.nameTextBox.Text = this.TaskPath;
                    this.TaskPath = this.initialFolder + @"\" + this.TaskPath;
                }
                if (!string.IsNullOrEmpty(scheduleName))
                {
                    Trigger triggerData = this.currentSchedule.getScheduleDataByName(scheduleName);
                    // If the name has no trigger, the method returns at once. The error message is
                    // set only outside ScheduleManagerTime mode, so in that mode the caller
                    // receives an empty string.
                    if (triggerData == null)
                    {
                        if (this.parentMode != ParentMode.ScheduleManagerTime)
                        {
                            str = "Selected Identifier does not exist. Please check the Task Scheduler.";
                        }
                        return str;
                    }
                    if (this.parentMode == ParentMode.ScheduleManagerDateTime)
                    {
                        string scheduleData = this.currentSchedule.GetScheduleData(scheduleName);
                        if (!string.IsNullOrEmpty(scheduleData))
                        {
                            string[] dataParts = scheduleData.Split(new char[] { '|' });
                            string storedType = this.currentSchedule.GetScheduleType(scheduleName);
                            string startText = string.Empty;
                            // The completion check runs only when the stored type contains none of
                            // the three table strings. For the other types, the first '|' field of
                            // the schedule data is read as the start date-time.
                            if (!storedType.Contains(StringTable.Features.e1tGXC4dm57(151556)) && !storedType.Contains(StringTable.Features.e1tGXC4dm57(151620)) && !storedType.Contains(StringTable.Features.e1tGXC4dm57(151672)))
                            {
                                startText = dataParts[0];
                                DateTime minValue = DateTime.MinValue;
                                DateTime parsedStart = minValue;
                                // The check needs a start date that parses exactly in the system
                                // format and whose text equals DateTime.MinValue's text. Such a
                                // schedule counts as completed: it is deleted and the message is
                                // returned instead of loading the editor.
                                if (DateTime.TryParseExact(startText, ScheduleMethods.SystemDateTimeFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedStart) && (parsedStart.ToString() == minValue.ToString()))
                                {
                                    this.currentSchedule.DeleteScheduleByName(scheduleName);
                                    str = "Selected identifier is in completed stage. Deleting the schedule.";
                                    return str;
                                }
                            }
                        }
                    }
                    // This runs before any per-type values are written, so the switch below fills
                    // controls after this call rather than before it.
                    this.SetDateTimeValues(true, ScheduleMethods.ScheduleType.Select);
                    string scheduleTypeString = triggerData.GetType().Name;
                    // The case is chosen by the trigger's exact runtime type name. A trigger type
                    // with any other name matches no case, and the schedule type combo keeps
                    // whatever value it had.
                    switch (scheduleTypeString)
                    {
                        case "DailyTrigger":
                        {
                            DailyTrigger trigger2 = (DailyTrigger) triggerData;
                            this.startHourCombo.SelectedValue = (int) trigger2.StartHour;
                            this.startMinuteCombo.SelectedValue = (int) trigger2.StartMinute;
                            this.startDayCombo.SelectedValue = trigger2.BeginDate.Day;
                            this.startMonthCombo.SelectedValue = trigger2.BeginDate.Month;
                            this.SetYearComboValue(ref this.startYearCombo, trigger2.BeginDate.Year);
                            this.dailyIntervalCombo.SelectedValue = (int) trigger2.DaysInterval;
                            checkEndDate = trigger2.HasEndDate;
                            now = trigger2.EndDate;
                            intervalMinutes = trigger2.IntervalMinutes;
                            durationMinutes = trigger2.DurationMinutes;
                            // An interval of exactly one day selects the every-day radio. Any
                            // other interval selects the every-N-days radio and enables its
                            // interval combo so the stored count stays editable.
                            if (trigger2.DaysInterval == 1)
                            {
                                this.dailyEveryDayRadio.Checked = true;
                            }
                            else
                            {
                                this.dailyEveryNDaysRadio.Checked = true;
                                this.dailyIntervalCombo.Enabled = true;
                            }
                            this.scheduleTypeCombo.SelectedValue = ScheduleMethods.ScheduleType.Daily;
                            break;
                        }
                        case "WeeklyTrigger":
                        {
                            WeeklyTrigger trigger3 = (WeeklyTrigger) triggerData;
                            this.startHourCombo.SelectedValue = (int) trigger3.StartHour;
                            this.startMinuteCombo.SelectedValue = (int) trigger3.StartMinute;
                            this.weeklyIntervalCombo.SelectedValue = (int) trigger3.WeeksInterval;
                            this.startDayCombo.SelectedValue = trigger3.BeginDate.Day;
                            this.startMonthCombo.SelectedValue = trigger3.BeginDate.Month;
                            this.SetYearComboValue(ref this.startYearCombo, trigger3.BeginDate.Year);
                            checkEndDate = trigger3.HasEndDate;
                            now = trigger3.EndDate;
                            intervalMinutes = trigger3.IntervalMinutes;
                            durationMinutes = trigger3.DurationMinutes;
                            // The string form of the trigger's weekday set is matched by
                            // substring, one day at a time, in SetDayOfWeekChecks.
                            string weekdays = trigger3.WeekDays.ToString();
                            this.SetDayOfWeekChecks(weekdays);
                            this.scheduleTypeCombo.SelectedValue = ScheduleMethods.ScheduleType.Weekly;
                            break;
                        }
                        case "RunOnceTrigger":
                        {
                            RunOnceTrigger trigger4 = (RunOnceTrigger) triggerData;
                            this.startHourCombo.SelectedValue = (int) trigger4.StartHour;
                            this.startMinuteCombo.SelectedValue = (int) trigger4.StartMinute;
                            this.startDayCombo.SelectedValue = trigger4.BeginDate.Day;
                            this.startMonthCombo.SelectedValue = trigger4.BeginDate.Month;
                            this.SetYearComboValue(ref this.startYearCombo, trigger4.BeginDate.Year);
                            checkEndDate = trigger4.HasEndDate;
                            now = trigger4.EndDate;
                            intervalMinutes = trigger4.IntervalMinutes;
                            durationMinutes = trigger4.DurationMinutes;
                            // A one-time trigger gets its end-date checkbox disabled. This is the
                            // only case that changes that control's enabled state.
                            this.endDateCheck.Enabled = false;
                            this.scheduleTypeCombo.SelectedValue = ScheduleMethods.ScheduleType.OneTimeOnly;
                            break;
                        }
                        case "MonthlyTrigger":
                        {
                            MonthlyTrigger trigger5 = (MonthlyTrigger) triggerData;
                            this.startHourCombo.SelectedValue = (int) trigger5.StartHour;
                            this.startMinuteCombo.SelectedValue = (int) trigger5.StartMinute;
                            // The week radio marks the day-of-month layout. The day number for
                            // monthlyWeekCombo is not read from the trigger but looked up by
                            // schedule name through a fresh ScheduleMethods instance.
                            this.weekRadio.Checked = true;
                            this.startDayCombo.SelectedValue = trigger5.BeginDate.Day;
                            this.startMonthCombo.SelectedValue = trigger5.BeginDate.Month;
                            this.SetYearComboValue(ref this.startYearCombo, trigger5.BeginDate.Year);
                            checkEndDate = trigger5.HasEndDate;
                            now = trigger5.EndDate;
                            intervalMinutes = trigger5.IntervalMinutes;
                            durationMinutes = trigger5.DurationMinutes;
                            string months = trigger5.Months.ToString();
                            this.SetMonthChecks(months);
                            this.scheduleTypeCombo.SelectedValue = ScheduleMethods.ScheduleType.Monthly;
                            ScheduleMethods methods = new ScheduleMethods();
                            this.monthlyWeekCombo.SelectedValue = methods.GetDayOfMonth(scheduleName);
                            break;
                        }
                        case "MonthlyDOWTrigger":
                        {
                            MonthlyDOWTrigger trigger6 = (MonthlyDOWTrigger) triggerData;
                            this.startHourCombo.SelectedValue = (int) trigger6.StartHour;
                            this.startMinuteCombo.SelectedValue = (int) trigger6.StartMinute;
                            // Here the weekday set and the week-of-month value are bound directly
                            // as combo values. WhichWeeks is cast to WhichWeek so that it matches
                            // the combo's value type.
                            this.monthlyDowCombo.SelectedValue = trigger6.WeekDays;
                            this.dayOfMonthCombo.SelectedValue = (WhichWeek) trigger6.WhichWeeks;
                            // dayRadio selects the day-of-week monthly layout, as opposed to the
                            // weekRadio used by MonthlyTrigger.
                            this.dayRadio.Checked = true;
                            this.startDayCombo.SelectedValue = trigger6.BeginDate.Day;
                            this.startMonthCombo.SelectedValue = trigger6.BeginDate.Month;
                            this.SetYearComboValue(ref this.startYearCombo, trigger6.BeginDate.Year);
                            checkEndDate = trigger6.HasEndDate;
                            now = trigger6.EndDate;
                            intervalMinutes = trigger6.IntervalMinutes;
                            durationMinutes = trigger6.DurationMinutes;
                            string str4 = trigger6.Months.ToString();
                            this.SetMonthChecks(str4);
                            this.scheduleTypeCombo.SelectedValue = ScheduleMethods.ScheduleType.Monthly;
                            break;
                        }
                        case "OnIdleTrigger":
                        {
                            // Idle schedule data is '|' separated. The description box is filled
                            // only when there is a second field, so data without a '|' leaves the
                            // description unchanged.
                            string[] strArray2 = this.currentSchedule.GetIdleScheduleData(scheduleName).Split(new char[] { '|' });
                            if (strArray2.Length > 1)
                            {
                                this.descriptionTextBox.Text = strArray2[1];
                            }
                            this.scheduleTypeCombo.SelectedValue = ScheduleMethods.ScheduleType.ComputerIdle;
                            break;
                        }
                        case "OnSystemStartTrigger":
                        {
                            this.scheduleTypeCombo.SelectedValue = ScheduleMethods.ScheduleType.ComputerStarts;
                            break;
                        }
                        case "OnLogonTrigger":
                        {
                            this.scheduleTypeCombo.SelectedValue = ScheduleMethods.ScheduleType.LogOn;
                            break;
                        }
                    }
                    // End date, repeat and duration are applied only in ScheduleManagerDateTime
                    // mode. SetDateTimeValues is called again with the schedule type just chosen
                    // by the switch, before those values are written.
                    if (this.parentMode == ParentMode.ScheduleManagerDateTime)
                    {
                        this.SetDateTimeValues(false, (ScheduleMethods.ScheduleType) this.scheduleTypeCombo.SelectedValue);
                        if (checkEndDate)
                        {
                            this.endDateCheck.Checked = true;
                            this.endDayCombo.SelectedValue = now.Day;
                            this.endMonthCombo.SelectedValue = now.Month;
                            this.SetYearComboValue(ref this.endYearCombo, now.Year);
                        }
                        if (intervalMinutes > 0)
                        {
                            this.repeatCheck.Checked = true;
                            // An interval that is a whole number of hours is shown in hours,
                            // otherwise in minutes. For example, 120 becomes 2 Hours, while 90
                            // stays 90 Minutes.
                            if ((intervalMinutes % 60) == 0)
                            {
                                intervalMinutes = intervalMinutes / 60;
                                this.repeatUnitCombo.SelectedValue = RepeatHoursMinutes.Hours;
                            }
                            else
                            {
                                this.repeatUnitCombo.SelectedValue = RepeatHoursMinutes.Minutes;
                            }
                            this.repeatIntervalBox.Text = intervalMinutes.ToString();
                            // isDurationLimitHours is the flag last stored by
                            // UpdateDurationControls. It decides which pair of combos gets the
                            // duration. For example, 150 minutes is shown as 2 hours and 30
                            // minutes.
                            if (this.isDurationLimitHours)
                            {
                                this.durationLimitRadio.Checked = true;
                                this.durationLimitHoursCombo.SelectedValue = durationMinutes / 60;
                                this.durationLimitMinutesCombo.SelectedValue = durationMinutes % 60;
                            }
                            else
                            {
                                this.durationAlternateRadio.Checked = true;
                                this.durationHoursCombo.SelectedValue = durationMinutes / 60;
                                this.durationMinutesCombo.SelectedValue = durationMinutes % 60;
                            }
                            // Passing false only re-syncs which duration combos are enabled with
                            // the checked radio, leaving the values just loaded in place.
                            this.UpdateDurationControls(false);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure during loading is logged and swallowed. Control then continues to
                // the lines below with whatever controls were already filled.
                Log.Write(Log.Modules.Schedule, Log.LogTypes.Error, "Error while loading schedule's task details", string.Empty, exception);
            }
            // oldTaskPath keeps the path as it stood after loading, including the folder prefix
            // added in the non-list mode.
            this.oldTaskPath = this.TaskPath;
            this.isEditing = false;
            return str;
        }

        /// <summary>
        /// Each month name is tested as a substring of the given text, and one checkbox is set or
        /// cleared per test. Every month's checkbox is therefore written on every call, and a month
        /// that is absent unchecks a box left over from an earlier load.
        /// </summary>
        private void SetMonthChecks(string months)
        {
            if (months.Contains(MonthsOfTheYear.January.ToString()))
            {
                this.januaryCheck.Checked = true;
            }
            else
            {
                this.januaryCheck.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.February.ToString()))
            {
                this.februaryCheck.Checked = true;
            }
            else
            {
                this.februaryCheck.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.March.ToString()))
            {
                this.decemberCheck.Checked = true;
            }
            else
            {
                this.decemberCheck.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.April.ToString()))
            {
                this.aprilCheck.Checked = true;
            }
            else
            {
                this.aprilCheck.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.May.ToString()))
            {
                this.januaryCheck2.Checked = true;
            }
            else
            {
                this.januaryCheck2.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.June.ToString()))
            {
                this.juneCheck.Checked = true;
            }
            else
            {
                this.juneCheck.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.July.ToString()))
            {
                this.julyCheck.Checked = true;
            }
            else
            {
                this.julyCheck.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.August.ToString()))
            {
                this.augustCheck.Checked = true;
            }
            else
            {
                this.augustCheck.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.September.ToString()))
            {
                this.novemberCheck.Checked = true;
            }
            else
            {
                this.novemberCheck.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.October.ToString()))
            {
                this.aprilCheck2.Checked = true;
            }
            else
            {
                this.aprilCheck2.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.November.ToString()))
            {
                this.augustCheck2.Checked = true;
            }
            else
            {
                this.augustCheck2.Checked = false;
            }
            if (months.Contains(MonthsOfTheYear.December.ToString()))
            {
                this.decemberCheck2.Checked = true;
            }
            else
            {
                this.decemberCheck2.Checked = false;
            }
        }

        /// <summary>
        /// Works like SetMonthChecks but for weekday names: one checkbox is set or cleared for each
        /// day found or not found in the text, so all seven boxes are rewritten on every call.
        /// </summary>
        private void SetDayOfWeekChecks(string weekdays)
        {
            if (weekdays.Contains(DaysOfTheWeek.Monday.ToString()))
            {
                this.mondayCheck.Checked = true;
            }
            else
            {
                this.mondayCheck.Checked = false;
            }
            if (weekdays.Contains(DaysOfTheWeek.Tuesday.ToString()))
            {
                this.tuesdayCheck.Checked = true;
            }
            else
            {
                this.tuesdayCheck.Checked = false;
            }
            if (weekdays.Contains(DaysOfTheWeek.Wednesday.ToString()))
            {
                this.wednesdayCheck.Checked = true;
            }
            else
            {
                this.wednesdayCheck.Checked = false;
            }
            if (weekdays.Contains(DaysOfTheWeek.Thursday.ToString()))
            {
                this.sundayCheck.Checked = true;
            }
            else
            {
                this.sundayCheck.Checked = false;
            }
            if (weekdays.Contains(DaysOfTheWeek.Friday.ToString()))
            {
                this.fridayCheck.Checked = true;
            }
            else
            {
                this.fridayCheck.Checked = false;
            }
            if (weekdays.Contains(DaysOfTheWeek.Saturday.ToString()))
            {
                this.saturdayCheck.Checked = true;
            }
            else
            {
                this.saturdayCheck.Checked = false;
            }
            // The condition is negated here, but the outcome matches the other blocks: the
            // checkbox is checked only when Sunday's name appears in the text.
            if (!weekdays.Contains(DaysOfTheWeek.Sunday.ToString()))
            {
                this.mondayCheck2.Checked = false;
            }
            else
            {
                this.mondayCheck2.Checked = true;
            }
        }

        /// <summary>
        /// Public setter for the start date controls. The year goes through SetYearComboValue, so a
        /// year missing from the combo is added instead of being lost.
        /// </summary>
        public void SetStartDate(DateTime startDate)
        {
            this.startDayCombo.SelectedValue = startDate.Day;
            this.startMonthCombo.SelectedValue = startDate.Month;
            this.SetYearComboValue(ref this.startYearCombo, startDate.Year);
        }

        /// <summary>
        /// Sets only the hour and minute combos. Seconds and the date part of the argument are
        /// ignored.
        /// </summary>
        public void SetStartTime(DateTime startTime)
        {
            this.startHourCombo.SelectedValue = startTime.Hour;
            this.startMinuteCombo.SelectedValue = startTime.Minute;
        }

        /// <summary>
        /// Enables exactly one pair of duration combos, chosen by durationLimitRadio, and stores
        /// the choice in isDurationLimitHours for OnEdit to read.
        /// </summary>
        private void UpdateDurationControls(bool setvalue)
        {
            bool check = this.durationLimitRadio.Checked;
            this.durationHoursCombo.Enabled = !check;
            this.durationMinutesCombo.Enabled = !check;
            this.durationLimitHoursCombo.Enabled = check;
            this.durationLimitMinutesCombo.Enabled = check;
            this.isDurationLimitHours = check;
            // With setvalue true, both pairs are reset to defaults: a one-hour duration, and a
            // limit one hour past the current hour at the current minute.
            if (setvalue)
            {
                this.durationHoursCombo.SelectedValue = 1;
                this.durationMinutesCombo.SelectedValue = 0;
                this.durationLimitHoursCombo.SelectedValue = DateTime.Now.Hour + 1;
                this.durationLimitMinutesCombo.SelectedValue = DateTime.Now.Minute;
            }
        }

        /// <summary>
        /// Select and then Focus move the caret and input focus onto the schedule type combo.
        /// </summary>
        public void SelectScheduleTypeCombo()
        {
            this.scheduleTypeCombo.Select();
            this.scheduleTypeCombo.Focus();
        }

        /// <summary>
        /// Selects a year in a combo bound to int/string pairs. If the year is not among the items,
        /// the binding is rebuilt with the year added first.
        /// </summary>
        private void SetYearComboValue(ref AACombobox comboControl, int value)
        {
            try
            {
                comboControl.SelectedValue = value;
                // A SelectedIndex of -1 after the assignment means the value is not bound. For
                // example, with 2020 to 2030 listed and value 2015, the new source is 2015
                // followed by 2020 through 2030, and 2015 is then selected.
                if (comboControl.SelectedIndex == -1)
                {
                    Dictionary<int, string> innerHashT = new Dictionary<int, string>();
                    innerHashT.Add(value, value.ToString());
                    // The existing items are read as KeyValuePair<int, string>, so the combo must
                    // already be bound to such pairs. Any failure here, including a duplicate key,
                    // is caught and logged.
                    foreach (KeyValuePair<int, string> kv in comboControl.Items)
                    {
                        innerHashT.Add(kv.Key, kv.Value);
                    }
                    // The DataSource is cleared before ValueMember and DisplayMember are set, so
                    // the new members apply when the dictionary is bound.
                    comboControl.DataSource = null;
                    comboControl.ValueMember = "Key";
                    comboControl.DisplayMember = "Value";
                    comboControl.DataSource = new BindingSource(innerHashT, null);
                    comboControl.SelectedValue = value;
                }
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.Schedule, Log.LogTypes.Error, "Error while inserting value in combo-box", string.Empty, exception);
            }
        }

        private void OnHelpClicked(object sender, EventArgs e)
        {
            // Opens the help topic for this options sheet through the shared help routine.
            Routines.ShowHelp(0x76, false, default(Routines.HelpSourceFile), "shtSchedulersOptionsHelp");
        }

        /// <summary>
        /// Returns true if at least one month named in the comma-separated text can hold the day
        /// number chosen in monthlyWeekCombo.
        /// </summary>
        private bool AreValidMonthDays(string date)
        {
            int month = 0;
            // 0x1d is 29. February is compared against 29 so that a leap day counts as valid in
            // any year.
            int lastMonthDays = 0x1d;
            try
            {
                string[] strArray = date.Split(new char[] { ',' });
                for (int i = 0; i < strArray.Length; i++)
                {
                    // Month names are parsed in the invariant culture with the full "MMMM"
                    // pattern. An unparseable name, such as the empty entry produced by an empty
                    // string, throws and leads to a logged false.
                    month = DateTime.ParseExact(strArray[i].Trim(), "MMMM", CultureInfo.InvariantCulture).Month;
                    // Worked example: with day 30 and "February, April", February fails both tests
                    // (29 and the current year's length are below 30), and then April's 30 days
                    // pass, so the result is true.
                    if ((month == 2) && (lastMonthDays >= Convert.ToInt32(this.monthlyWeekCombo.SelectedValue)))
                    {
                        return true;
                    }
                    if (DateTime.DaysInMonth(DateTime.Now.Year, month) >= Convert.ToInt32(this.monthlyWeekCombo.SelectedValue))
                    {
                        return true;
                    }
                }
                // Reached only when no listed month is long enough for the chosen day.
                return false;
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.Schedule, Log.LogTypes.Error, "Error while validating month's days", string.Empty, exception);
                return false;
            }
        }

        /// <summary>
        /// Standard dispose pattern: the designer's components container is released only on an
        /// explicit dispose, and then the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
