/*
 * Fills the schedule editor's combo boxes with day, week, month, year, repeat-unit and weekday
 * choices, turns the weekday and month check boxes into flag values, and validates the whole form
 * before a schedule is accepted. Each Populate method binds a small key-to-text dictionary through
 * a BindingSource, so a combo's SelectedValue is the integer or enum key that ValidateSchedule
 * later unboxes. ValidateSchedule therefore needs those bindings in place first. It also reads
 * parentMode, which decides whether the name, end-date and repeat fields are checked. Checks are
 * grouped so later groups run only when earlier ones left the message empty, and any remaining
 * message is shown and yields false.
 */
namespace TALRETRA.Main.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using TALRETRA.Main.EventWatcher;

    using Automation.Common;
    using Automation.EventWatcherLibrary.Schedules;
    using Automation.Resources;

    public partial class ScheduleUIControl : UserControl
    {
        /// <summary>
        /// Populates the date controls.
        /// </summary>
        private void PopulateDateControls()
        {
            // Any exception while binding is logged under the schedule manager module and
            // swallowed, so the combos may end up partly filled rather than the caller seeing an
            // error.
            try
            {
                int counter;
                var currentTime = DateTime.Today;

                // Keys 1 to 31 become the combo values; days 1 to 9 get a resource-supplied prefix
                // on their display text, while 10 and above show the plain number.
                var dayTemp = new Dictionary<int, string>();
                for (counter = 1; counter <= 31; counter++)
                {
                    dayTemp.Add(counter, counter < 10 ? new ResourceManager().GetString("kSixZeroOne") + counter : counter.ToString());
                }

                // The value and display member names come from resources rather than literals;
                // they must name members of the dictionary entries wrapped by the BindingSource,
                // or the combos will not resolve their values.
                this.startDayCombo.ValueMember = new ResourceManager().GetString("kRQONE");
                this.startDayCombo.DisplayMember = new ResourceManager().GetString("kRFOUR");
                this.startDayCombo.DataSource = new BindingSource(dayTemp, null);

                var yearTemp = new Dictionary<int, string>();
                // Offers six years, the current year through five years ahead, so a start or end
                // date cannot be set in an earlier year through this combo.
                for (counter = currentTime.Year; counter <= currentTime.Year + 5; counter++)
                {
                    yearTemp.Add(counter, counter.ToString());
                }

                this.startYearCombo.ValueMember = new ResourceManager().GetString("kRQFIVE");
                this.startYearCombo.DisplayMember = new ResourceManager().GetString("kRFIVE");
                this.startYearCombo.DataSource = new BindingSource(yearTemp, null);

                // GetAllMonths supplies the month list; its keys become the month values that
                // ValidateSchedule unboxes to int.
                var dataSource = this.GetAllMonths();
                this.startMonthCombo.ValueMember = new ResourceManager().GetString("kRQS");
                this.startMonthCombo.DisplayMember = new ResourceManager().GetString("kRS");
                this.startMonthCombo.DataSource = new BindingSource(dataSource, null);

                // End-date combos exist only in the date-time schedule manager mode; they reuse
                // the same day, year and month data but each gets its own BindingSource, so the
                // start and end selections move independently.
                if (this.parentMode == ParentMode.ScheduleManagerDateTime)
                {
                    this.endDayCombo.ValueMember = new ResourceManager().GetString("kRQONE");
                    this.endDayCombo.DisplayMember = new ResourceManager().GetString("kRFOUR");
                    this.endDayCombo.DataSource = new BindingSource(dayTemp, null);

                    this.endYearCombo.ValueMember = new ResourceManager().GetString("kRQFIVE");
                    this.endYearCombo.DisplayMember = new ResourceManager().GetString("kRFIVE");
                    this.endYearCombo.DataSource = new BindingSource(yearTemp, null);

                    this.endMonthCombo.ValueMember = new ResourceManager().GetString("kRQS");
                    this.endMonthCombo.DisplayMember = new ResourceManager().GetString("kRS");
                    this.endMonthCombo.DataSource = new BindingSource(dataSource, null);
                }

                dataSource = null;
                dayTemp.Clear();
                yearTemp.Clear();
            }
            catch (Exception ex)
            {
                // The resource key passed here identifies which populate step failed in the log.
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRTHREE"), string.Empty, ex);
            }
        }

        /// <summary>
        /// Populates the day of year control.
        /// </summary>
        private void PopulateDayOfYearControl()
        {
            // Binds 1 to 365 as integer keys with their number as display text; a failure is
            // logged and leaves the combo as it was.
            try
            {
                var toTemp = new Dictionary<int, string>();
                for (var counter = 1; counter <= 365; counter++)
                {
                    toTemp.Add(counter, counter.ToString());
                }

                this.dailyIntervalCombo.ValueMember = new ResourceManager().GetString("kRQONE");
                this.dailyIntervalCombo.DisplayMember = new ResourceManager().GetString("kRFOUR");
                this.dailyIntervalCombo.DataSource = new BindingSource(toTemp, null);
                toTemp.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRSIX"), string.Empty, ex);
            }
        }

        /// <summary>
        /// Populates the week of year control.
        /// </summary>
        private void PopulateWeekOfYearControl()
        {
            try
            {
                var dayTemp = new Dictionary<int, string>();
                // Offers week counts 1 to 52, each key matching its display text.
                for (var counter = 1; counter <= 52; counter++)
                {
                    dayTemp.Add(counter, counter.ToString());
                }

                this.weeklyIntervalCombo.ValueMember = new ResourceManager().GetString("kRQONE");
                this.weeklyIntervalCombo.DisplayMember = new ResourceManager().GetString("kRFOUR");
                this.weeklyIntervalCombo.DataSource = new BindingSource(dayTemp, null);
                dayTemp.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRSEVEN"), string.Empty, ex);
            }
        }

        /// <summary>
        /// Populates the day of month control.
        /// </summary>
        private void PopulateDayOfMonthControl()
        {
            try
            {
                var toTemp = new Dictionary<int, string>();
                // Binds 1 to 31 to monthlyWeekCombo with plain numeric text, without the prefix
                // the start-day combo uses.
                for (var counter = 1; counter <= 31; counter++)
                {
                    toTemp.Add(counter, counter.ToString());
                }

                this.monthlyWeekCombo.ValueMember = new ResourceManager().GetString("kRQONE");
                this.monthlyWeekCombo.DisplayMember = new ResourceManager().GetString("kRFOUR");
                this.monthlyWeekCombo.DataSource = new BindingSource(toTemp, null);
                toTemp.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRSEIGHT"), string.Empty, ex);
            }
        }

        /// <summary>
        /// Populates the which week of the month control.
        /// </summary>
        private void PopulateWhichWeekControl()
        {
            try
            {
                // Keys are WhichWeek enum members, First through Fifth, so the combo's
                // SelectedValue is a WhichWeek rather than an int; the display labels come from
                // resources.
                var dayTemp = new Dictionary<WhichWeek, string>();
                dayTemp.Add(WhichWeek.First, new ResourceManager().GetString("kRSNINE"));
                dayTemp.Add(WhichWeek.Second, new ResourceManager().GetString("kRSTEN"));
                dayTemp.Add(WhichWeek.Third, new ResourceManager().GetString("kRSTHIRTEEN"));
                dayTemp.Add(WhichWeek.Fourth, new ResourceManager().GetString("kRSFOURTEEN"));
                dayTemp.Add(WhichWeek.Fifth, new ResourceManager().GetString("kRSFIFTEEN"));
                this.dayOfMonthCombo.ValueMember = new ResourceManager().GetString("kRQONE");
                this.dayOfMonthCombo.DisplayMember = new ResourceManager().GetString("kRFOUR");
                this.dayOfMonthCombo.DataSource = new BindingSource(dayTemp, null);
                dayTemp.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRSTWENTY"), string.Empty, ex);
            }
        }

        /// <summary>
        /// Populates the repeat unit control.
        /// </summary>
        private void PopulateRepeatUnitControl()
        {
            try
            {
                // Minutes is added before Hours, so it is listed first; the display text is the
                // enum name in lower case, for example "minutes". ValidateSchedule compares the
                // selected key to RepeatHoursMinutes.Hours to decide whether to multiply the
                // interval by 60.
                var dayTemp = new Dictionary<RepeatHoursMinutes, string>();
                dayTemp.Add(RepeatHoursMinutes.Minutes, RepeatHoursMinutes.Minutes.ToString().ToLower());
                dayTemp.Add(RepeatHoursMinutes.Hours, RepeatHoursMinutes.Hours.ToString().ToLower());
                this.repeatUnitCombo.ValueMember = new ResourceManager().GetString("kRQTWELVE");
                this.repeatUnitCombo.DisplayMember = new ResourceManager().GetString("kRTEN");
                this.repeatUnitCombo.DataSource = new BindingSource(dayTemp, null);
                dayTemp.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRTWENTYSEVEN"), string.Empty, ex);
            }
        }

        /// <summary>
        /// Populates the days of week control.
        /// </summary>
        private void PopulateDaysOfWeekControl()
        {
            try
            {
                // Lists Monday through Sunday in that order, showing each enum member's own name
                // as its text.
                var temp = new Dictionary<DaysOfTheWeek, string>();
                temp.Add(DaysOfTheWeek.Monday, DaysOfTheWeek.Monday.ToString());
                temp.Add(DaysOfTheWeek.Tuesday, DaysOfTheWeek.Tuesday.ToString());
                temp.Add(DaysOfTheWeek.Wednesday, DaysOfTheWeek.Wednesday.ToString());
                temp.Add(DaysOfTheWeek.Thursday, DaysOfTheWeek.Thursday.ToString());
                temp.Add(DaysOfTheWeek.Friday, DaysOfTheWeek.Friday.ToString());
                temp.Add(DaysOfTheWeek.Saturday, DaysOfTheWeek.Saturday.ToString());
                temp.Add(DaysOfTheWeek.Sunday, DaysOfTheWeek.Sunday.ToString());
                this.monthlyDowCombo.ValueMember = new ResourceManager().GetString("kRQELEVEN");
                this.monthlyDowCombo.DisplayMember = new ResourceManager().GetString("kRTEN");
                this.monthlyDowCombo.DataSource = new BindingSource(temp, null);
                temp.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRTWENTYEIGHT"), string.Empty, ex);
            }
        }

        /// <summary>
        /// The select all months.
        /// </summary>
        public void SelectAllMonths()
        {
            // Every child of monthsCheckGroup is cast to CheckBox, so any other control type in
            // that group would throw InvalidCastException here.
            foreach (CheckBox monthName in this.monthsCheckGroup.Controls)
            {
                monthName.Checked = true;
            }
        }

        /// <summary>
        /// The de select all weeks.
        /// </summary>
        public void DeselectAllWeeks()
        {
            // Clears every check box in weekdaysGroup; like SelectAllMonths it assumes the group
            // holds only CheckBox children.
            foreach (CheckBox monthName in this.weekdaysGroup.Controls)
            {
                monthName.Checked = false;
            }
        }

        /// <summary>
        /// Gets the selected days of the week.
        /// </summary>
        /// <returns>
        /// The <see cref="DaysOfTheWeek"/>.
        /// </returns>
        private DaysOfTheWeek GetSelectedDaysOfWeek()
        {
            // Starts from None so that an empty selection returns None, which ValidateSchedule
            // treats as no day chosen.
            var daysOfTheWeek = DaysOfTheWeek.None;
            try
            {
                // The first check assigns directly because nothing has been accumulated yet; each
                // later check ORs its flag in through short casts, so several ticked boxes combine
                // into one flag value.
                if (this.mondayCheck.Checked)
                {
                    daysOfTheWeek = DaysOfTheWeek.Monday;
                }

                if (this.tuesdayCheck.Checked)
                {
                    daysOfTheWeek = (DaysOfTheWeek)((short)daysOfTheWeek | (short)DaysOfTheWeek.Tuesday);
                }

                if (this.wednesdayCheck.Checked)
                {
                    daysOfTheWeek = (DaysOfTheWeek)((short)daysOfTheWeek | (short)DaysOfTheWeek.Wednesday);
                }

                if (this.sundayCheck.Checked)
                {
                    daysOfTheWeek = (DaysOfTheWeek)((short)daysOfTheWeek | (short)DaysOfTheWeek.Thursday);
                }

                if (this.fridayCheck.Checked)
                {
                    daysOfTheWeek = (DaysOfTheWeek)((short)daysOfTheWeek | (short)DaysOfTheWeek.Friday);
                }

                if (this.saturdayCheck.Checked)
                {
                    daysOfTheWeek = (DaysOfTheWeek)((short)daysOfTheWeek | (short)DaysOfTheWeek.Saturday);
                }

                if (this.mondayCheck2.Checked)
                {
                    daysOfTheWeek = (DaysOfTheWeek)((short)daysOfTheWeek | (short)DaysOfTheWeek.Sunday);
                }
            }
            catch (Exception ex)
            {
                // On an exception the flags gathered so far are still returned after logging.
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRSTWENTYNINE"), string.Empty, ex);
            }

            return daysOfTheWeek;
        }

        /// <summary>
        /// Gets the selected months of the year.
        /// </summary>
        /// <returns>
        /// The <see cref="MonthsOfTheYear"/>.
        /// </returns>
        private MonthsOfTheYear GetSelectedMonthsOfYear()
        {
            // Starts from None and builds a combined flag value the same way as
            // GetSelectedDaysOfWeek, with the first check assigning and the rest ORing through
            // short casts.
            var monthsOfTheYear = MonthsOfTheYear.None;
            try
            {
                if (this.januaryCheck.Checked)
                {
                    monthsOfTheYear = MonthsOfTheYear.January;
                }

                if (this.februaryCheck.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.February);
                }

                if (this.decemberCheck.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.March);
                }

                if (this.aprilCheck.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.April);
                }

                if (this.januaryCheck2.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.May);
                }

                if (this.juneCheck.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.June);
                }

                if (this.julyCheck.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.July);
                }

                if (this.augustCheck.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.August);
                }

                if (this.novemberCheck.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.September);
                }

                if (this.aprilCheck2.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.October);
                }

                if (this.augustCheck2.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.November);
                }

                if (this.decemberCheck2.Checked)
                {
                    monthsOfTheYear = (MonthsOfTheYear)((short)monthsOfTheYear | (short)MonthsOfTheYear.December);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRTHIRTY"), string.Empty, ex);
            }

            // The result may hold any combination of month flags; ValidateSchedule tests it
            // against zero and also passes its string form to AreValidMonthDays.
            return monthsOfTheYear;
        }

        /// <summary>
        /// Validates the schedule entries.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool ValidateSchedule()
        {
            // Returns true only when no check produced a message; every failure path leaves a
            // message that is shown to the user before false is returned.
            var result = false;
            var message = string.Empty;
            try
            {
                // The name is required only in the two schedule manager modes; other modes skip
                // straight to the date and type checks. An empty name focuses the name box and
                // stops all further checks.
                if (this.parentMode == ParentMode.ScheduleManagerDateTime || this.parentMode == ParentMode.ScheduleManagerSystem)
                {
                    if (string.IsNullOrEmpty(this.nameTextBox.Text))
                    {
                        this.nameTextBox.Focus();
                        message = new ResourceManager().GetString("kRTHIRTYONE");
                    }
                }

                if (string.IsNullOrEmpty(message))
                {
                    // Unboxing requires each combo to hold an int key; a null SelectedValue throws
                    // here, is caught below, and its exception text becomes the shown message.
                    var minute = (short)(int)this.startMinuteCombo.SelectedValue;
                    var hour = (short)(int)this.startHourCombo.SelectedValue;
                    var month = (int)this.startMonthCombo.SelectedValue;
                    var year = (int)this.startYearCombo.SelectedValue;
                    var day = (int)this.startDayCombo.SelectedValue;

                    // The start date and time are assembled as month/day/year hour:minute with
                    // seconds fixed at 0, then parsed against ScheduleMethods.DateTimeFormat. An
                    // impossible combination such as day 31 in month 2 cannot form a DateTime, so
                    // parsing fails.
                    var when = $"{month}/{day}/{year} {hour}:{minute}:{0}";
                    // newTime keeps MinValue when parsing fails, but a message is then already
                    // set, so the second switch that compares newTime with the current time is
                    // skipped.
                    var newTime = DateTime.MinValue;

                    var currentTime = DateTime.Now;

                    // Only the calendar-based schedule types need a valid start date; the idle,
                    // start-up and log-on types fall through without parsing it.
                    switch ((ScheduleMethods.ScheduleType)this.scheduleTypeCombo.SelectedValue)
                    {
                        case ScheduleMethods.ScheduleType.Daily:
                        case ScheduleMethods.ScheduleType.Weekly:
                        case ScheduleMethods.ScheduleType.Monthly:
                        case ScheduleMethods.ScheduleType.OneTimeOnly:
                            if (
                                !DateTime.TryParseExact(
                                    when, 
                                    ScheduleMethods.DateTimeFormat, 
                                    System.Globalization.CultureInfo.InvariantCulture, 
                                    System.Globalization.DateTimeStyles.None, 
                                    out newTime))
                            {
                                message = new ResourceManager().GetString("kRTHIRTYTWO");
                                this.startDayCombo.Focus();
                            }
                            else if (this.parentMode == ParentMode.ScheduleManagerDateTime && this.endDateCheck.Checked
                                     && this.endDateCheck.Enabled)
                            {
                                // Also validate the end date
                                when =
                                    $"{this.endMonthCombo.SelectedValue}/{this.endDayCombo.SelectedValue}/{this.endYearCombo.SelectedValue}";
                                DateTime newEndTime;
                                if (
                                    !DateTime.TryParseExact(
                                        when, 
                                        ScheduleMethods.DateFormat, 
                                        System.Globalization.CultureInfo.InvariantCulture, 
                                        System.Globalization.DateTimeStyles.None, 
                                        out newEndTime))
                                {
                                    message = new ResourceManager().GetString("kRTHIRTYTHREE");
                                    this.endDayCombo.Focus();
                                }
                                else if (newEndTime.Date < newTime.Date)
                                {
                                    // Check that the end date is not before the start date
                                    message = new ResourceManager().GetString("kRTHIRTYFOUR");
                                    this.endDayCombo.Focus();
                                }
                                else if (newEndTime.Date < currentTime.Date)
                                {
                                    // Check that the end date is not in the past
                                    message = new ResourceManager().GetString("kRTHIRTYFIVE").Replace(
                                        new ResourceManager().GetString("kRZERO"), 
                                        new ResourceManager().GetString("kRONE"));
                                    this.startMinuteCombo.Focus();
                                }
                                else if (newEndTime.Date == currentTime.Date && newTime.TimeOfDay < currentTime.TimeOfDay)
                                {
                                    // Check that the start time has not already passed on the end date
                                    message = new ResourceManager().GetString("kRTHIRTYSIX");
                                    this.startMinuteCombo.Focus();
                                }
                            }

                            break;
                    }

                    if (string.IsNullOrEmpty(message))
                    {
                        // Type-specific checks run only after the date checks left no message.
                        switch ((ScheduleMethods.ScheduleType)this.scheduleTypeCombo.SelectedValue)
                        {
                            case ScheduleMethods.ScheduleType.Weekly:
                                // A zero hash code from the flag value is taken as no weekday
                                // ticked.
                                if (this.GetSelectedDaysOfWeek().GetHashCode() == 0)
                                {
                                    message = new ResourceManager().GetString("kRTHIRTYSEVEN");
                                }

                                this.mondayCheck2.Focus();

                                break;
                            case ScheduleMethods.ScheduleType.Monthly:
                                // A month set of zero is rejected first; only when some month is
                                // ticked and the week option is chosen does AreValidMonthDays get
                                // the months' string form, and a false result produces a two-line
                                // message.
                                var temp = this.GetSelectedMonthsOfYear();
                                if (temp.GetHashCode() == 0)
                                {
                                    message = new ResourceManager().GetString("kRTHIRTYEIGHT");
                                }
                                else if (this.weekRadio.Checked && !this.AreValidMonthDays(temp.ToString()))
                                {
                                    message = new ResourceManager().GetString("kRTHIRTYNINE")
                                              + Environment.NewLine + new ResourceManager().GetString("kRFORTY");
                                }

                                this.januaryCheck.Focus();
                                break;
                            case ScheduleMethods.ScheduleType.OneTimeOnly:
                                // Compares the full start date and time with now, so a one-time
                                // schedule must lie in the future; the same minute already begun
                                // counts as past because seconds were fixed at 0.
                                if (newTime < currentTime)
                                {
                                    message = new ResourceManager().GetString("kRFORTYONE");
                                    // Focus goes to the first field smaller than its current
                                    // value, checked in the order hour, minute, day, month, year;
                                    // if none is smaller, the minute combo gets focus.
                                    if (hour < currentTime.Hour)
                                    {
                                        this.startHourCombo.Focus();
                                    }
                                    else if (minute < currentTime.Minute)
                                    {
                                        this.startMinuteCombo.Focus();
                                    }
                                    else if (day < currentTime.Day)
                                    {
                                        this.startDayCombo.Focus();
                                    }
                                    else if (month < currentTime.Month)
                                    {
                                        this.startMonthCombo.Focus();
                                    }
                                    else if (year < currentTime.Year)
                                    {
                                        this.startYearCombo.Focus();
                                    }
                                    else
                                    {
                                        this.startMinuteCombo.Focus();
                                    }
                                }

                                break;
                            case ScheduleMethods.ScheduleType.ComputerIdle:
                                // For an idle schedule the description box must hold a positive
                                // whole number: empty text, text such as "abc" and "0" each give
                                // their own message, while "15" passes. Surrounding spaces are
                                // trimmed before parsing.
                                var result1 = 0;
                                if (this.descriptionTextBox.Text.Trim() == string.Empty)
                                {
                                    message = new ResourceManager().GetString("kRFORTYTHREE");
                                }
                                else if (!int.TryParse(this.descriptionTextBox.Text.Trim(), out result1))
                                {
                                    message = new ResourceManager().GetString("kRFORTYFOUR");
                                }
                                else if (result1 <= 0)
                                {
                                    message = new ResourceManager().GetString("kRFORTYEIGHT");
                                }

                                // Focus moves to the description box only when one of the three
                                // checks failed.
                                if (!string.IsNullOrEmpty(message))
                                {
                                    this.descriptionTextBox.Focus();
                                }

                                break;
                            case ScheduleMethods.ScheduleType.ComputerStarts:
                            case ScheduleMethods.ScheduleType.LogOn:
                                // Start-up and log-on schedules are refused unless
                                // CommonMethods.HasAdminRights reports administrator rights; the
                                // message is three resource lines joined by new lines.
                                if (!CommonMethods.HasAdminRights())
                                {
                                    message = new ResourceManager().GetString("kRFORTYNINE") + Environment.NewLine
                                              + new ResourceManager().GetString("kRFIFTY") + Environment.NewLine
                                              + new ResourceManager().GetString("kRFIFTYONE");
                                }
                                break;
                        }

                        // The repeat check runs in date-time mode whenever repeating is ticked,
                        // even if a type check above already set a message, and a failure here
                        // replaces that message.
                        if (this.parentMode == ParentMode.ScheduleManagerDateTime && this.repeatCheck.Checked)
                        {
                            var repeatTime = 0;
                            // A non-numeric interval leaves repeatTime at 0, which the next check
                            // rejects.
                            int.TryParse(this.repeatIntervalBox.Text, out repeatTime);
                            var checkHours = (RepeatHoursMinutes)this.repeatUnitCombo.SelectedValue
                                     == RepeatHoursMinutes.Hours;
                            if (checkHours)
                            {
                                // Hours are converted to minutes so both units compare in minutes;
                                // an entry of 2 hours becomes 120.
                                repeatTime *= 60;
                            }

                            // Zero or negative intervals are rejected before either duration
                            // option is checked.
                            if (repeatTime <= 0)
                            {
                                this.repeatIntervalBox.Focus();
                                message = new ResourceManager().GetString("kRFIFTYTWO");
                            }
                            else if (this.durationLimitRadio.Checked)
                            {
                                // To check the entered repeat timing makes at 
                                // least two attempts within the duration time
                                var fromMinutes = ((int)this.startHourCombo.SelectedValue * 60) + (int)this.startMinuteCombo.SelectedValue;
                                var toMinutes = ((int)this.durationLimitHoursCombo.SelectedValue * 60) + (int)this.durationLimitMinutesCombo.SelectedValue;
                                // The limit is a clock time compared with the start time in
                                // minutes from midnight, and must lie strictly after start plus
                                // one interval. With a 09:00 start (540) and a 30-minute repeat
                                // (570), a 09:30 limit (570) is rejected while 09:31 (571) passes.
                                if (toMinutes <= (fromMinutes + repeatTime))
                                {
                                    this.durationLimitHoursCombo.Focus();
                                    message = new ResourceManager().GetString("kRFIFTYFOUR");
                                }
                            }
                            else if (this.durationAlternateRadio.Checked)
                            {
                                // Check that the total duration is longer
                                // than the repeat interval
                                var totalMinutes = ((int)this.durationHoursCombo.SelectedValue * 60)
                                                   + (int)this.durationMinutesCombo.SelectedValue;
                                // The duration must be strictly longer than one interval; 1 hour 0
                                // minutes (60) with a 60-minute repeat is rejected, while 1 hour 1
                                // minute passes.
                                if (totalMinutes <= repeatTime)
                                {
                                    this.durationHoursCombo.Focus();
                                    message = new ResourceManager().GetString("kRFIFTYTHREE");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and its own text becomes the message, so the user sees
                // it and the method returns false.
                Log.Write(Log.Modules.ScheduleManager, Log.LogTypes.Exception, new ResourceManager().GetString("kRFIFTYFIVE"), string.Empty, ex);
                message = ex.Message;
            }

            if (!string.IsNullOrEmpty(message))
            {
                // Only the last message set reaches the user; it is shown with the product title
                // and an information icon.
                MessageBox.Show(message, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // True is reached only when every applicable check left the message empty.
                result = true;
            }

            return result;
        }
    }
}
