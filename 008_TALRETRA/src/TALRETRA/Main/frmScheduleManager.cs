/*
 * Windows Forms window for browsing and editing task schedules, split into a date/time page and a
 * system page. On the date/time page a month calendar, three views (day, week, month) and a list
 * of the selected date's schedules are kept in step through shared fields:
 * selectedDateTimeScheduler holds the chosen date, selectedDateTimeSchSelectedValue the chosen
 * time slot, and one flag per view records whether a schedule strip is selected, which drives the
 * Edit and Delete buttons. View events go through the two OnDateChanged overloads and calendar
 * changes through SetDateTimeScheduleControlParams; both paths end in ShowFilteredData, which
 * rebuilds the list. The system page lists schedules that match the trigger chosen in a combo box.
 * LoadForm must run before the form is used, because it creates the ScheduleMethods object and
 * tooltip that almost every other method relies on.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.EventWatcherLibrary.Schedules;
using Automation.Common.SystemLog;
using Automation.Common;
using Automation.Util;
using Automation.EventWatcherLibrary;
using TALRETRA.Main.EventWatcher;
using TALRETRA.EditorX.UI;
using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
    /// <summary>
    /// Owns the calendar, the two WeeklyScheduleControl instances, the MonthlyScheduleControl and
    /// both list views, and coordinates them through the private fields below rather than through
    /// the controls themselves.
    /// </summary>
    public class frmScheduleManager : TALRETRA.CustomControls.AAForm
    {
        #region TopLevel of Form

        /// <summary>
        /// Signature of the notification raised once the window has closed.
        /// </summary>
        public delegate void OnScheduleManagerFormClosedHandler();
        /// <summary>
        /// Raised from the FormClosed handler after ScheduleMethods has reset its controls, so
        /// subscribers see the reset state.
        /// </summary>
        public event OnScheduleManagerFormClosedHandler OnScheduleManagerFormClosed;

        /// <summary>
        /// Which date/time view is on screen; values 0 to 2 map to the day, week and month tabs.
        /// </summary>
        private enum TpDateTimeScheduleType : int
        {
            tpDay = 0,
            tpWeek = 1,
            tpMonth = 2,
        }

        /// <summary>
        /// Created in LoadForm, not in the constructor, so SetFilterContent depends on LoadForm
        /// having run first.
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// First day drawn by the calendar, read with GetDisplayRange(false); it can fall in the
        /// previous month when the grid starts with greyed days.
        /// </summary>
        private DateTime laststartDate;
        /// <summary>
        /// Whole displayed month(s), read with GetDisplayRange(true); used to clamp range
        /// selections and passed with laststartDate to the month view.
        /// </summary>
        private SelectionRange lastRange;
        /// <summary>
        /// Defaults to tpDay (0), and LoadForm also sets it to tpDay explicitly.
        /// </summary>
        private TpDateTimeScheduleType selectedTabScheduleType;
        /// <summary>
        /// Used only for reading raw schedule data and deleting schedules by name.
        /// </summary>
        private Schedule theSchedule;
        /// <summary>
        /// Loaded schedule data and helpers; null until InitializeSchedulesData runs, which is why
        /// the close handler checks it.
        /// </summary>
        private ScheduleMethods theSchObj;
        /// <summary>
        /// The controls that start out in the day strip (date arrows, date label, filter labels and
        /// borders). They are moved into whichever view's strip panel is active, because a control
        /// can have only one parent at a time.
        /// </summary>
        private Control[] days_inWeekStrip;
        /// <summary>
        /// Date the user is looking at, shared by the calendar, the three views and the schedule
        /// list filter.
        /// </summary>
        private DateTime selectedDateTimeScheduler;
        /// <summary>
        /// Time slot picked in a weekly view; DateTime.MinValue until one is picked. Its hour
        /// filters the list and appears in the date label.
        /// </summary>
        private DateTime selectedDateTimeSchSelectedValue;
        /// <summary>
        /// True once a time slot other than midnight is selected; switches ShowFilteredData to hour
        /// filtering and adds the time to the labels.
        /// </summary>
        private bool showStrip_MonthsHaveSch;
        /// <summary>
        /// Set while this form changes the calendar itself, so SetDateTimeScheduleControlParams
        /// returns at once instead of rebuilding the views again.
        /// </summary>
        private bool skipDateTimeChangedEventExecution;
        /// <summary>
        /// True when a strip is selected in the day view; read by ShowHideScheduleViewButtons and
        /// GetSelectedScheduleStrip.
        /// </summary>
        private bool isUpdateDailyStrip;
        /// <summary>
        /// Same as isUpdateDailyStrip, for the week view.
        /// </summary>
        private bool isUpdateWeeklyStrip;
        /// <summary>
        /// Same as isUpdateDailyStrip, for the month view.
        /// </summary>
        private bool isUpdateMonthlyStrip;
        /// <summary>
        /// Set while cboAlert is rebound so its SelectedIndexChanged handler does not reload the
        /// system list in the middle of the rebinding.
        /// </summary>
        private bool isChangingControlGToolTip;
        private Font systemFont;
        /// <summary>
        /// True between mouse down and mouse up on the calendar; while set, a drag selection is
        /// clamped but not applied until the button is released.
        /// </summary>
        private bool isLeftClickedOnDateTimeScheduler;
       
        /* Constructor for Schedule Manager */
        public frmScheduleManager()
        {
            // Created before InitializeComponent; the delete methods use this instance.
            theSchedule = new Schedule();
            systemFont = new Font(FontConfig.FontFamily, 8.0f);
            // Only builds the controls; no schedule data is read until LoadForm is called.
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        //Form load event handler
        private void frmScheduleManagerMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Settings applied at load rather than in the designer.
                this.Icon = Routines.GetWindowIcon();
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                talistSchedules.OwnerDraw = true;
                talistSystemSchedules.OwnerDraw = true;
                // Shows the trial label when the product reports trial status.
                ShowHide_LBTrialVersion();
                // View and calendar events are hooked here, after the designer has created the
                // controls.
                AttachScheduleControlEvents();
                // KeyPreview lets the form see key presses before the focused control, so the F2
                // handler added next works wherever focus is.
                this.KeyPreview = true;
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(Automation.Util.F2Support.ShowHelpOnKeyDown);
            }
            catch (Exception ex)
            {
                // Load failures are logged and the window still opens.
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "frmScheduleManagerMain_Load:", String.Empty, ex);
            }
        }

        /// <summary>
        /// The label appears only when both conditions hold: a trial install and the Bot product
        /// type.
        /// </summary>
        private void ShowHide_LBTrialVersion()
        {
            if (Routines.IsTrialVersion() && Routines.GetProductType() == Routines.ProductTypes.Bot)
            {
                lbTrial.Visible = true;
                SetLocationTrialControl();
            }
        }

        /// <summary>
        /// Places the label at the same point inside pnlHeader that the designer gives it.
        /// </summary>
        private void SetLocationTrialControl()
        {
            lbTrial.Left = 493;
            lbTrial.Top = 14;
        }

        /// <summary>
        /// Resets ScheduleMethods first, then notifies subscribers of the close.
        /// </summary>
        private void frmScheduleManagerMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (theSchObj != null)
                theSchObj.ResetControls();
            if (OnScheduleManagerFormClosed != null)
            {
                OnScheduleManagerFormClosed();
            }
        }

        #endregion

        #region Methods related to Schedule Strip

        //Reloads all schedules after the day view modified them
        private void weeklyScheduleControl2_OnSchedulesModified()
        {
            // Passing true makes UpdateAfterTakingNewData re-read every schedule from the system
            // instead of reusing the cached arrays, because the view has just changed schedules.
            UpdateAfterTakingNewData(true);
        }

        //Reloads all schedules after the week view modified them
        private void weeklyScheduleControl1_OnSchedulesModified()
        {
            UpdateAfterTakingNewData(true);
        }

        //Reloads all schedules after the month view modified them
        private void scheduledMonthViewer1_OnSchedulesModified()
        {
            UpdateAfterTakingNewData(true);
        }

        //Event handler for event Alert Change
        private void cboAlert_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no selection (for example during rebinding),
            // and the flag marks a rebinding in progress; both cases skip the reload.
            if (isChangingControlGToolTip || cboAlert.SelectedIndex == -1)
                return;
            UpdateSystemSch();
        }

        //Event Handler for DateTime Scheduler Control date-left
        private void tsbtnLeft_Click(object sender, EventArgs e)
        {
            // Moves the calendar one step back; the step depends on the active view, and setting
            // the calendar below triggers the refresh.
            DateTime sd = datetimeScheduler.SelectionStart;
            if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
            {
                // Month view: go back one month, then to day 1. Example: day 15 → day 15 of the
                // previous month → AddDays(1 - 15) → day 1. AddMonths clamps, so the 31st becomes
                // the last day of a shorter month before the move to day 1.
                sd = datetimeScheduler.SelectionStart.AddMonths(-1);
                sd = sd.AddDays(1 - sd.Day);
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
            {
                // Week view: the calendar handler sets DisplayStartDate to the new date minus 3,
                // so going back 4 from the current start moves the window exactly 7 days. Example:
                // start day 10 → select day 6 → new start day 3.
                sd = weeklyScheduleControl1.DisplayStartDate.AddDays(-4);
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
            {
                // Day view: previous calendar day.
                sd = datetimeScheduler.SelectionStart.AddDays(-1);
            }
            // Assigning SelectionRange raises DateChanged when the date differs, and that handler
            // refills the views and the list.
            datetimeScheduler.SelectionRange = new SelectionRange(sd, sd);
            // Gives scroll focus back to the active view after the arrow click.
            SetFocusForSelectedTab();
        }

        //Event Handler for DateTime Scheduler Control date-right
        private void tsbtnRight_Click(object sender, EventArgs e)
        {
            // Mirror of tsbtnLeft_Click that steps forward.
            DateTime sd = datetimeScheduler.SelectionStart;
            if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
            {
                // Month view: first day of the next month, same arithmetic as the back arrow.
                sd = datetimeScheduler.SelectionStart.AddMonths(+1);
                sd = sd.AddDays(1 - sd.Day);
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
            {
                // Week view: +10 from the current start, minus 3 in the calendar handler, moves
                // the window 7 days forward. Example: start day 10 → select day 20 → new start day
                // 17.
                sd = weeklyScheduleControl1.DisplayStartDate.AddDays(+10);
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
            {
                // Day view: next calendar day.
                sd = datetimeScheduler.SelectionStart.AddDays(+1);
            }
            datetimeScheduler.SelectionRange = new SelectionRange(sd, sd);
            SetFocusForSelectedTab();
        }

        //Sets the strip selection flag for weeklyScheduleControl1
        void weeklyScheduleControl1_OnIsUpdateControlChanged(bool value)
        {
            // The week view counts as the main strip control (true), so its date and time are
            // copied into the day view.
            isUpdateWeeklyStrip = value;
            OnDateChanged(weeklyScheduleControl1, value, true);
        }

        //Sets the strip selection flag for weeklyScheduleControl2
        void weeklyScheduleControl2_OnIsUpdateControlChanged(bool value)
        {
            // The day view passes false, so its date and time are copied into the week view.
            isUpdateDailyStrip = value;
            OnDateChanged(weeklyScheduleControl2, value, false);
        }

        //Sets the strip selection flag for scheduledMonthViewer1
        void scheduledMonthViewer1_OnNewDateSelected(bool value)
        {
            // Month views carry no time, so the two-argument overload is used.
            isUpdateMonthlyStrip = value;
            OnDateChanged(scheduledMonthViewer1, value);
        }

        //Applies the date chosen in the calendar
        void datetimeScheduler_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Designer wires both DateChanged and DateSelected to this handler, so one click can
            // run it twice; the second run finds the same selection.
            SetDateTimeScheduleControlParams(e.Start, e.End);
        }

        //Sets the control properties of Date, month and year and adds Schedules Strip
        void SetDateTimeScheduleControlParams(DateTime selectedStartDate, DateTime selectedEndDate)
        {
            // Guard for selections made by this form itself (see
            // skipDateTimeChangedEventExecution).
            if (skipDateTimeChangedEventExecution) return;
            try
            {
                theSchObj.InitToolTip();
                // Both ranges are read again on each change because paging the calendar changes
                // the displayed month.
                laststartDate = datetimeScheduler.GetDisplayRange(false).Start;
                lastRange = datetimeScheduler.GetDisplayRange(true);
                // A multi-day selection, from dragging or shift-clicking.
                if (selectedStartDate.Date != selectedEndDate.Date)
                {
                    // Clamps the range to the displayed month(s), so greyed days from neighbouring
                    // months are not included.
                    if (selectedStartDate < lastRange.Start)
                    {
                        datetimeScheduler.SelectionStart = lastRange.Start;
                    }

                    if (selectedEndDate.Date > lastRange.End.Date)
                    {
                        datetimeScheduler.SelectionEnd = lastRange.End;
                    }

                    // The drag is still in progress; MonthCalendar_MouseUp calls this method again
                    // with the final range.
                    if (isLeftClickedOnDateTimeScheduler)
                    {
                        return;
                    }
                    else
                    {
                        // A day range can only be shown in the month view, so a finished range
                        // selection switches to it.
                        if (selectedTabScheduleType != TpDateTimeScheduleType.tpMonth)
                        {
                            selectedTabScheduleType = TpDateTimeScheduleType.tpMonth;
                            tlpDateTimeSchedules.BackgroundImage = Routines.GetImage(Constants.monthlytabselectedimage);
                            ShowHideScheduleTypeControls();
                            this.datetimeScheduler.Focus();                               
                        }
                    }
                }
                else if (selectedStartDate.Month != lastRange.Start.Month)
                {
                    return;
                }                    

                // Clears the time-based filtering and all strip flags, because the views are
                // refilled below and lose their strip selections.
                selectedDateTimeScheduler = datetimeScheduler.SelectionStart;
                showStrip_MonthsHaveSch = false;
                isUpdateDailyStrip = false;
                isUpdateWeeklyStrip = false;
                isUpdateMonthlyStrip = false;
                // Every view gets the new date, even hidden ones, so switching tabs later shows
                // the same date.
                scheduledMonthViewer1.SelectedRange = datetimeScheduler.SelectionRange;
                weeklyScheduleControl1.SelectedDate = datetimeScheduler.SelectionStart;
                weeklyScheduleControl2.SelectedDate = datetimeScheduler.SelectionStart;
                // Centres the seven-day week window on the selection: day 10 gives a window from
                // day 7 to day 13.
                weeklyScheduleControl1.DisplayStartDate = selectedDateTimeScheduler.AddDays(-3);

                // Only the visible view is refilled; the others are refilled when their tab is
                // opened.
                if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
                {
                    scheduledMonthViewer1.FillScheduleDetailsInCells(laststartDate, lastRange);
                }
                else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
                {
                    weeklyScheduleControl1.FillScheduleDetailsInCells();
                }
                else if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
                {
                    weeklyScheduleControl2.FillScheduleDetailsInCells();
                }

                // Clears strip selections and reruns OnDateChanged, which rebuilds the schedule
                // list and the button states.
                SetFocusForSelectedStrip(true);
                ShowHideScheduleViewButtons();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "SetDateTimeScheduleControlParams", String.Empty, ex);
            }               
        }

        //Displays date time schedules
        private void DateTimeSchedule_Click(object sender, EventArgs e)
        {
            // Visible reads false while any parent is hidden, so this returns only when the
            // date/time page is already on screen.
            if (pnlDateTimeSchedules.Visible) return;
            // The containers are hidden and their layout suspended while the page switches, so
            // panels are not drawn between steps.
            pnlScheduleViews.Visible = false;
            splitContainerMonthPanels.Visible = false;
            splitContainerSchedules.Visible = false;
            splitContainerSchedules.SuspendLayout();
            splitContainerMonthPanels.SuspendLayout();
            base.SuspendLayout();

            try
            {
                // Shared static tab state; ShowHideScheduleTypePanels and ShowHideSchedulePages
                // both branch on it.
                ScheduleMethods.SelectedTabScheduleType = ScheduleMethods.TpScheduleType.tpDateTime;
                tlpScheduleTypeTabs.BackgroundImage = Routines.GetImage(Constants.datetimetabselectedimage);

                ShowHideScheduleTypePanels();
                ShowHideSchedulePages();

                SetFocusForSelectedStrip(true);
            }
            catch (Exception ex)
            {
                // Errors are logged, but the layout resume and show steps below still run because
                // they sit outside the try.
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "onClick_btnDateTimeSchedules_88:", String.Empty, ex);
            }

            // Layout resumes from the inner containers outward, and DoEvents lets pending layout
            // and paint messages run before the next step.
            splitContainerMonthPanels.ResumeLayout(true);
            splitContainerSchedules.ResumeLayout(true);
            Application.DoEvents();
            base.ResumeLayout(true);
            Application.DoEvents();

            // Containers are shown again only after layout has settled.
            splitContainerMonthPanels.Visible = true;
            splitContainerSchedules.Visible = true;
            Application.DoEvents();
            pnlScheduleViews.Visible = true;

            Application.DoEvents();
            Application.DoEvents();
            SetFocusForSelectedTab();
        }

        //Displays system schedules
        private void SystemSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                // Already on the system page; nothing to do.
                if (pnlSystemSchedules.Visible) return;
                ScheduleMethods.SelectedTabScheduleType = ScheduleMethods.TpScheduleType.tpSystem;
                tlpScheduleTypeTabs.BackgroundImage = Routines.GetImage(Constants.systemtabselectedimage);

                ShowHideScheduleTypePanels();
                ShowHideSchedulePages();

                // Puts keyboard focus on the trigger combo, the first control of the page.
                this.cboAlert.Select();
                this.cboAlert.Focus();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "onClick_btnComputerSchedules_151:", String.Empty, ex);
            }
        }

        //Shows the day view
        private void tsbtnShowSchedulesOnDay_Click(object sender, EventArgs e)
        {
            // Clicking the tab of the view already shown only gives it scroll focus.
            if (pnlDayView.Visible)
            {
                this.weeklyScheduleControl2.SelectControlForScrolling();
                return;
            }
            // View type and tab image are set before ShowHideScheduleTypeControls, which branches
            // on selectedTabScheduleType.
            selectedTabScheduleType = TpDateTimeScheduleType.tpDay;
            tlpDateTimeSchedules.BackgroundImage = Routines.GetImage(Constants.daytabselectedimage);
            ShowHideScheduleTypeControls();

            // Uses the default (true), which clears strip selections before reading the new view's
            // state.
            SetFocusForSelectedStrip();
            this.weeklyScheduleControl2.SelectControlForScrolling();
        }

        //Sets backgroundimage of tlpDateTimeSchedules, shows the week view
        private void tsbtnShowSchedulesOnWeek_Click(object sender, EventArgs e)
        {
            if (pnlWeekView.Visible)
            {
                this.weeklyScheduleControl1.SelectControlForScrolling();
                return;
            }
            // Same sequence as the day tab, for the week view.
            selectedTabScheduleType = TpDateTimeScheduleType.tpWeek;
            tlpDateTimeSchedules.BackgroundImage = Routines.GetImage(Constants.weeklytabselectedimage);
            ShowHideScheduleTypeControls();
            SetFocusForSelectedStrip();
            this.weeklyScheduleControl1.SelectControlForScrolling();
        }

        //Sets backgroundimage of tlpDateTimeSchedules, shows the month view
        private void tsbtnShowSchedulesOnMonth_Click(object sender, EventArgs e)
        {
            if (pnlMonthView.Visible)
            {
                this.scheduledMonthViewer1.SelectControlForScrolling();
                return;
            }
            // Same sequence as the day tab, for the month view.
            selectedTabScheduleType = TpDateTimeScheduleType.tpMonth;
            tlpDateTimeSchedules.BackgroundImage = Routines.GetImage(Constants.monthlytabselectedimage);
            ShowHideScheduleTypeControls();
            SetFocusForSelectedStrip();
            this.scheduledMonthViewer1.SelectControlForScrolling();
        }

        //Moves the navigation strip to the selected view and fills it
        private void ShowHideScheduleTypeControls()
        {
            // Moves the shared strip controls into the new view and refills it, with form layout
            // suspended to limit redraws.
            base.SuspendLayout();
            try
            {
                ShowHideScheduleViewButtons();
                // Refreshes the date label for the new view before anything is filled.
                PositionLabelDate();

                // Display ranges and selected date are copied into every view so the new view
                // starts on the calendar's current date.
                laststartDate = datetimeScheduler.GetDisplayRange(false).Start;
                lastRange = datetimeScheduler.GetDisplayRange(true);
                scheduledMonthViewer1.SelectedRange = datetimeScheduler.SelectionRange;
                weeklyScheduleControl1.SelectedDate = datetimeScheduler.SelectionStart;
                weeklyScheduleControl2.SelectedDate = datetimeScheduler.SelectionStart;
                // Controls.Clear only detaches the strip controls; days_inWeekStrip still
                // references them and adds them back below.
                panelSchedulesDayStrip.Controls.Clear();
                panelSchedulesWeekStrip.Controls.Clear();
                panelSchedulesMonthStrip.Controls.Clear();

                if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
                {
                    // Day and week views show a single date, so any month range is collapsed to
                    // its start; the skip flag stops the calendar handler from running for this
                    // change.
                    skipDateTimeChangedEventExecution = true;
                    datetimeScheduler.SelectionEnd = datetimeScheduler.SelectionStart;
                    skipDateTimeChangedEventExecution = false;
                    panelSchedulesWeekStrip.Controls.AddRange(days_inWeekStrip);
                    // With docking, controls at the back of the z-order are docked first, so the
                    // Top-docked strip takes its height before the Fill-docked view takes the
                    // rest.
                    panelSchedulesWeekStrip.SendToBack();
                    weeklyScheduleControl1.FillScheduleDetailsInCells();
                }
                else if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
                {
                    skipDateTimeChangedEventExecution = true;
                    datetimeScheduler.SelectionEnd = datetimeScheduler.SelectionStart;
                    skipDateTimeChangedEventExecution = false;
                    panelSchedulesDayStrip.Controls.AddRange(days_inWeekStrip);
                    weeklyScheduleControl2.FillScheduleDetailsInCells();
                }
                else if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
                {
                    // The month view keeps a multi-day calendar selection.
                    panelSchedulesMonthStrip.Controls.AddRange(days_inWeekStrip);
                    scheduledMonthViewer1.FillScheduleDetailsInCells(laststartDate, lastRange);
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "ShowHideScheduleTypeControls:", String.Empty, e);
            }
            // Runs even when the try above failed, so a view panel is still shown.
            ShowHideDateTimeViews();
            base.ResumeLayout();
        }

        //Sizes the system list or refreshes the date time views
        private void ShowHideScheduleTypePanels()
        {
            try
            {
                // System page: stretch the last list column, then reload the list for the current
                // trigger.
                if (ScheduleMethods.SelectedTabScheduleType == ScheduleMethods.TpScheduleType.tpSystem)
                {
                    this.cboAlert.Select();
                    int listOfColumnsn = 0;
                    // Sums the widths of every column except the last.
                    for (int i = 0; i < talistSystemSchedules.Columns.Count - 1; i++)
                        listOfColumnsn += talistSystemSchedules.Columns[i].Width;
                    // The last column gets the space that is left, less 5 pixels when that space
                    // exceeds 100. Example: 221+171+182 = 574 in a 739-wide list leaves 165, so
                    // 160.
                    listOfColumnsn = (talistSystemSchedules.Width - listOfColumnsn);
                    listOfColumnsn = listOfColumnsn > 100 ? listOfColumnsn - 5 : listOfColumnsn;
                    talistSystemSchedules.Columns[talistSystemSchedules.Columns.Count - 1].Width = listOfColumnsn;
                    UpdateSystemSch();
                }
                else
                {
                    // Date/time page: refill the active view from cached data (false means no
                    // reload from the system).
                    UpdateAfterTakingNewData(false);
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "ShowHidePanelsForScheduleType:", String.Empty, e);
            }
        }

        //Adds a new date time schedule
        private void tsbtnAddDTS_Click(object sender, EventArgs e)
        {
            // An empty name and path open the dialog in add mode.
            AddUpdateDateTimeSchedule(string.Empty, string.Empty);
        }

        //Edits the schedule of the selected strip
        private void tsbtnEditDTS_Click(object sender, EventArgs e)
        {
            string scheduleName = string.Empty;
            string relativeTaskPath = string.Empty;
            // Null unless the active view has a strip selected, so Edit does nothing without a
            // selection.
            ScheduleStripControl scheduledStripControl = GetSelectedScheduleStrip();
            if (scheduledStripControl != null)
            {
                // The name identifies the schedule to load; the path is its task.
                scheduleName = scheduledStripControl.DateTimeSchedule.scheduleName;
                relativeTaskPath = scheduledStripControl.DateTimeSchedule.relativeTaskPath;
                AddUpdateDateTimeSchedule(scheduleName, relativeTaskPath);
                scheduledStripControl = null;
            }
        }

        //Deletes the schedule of the selected strip
        private void tsbtnDeleteDTS_Click(object sender, EventArgs e)
        {
            // Focus goes back to the active view whether or not anything was deleted.
            DeleteDateTimeSchedule();
            SetFocusForSelectedTab();
        }

        //Adds a new system schedule
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            // false: the dialog opens empty for a new system schedule.
            AddUpdateSystemSchedule(false);
        }

        //Edits the selected system schedule
        private void tsbntEdit_Click(object sender, EventArgs e)
        {
            // true: the dialog loads the selected system row, or the first row when none is
            // selected.
            AddUpdateSystemSchedule(true);
        }

        //Event raised when deleting system schedule
        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            DeleteSystemSchedule();
        }

        //Edits the schedule double clicked in the schedule list
        private void talistSchedules_DoubleClick(object sender, EventArgs e)
        {
            // With no selected row both strings stay empty and the dialog opens in add mode.
            string scheduleName = string.Empty;
            string relativeTaskPath = string.Empty;
            if (talistSchedules.Items.Count > 0 && talistSchedules.SelectedItems.Count > 0)
            {
                // Rows store the schedule name in Tag and the task path as the row text.
                scheduleName = talistSchedules.SelectedItems[0].Tag.ToString();
                relativeTaskPath = talistSchedules.SelectedItems[0].SubItems[0].Text;
            }
            AddUpdateDateTimeSchedule(scheduleName, relativeTaskPath);
            // Focus returns to the list after the dialog closes.
            talistSchedules.Focus();
        }

        private void lblChangeFilterSch_Click(object sender, EventArgs e)
        {
            // Both filter links open the same dialog; SetFilterContent then decides which page's
            // labels to update.
            ChangeFilter();
        }

        private void lblChangeFilterSys_Click(object sender, EventArgs e)
        {
            ChangeFilter();
        }

        //Edits the system schedule double clicked in the list
        private void talistSystemSchedules_DoubleClick(object sender, EventArgs e)
        {
            // Same as the Edit button on the system page.
            AddUpdateSystemSchedule(true);
        }

        //Sorts the schedule list by its time column
        private void talistSchedules_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column 2 is Time, the only column this handler sorts.
            if (e.Column == 2)
            {
                CommonMethods.SortDateTimeListByColumn(talistSchedules, e.Column, true, false);
            }
        }

        //Hooks the events of the schedule views and the calendar
        private void AttachScheduleControlEvents()
        {
            // Both weekly controls raise OnNewDateTimeSelected; the handlers differ in which flag
            // they set and which view they mirror into.
            scheduledMonthViewer1.OnNewDateSelected += new MonthlyScheduleControl.OnNewDateSelectedHandler(scheduledMonthViewer1_OnNewDateSelected);
            weeklyScheduleControl1.OnNewDateTimeSelected += new WeeklyScheduleControl.OnNewDateTimeSelectedHandler(weeklyScheduleControl1_OnIsUpdateControlChanged);
            weeklyScheduleControl2.OnNewDateTimeSelected += new WeeklyScheduleControl.OnNewDateTimeSelectedHandler(weeklyScheduleControl2_OnIsUpdateControlChanged);
            scheduledMonthViewer1.OnSchedulesModified += new MonthlyScheduleControl.OnSchedulesModifiedHandler(scheduledMonthViewer1_OnSchedulesModified);
            weeklyScheduleControl1.OnSchedulesModified += new WeeklyScheduleControl.OnSchedulesModifiedHandler(weeklyScheduleControl1_OnSchedulesModified);
            weeklyScheduleControl2.OnSchedulesModified += new WeeklyScheduleControl.OnSchedulesModifiedHandler(weeklyScheduleControl2_OnSchedulesModified);
            // Mouse tracking lets range drags be applied once, on release.
            datetimeScheduler.MouseDown += new MouseEventHandler(MonthCalendar_MouseDown);
            datetimeScheduler.MouseUp += new MouseEventHandler(MonthCalendar_MouseUp);
        }

        /// <summary>
        /// Syncs the calendar, the other weekly view and the schedule list after a date or time is
        /// picked in a weekly view. The skip flag is held for the whole method so the calendar
        /// update does not re-enter SetDateTimeScheduleControlParams.
        /// </summary>
        private void OnDateChanged(WeeklyScheduleControl sender, bool value, bool isMainStripControl)
        {
            skipDateTimeChangedEventExecution = true;
            try
            {
                // Edit and Delete follow the flag the caller has just set.
                ShowHideScheduleViewButtons();
                // false means no strip is selected, so any strip still highlighted is cleared.
                if (value == false)
                {
                    if (sender.SelectedStrip != null)
                    {
                        sender.SelectedStrip.DeselectControl();
                        sender.SelectedStrip = null;
                    }
                }
                // Mirroring happens only when the date or the time has actually changed.
                if (selectedDateTimeScheduler != sender.SelectedDate ||
                    selectedDateTimeSchSelectedValue != sender.SelectedTime)
                {
                    selectedDateTimeScheduler = sender.SelectedDate;
                    selectedDateTimeSchSelectedValue = sender.SelectedTime;

                    // The calendar is moved only when it shows a different date, to avoid a
                    // needless change notification.
                    if (datetimeScheduler.SelectionStart != selectedDateTimeScheduler)
                    {
                        datetimeScheduler.SelectionRange =
                            new SelectionRange(selectedDateTimeScheduler, selectedDateTimeScheduler);
                    }

                    // The week view (true) pushes its selection into the day view, and the day
                    // view into the week view, so both show the same date and time.
                    if (isMainStripControl == true)
                    {
                        weeklyScheduleControl2.SelectedDate = selectedDateTimeScheduler;
                        weeklyScheduleControl2.SelectedTime = selectedDateTimeSchSelectedValue;
                        weeklyScheduleControl2.DeselectPreviousDate();
                        weeklyScheduleControl2.SelectNewTime(selectedDateTimeSchSelectedValue);
                        weeklyScheduleControl2.SelectNewDate(selectedDateTimeScheduler);
                    }
                    else
                    {
                        weeklyScheduleControl1.SelectedDate = selectedDateTimeScheduler;
                        weeklyScheduleControl1.SelectedTime = selectedDateTimeSchSelectedValue;
                        weeklyScheduleControl1.DeselectPreviousDate();
                        weeklyScheduleControl1.SelectNewTime(selectedDateTimeSchSelectedValue);
                        weeklyScheduleControl1.SelectNewDate(selectedDateTimeScheduler);
                    }
                }

                // A non-midnight time turns hour filtering on. Nothing here turns it off;
                // SetDateTimeScheduleControlParams and the month overload reset it to false.
                if (selectedDateTimeSchSelectedValue.TimeOfDay != DateTime.MinValue.TimeOfDay)
                {
                    showStrip_MonthsHaveSch = true;
                }

                // Rebuilds the list with the updated date, time and filter flag.
                ShowFilteredData();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "OnDateChanged:", String.Empty, e);
            }
            // Cleared after the catch, so an exception cannot leave the calendar handler disabled.
            skipDateTimeChangedEventExecution = false;
        }

        private void MonthCalendar_MouseDown(object sender, MouseEventArgs e)
        {
            // Marks a drag in progress (see isLeftClickedOnDateTimeScheduler).
            isLeftClickedOnDateTimeScheduler = true;
        }

        private void MonthCalendar_MouseUp(object sender, MouseEventArgs e)
        {
            isLeftClickedOnDateTimeScheduler = false;
            // Applies the final selection now that the mouse is up; with the flag cleared the
            // range is used, and a multi-day range switches to the month view.
            SetDateTimeScheduleControlParams(datetimeScheduler.SelectionStart, datetimeScheduler.SelectionEnd);
        }

        //Shows either the date time page or the system page
        private void ShowHideSchedulePages()
        {
            try
            {
                // Both pages are hidden first so only one of them is visible at the end.
                panelDateTimeGrid.Visible = false;
                pnlSystem.Visible = false;
                if (ScheduleMethods.SelectedTabScheduleType == ScheduleMethods.TpScheduleType.tpDateTime)
                {
                    // Undocks the page being hidden so it does not take part in the form's fill
                    // layout.
                    pnlSystem.Dock = DockStyle.None;
                    // The hand cursor marks the tab that can be clicked; the active tab shows the
                    // default cursor.
                    lblDateTimeTab.Cursor = Cursors.Default;
                    lblSystemTab.Cursor = Cursors.Hand;
                    // The date/time page uses a taller window (700) than the system page (500).
                    this.Width = 1100;
                    this.Height = 700;
                    panelDateTimeGrid.Dock = DockStyle.Fill;
                    // Sends the header back in the z-order so it docks first at the top and the
                    // filled page gets the remaining area.
                    pnlHeader.SendToBack();
                    panelDateTimeGrid.Visible = true;
                    // Stretches the last column to the list's new width after resizing.
                    SetDateTimeListColumns();
                }
                else
                {
                    panelDateTimeGrid.Dock = DockStyle.None;
                    lblDateTimeTab.Cursor = Cursors.Hand;
                    lblSystemTab.Cursor = Cursors.Default;
                    this.Width = 1100;
                    this.Height = 500;
                    pnlSystem.Dock = DockStyle.Fill;
                    pnlHeader.SendToBack();
                    pnlSystem.Visible = true;
                    SetSystemListColumns();
                }
                // The tab strip sits on top of both pages at a fixed point, so it is moved back
                // and brought to the front after each switch.
                tlpScheduleTypeTabs.Left = 35;
                tlpScheduleTypeTabs.Top = 36;
                tlpScheduleTypeTabs.BringToFront();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "ShowHideSchedulePages:", String.Empty, e);
            }
        }

        //Context menu: edits the selected schedule of the list
        private void mnuEditSchedule_Click(object sender, EventArgs e)
        {
            // Handler for the first context-menu item; the menu only exists while the list has
            // rows (see ReBindContextMenu).
            string scheduleName = string.Empty;
            string relativeTaskPath = string.Empty;
            if (talistSchedules.Items.Count > 0)
            {
                // Falls back to the first row when nothing is selected.
                if (talistSchedules.SelectedItems.Count == 0)
                {
                    talistSchedules.Items[0].Selected = true;
                }
                if (talistSchedules.SelectedItems.Count > 0)
                {
                    scheduleName = talistSchedules.SelectedItems[0].Tag.ToString();
                    relativeTaskPath = talistSchedules.SelectedItems[0].SubItems[0].Text;
                }
            }
            // Opens in add mode when the list was empty, since both strings stay empty.
            AddUpdateDateTimeSchedule(scheduleName, relativeTaskPath);
            talistSchedules.Focus();
        }

        //Context menu: deletes the selected schedule of the list
        private void mnuDeleteSchedule_Click(object sender, EventArgs e)
        {
            // Handler for the second context-menu item.
            DeleteListSchedule();
        }

        //Shows the day, week or month view
        private void ShowHideDateTimeViews()
        {
            // Exactly one of the three flags becomes true; any value other than day or week shows
            // the month view.
            try
            {
                bool showDay = false;
                bool showWeek = false;
                bool showMonth = false;
                if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
                {
                    showDay = true;
                    // The chosen panel is brought to the front and docked Fill; the other two are
                    // hidden below.
                    pnlDayView.BringToFront();
                    pnlDayView.Dock = DockStyle.Fill;
                    lblDayTab.Cursor = Cursors.Default;
                    lblWeekTab.Cursor = Cursors.Hand;
                    lblMonthTab.Cursor = Cursors.Hand;
                }
                else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
                {
                    showWeek = true;
                    pnlWeekView.BringToFront();
                    pnlWeekView.Dock = DockStyle.Fill;
                    lblDayTab.Cursor = Cursors.Hand;
                    lblWeekTab.Cursor = Cursors.Default;
                    lblMonthTab.Cursor = Cursors.Hand;
                }
                else
                {
                    showMonth = true;
                    pnlMonthView.BringToFront();
                    pnlMonthView.Dock = DockStyle.Fill;
                    lblDayTab.Cursor = Cursors.Hand;
                    lblWeekTab.Cursor = Cursors.Hand;
                    lblMonthTab.Cursor = Cursors.Default;
                }
                pnlDayView.Visible = showDay;
                pnlWeekView.Visible = showWeek;
                pnlMonthView.Visible = showMonth;
                // The view tab strip is placed back over the views at a fixed point and kept in
                // front.
                tlpDateTimeSchedules.Left = 15;
                tlpDateTimeSchedules.Top = 8;
                tlpDateTimeSchedules.BringToFront();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "ShowHideDateTimeViews:", String.Empty, e);
            }
        }
        #endregion

        #region Common methods

        //Prepares the form and loads the schedules
        public void LoadForm()
        {
            // Public entry point the caller must invoke after construction; it builds the tooltip,
            // selects the date/time page with the day view, and loads the data.
            try
            {
                // The container owns the tooltip, so Dispose releases it with the form.
                components = new System.ComponentModel.Container();
                toolTip = new ToolTip(components);
                CommonMethods.DeleteLogFile();
                // Page and view are chosen before the panels are shown, because both show methods
                // branch on these values.
                ScheduleMethods.SelectedTabScheduleType = ScheduleMethods.TpScheduleType.tpDateTime;
                selectedTabScheduleType = TpDateTimeScheduleType.tpDay;
                ShowHideSchedulePages();
                ShowHideDateTimeViews();
                // Runs last, once the page layout exists, because it measures the calendar and
                // fills the views.
                InitializeSchedulesData();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "LoadForm:", String.Empty, e);
            }
        }

        //Reads the strip selection of the current view
        private void SetFocusForSelectedStrip(bool isOnShowEvent = true)
        {
            // Strip selection exists only on the date/time page.
            if (ScheduleMethods.SelectedTabScheduleType != ScheduleMethods.TpScheduleType.tpDateTime)
            {
                return;
            }

            // Each call in this form passes true or uses the default, so every view is cleared
            // first.
            if (isOnShowEvent == true)
            {
                ClearSelectedStrips();
            }

            // Reads whether the active view has a strip selected, stores it in that view's flag,
            // and resyncs through the matching OnDateChanged overload.
            if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
            {
                isUpdateDailyStrip = weeklyScheduleControl2.IsStripSelected();
                OnDateChanged(weeklyScheduleControl2, isUpdateDailyStrip, false);
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
            {
                isUpdateWeeklyStrip = weeklyScheduleControl1.IsStripSelected();
                OnDateChanged(weeklyScheduleControl1, isUpdateWeeklyStrip, true);
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
            {
                isUpdateMonthlyStrip = scheduledMonthViewer1.IsStripSelected();
                OnDateChanged(scheduledMonthViewer1, isUpdateMonthlyStrip);
            }
        }

        //Deselects the strips of all views
        private void ClearSelectedStrips()
        {
            // All three views are cleared, including hidden ones, so a strip selected in a hidden
            // view cannot drive Edit or Delete later.
            if (weeklyScheduleControl2.SelectedStrip != null)
            {
                weeklyScheduleControl2.SelectedStrip.DeselectControl();
            }
            if (weeklyScheduleControl1.SelectedStrip != null)
            {
                weeklyScheduleControl1.SelectedStrip.DeselectControl();
            }
            if (scheduledMonthViewer1.SelectedStrip != null)
            {
                scheduledMonthViewer1.SelectedStrip.DeselectControl();
            }
            // References are dropped after deselecting so GetSelectedScheduleStrip cannot return a
            // stale strip.
            weeklyScheduleControl2.SelectedStrip = null;
            weeklyScheduleControl1.SelectedStrip = null;
            scheduledMonthViewer1.SelectedStrip = null;
        }

        //Syncs the calendar with the month view and refreshes the schedule list
        private void OnDateChanged(MonthlyScheduleControl sender, bool value)
        {
            // Month-view counterpart of the weekly overload; month cells carry no time, so only
            // the date is synced.
            try
            {
                ShowHideScheduleViewButtons();

                // false means no strip is selected, so any highlighted strip is cleared.
                if (value == false)
                {
                    if (sender.SelectedStrip != null)
                    {
                        sender.SelectedStrip.DeselectControl();
                        sender.SelectedStrip = null;
                    }
                }

                // The skip flag is held only around the calendar update, unlike the weekly
                // overload, which holds it for the whole method.
                if (selectedDateTimeScheduler != sender.SelectedDate)
                {
                    this.skipDateTimeChangedEventExecution = true;                    
                    selectedDateTimeScheduler = sender.SelectedDate;
                    if (datetimeScheduler.SelectionStart != selectedDateTimeScheduler)
                    {
                        datetimeScheduler.SelectionRange
                            = new SelectionRange(selectedDateTimeScheduler, selectedDateTimeScheduler);
                    }
                    this.skipDateTimeChangedEventExecution = false;                 
                }
                // A month cell selects a whole day, so hour filtering is turned off before the
                // list is rebuilt.
                showStrip_MonthsHaveSch = false;
                ShowFilteredData();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "OnDateChanged:", String.Empty, e);
            }
        }

        //Form InItialization
        private void InitializeSchedulesData()
        {
            try
            {
                // Created fresh on each call, then reset and given its tooltip before any
                // schedules are read.
                theSchObj = new ScheduleMethods();
                theSchObj.ResetControls();
                theSchObj.InitToolTip();

                this.skipDateTimeChangedEventExecution = false;
                isUpdateDailyStrip = false;
                isUpdateWeeklyStrip = false;
                isUpdateMonthlyStrip = false;

                //backup the navigation controls of the day strip, they are moved between the views
                days_inWeekStrip = new Control[panelSchedulesDayStrip.Controls.Count];
                // Copies the control references before any strip panel is cleared; later moves
                // depend on this array.
                panelSchedulesDayStrip.Controls.CopyTo(days_inWeekStrip, 0);
                // A failure while reading schedules is logged here, so the views, images and sizes
                // below are still set up.
                try
                {
                    talistSchedules.HideSelection = false;
                    // Reads all schedules into ScheduleMethods' arrays; the views and lists below
                    // read from those arrays.
                    theSchObj.GetAllSchedulesFromSystem();
                    selectedDateTimeScheduler = datetimeScheduler.SelectionStart;
                    // No time slot is selected at start.
                    selectedDateTimeSchSelectedValue = DateTime.MinValue;
                    showStrip_MonthsHaveSch = false;

                    if (weeklyScheduleControl2 != null)
                    {
                        weeklyScheduleControl2.SelectedDate = selectedDateTimeScheduler;
                    }
                    if (weeklyScheduleControl1 != null)
                    {
                        weeklyScheduleControl1.SelectedDate = selectedDateTimeScheduler;
                        // Guards AddDays(-3), which would throw for DateTime.MinValue.
                        if (selectedDateTimeScheduler != DateTime.MinValue)
                        {
                            weeklyScheduleControl1.DisplayStartDate = selectedDateTimeScheduler.AddDays(-3);
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "InitializeSchedulesData:", String.Empty, e);
                }

                laststartDate = datetimeScheduler.GetDisplayRange(false).Start;
                lastRange = datetimeScheduler.GetDisplayRange(true);
                // The month view starts with the calendar's current selection.
                scheduledMonthViewer1.SelectedRange = datetimeScheduler.SelectionRange;

                // Fills the trigger combo before UpdateSystemSch, which reads
                // cboAlert.SelectedValue.
                CreateContextMenuDateTime();
                // First build of the date list for the calendar's current date.
                ShowFilteredData();
                UpdateSystemSch();

                Application.DoEvents();     //Fixing UI issue
                Application.DoEvents();
                // Each view first creates its cells, then fills them with schedules; the day view
                // is built first because it is the view shown at start.
                weeklyScheduleControl2.AddControlsInTableCells(true);
                weeklyScheduleControl2.FillScheduleDetailsInCells();
                Application.DoEvents();
                Application.DoEvents();
                weeklyScheduleControl1.AddControlsInTableCells(false);
                weeklyScheduleControl1.FillScheduleDetailsInCells();
                Application.DoEvents();
                Application.DoEvents();
                // The month view builds its cells with LoadControls, then fills them using the
                // display ranges read above.
                scheduledMonthViewer1.LoadControls();
                scheduledMonthViewer1.FillScheduleDetailsInCells(laststartDate, lastRange);
                Application.DoEvents(); //Fixing UI issue
                Application.DoEvents();

                //Default SetSortIcon -1 is the column number
                int column = -1;
                // SetSortIcons takes the column by reference.
                LVSort.SetSortIcons(talistSchedules, ref column, 2);

                // Images for the date arrows and the enabled and disabled states of every toolbar
                // button.
                pbback.Image = Routines.GetImage(Constants.leftarrowimage);
                pbNext.Image = Routines.GetImage(Constants.rightarrowimage);
                pbback.Cursor = Cursors.Hand;
                pbNext.Cursor = Cursors.Hand;

                tsbtnAddDTS.EnabledImage = Routines.GetImage(Constants.addenableimage);
                tsbtnEditDTS.EnabledImage = Routines.GetImage(Constants.editenableimage);
                tsbtnEditDTS.DisabledImage = Routines.GetImage(Constants.editdisableimage);
                tsbtnDeleteDTS.EnabledImage = Routines.GetImage(Constants.deleteenableimage);
                tsbtnDeleteDTS.DisabledImage = Routines.GetImage(Constants.deletedisableimage);
                tsbtnAdd.EnabledImage = Routines.GetImage(Constants.addenableimage);
                tsbtnAdd.DisabledImage = Routines.GetImage(Constants.adddisableimage);
                tsbtnEdit.EnabledImage = Routines.GetImage(Constants.editenableimage);
                tsbtnEdit.DisabledImage = Routines.GetImage(Constants.editdisableimage);
                tsbtnDelete.EnabledImage = Routines.GetImage(Constants.deleteenableimage);
                tsbtnDelete.DisabledImage = Routines.GetImage(Constants.deletedisableimage);
                // Tab images start on Day and Date/Time, matching the state set in LoadForm.
                tlpDateTimeSchedules.BackgroundImage = Routines.GetImage(Constants.daytabselectedimage);
                tlpScheduleTypeTabs.BackgroundImage = Routines.GetImage(Constants.datetimetabselectedimage);
                // Offsetting the calendar by -1 lets the border panel's single line replace the
                // calendar's own edge, so the panel is sized one pixel smaller than the calendar.
                datetimeScheduler.Location = new Point(-1, -1);
                pnlCalendarBorder.Height = datetimeScheduler.Height - 1;
                int picwidth = datetimeScheduler.Width - 1;
                pnlCalendarBorder.Width = picwidth;
                settingsLine1.Width = picwidth + 2;
                // The calendar pane is never narrower than the calendar plus 23 pixels, and the
                // splitter is placed at that minimum.
                this.splitContainerMonthPanels.Panel1MinSize = picwidth + 23;
                this.splitContainerMonthPanels.SplitterDistance = this.splitContainerMonthPanels.Panel1MinSize;

                Application.DoEvents(); //Panel1MinSize value was not taking immediate effect
                Application.DoEvents(); //So use DoEvents to do this after value is set

                // Gives scroll focus to the day view, the view shown at start.
                this.weeklyScheduleControl2.SelectControlForScrolling();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "InitializeSchedulesData:", String.Empty, e);
            }
        }

        //Refreshes all the panels with updated data
        private void UpdateAfterTakingNewData(bool reloadSchedules)
        {
            // Refills the active page; reloadSchedules chooses between re-reading from the system
            // and using the cached arrays that the delete methods have already filtered.
            base.SuspendLayout();
            if (reloadSchedules)
            {
                theSchObj.GetAllSchedulesFromSystem();
            }
            // All three views are flagged, not just the visible one.
            scheduledMonthViewer1.IsUpdateControl = true;
            weeklyScheduleControl1.IsUpdateControl = true;
            weeklyScheduleControl2.IsUpdateControl = true;
            // Tooltips are reset before new strips are drawn.
            theSchObj.InitToolTip();
            if (ScheduleMethods.SelectedTabScheduleType == ScheduleMethods.TpScheduleType.tpDateTime)
            {
                if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
                {
                    // The month view is hidden while it fills and shown again afterwards, so cells
                    // are not drawn one by one.
                    scheduledMonthViewer1.SelectedRange = datetimeScheduler.SelectionRange;
                    scheduledMonthViewer1.SuspendLayout();
                    scheduledMonthViewer1.Visible = false;
                    scheduledMonthViewer1.FillScheduleDetailsInCells(laststartDate, lastRange);
                    scheduledMonthViewer1.Visible = true;
                    scheduledMonthViewer1.ResumeLayout();
                }
                else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
                {
                    weeklyScheduleControl1.FillScheduleDetailsInCells();
                }
                else if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
                {
                    weeklyScheduleControl2.FillScheduleDetailsInCells();
                }
            }
            else
            {
                // On the system page only the system list is refreshed.
                UpdateSystemSch();
            }

            // Resyncs strip state, buttons and the date list after the refill.
            SetFocusForSelectedStrip(true);

            base.ResumeLayout(true);
        }

        //Gives the scroll focus to the current view
        private void SetFocusForSelectedTab()
        {
            // Gives scroll focus to the control of whichever view is active.
            if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
            {
                scheduledMonthViewer1.SelectControlForScrolling();
                return;
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
            {
                weeklyScheduleControl1.SelectControlForScrolling();
                return;
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
            {
                weeklyScheduleControl2.SelectControlForScrolling();
                return;
            }
        }

        //Lists the schedules of the selected date
        void ShowFilteredData()
        {
            try
            {
                // The sorter is removed so rows are not sorted while they are added; the list is
                // sorted once at the end.
                talistSchedules.ListViewItemSorter = null;
                bool addSchedule = true;
                bool isFilteredSchedule = false;
                talistSchedules.Items.Clear();
                // Captured once so every schedule's next run is computed against the same current
                // time.
                DateTime currentDateTime = DateTime.Now;
                if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
                {
                    // With a multi-day range in the month view, a date outside that range lists
                    // nothing.
                    if (scheduledMonthViewer1.SelectedRange.End.Date > scheduledMonthViewer1.SelectedRange.Start.Date)
                    {
                        if (selectedDateTimeScheduler < scheduledMonthViewer1.SelectedRange.Start ||
                            selectedDateTimeScheduler > scheduledMonthViewer1.SelectedRange.End)
                        {
                            addSchedule = false;
                        }
                    }
                }

                if (addSchedule == true)
                {
                    // Candidate schedules for the selected date; null means nothing to list.
                    ScheduleMethods.ScheduleInfo[] schedules = theSchObj.GetSchedulesForDate(selectedDateTimeScheduler);
                    if (schedules != null)
                    {
                        for (int i = 0; i < schedules.Length; i++)
                        {
                            isFilteredSchedule = false;
                            bool addToGrid = false;
                            // Without a selected time slot, every returned schedule is a
                            // candidate.
                            if (!showStrip_MonthsHaveSch)
                            {
                                isFilteredSchedule = true;
                            }
                            else
                            {
                                // With a time slot, only schedules starting on or before the
                                // selected date are candidates, and the hour check below applies.
                                if (selectedDateTimeScheduler >= schedules[i].startDate)
                                {
                                    isFilteredSchedule = true;
                                    addToGrid = true;
                                }
                            }
                            if (isFilteredSchedule)
                            {
                                // Next run on or after the selected date, worked out from the
                                // schedule and the current time.
                                DateTime nextExecDateTime = ScheduleMethods.GetNextScheduleTimeForDate(schedules[i], selectedDateTimeScheduler, currentDateTime);
                                // Skips schedules whose next run falls on a later day than the
                                // selected date.
                                if (!(selectedDateTimeScheduler.Date < nextExecDateTime.Date))
                                {
                                    // The hour must match the selected slot only when hour
                                    // filtering applies. Example: slot 10:00, next run 10:30 →
                                    // listed; next run 11:00 → skipped.
                                    if (!addToGrid || selectedDateTimeSchSelectedValue.Hour == nextExecDateTime.Hour)
                                    {
                                        // The row's time column shows the computed next run, not
                                        // the stored time.
                                        schedules[i].scheduleTime = nextExecDateTime;
                                        ListViewItem item = talistSchedules.Items.Add(schedules[i].relativeTaskPath);
                                        item.Tag = schedules[i].scheduleName;
                                        // OneTimeOnly shows as "Once" and MonthlyDOW as "Monthly";
                                        // other types show their enum name.
                                        if (schedules[i].scheduleType == ScheduleMethods.ScheduleType.OneTimeOnly)
                                        {
                                            item.SubItems.Add("Once");
                                        }
                                        else if (schedules[i].scheduleType == ScheduleMethods.ScheduleType.MonthlyDOW)
                                        {
                                            item.SubItems.Add(ScheduleMethods.ScheduleType.Monthly.ToString());
                                        }
                                        else
                                        {
                                            item.SubItems.Add(schedules[i].scheduleType.ToString());
                                        }
                                        // Sub-items follow the column order: type, time,
                                        // description, status after the task path.
                                        item.SubItems.Add(schedules[i].scheduleTime.ToShortTimeString());
                                        item.SubItems.Add(schedules[i].description);
                                        item.SubItems.Add(schedules[i].status);
                                        item = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "ShowFilteredData:", String.Empty, e);
            }

            // These steps run even if filling failed, so buttons, labels, sorting and the context
            // menu match what the list holds.
            ShowHideScheduleViewButtons();
            PositionLabelDate();
            // Re-sorts by the Time column, the same column the header click sorts.
            CommonMethods.SortDateTimeListByColumn(talistSchedules, 2, false, false);
            ReBindContextMenu();
        }

        //Rebuilds the context menu of the schedule list
        private void ReBindContextMenu()
        {
            // A new menu is built on each call, so the old one and its handlers are replaced
            // rather than added to.
            try
            {
                ContextMenu objCont = new ContextMenu();

                if (talistSchedules.Items.Count > 0)  //The menu only gets items when the list is not empty
                {
                    // The first row is selected and focused, so the menu items have a row to work
                    // on.
                    talistSchedules.Items[0].Selected = true;
                    talistSchedules.Items[0].Focused = true;

                    MenuItem AddMenuNewScheduleEvent = new MenuItem("Add Schedule...");
                    MenuItem AddMenuDeleteschedule = new MenuItem("Delete Schedule...");
                    // Index fixes the order: the edit-dialog item first, delete second.
                    AddMenuNewScheduleEvent.Index = 0;
                    AddMenuDeleteschedule.Index = 1;

                    AddMenuNewScheduleEvent.Click += new EventHandler(mnuEditSchedule_Click);
                    AddMenuDeleteschedule.Click += new EventHandler(mnuDeleteSchedule_Click);
                    objCont.MenuItems.AddRange(new[] { AddMenuNewScheduleEvent, AddMenuDeleteschedule });
                }
                // An empty list receives an empty menu.
                talistSchedules.ContextMenu = objCont;
            }
            catch (Exception) { }
        }

        //Lists the system schedules of the selected trigger
        private void UpdateSystemSch()
        {
            // Rebuilds the system list from the cached system schedules, filtered by the chosen
            // trigger and by the task filter.
            ScheduleMethods.ScheduleInfo[] alertschedule;

            try
            {
                alertschedule = null;
                talistSystemSchedules.Items.Clear();

                // SelectedValue is the dictionary key bound in CreateContextMenuDateTime, so it
                // casts straight to ScheduleType.
                switch ((ScheduleMethods.ScheduleType)cboAlert.SelectedValue)
                {
                    // "Select" lists every system schedule that passes the task filter, whatever
                    // its trigger.
                    case ScheduleMethods.ScheduleType.Select:
                        alertschedule = theSchObj.SystemSchedules.Where(e => theSchObj.IsFilteredTask(e.relativeTaskPath)).ToArray();
                        break;
                    case ScheduleMethods.ScheduleType.ComputerIdle:
                        if (GlobalMembers.IsVistaOrHigherOS() == false) //Idle schedules are only listed below vista
                        {
                            // Below Vista, idle schedules of filtered tasks; otherwise
                            // alertschedule stays null and the list stays empty.
                            alertschedule = theSchObj.SystemSchedules.Where(e => e.scheduleType == ScheduleMethods.ScheduleType.ComputerIdle 
                                                                                    && theSchObj.IsFilteredTask( e.relativeTaskPath)).ToArray();
                        }
                        break;
                    case ScheduleMethods.ScheduleType.ComputerStarts:
                        alertschedule = theSchObj.SystemSchedules.Where(e => e.scheduleType == ScheduleMethods.ScheduleType.ComputerStarts
                                                                                && theSchObj.IsFilteredTask(e.relativeTaskPath)).ToArray();
                        break;
                    case ScheduleMethods.ScheduleType.LogOn:
                        alertschedule = theSchObj.SystemSchedules.Where(e => e.scheduleType == ScheduleMethods.ScheduleType.LogOn
                                                                                && theSchObj.IsFilteredTask(e.relativeTaskPath)).ToArray();
                        break;
                }

                // Null means nothing to list; the list was already cleared.
                if (alertschedule != null)
                {
                    for (int i = 0; i < alertschedule.Length; i++)
                    {
                        //For vista or higher OS, filter idle schedules
                        if (GlobalMembers.IsVistaOrHigherOS() == false || alertschedule[i].scheduleType != ScheduleMethods.ScheduleType.ComputerIdle)
                        {
                            // Columns: task path, trigger text, description, status; the schedule
                            // name goes in Tag for edit and delete.
                            ListViewItem item = talistSystemSchedules.Items.Add(alertschedule[i].relativeTaskPath);
                            item.Tag = alertschedule[i].scheduleName;
                            item.SubItems.Add(alertschedule[i].systemScheduleType);
                            item.SubItems.Add(alertschedule[i].description);
                            item.SubItems.Add(alertschedule[i].status);
                            item = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "UpdateSystemSch:", String.Empty, e);
            }
            // Runs even after an exception, so the buttons match the list contents.
            ShowHideScheduleButtons();
        }

        //Enables edit and delete button for system schedules
        private void ShowHideScheduleButtons()
        {
            // Edit and Delete need rows but not a selection, because both fall back to the first
            // row.
            bool t = false;

            if (talistSystemSchedules.Items.Count > 0)
            {
                t = true;
            }

            tsbtnDelete.Enabled = t;            
            tsbtnEdit.Enabled = t;
        }

        //Enables edit and delete button for datetime schedules
        private void ShowHideScheduleViewButtons()
        {
            // Edit and Delete follow the selection flag of the active view only.
            bool v = false;
            if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
            {
                if (isUpdateMonthlyStrip)
                    v = true;
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
            {
                if (isUpdateWeeklyStrip)
                    v = true;
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
            {
                if (isUpdateDailyStrip)
                    v = true;
            }
            tsbtnDeleteDTS.Enabled = v;
            tsbtnEditDTS.Enabled = v;
        }

        //Returns the schedulestripcontrol based on the schedule types
        private ScheduleStripControl GetSelectedScheduleStrip()
        {
            // Returns the active view's selected strip, or null when its flag is false.
            ScheduleStripControl scheduledStripControl = null;
            if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
            {
                if (isUpdateMonthlyStrip)
                    scheduledStripControl = scheduledMonthViewer1.SelectedStrip;
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
            {
                if (isUpdateWeeklyStrip)
                    scheduledStripControl = weeklyScheduleControl1.SelectedStrip;
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
            {
                if (isUpdateDailyStrip)
                    scheduledStripControl = weeklyScheduleControl2.SelectedStrip;
            }
            return scheduledStripControl;
        }

        //Deletes the schedule selected in the schedule list
        private void DeleteListSchedule()
        {
            // Deletes the list row's schedule after confirmation, then filters it out of the
            // cached array and refreshes without a reload.
            string errorMessage = string.Empty;
            string deleteSchedule = string.Empty;
            string currentTypeSchedule = string.Empty;

            if (talistSchedules.Items.Count > 0)
            {
                // Falls back to the first row when nothing is selected.
                if (talistSchedules.SelectedItems.Count == 0)
                {
                    talistSchedules.Items[0].Selected = true;
                }

                if (talistSchedules.SelectedItems.Count > 0)
                {
                    // Tag holds the schedule name, row text holds the task path.
                    deleteSchedule = talistSchedules.SelectedItems[0].Tag.ToString();
                    currentTypeSchedule = talistSchedules.SelectedItems[0].SubItems[0].Text;
                }
            }

            if (!String.IsNullOrEmpty(deleteSchedule))
            {
                try
                {
                    // "No" is the default button, so pressing Enter does not delete.
                    DialogResult rslt = MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.DeleteMsg, "schedule"), global::TALRETRA.CustomControls.BrandingHelper.ProductName,
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (rslt == DialogResult.No)
                    {
                        return;
                    }

                    // Stored data is '|'-separated; the fourth field is used as the log detail
                    // when there are more than four fields. Example: "a|b|c|d|e" gives "d".
                    string taskXml = theSchedule.GetScheduleData(deleteSchedule);
                    string[] arrTaskXml = taskXml.Split(new[] { '|' });
                    string taskToRun = string.Empty;
                    if (arrTaskXml != null && arrTaskXml.Length > 4)
                    {
                        taskToRun = arrTaskXml[3];
                    }

                    // An empty result means success; any other text is shown to the user and the
                    // method stops.
                    errorMessage = theSchedule.DeleteScheduleByName(deleteSchedule);
                    //Add to event log
                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        AddEwcEvents(String.Empty, currentTypeSchedule, taskToRun);
                    }
                    else
                    {
                        MessageBox.Show(errorMessage, global::TALRETRA.CustomControls.BrandingHelper.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    ScheduleMethods.ScheduleInfo[] dtArray = ScheduleMethods.DateTimeSchedules;
                    // Removes every cached entry with the same name, so the refresh shows the
                    // deletion without re-reading.
                    ScheduleMethods.DateTimeSchedules = dtArray.Where(sch => sch.scheduleName != deleteSchedule).ToArray();
                    UpdateAfterTakingNewData(false);
                }
                catch (Exception e)
                {
                    Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "DeleteListSchedule():", String.Empty, e);
                }

                // Keeps a row selected for the next command.
                if (talistSchedules.Items.Count > 0)
                {
                    talistSchedules.Items[0].Selected = true;
                }
            }
        }

        //Deletes the datetimeschedules
        private void DeleteDateTimeSchedule()
        {
            // Deletes the strip selected in the active view; nothing happens without a selected
            // strip.
            string errorMessage = string.Empty;
            ScheduleStripControl scheduledStripControl = GetSelectedScheduleStrip();
            if (scheduledStripControl != null)
            {
                string deleteSchedule = scheduledStripControl.DateTimeSchedule.scheduleName;
                try
                {
                    DialogResult rslt = MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.DeleteMsg, "schedule"), global::TALRETRA.CustomControls.BrandingHelper.ProductName,
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (rslt == DialogResult.No)
                    {
                        return;
                    }

                    errorMessage = theSchedule.DeleteScheduleByName(deleteSchedule);
                    //Add to event log
                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        // The log entry uses the strip's task path and description.
                        AddEwcEvents(String.Empty, scheduledStripControl.DateTimeSchedule.relativeTaskPath
                                      , scheduledStripControl.DateTimeSchedule.description);
                    }
                    else
                    {
                        MessageBox.Show(errorMessage, global::TALRETRA.CustomControls.BrandingHelper.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    //The schedule list is also used to build the views when they are refreshed
                    ScheduleMethods.ScheduleInfo[] dtArray = ScheduleMethods.DateTimeSchedules;
                    ScheduleMethods.DateTimeSchedules = dtArray.Where( sch => sch.scheduleName != deleteSchedule).ToArray();
                    UpdateAfterTakingNewData(false);
                }
                catch (Exception e)
                {
                    Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "DeleteDateTimeSchedule():", String.Empty, e);
                }
                scheduledStripControl = null;
            }
        }

        //Writes the deletion of a schedule to the system log
        private void AddEwcEvents(string fileName, string relativeTaskPath, string details)
        {
            // Writes one system-log entry for a deleted schedule; each caller here passes an empty
            // fileName.
            try
            {
                LogXml logXml = new LogXml();
                string description = string.Empty;
                // Stamps the entry's time before the other fields are set.
                logXml.SetDateTime();
                logXml.SysLogSubC = Convert.ToInt32(SysLogSubCat.Schedule);
                string filePath = logXml.SetFileNameAndPath(fileName, relativeTaskPath);
                // The main log type comes from the lower-cased extension of the relative file path
                // that SetFileNameAndPath has just set.
                logXml.SetSysLogMainType(Path.GetExtension(logXml.FileRelPath).Trim().ToLower());
                // Description is the schedule and delete markers, then the details and the file
                // path, joined by the comma marker.
                description = logXml.ScheduleC + logXml.DeleteC + logXml.CommaC + details + logXml.CommaC + filePath;
                logXml.Description = description;
                logXml.WriteToSystemLog();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "AddEwcEvents:", String.Empty, e);
            }
        }

        //Deletes system schedule
        private void DeleteSystemSchedule()
        {
            // Deletes the selected system row, or the first row when none is selected, after
            // confirmation.
            string errorMessage = string.Empty;
            string deleteSchedule = string.Empty;
            string currentTypeSchedule = string.Empty;
            string description = string.Empty;

            try
            {
                if (talistSystemSchedules.Items.Count > 0)
                {
                    if (talistSystemSchedules.SelectedItems.Count > 0)
                    {
                        deleteSchedule = talistSystemSchedules.SelectedItems[0].Tag.ToString();
                        currentTypeSchedule = talistSystemSchedules.SelectedItems[0].SubItems[0].Text;
                        // SubItems[2] is the description column; [0] is the task path and [1] the
                        // trigger.
                        description = talistSystemSchedules.SelectedItems[0].SubItems[2].Text;
                    }
                    else
                    {
                        deleteSchedule = talistSystemSchedules.Items[0].Tag.ToString();
                        currentTypeSchedule = talistSystemSchedules.Items[0].SubItems[0].Text;
                        description = talistSystemSchedules.Items[0].SubItems[2].Text;
                    }

                    DialogResult rslt = MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.DeleteMsg, "schedule"), global::TALRETRA.CustomControls.BrandingHelper.ProductName,
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (rslt == DialogResult.No)
                    {
                        return;
                    }

                    errorMessage = theSchedule.DeleteScheduleByName(deleteSchedule);
                    //Add to event log
                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        AddEwcEvents(String.Empty, currentTypeSchedule, description);
                    }
                    else
                    {
                        MessageBox.Show(errorMessage, global::TALRETRA.CustomControls.BrandingHelper.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Drops the schedule from the cached system array and rebuilds the list
                    // without re-reading.
                    ScheduleMethods.ScheduleInfo[] sysArray = theSchObj.SystemSchedules;
                    theSchObj.SystemSchedules = sysArray.Where(sch => sch.scheduleName != deleteSchedule).ToArray();
                    UpdateSystemSch();
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "DeleteSystemSchedule():", String.Empty, e);
            }
        }

        #endregion

        #region AddUpdate, Other Methods

        //Opens the add/update dialog for a date time schedule
        private void AddUpdateDateTimeSchedule(string scheduleToBeUpdated, string sRelativeTaskPath)
        {
            // Opens the schedule dialog in date/time mode; empty arguments add, a name edits.
            try
            {
                // Visible reads false while any parent is hidden, so the dialog opens only while
                // the date/time page is on screen.
                if (!tsbtnAddDTS.Visible) return;

                global::TALRETRA.Main.EventWatcher.frmAddUpdateSchedule scheduleTask = new frmAddUpdateSchedule();
                scheduleTask.ScheduleName = scheduleToBeUpdated;
                scheduleTask.RelativeTaskPath = sRelativeTaskPath;
                scheduleTask.ParentModeForControl = TALRETRA.Main.EventWatcher.frmAddUpdateSchedule.ParentMode.DateTimeSchedule;

                // Yes means the dialog saved a change, so all schedules are re-read and the views
                // refilled.
                if (scheduleTask.ShowDialog() == DialogResult.Yes)
                {
                    UpdateAfterTakingNewData(true);
                }
                // The dialog is disposed on every path that reaches here, saved or not.
                scheduleTask.Dispose();
                SetFocusForSelectedTab();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "AddUpdateDateTimeSchedule:", String.Empty, e);
            }
        }

        //Opens the add/update dialog for a system schedule
        private void AddUpdateSystemSchedule(bool isEdit)
        {
            try
            {
                // Same visibility gate as the date/time dialog, for the system page.
                if (!tsbtnAdd.Visible) return;

                string scheduleToBeUpdated = string.Empty;
                string sRelativeTaskPath = string.Empty;

                // In edit mode the selected row, or the first row, supplies name and path; with an
                // empty list the dialog opens in add mode.
                if (isEdit && talistSystemSchedules.Items.Count > 0)
                {
                    if (talistSystemSchedules.SelectedItems.Count > 0)
                    {
                        scheduleToBeUpdated = talistSystemSchedules.SelectedItems[0].Tag.ToString();
                        sRelativeTaskPath = talistSystemSchedules.SelectedItems[0].SubItems[0].Text;
                    }
                    else
                    {
                        scheduleToBeUpdated = talistSystemSchedules.Items[0].Tag.ToString();
                        sRelativeTaskPath = talistSystemSchedules.Items[0].SubItems[0].Text;
                    }
                }

                global::TALRETRA.Main.EventWatcher.frmAddUpdateSchedule scheduleTask = new frmAddUpdateSchedule();
                scheduleTask.ScheduleName = scheduleToBeUpdated;
                scheduleTask.RelativeTaskPath = sRelativeTaskPath;
                scheduleTask.ParentModeForControl = TALRETRA.Main.EventWatcher.frmAddUpdateSchedule.ParentMode.SystemShedule;
                // After a save, schedules are re-read and only the system list is rebuilt.
                if (scheduleTask.ShowDialog() == DialogResult.Yes)
                {
                    theSchObj.GetAllSchedulesFromSystem();
                    UpdateSystemSch();
                }
                scheduleTask.Dispose();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "AddUpdateSystemSchedule:", String.Empty, e);
            }
        }

        //Fills the trigger list of the system schedules
        private void CreateContextMenuDateTime()
        {
            // Despite its name, fills the trigger combo of the system page.
            try
            {
                Dictionary<ScheduleMethods.ScheduleType, string> types = new Dictionary<ScheduleMethods.ScheduleType, string>();
                types.Add(ScheduleMethods.ScheduleType.Select, "Select");
                // Idle is offered only below Vista, matching the filtering in UpdateSystemSch.
                if (!GlobalMembers.IsVistaOrHigherOS()) //ComputerIdle is only offered below vista
                {
                    types.Add(ScheduleMethods.ScheduleType.ComputerIdle, ScheduleMethods.ScheduleType.ComputerIdle.ToString());
                }                
                types.Add(ScheduleMethods.ScheduleType.ComputerStarts, "When Computer starts");
                types.Add(ScheduleMethods.ScheduleType.LogOn, "At User logon");
                
                // Rebinding raises SelectedIndexChanged; the flag makes the handler ignore those
                // events.
                isChangingControlGToolTip = true;
                this.cboAlert.DataSource = new BindingSource(types, null);
                this.cboAlert.DisplayMember = "Value";
                this.cboAlert.ValueMember = "Key";
                isChangingControlGToolTip = false;
                // Set after the flag is cleared, so when the index changes the handler loads the
                // list for "Select".
                this.cboAlert.SelectedIndex = 0;
                types.Clear();
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "CreateContextMenuDateTime:", String.Empty, e);
            }
        }

        //Shows dialog box for changing filter
        private void ChangeFilter()
        {
            // Opens the filter dialog; on OK the filter labels are updated and the active page is
            // refreshed from cached data.
            try
            {
                frmChangeFilter f = new frmChangeFilter();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    SetFilterContent();
                    UpdateAfterTakingNewData(false);
                }
                f.Dispose();
                // Focus returns to the active view whether or not the filter changed.
                SetFocusForSelectedTab();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ScheduleWatcher, Log.LogTypes.Error, "ChangeFilter:", String.Empty, ex);
            }
        }

        //Sets the date and time labels of the current view
        private void PositionLabelDate()
        {
            // Shows only the hour, for example "  Time: 9:00".
            string sTime = string.Format(@"  Time: {0}:00", selectedDateTimeSchSelectedValue.Hour);
            // Long date, for example "Tuesday, March 05" followed by the year.
            lblTimeSch.Text = string.Format(@"{0:dddd, MMMM dd, yyyy}", selectedDateTimeScheduler);
            if (selectedTabScheduleType == TpDateTimeScheduleType.tpMonth)
            {
                // Month view: month and year only.
                lblMonthSch.Text = string.Format(@"Date: {0:MMM yyyy}", selectedDateTimeScheduler);
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpWeek)
            {
                DateTime startDateWeek = weeklyScheduleControl1.DisplayStartDate;
                // A week inside one year shows the year once at the end; a week crossing New Year
                // shows it on both dates.
                if (startDateWeek.Year == startDateWeek.AddDays(6).Year)
                    lblMonthSch.Text = string.Format(@"Week: {0:MMM dd} - {1:MMM dd, yyyy}", startDateWeek, startDateWeek.AddDays(6));
                else
                    lblMonthSch.Text = string.Format(@"Week: {0:MMM dd, yyyy} - {1:MMM dd, yyyy}", startDateWeek, startDateWeek.AddDays(6));

                // The time is appended only while hour filtering is on.
                if (showStrip_MonthsHaveSch)
                {
                    lblTimeSch.Text += sTime;
                }
            }
            else if (selectedTabScheduleType == TpDateTimeScheduleType.tpDay)
            {
                // Day view: the strip shows the same long date as the list header.
                lblMonthSch.Text = lblTimeSch.Text;
                if (showStrip_MonthsHaveSch)
                {
                    lblTimeSch.Text += sTime;
                }
            }

        }

        //Shows the current filter on the date time or the system page
        private void SetFilterContent()
        {
            // Reads the filter settings of whichever page is active and shows them in that page's
            // labels and tooltip.
            string lblText = string.Empty;
            string lblToolTip = string.Empty;
            string[] filterFiles;
            string filterFolder = string.Empty;
            ScheduleMethods.TaskFilterType filterType;
            if (ScheduleMethods.SelectedTabScheduleType == ScheduleMethods.TpScheduleType.tpDateTime)
            {
                filterType = ScheduleMethods.FilterTypeDateTime;
                filterFiles = ScheduleMethods.FilterFilesDateTime.Split(';');
                filterFolder = ScheduleMethods.FilterFolderDateTime;
            }
            else
            {
                filterType = ScheduleMethods.FilterTypeSystem;
                filterFiles = ScheduleMethods.FilterFilesSystem.Split(';');
                filterFolder = ScheduleMethods.FilterFolderSystem;
            }

            string tooltip = string.Empty;
            switch (filterType)
            {
                case ScheduleMethods.TaskFilterType.All:
                    lblText = "All Files";
                    lblToolTip = "All";
                    tooltip = "";
                    break;
                case ScheduleMethods.TaskFilterType.Files:
                    // Files: file names without folders, joined by commas with none after the
                    // last.
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < filterFiles.Length; i++)
                    {
                        sb.Append(Path.GetFileName(filterFiles[i]) + (i == (filterFiles.Length - 1) ? string.Empty : ","));
                    }

                    lblText = "File(s)";                    
                    lblToolTip = sb.ToString();
                    tooltip = lblToolTip;
                    break;
                case ScheduleMethods.TaskFilterType.Folder:
                    lblText = "Folder";                    
                    // Folder: the last folder name; when that is empty (for example a path ending
                    // in a separator) the full path is shown instead.
                    lblToolTip = Path.GetFileName(filterFolder);
                    if (String.IsNullOrEmpty(lblToolTip))
                    {
                        lblToolTip = filterFolder;
                    }
                    // The tooltip shows the full folder path even when the label is shortened.
                    tooltip = filterFolder;
                    break;
            }

            if (ScheduleMethods.SelectedTabScheduleType == ScheduleMethods.TpScheduleType.tpDateTime)
            {
                lblFilterTypeSch.Text = lblText;
                lblFilterContentSch.Text = lblToolTip;
                if (tooltip == "")
                {
                    // With no tooltip text (the All filter), every tooltip on the shared ToolTip
                    // is removed, including the other page's.
                    toolTip.RemoveAll();
                }
                else
                {
                    this.toolTip.SetToolTip(lblFilterContentSch, tooltip);
                }
            }
            else
            {
                lblFilterTypeSSch.Text = lblText;
                lblFilterContentSsch.Text = lblToolTip;
                if (tooltip == "")
                {
                    toolTip.RemoveAll();
                }
                else
                {
                    this.toolTip.SetToolTip(lblFilterContentSsch, tooltip);
                }
            }

        }

        //Sets listview column width
        public void SetSystemListColumns()
        {
            // Sets the last system column to the list width minus all other columns, with no
            // margin (compare ShowHideScheduleTypePanels).
            int listOfColumnsn = 0;
            for (int i = 0; i < talistSystemSchedules.Columns.Count - 1; i++)
                listOfColumnsn += talistSystemSchedules.Columns[i].Width;
            listOfColumnsn = (talistSystemSchedules.Width - listOfColumnsn);
            talistSystemSchedules.Columns[talistSystemSchedules.Columns.Count - 1].Width = listOfColumnsn;
        }

        //Sets listview schedules column width
        public void SetDateTimeListColumns()
        {
            // Same fit for the date/time list: the last column takes the width left after the
            // others.
            int columnwidth = 0;
            for (int i = 0; i < talistSchedules.Columns.Count - 1; i++)
            {
                columnwidth += talistSchedules.Columns[i].Width;
            }
            columnwidth = (talistSchedules.Width - columnwidth);
            talistSchedules.Columns[talistSchedules.Columns.Count - 1].Width = columnwidth;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Assigned in LoadForm, not in InitializeComponent, so Dispose releases only what LoadForm
        /// put in it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainerMonthPanels;
        private AAPanel pnlCalendar;
        /// <summary>
        /// The month calendar at the centre of the date/time page; MaxSelectionCount 31 allows a
        /// whole month to be selected.
        /// </summary>
        private MonthCalendar datetimeScheduler;
        private AALabel lblCalendarHeader;
        private AAPanel pnlSchedulesContainer;
        private SplitContainer splitContainerSchedules;
        /// <summary>
        /// The day view; it sits in pnlDayView.
        /// </summary>
        private WeeklyScheduleControl weeklyScheduleControl2;
        /// <summary>
        /// The week view; it sits in pnlWeekView.
        /// </summary>
        private WeeklyScheduleControl weeklyScheduleControl1;
        /// <summary>
        /// The month view; it sits in pnlMonthView.
        /// </summary>
        private MonthlyScheduleControl scheduledMonthViewer1;
        /// <summary>
        /// Date/time list; columns are task path, type, time, description, status.
        /// </summary>
        private AAListView talistSchedules;
        private ColumnHeader colTaskName;
        private ColumnHeader colScheduleType;
        private ColumnHeader colTime;
        private ColumnHeader colDescription;
        private ColumnHeader colStatus;
        private AAHeaderPanel headerPanel;
        private AAPanel pnlScheduleListHeader;
        private Panel pnlSystemInner;
        /// <summary>
        /// System list; columns are task path, trigger, description, status.
        /// </summary>
        private AAListView talistSystemSchedules;
        private ColumnHeader colSysTaskName;
        private ColumnHeader colSysScheduleType;
        private ColumnHeader colSysDescription;
        private ColumnHeader colSysStatus;
        private Panel pnlSystemFilter;
        private AAImageButton tsbtnEdit;
        private AAImageButton tsbtnAdd;
        private AAImageButton tsbtnDelete;
        private Panel pnlDateTimeToolbar;
        private AAImageButton tsbtnAddDTS;
        private AAImageButton tsbtnDeleteDTS;
        private AAImageButton tsbtnEditDTS;
        private Panel pnlSystemButtons;
        private Panel pnlDateNavigation;
        private PictureBox pbback;
        private PictureBox pbNext;
        private Panel panelSchedulesWeekStrip;
        private Panel panelSchedulesMonthStrip;
        private Label lblMonthSch;
        private Label lblSchedulesHeader;
        private Label lblTimeSch;
        private Label lblFilterContentSch;
        private Label lblFilterTypeSch;
        private Panel pnlChangeFilterSys;
        private Label lblChangeFilterSys;
        private Label lblAlert;
        /// <summary>
        /// Trigger choice for the system page; bound to a dictionary of ScheduleType keys.
        /// </summary>
        private AACombobox cboAlert;
        private Panel pnlChangeFilterSch;
        private Label lblChangeFilterSch;
        private FlowLayoutPanel flpFilterContentSch;
        private FlowLayoutPanel flpFilterTypeSch;
        private FlowLayoutPanel flpFilterTypeSSch;
        private Label lblFilterTypeSSch;
        private FlowLayoutPanel flpFilterContentSsch;
        private Label lblFilterContentSsch;
        private AAPanel pnlDateTimeSchedules;
        private AAPanel pnlSystemSchedules;
        private Panel pnlDayView;
        private Panel pnlWeekView;
        private Panel pnlMonthView;
        /// <summary>
        /// Tab strip above the three views; its background image marks the active tab.
        /// </summary>
        public TableLayoutPanel tlpDateTimeSchedules;
        private Label lblDayTab;
        private Label lblMonthTab;
        private Label lblWeekTab;
        private Label lblDateTimeTab;
        private Label lblSystemTab;
        /// <summary>
        /// Tab strip that switches between the date/time and system pages.
        /// </summary>
        public TableLayoutPanel tlpScheduleTypeTabs;
        private Panel pnlHeader;
        private Panel pnlSystemListContainer;
        private AAPanel pnlSystemList;
        private Panel pnlDateTimeInner;
        private Panel pnlSystemToolbar;
        private Panel pnlSystemContent;
        private Panel pnlSystem;
        private Panel panelDateTimeGrid;
        private Panel pnlScheduleViews;
        private Panel pnlCalendarBorder;
        private AALineControl settingsLine1;
        /// <summary>
        /// Holds the shared strip controls at design time; InitializeSchedulesData copies them from
        /// here.
        /// </summary>
        private Panel panelSchedulesDayStrip;
        private Label lblDayStripBorderBottom;
        private Label lblScheduleListBorder;
        private Panel pnlScheduleList;
        private Panel pnlSystemListBorder;
        private Label lblDayStripBorderRight;
        private Label lblDayStripBorderLeft;
        private AALabel lbTrial;

        /// <summary>
        /// Disposes the container, and with it the tooltip, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, sets initial layout and wires events: the calendar's DateChanged
        /// and DateSelected, tab label clicks, arrow clicks and toolbar buttons. The three view
        /// panels start hidden until ShowHideDateTimeViews shows one.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerMonthPanels = new SplitContainer();
            this.pnlCalendar = new AAPanel();
            this.lblCalendarHeader = new AALabel();
            this.pnlCalendarBorder = new Panel();
            this.datetimeScheduler = new MonthCalendar();
            this.settingsLine1 = new AALineControl();
            this.pnlSchedulesContainer = new AAPanel();
            this.splitContainerSchedules = new SplitContainer();
            this.pnlScheduleViews = new Panel();
            this.tlpDateTimeSchedules = new TableLayoutPanel();
            this.lblMonthTab = new Label();
            this.lblWeekTab = new Label();
            this.lblDayTab = new Label();
            this.pnlWeekView = new Panel();
            this.weeklyScheduleControl1 = new WeeklyScheduleControl();
            this.panelSchedulesWeekStrip = new Panel();
            this.pnlDayView = new Panel();
            this.weeklyScheduleControl2 = new WeeklyScheduleControl();
            this.panelSchedulesDayStrip = new Panel();
            this.lblDayStripBorderRight = new Label();
            this.lblDayStripBorderLeft = new Label();
            this.lblDayStripBorderBottom = new Label();
            this.pnlDateNavigation = new Panel();
            this.flpFilterTypeSch = new FlowLayoutPanel();
            this.lblFilterTypeSch = new Label();
            this.flpFilterContentSch = new FlowLayoutPanel();
            this.lblFilterContentSch = new Label();
            this.pnlChangeFilterSch = new Panel();
            this.lblChangeFilterSch = new Label();
            this.lblMonthSch = new Label();
            this.pbNext = new PictureBox();
            this.pbback = new PictureBox();
            this.pnlDateTimeToolbar = new Panel();
            this.tsbtnAddDTS = new AAImageButton();
            this.tsbtnDeleteDTS = new AAImageButton();
            this.tsbtnEditDTS = new AAImageButton();
            this.pnlMonthView = new Panel();
            this.scheduledMonthViewer1 = new MonthlyScheduleControl();
            this.panelSchedulesMonthStrip = new Panel();
            this.pnlScheduleList = new Panel();
            this.talistSchedules = new AAListView();
            this.colTaskName = new ColumnHeader();
            this.colScheduleType = new ColumnHeader();
            this.colTime = new ColumnHeader();
            this.colDescription = new ColumnHeader();
            this.colStatus = new ColumnHeader();
            this.pnlScheduleListHeader = new AAPanel();
            this.lblTimeSch = new Label();
            this.lblSchedulesHeader = new Label();
            this.lblScheduleListBorder = new Label();
            this.pnlSystemSchedules = new AAPanel();
            this.pnlSystemInner = new Panel();
            this.pnlSystemContent = new Panel();
            this.pnlSystemList = new AAPanel();
            this.pnlSystemListContainer = new Panel();
            this.pnlSystemListBorder = new Panel();
            this.talistSystemSchedules = new AAListView();
            this.colSysTaskName = new ColumnHeader();
            this.colSysScheduleType = new ColumnHeader();
            this.colSysDescription = new ColumnHeader();
            this.colSysStatus = new ColumnHeader();
            this.pnlSystemFilter = new Panel();
            this.flpFilterTypeSSch = new FlowLayoutPanel();
            this.lblFilterTypeSSch = new Label();
            this.flpFilterContentSsch = new FlowLayoutPanel();
            this.lblFilterContentSsch = new Label();
            this.cboAlert = new AACombobox();
            this.lblAlert = new Label();
            this.pnlChangeFilterSys = new Panel();
            this.lblChangeFilterSys = new Label();
            this.pnlSystemToolbar = new Panel();
            this.pnlSystemButtons = new Panel();
            this.tsbtnAdd = new AAImageButton();
            this.tsbtnDelete = new AAImageButton();
            this.tsbtnEdit = new AAImageButton();
            this.headerPanel = new AAHeaderPanel();
            this.pnlDateTimeSchedules = new AAPanel();
            this.pnlDateTimeInner = new Panel();
            this.lblDateTimeTab = new Label();
            this.lblSystemTab = new Label();
            this.tlpScheduleTypeTabs = new TableLayoutPanel();
            this.pnlHeader = new Panel();
            this.lbTrial = new AALabel();
            this.pnlSystem = new Panel();
            this.panelDateTimeGrid = new Panel();
            this.splitContainerMonthPanels.Panel1.SuspendLayout();
            this.splitContainerMonthPanels.Panel2.SuspendLayout();
            this.splitContainerMonthPanels.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            this.pnlCalendarBorder.SuspendLayout();
            this.pnlSchedulesContainer.SuspendLayout();
            this.splitContainerSchedules.Panel1.SuspendLayout();
            this.splitContainerSchedules.Panel2.SuspendLayout();
            this.splitContainerSchedules.SuspendLayout();
            this.pnlScheduleViews.SuspendLayout();
            this.tlpDateTimeSchedules.SuspendLayout();
            this.pnlWeekView.SuspendLayout();
            this.pnlDayView.SuspendLayout();
            this.panelSchedulesDayStrip.SuspendLayout();
            this.pnlDateNavigation.SuspendLayout();
            this.flpFilterTypeSch.SuspendLayout();
            this.flpFilterContentSch.SuspendLayout();
            this.pnlChangeFilterSch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbback)).BeginInit();
            this.pnlDateTimeToolbar.SuspendLayout();
            this.pnlMonthView.SuspendLayout();
            this.pnlScheduleList.SuspendLayout();
            this.pnlScheduleListHeader.SuspendLayout();
            this.pnlSystemSchedules.SuspendLayout();
            this.pnlSystemInner.SuspendLayout();
            this.pnlSystemContent.SuspendLayout();
            this.pnlSystemList.SuspendLayout();
            this.pnlSystemListContainer.SuspendLayout();
            this.pnlSystemListBorder.SuspendLayout();
            this.pnlSystemFilter.SuspendLayout();
            this.flpFilterTypeSSch.SuspendLayout();
            this.flpFilterContentSsch.SuspendLayout();
            this.pnlChangeFilterSys.SuspendLayout();
            this.pnlSystemToolbar.SuspendLayout();
            this.pnlSystemButtons.SuspendLayout();
            this.pnlDateTimeSchedules.SuspendLayout();
            this.pnlDateTimeInner.SuspendLayout();
            this.tlpScheduleTypeTabs.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlSystem.SuspendLayout();
            this.panelDateTimeGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMonthPanels
            // 
            this.splitContainerMonthPanels.BackColor = Color.Transparent;
            this.splitContainerMonthPanels.Dock = DockStyle.Fill;
            this.splitContainerMonthPanels.FixedPanel = FixedPanel.Panel1;
            this.splitContainerMonthPanels.IsSplitterFixed = true;
            this.splitContainerMonthPanels.Location = new Point(0, 0);
            this.splitContainerMonthPanels.Margin = new Padding(0);
            this.splitContainerMonthPanels.Name = "splitContainerMonthPanels";
            this.splitContainerMonthPanels.Panel1.Controls.Add(this.pnlCalendar);
            this.splitContainerMonthPanels.Panel1MinSize = 250;
            this.splitContainerMonthPanels.Panel2.BackColor = Color.Transparent;
            this.splitContainerMonthPanels.Panel2.Controls.Add(this.pnlSchedulesContainer);
            this.splitContainerMonthPanels.Panel2MinSize = 100;
            this.splitContainerMonthPanels.Size = new Size(1004, 383);
            this.splitContainerMonthPanels.SplitterDistance = 250;
            this.splitContainerMonthPanels.SplitterWidth = 2;
            this.splitContainerMonthPanels.TabIndex = 9;
            // 
            // pnlCalendar
            // 
            this.pnlCalendar.BackColor = Color.FromArgb(238, 238, 230);
            this.pnlCalendar.Controls.Add(this.settingsLine1);
            this.pnlCalendar.Controls.Add(this.pnlCalendarBorder);
            this.pnlCalendar.Controls.Add(this.lblCalendarHeader);
            this.pnlCalendar.Dock = DockStyle.Fill;
            this.pnlCalendar.InnerPanelColor = Color.FromArgb(238, 238, 230);
            this.pnlCalendar.IsRoundedPanel = false;
            this.pnlCalendar.Location = new Point(0, 0);
            this.pnlCalendar.Name = "pnlCalendar";
            this.pnlCalendar.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlCalendar.Size = new Size(250, 383);
            this.pnlCalendar.TabIndex = 8;
            this.pnlCalendar.XPosition = 3;
            this.pnlCalendar.YPosition = 3;
            // 
            // lblCalendarHeader
            // 
            this.lblCalendarHeader.AutoSize = true;
            this.lblCalendarHeader.BackColor = Color.FromArgb(238, 238, 230);
            this.lblCalendarHeader.DoNotChangeFont = false;
            this.lblCalendarHeader.Font = new Font(FontConfig.FontFamily, 8F, FontStyle.Bold);
            this.lblCalendarHeader.ForeColor = Color.Black;
            this.lblCalendarHeader.IsUnicodeSupportOn = false;
            this.lblCalendarHeader.Location = new Point(7, 20);
            this.lblCalendarHeader.Name = "lblCalendarHeader";
            this.lblCalendarHeader.Size = new Size(68, 14);
            this.lblCalendarHeader.TabIndex = 37;
            this.lblCalendarHeader.Text = "Select Date";
            // 
            // pnlCalendarBorder
            // 
            this.pnlCalendarBorder.AutoSize = true;
            this.pnlCalendarBorder.BorderStyle = BorderStyle.FixedSingle;
            this.pnlCalendarBorder.Controls.Add(this.datetimeScheduler);
            this.pnlCalendarBorder.Location = new Point(11, 48);
            this.pnlCalendarBorder.Margin = new Padding(0);
            this.pnlCalendarBorder.Name = "pnlCalendarBorder";
            this.pnlCalendarBorder.Size = new Size(228, 163);
            this.pnlCalendarBorder.TabIndex = 39;
            // 
            // datetimeScheduler
            // 
            this.datetimeScheduler.BackColor = Color.White;
            this.datetimeScheduler.FirstDayOfWeek = Day.Sunday;
            this.datetimeScheduler.Location = new Point(-1, -1);
            this.datetimeScheduler.Margin = new Padding(0);
            this.datetimeScheduler.MaxSelectionCount = 31;
            this.datetimeScheduler.Name = "datetimeScheduler";
            this.datetimeScheduler.TabIndex = 38;
            this.datetimeScheduler.TitleBackColor = Color.FromArgb(210, 163, 119);
            this.datetimeScheduler.TitleForeColor = Color.Black;
            this.datetimeScheduler.DateChanged += new DateRangeEventHandler(this.datetimeScheduler_DateChanged);
            this.datetimeScheduler.DateSelected += new DateRangeEventHandler(this.datetimeScheduler_DateChanged);
            // 
            // settingsLine1
            // 
            this.settingsLine1.BackColor = Color.FromArgb(238, 238, 230);
            this.settingsLine1.Location = new Point(10, 38);
            this.settingsLine1.Margin = new Padding(0);
            this.settingsLine1.Name = "settingsLine1";
            this.settingsLine1.Size = new Size(228, 2);
            this.settingsLine1.TabIndex = 241;
            this.settingsLine1.TabStop = false;
            // 
            // pnlSchedulesContainer
            // 
            this.pnlSchedulesContainer.BackColor = Color.FromArgb(238, 238, 230);
            this.pnlSchedulesContainer.Controls.Add(this.splitContainerSchedules);
            this.pnlSchedulesContainer.Dock = DockStyle.Fill;
            this.pnlSchedulesContainer.InnerPanelColor = Color.FromArgb(238, 238, 230);
            this.pnlSchedulesContainer.IsRoundedPanel = false;
            this.pnlSchedulesContainer.Location = new Point(0, 0);
            this.pnlSchedulesContainer.Margin = new Padding(0);
            this.pnlSchedulesContainer.Name = "pnlSchedulesContainer";
            this.pnlSchedulesContainer.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlSchedulesContainer.Padding = new Padding(13);
            this.pnlSchedulesContainer.Size = new Size(752, 383);
            this.pnlSchedulesContainer.TabIndex = 8;
            this.pnlSchedulesContainer.XPosition = 3;
            this.pnlSchedulesContainer.YPosition = 3;
            // 
            // splitContainerSchedules
            // 
            this.splitContainerSchedules.Dock = DockStyle.Fill;
            this.splitContainerSchedules.IsSplitterFixed = true;
            this.splitContainerSchedules.Location = new Point(13, 13);
            this.splitContainerSchedules.Margin = new Padding(0);
            this.splitContainerSchedules.Name = "splitContainerSchedules";
            this.splitContainerSchedules.Orientation = Orientation.Horizontal;
            this.splitContainerSchedules.Panel1.Controls.Add(this.pnlScheduleViews);
            this.splitContainerSchedules.Panel1.Padding = new Padding(0, 3, 0, 0);
            this.splitContainerSchedules.Panel2.Controls.Add(this.pnlScheduleList);
            this.splitContainerSchedules.Size = new Size(726, 357);
            this.splitContainerSchedules.SplitterDistance = 256;
            this.splitContainerSchedules.SplitterWidth = 10;
            this.splitContainerSchedules.TabIndex = 40;
            // 
            // pnlScheduleViews
            // 
            this.pnlScheduleViews.BorderStyle = BorderStyle.FixedSingle;
            this.pnlScheduleViews.Controls.Add(this.tlpDateTimeSchedules);
            this.pnlScheduleViews.Controls.Add(this.pnlWeekView);
            this.pnlScheduleViews.Controls.Add(this.pnlDayView);
            this.pnlScheduleViews.Controls.Add(this.pnlDateTimeToolbar);
            this.pnlScheduleViews.Controls.Add(this.pnlMonthView);
            this.pnlScheduleViews.Dock = DockStyle.Fill;
            this.pnlScheduleViews.Location = new Point(0, 3);
            this.pnlScheduleViews.Margin = new Padding(0);
            this.pnlScheduleViews.Name = "pnlScheduleViews";
            this.pnlScheduleViews.Size = new Size(726, 253);
            this.pnlScheduleViews.TabIndex = 45;
            // 
            // tlpDateTimeSchedules
            // 
            this.tlpDateTimeSchedules.BackColor = Color.FromArgb(210, 210, 190);
            this.tlpDateTimeSchedules.BackgroundImageLayout = ImageLayout.None;
            this.tlpDateTimeSchedules.ColumnCount = 4;
            this.tlpDateTimeSchedules.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 54F));
            this.tlpDateTimeSchedules.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tlpDateTimeSchedules.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 68F));
            this.tlpDateTimeSchedules.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
            this.tlpDateTimeSchedules.Controls.Add(this.lblMonthTab, 2, 0);
            this.tlpDateTimeSchedules.Controls.Add(this.lblWeekTab, 1, 0);
            this.tlpDateTimeSchedules.Controls.Add(this.lblDayTab, 0, 0);
            this.tlpDateTimeSchedules.Location = new Point(15, 10);
            this.tlpDateTimeSchedules.Margin = new Padding(0);
            this.tlpDateTimeSchedules.Name = "tlpDateTimeSchedules";
            this.tlpDateTimeSchedules.RowCount = 1;
            this.tlpDateTimeSchedules.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpDateTimeSchedules.Size = new Size(192, 22);
            this.tlpDateTimeSchedules.TabIndex = 45;
            // 
            // lblMonthTab
            // 
            this.lblMonthTab.BackColor = Color.Transparent;
            this.lblMonthTab.Dock = DockStyle.Fill;
            this.lblMonthTab.Location = new Point(122, 0);
            this.lblMonthTab.Name = "lblMonthTab";
            this.lblMonthTab.Size = new Size(62, 22);
            this.lblMonthTab.TabIndex = 2;
            this.lblMonthTab.Tag = "Month";
            this.lblMonthTab.Click += new EventHandler(this.tsbtnShowSchedulesOnMonth_Click);
            // 
            // lblWeekTab
            // 
            this.lblWeekTab.BackColor = Color.Transparent;
            this.lblWeekTab.Dock = DockStyle.Fill;
            this.lblWeekTab.Location = new Point(57, 0);
            this.lblWeekTab.Name = "lblWeekTab";
            this.lblWeekTab.Size = new Size(59, 22);
            this.lblWeekTab.TabIndex = 1;
            this.lblWeekTab.Tag = "Week";
            this.lblWeekTab.Click += new EventHandler(this.tsbtnShowSchedulesOnWeek_Click);
            // 
            // lblDayTab
            // 
            this.lblDayTab.BackColor = Color.Transparent;
            this.lblDayTab.Dock = DockStyle.Fill;
            this.lblDayTab.Location = new Point(3, 0);
            this.lblDayTab.Name = "lblDayTab";
            this.lblDayTab.Size = new Size(48, 22);
            this.lblDayTab.TabIndex = 0;
            this.lblDayTab.Tag = "Day";
            this.lblDayTab.Click += new EventHandler(this.tsbtnShowSchedulesOnDay_Click);
            // 
            // pnlWeekView
            // 
            this.pnlWeekView.Controls.Add(this.weeklyScheduleControl1);
            this.pnlWeekView.Controls.Add(this.panelSchedulesWeekStrip);
            this.pnlWeekView.Location = new Point(583, 35);
            this.pnlWeekView.Margin = new Padding(0);
            this.pnlWeekView.Name = "pnlWeekView";
            this.pnlWeekView.Size = new Size(122, 174);
            this.pnlWeekView.TabIndex = 43;
            this.pnlWeekView.Visible = false;
            // 
            // weeklyScheduleControl1
            // 
            this.weeklyScheduleControl1.BackColor = Color.FromArgb(238, 238, 230);
            this.weeklyScheduleControl1.Dock = DockStyle.Fill;
            this.weeklyScheduleControl1.Location = new Point(0, 26);
            this.weeklyScheduleControl1.Margin = new Padding(0);
            this.weeklyScheduleControl1.Name = "weeklyScheduleControl1";
            this.weeklyScheduleControl1.Size = new Size(122, 148);
            this.weeklyScheduleControl1.TabIndex = 0;
            // 
            // panelSchedulesWeekStrip
            // 
            this.panelSchedulesWeekStrip.BackColor = Color.Transparent;
            this.panelSchedulesWeekStrip.Dock = DockStyle.Top;
            this.panelSchedulesWeekStrip.Location = new Point(0, 0);
            this.panelSchedulesWeekStrip.Name = "panelSchedulesWeekStrip";
            this.panelSchedulesWeekStrip.Size = new Size(122, 26);
            this.panelSchedulesWeekStrip.TabIndex = 2;
            // 
            // pnlDayView
            // 
            this.pnlDayView.Controls.Add(this.weeklyScheduleControl2);
            this.pnlDayView.Controls.Add(this.panelSchedulesDayStrip);
            this.pnlDayView.Location = new Point(37, 73);
            this.pnlDayView.Margin = new Padding(0);
            this.pnlDayView.Name = "pnlDayView";
            this.pnlDayView.Size = new Size(371, 177);
            this.pnlDayView.TabIndex = 42;
            this.pnlDayView.Visible = false;
            // 
            // weeklyScheduleControl2
            // 
            this.weeklyScheduleControl2.BackColor = Color.FromArgb(238, 238, 230);
            this.weeklyScheduleControl2.Dock = DockStyle.Fill;
            this.weeklyScheduleControl2.Location = new Point(0, 25);
            this.weeklyScheduleControl2.Margin = new Padding(0);
            this.weeklyScheduleControl2.Name = "weeklyScheduleControl2";
            this.weeklyScheduleControl2.Size = new Size(371, 152);
            this.weeklyScheduleControl2.TabIndex = 0;
            // 
            // panelSchedulesDayStrip
            // 
            this.panelSchedulesDayStrip.Controls.Add(this.lblDayStripBorderRight);
            this.panelSchedulesDayStrip.Controls.Add(this.lblDayStripBorderLeft);
            this.panelSchedulesDayStrip.Controls.Add(this.lblDayStripBorderBottom);
            this.panelSchedulesDayStrip.Controls.Add(this.pnlDateNavigation);
            this.panelSchedulesDayStrip.Dock = DockStyle.Top;
            this.panelSchedulesDayStrip.Location = new Point(0, 0);
            this.panelSchedulesDayStrip.Name = "panelSchedulesDayStrip";
            this.panelSchedulesDayStrip.Size = new Size(371, 25);
            this.panelSchedulesDayStrip.TabIndex = 2;
            // 
            // lblDayStripBorderRight
            // 
            this.lblDayStripBorderRight.BackColor = Color.FromArgb(190, 190, 160);
            this.lblDayStripBorderRight.Dock = DockStyle.Right;
            this.lblDayStripBorderRight.Location = new Point(370, 0);
            this.lblDayStripBorderRight.Margin = new Padding(0);
            this.lblDayStripBorderRight.Name = "lblDayStripBorderRight";
            this.lblDayStripBorderRight.Size = new Size(1, 24);
            this.lblDayStripBorderRight.TabIndex = 14;
            // 
            // lblDayStripBorderLeft
            // 
            this.lblDayStripBorderLeft.BackColor = Color.FromArgb(190, 190, 160);
            this.lblDayStripBorderLeft.Dock = DockStyle.Left;
            this.lblDayStripBorderLeft.Location = new Point(0, 0);
            this.lblDayStripBorderLeft.Margin = new Padding(0);
            this.lblDayStripBorderLeft.Name = "lblDayStripBorderLeft";
            this.lblDayStripBorderLeft.Size = new Size(1, 24);
            this.lblDayStripBorderLeft.TabIndex = 13;
            // 
            // lblDayStripBorderBottom
            // 
            this.lblDayStripBorderBottom.BackColor = Color.FromArgb(190, 190, 160);
            this.lblDayStripBorderBottom.Dock = DockStyle.Bottom;
            this.lblDayStripBorderBottom.Location = new Point(0, 24);
            this.lblDayStripBorderBottom.Margin = new Padding(0);
            this.lblDayStripBorderBottom.Name = "lblDayStripBorderBottom";
            this.lblDayStripBorderBottom.Size = new Size(371, 1);
            this.lblDayStripBorderBottom.TabIndex = 11;
            // 
            // pnlDateNavigation
            // 
            this.pnlDateNavigation.BackColor = Color.Transparent;
            this.pnlDateNavigation.Controls.Add(this.flpFilterTypeSch);
            this.pnlDateNavigation.Controls.Add(this.flpFilterContentSch);
            this.pnlDateNavigation.Controls.Add(this.pnlChangeFilterSch);
            this.pnlDateNavigation.Controls.Add(this.lblMonthSch);
            this.pnlDateNavigation.Controls.Add(this.pbNext);
            this.pnlDateNavigation.Controls.Add(this.pbback);
            this.pnlDateNavigation.Dock = DockStyle.Fill;
            this.pnlDateNavigation.Location = new Point(0, 0);
            this.pnlDateNavigation.Margin = new Padding(0);
            this.pnlDateNavigation.Name = "pnlDateNavigation";
            this.pnlDateNavigation.Size = new Size(371, 25);
            this.pnlDateNavigation.TabIndex = 1;
            // 
            // flpFilterTypeSch
            // 
            this.flpFilterTypeSch.AutoSize = true;
            this.flpFilterTypeSch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flpFilterTypeSch.Controls.Add(this.lblFilterTypeSch);
            this.flpFilterTypeSch.Dock = DockStyle.Right;
            this.flpFilterTypeSch.Location = new Point(205, 0);
            this.flpFilterTypeSch.Margin = new Padding(0);
            this.flpFilterTypeSch.Name = "flpFilterTypeSch";
            this.flpFilterTypeSch.Size = new Size(43, 25);
            this.flpFilterTypeSch.TabIndex = 9;
            // 
            // lblFilterTypeSch
            // 
            this.lblFilterTypeSch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblFilterTypeSch.AutoSize = true;
            this.lblFilterTypeSch.Font = new Font(FontConfig.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterTypeSch.ForeColor = Color.FromArgb(100, 50, 0);
            this.lblFilterTypeSch.Location = new Point(1, 6);
            this.lblFilterTypeSch.Margin = new Padding(1, 6, 0, 0);
            this.lblFilterTypeSch.Name = "lblFilterTypeSch";
            this.lblFilterTypeSch.Size = new Size(42, 14);
            this.lblFilterTypeSch.TabIndex = 6;
            this.lblFilterTypeSch.Text = "Filter:";
            this.lblFilterTypeSch.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flpFilterContentSch
            // 
            this.flpFilterContentSch.AutoSize = true;
            this.flpFilterContentSch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flpFilterContentSch.Controls.Add(this.lblFilterContentSch);
            this.flpFilterContentSch.Dock = DockStyle.Right;
            this.flpFilterContentSch.Location = new Point(248, 0);
            this.flpFilterContentSch.Margin = new Padding(0);
            this.flpFilterContentSch.Name = "flpFilterContentSch";
            this.flpFilterContentSch.Size = new Size(20, 25);
            this.flpFilterContentSch.TabIndex = 7;
            // 
            // lblFilterContentSch
            // 
            this.lblFilterContentSch.AutoEllipsis = true;
            this.lblFilterContentSch.AutoSize = true;
            this.lblFilterContentSch.Font = new Font(FontConfig.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterContentSch.ForeColor = Color.FromArgb(100, 50, 0);
            this.lblFilterContentSch.Location = new Point(0, 6);
            this.lblFilterContentSch.Margin = new Padding(0, 6, 0, 0);
            this.lblFilterContentSch.MaximumSize = new Size(150, 15);
            this.lblFilterContentSch.Name = "lblFilterContentSch";
            this.lblFilterContentSch.Size = new Size(20, 14);
            this.lblFilterContentSch.TabIndex = 4;
            this.lblFilterContentSch.Text = "All";
            this.lblFilterContentSch.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlChangeFilterSch
            // 
            this.pnlChangeFilterSch.Controls.Add(this.lblChangeFilterSch);
            this.pnlChangeFilterSch.Dock = DockStyle.Right;
            this.pnlChangeFilterSch.Location = new Point(268, 0);
            this.pnlChangeFilterSch.Margin = new Padding(0);
            this.pnlChangeFilterSch.Name = "pnlChangeFilterSch";
            this.pnlChangeFilterSch.Size = new Size(103, 25);
            this.pnlChangeFilterSch.TabIndex = 7;
            // 
            // lblChangeFilterSch
            // 
            this.lblChangeFilterSch.Anchor = AnchorStyles.Right;
            this.lblChangeFilterSch.AutoSize = true;
            this.lblChangeFilterSch.Cursor = Cursors.Hand;
            this.lblChangeFilterSch.Font = new Font(FontConfig.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblChangeFilterSch.ForeColor = Color.FromArgb(153, 180, 209);
            this.lblChangeFilterSch.Location = new Point(9, 5);
            this.lblChangeFilterSch.Margin = new Padding(0);
            this.lblChangeFilterSch.Name = "lblChangeFilterSch";
            this.lblChangeFilterSch.Size = new Size(79, 14);
            this.lblChangeFilterSch.TabIndex = 3;
            this.lblChangeFilterSch.Text = "Change Filter";
            this.lblChangeFilterSch.Click += new EventHandler(this.lblChangeFilterSch_Click);
            // 
            // lblMonthSch
            // 
            this.lblMonthSch.AutoSize = true;
            this.lblMonthSch.Font = new Font(FontConfig.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMonthSch.Location = new Point(80, 6);
            this.lblMonthSch.Name = "lblMonthSch";
            this.lblMonthSch.Size = new Size(74, 14);
            this.lblMonthSch.TabIndex = 2;
            this.lblMonthSch.Text = "Date:";
            // 
            // pbNext
            // 
            this.pbNext.BackColor = Color.Transparent;
            this.pbNext.Location = new Point(39, 4);
            this.pbNext.Name = "pbNext";
            this.pbNext.Size = new Size(29, 17);
            this.pbNext.TabIndex = 1;
            this.pbNext.TabStop = false;
            this.pbNext.Click += new EventHandler(this.tsbtnRight_Click);
            // 
            // pbback
            // 
            this.pbback.BackColor = Color.Transparent;
            this.pbback.Location = new Point(3, 4);
            this.pbback.Name = "pbback";
            this.pbback.Size = new Size(29, 17);
            this.pbback.TabIndex = 0;
            this.pbback.TabStop = false;
            this.pbback.Click += new EventHandler(this.tsbtnLeft_Click);
            // 
            // pnlDateTimeToolbar
            // 
            this.pnlDateTimeToolbar.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlDateTimeToolbar.Controls.Add(this.tsbtnAddDTS);
            this.pnlDateTimeToolbar.Controls.Add(this.tsbtnDeleteDTS);
            this.pnlDateTimeToolbar.Controls.Add(this.tsbtnEditDTS);
            this.pnlDateTimeToolbar.Dock = DockStyle.Top;
            this.pnlDateTimeToolbar.Location = new Point(0, 0);
            this.pnlDateTimeToolbar.Margin = new Padding(0);
            this.pnlDateTimeToolbar.Name = "pnlDateTimeToolbar";
            this.pnlDateTimeToolbar.Size = new Size(724, 30);
            this.pnlDateTimeToolbar.TabIndex = 11;
            // 
            // tsbtnAddDTS
            // 
            this.tsbtnAddDTS.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tsbtnAddDTS.BackColor = Color.FromArgb(210, 210, 190);
            this.tsbtnAddDTS.BackColor1 = Color.FromArgb(255, 255, 255);
            this.tsbtnAddDTS.BackColor2 = Color.FromArgb(205, 205, 182);
            this.tsbtnAddDTS.BorderColor = Color.FromArgb(152, 152, 152);
            this.tsbtnAddDTS.ButtonText = "Add";
            this.tsbtnAddDTS.ButtonTextFont = new Font("Tahoma", 8.25F);
            this.tsbtnAddDTS.Cursor = Cursors.Hand;
            this.tsbtnAddDTS.Font = new Font("Tahoma", 8.25F);
            this.tsbtnAddDTS.Location = new Point(500, 5);
            this.tsbtnAddDTS.Margin = new Padding(0);
            this.tsbtnAddDTS.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.tsbtnAddDTS.Name = "tsbtnAddDTS";
            this.tsbtnAddDTS.Size = new Size(64, 21);
            this.tsbtnAddDTS.TabIndex = 8;
            this.tsbtnAddDTS.Text = "Add";
            this.tsbtnAddDTS.ToolTip = "";
            this.tsbtnAddDTS.UseVisualStyleBackColor = false;
            this.tsbtnAddDTS.Click += new EventHandler(this.tsbtnAddDTS_Click);
            // 
            // tsbtnDeleteDTS
            // 
            this.tsbtnDeleteDTS.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tsbtnDeleteDTS.BackColor = Color.FromArgb(210, 210, 190);
            this.tsbtnDeleteDTS.BackColor1 = Color.FromArgb(255, 255, 255);
            this.tsbtnDeleteDTS.BackColor2 = Color.FromArgb(205, 205, 182);
            this.tsbtnDeleteDTS.BorderColor = Color.FromArgb(152, 152, 152);
            this.tsbtnDeleteDTS.ButtonText = "Delete";
            this.tsbtnDeleteDTS.ButtonTextFont = new Font("Tahoma", 8.25F);
            this.tsbtnDeleteDTS.Cursor = Cursors.Hand;
            this.tsbtnDeleteDTS.Font = new Font("Tahoma", 8.25F);
            this.tsbtnDeleteDTS.Location = new Point(636, 5);
            this.tsbtnDeleteDTS.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.tsbtnDeleteDTS.Name = "tsbtnDeleteDTS";
            this.tsbtnDeleteDTS.Size = new Size(70, 21);
            this.tsbtnDeleteDTS.TabIndex = 10;
            this.tsbtnDeleteDTS.Text = "Delete";
            this.tsbtnDeleteDTS.ToolTip = "";
            this.tsbtnDeleteDTS.UseVisualStyleBackColor = false;
            this.tsbtnDeleteDTS.Click += new EventHandler(this.tsbtnDeleteDTS_Click);
            // 
            // tsbtnEditDTS
            // 
            this.tsbtnEditDTS.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tsbtnEditDTS.BackColor = Color.FromArgb(210, 210, 190);
            this.tsbtnEditDTS.BackColor1 = Color.FromArgb(255, 255, 255);
            this.tsbtnEditDTS.BackColor2 = Color.FromArgb(205, 205, 182);
            this.tsbtnEditDTS.BorderColor = Color.FromArgb(152, 152, 152);
            this.tsbtnEditDTS.ButtonText = "Edit";
            this.tsbtnEditDTS.ButtonTextFont = new Font("Tahoma", 8.25F);
            this.tsbtnEditDTS.Cursor = Cursors.Hand;
            this.tsbtnEditDTS.Font = new Font("Tahoma", 8.25F);
            this.tsbtnEditDTS.Location = new Point(571, 5);
            this.tsbtnEditDTS.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.tsbtnEditDTS.Name = "tsbtnEditDTS";
            this.tsbtnEditDTS.Size = new Size(58, 21);
            this.tsbtnEditDTS.TabIndex = 9;
            this.tsbtnEditDTS.Text = "Edit";
            this.tsbtnEditDTS.ToolTip = "";
            this.tsbtnEditDTS.UseVisualStyleBackColor = false;
            this.tsbtnEditDTS.Click += new EventHandler(this.tsbtnEditDTS_Click);
            // 
            // pnlMonthView
            // 
            this.pnlMonthView.Controls.Add(this.scheduledMonthViewer1);
            this.pnlMonthView.Controls.Add(this.panelSchedulesMonthStrip);
            this.pnlMonthView.Location = new Point(415, 35);
            this.pnlMonthView.Margin = new Padding(0);
            this.pnlMonthView.Name = "pnlMonthView";
            this.pnlMonthView.Size = new Size(142, 125);
            this.pnlMonthView.TabIndex = 44;
            this.pnlMonthView.Visible = false;
            // 
            // scheduledMonthViewer1
            // 
            this.scheduledMonthViewer1.BackColor = Color.FromArgb(238, 238, 230);
            this.scheduledMonthViewer1.Dock = DockStyle.Fill;
            this.scheduledMonthViewer1.Location = new Point(0, 26);
            this.scheduledMonthViewer1.Margin = new Padding(0);
            this.scheduledMonthViewer1.Name = "scheduledMonthViewer1";
            this.scheduledMonthViewer1.Size = new Size(142, 99);
            this.scheduledMonthViewer1.TabIndex = 2;
            // 
            // panelSchedulesMonthStrip
            // 
            this.panelSchedulesMonthStrip.BackColor = Color.Transparent;
            this.panelSchedulesMonthStrip.Dock = DockStyle.Top;
            this.panelSchedulesMonthStrip.Location = new Point(0, 0);
            this.panelSchedulesMonthStrip.Name = "panelSchedulesMonthStrip";
            this.panelSchedulesMonthStrip.Size = new Size(142, 26);
            this.panelSchedulesMonthStrip.TabIndex = 3;
            // 
            // pnlScheduleList
            // 
            this.pnlScheduleList.BorderStyle = BorderStyle.FixedSingle;
            this.pnlScheduleList.Controls.Add(this.talistSchedules);
            this.pnlScheduleList.Controls.Add(this.pnlScheduleListHeader);
            this.pnlScheduleList.Dock = DockStyle.Fill;
            this.pnlScheduleList.Location = new Point(0, 0);
            this.pnlScheduleList.Margin = new Padding(0);
            this.pnlScheduleList.Name = "pnlScheduleList";
            this.pnlScheduleList.Size = new Size(726, 91);
            this.pnlScheduleList.TabIndex = 42;
            // 
            // talistSchedules
            // 
            this.talistSchedules.BackColor = Color.White;
            this.talistSchedules.BorderStyle = BorderStyle.None;
            this.talistSchedules.Columns.AddRange(new ColumnHeader[] {
            this.colTaskName,
            this.colScheduleType,
            this.colTime,
            this.colDescription,
            this.colStatus});
            this.talistSchedules.Dock = DockStyle.Fill;
            this.talistSchedules.Font = new Font(FontConfig.FontFamily, 8F);
            this.talistSchedules.FullRowSelect = true;
            this.talistSchedules.GridLines = true;
            this.talistSchedules.IsUnicodeSupportOn = false;
            this.talistSchedules.Location = new Point(0, 21);
            this.talistSchedules.Margin = new Padding(0);
            this.talistSchedules.MultiSelect = false;
            this.talistSchedules.Name = "talistSchedules";
            this.talistSchedules.Size = new Size(724, 68);
            this.talistSchedules.TabIndex = 11;
            this.talistSchedules.UseCompatibleStateImageBehavior = false;
            this.talistSchedules.View = View.Details;
            this.talistSchedules.ColumnClick += new ColumnClickEventHandler(this.talistSchedules_ColumnClick);
            this.talistSchedules.DoubleClick += new EventHandler(this.talistSchedules_DoubleClick);
            // 
            // colTaskName
            // 
            this.colTaskName.Text = "Task Name";
            this.colTaskName.Width = 198;
            // 
            // colScheduleType
            // 
            this.colScheduleType.Text = "Type";
            this.colScheduleType.Width = 96;
            // 
            // colTime
            // 
            this.colTime.Tag = "Time";
            this.colTime.Text = "Time";
            this.colTime.Width = 84;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 236;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 172;
            // 
            // pnlScheduleListHeader
            // 
            this.pnlScheduleListHeader.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlScheduleListHeader.Controls.Add(this.lblScheduleListBorder);
            this.pnlScheduleListHeader.Controls.Add(this.lblSchedulesHeader);
            this.pnlScheduleListHeader.Controls.Add(this.lblTimeSch);
            this.pnlScheduleListHeader.Dock = DockStyle.Top;
            this.pnlScheduleListHeader.InnerPanelColor = Color.FromArgb(210, 210, 190);
            this.pnlScheduleListHeader.IsRoundedPanel = false;
            this.pnlScheduleListHeader.Location = new Point(0, 0);
            this.pnlScheduleListHeader.Margin = new Padding(0);
            this.pnlScheduleListHeader.Name = "pnlScheduleListHeader";
            this.pnlScheduleListHeader.OuterBorderColor = Color.FromArgb(210, 210, 190);
            this.pnlScheduleListHeader.Padding = new Padding(0, 0, 0, 1);
            this.pnlScheduleListHeader.Size = new Size(724, 21);
            this.pnlScheduleListHeader.TabIndex = 41;
            this.pnlScheduleListHeader.XPosition = 3;
            this.pnlScheduleListHeader.YPosition = 3;
            // 
            // lblTimeSch
            // 
            this.lblTimeSch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTimeSch.AutoSize = true;
            this.lblTimeSch.Font = new Font(FontConfig.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeSch.Location = new Point(122, 2);
            this.lblTimeSch.Name = "lblTimeSch";
            this.lblTimeSch.Size = new Size(74, 14);
            this.lblTimeSch.TabIndex = 4;
            this.lblTimeSch.Text = "Date:";
            // 
            // lblSchedulesHeader
            // 
            this.lblSchedulesHeader.AutoSize = true;
            this.lblSchedulesHeader.Font = new Font(FontConfig.FontFamily, 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSchedulesHeader.Location = new Point(3, 1);
            this.lblSchedulesHeader.Name = "lblSchedulesHeader";
            this.lblSchedulesHeader.Size = new Size(101, 17);
            this.lblSchedulesHeader.TabIndex = 3;
            this.lblSchedulesHeader.Text = "Schedules";
            // 
            // lblScheduleListBorder
            // 
            this.lblScheduleListBorder.BackColor = Color.FromArgb(190, 190, 160);
            this.lblScheduleListBorder.Dock = DockStyle.Bottom;
            this.lblScheduleListBorder.Location = new Point(0, 19);
            this.lblScheduleListBorder.Margin = new Padding(0);
            this.lblScheduleListBorder.Name = "lblScheduleListBorder";
            this.lblScheduleListBorder.Size = new Size(724, 1);
            this.lblScheduleListBorder.TabIndex = 37;
            this.lblScheduleListBorder.Text = "";
            // 
            // pnlSystemSchedules
            // 
            this.pnlSystemSchedules.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlSystemSchedules.Controls.Add(this.pnlSystemInner);
            this.pnlSystemSchedules.Dock = DockStyle.Fill;
            this.pnlSystemSchedules.InnerPanelColor = Color.FromArgb(238, 238, 230);
            this.pnlSystemSchedules.IsRoundedPanel = true;
            this.pnlSystemSchedules.Location = new Point(0, 0);
            this.pnlSystemSchedules.Margin = new Padding(0);
            this.pnlSystemSchedules.Name = "pnlSystemSchedules";
            this.pnlSystemSchedules.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlSystemSchedules.Padding = new Padding(10);
            this.pnlSystemSchedules.Size = new Size(791, 292);
            this.pnlSystemSchedules.TabIndex = 43;
            this.pnlSystemSchedules.XPosition = 3;
            this.pnlSystemSchedules.YPosition = 3;
            // 
            // pnlSystemInner
            // 
            this.pnlSystemInner.BackColor = Color.FromArgb(238, 238, 230);
            this.pnlSystemInner.Controls.Add(this.pnlSystemContent);
            this.pnlSystemInner.Controls.Add(this.pnlSystemToolbar);
            this.pnlSystemInner.Dock = DockStyle.Fill;
            this.pnlSystemInner.Location = new Point(10, 10);
            this.pnlSystemInner.Margin = new Padding(0);
            this.pnlSystemInner.Name = "pnlSystemInner";
            this.pnlSystemInner.Size = new Size(771, 272);
            this.pnlSystemInner.TabIndex = 41;
            // 
            // pnlSystemContent
            // 
            this.pnlSystemContent.Controls.Add(this.pnlSystemList);
            this.pnlSystemContent.Dock = DockStyle.Fill;
            this.pnlSystemContent.Location = new Point(0, 38);
            this.pnlSystemContent.Name = "pnlSystemContent";
            this.pnlSystemContent.Size = new Size(771, 234);
            this.pnlSystemContent.TabIndex = 45;
            // 
            // pnlSystemList
            // 
            this.pnlSystemList.BackColor = Color.FromArgb(238, 238, 230);
            this.pnlSystemList.Controls.Add(this.pnlSystemListContainer);
            this.pnlSystemList.Dock = DockStyle.Fill;
            this.pnlSystemList.InnerPanelColor = Color.FromArgb(238, 238, 230);
            this.pnlSystemList.IsRoundedPanel = false;
            this.pnlSystemList.Location = new Point(0, 0);
            this.pnlSystemList.Margin = new Padding(0);
            this.pnlSystemList.Name = "pnlSystemList";
            this.pnlSystemList.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlSystemList.Padding = new Padding(15);
            this.pnlSystemList.Size = new Size(771, 234);
            this.pnlSystemList.TabIndex = 44;
            this.pnlSystemList.XPosition = 3;
            this.pnlSystemList.YPosition = 3;
            // 
            // pnlSystemListContainer
            // 
            this.pnlSystemListContainer.Controls.Add(this.pnlSystemListBorder);
            this.pnlSystemListContainer.Controls.Add(this.pnlSystemFilter);
            this.pnlSystemListContainer.Dock = DockStyle.Fill;
            this.pnlSystemListContainer.Location = new Point(15, 15);
            this.pnlSystemListContainer.Margin = new Padding(0);
            this.pnlSystemListContainer.Name = "pnlSystemListContainer";
            this.pnlSystemListContainer.Size = new Size(741, 204);
            this.pnlSystemListContainer.TabIndex = 43;
            // 
            // pnlSystemListBorder
            // 
            this.pnlSystemListBorder.BorderStyle = BorderStyle.FixedSingle;
            this.pnlSystemListBorder.Controls.Add(this.talistSystemSchedules);
            this.pnlSystemListBorder.Dock = DockStyle.Fill;
            this.pnlSystemListBorder.Location = new Point(0, 35);
            this.pnlSystemListBorder.Margin = new Padding(0);
            this.pnlSystemListBorder.Name = "pnlSystemListBorder";
            this.pnlSystemListBorder.Size = new Size(741, 169);
            this.pnlSystemListBorder.TabIndex = 14;
            // 
            // talistSystemSchedules
            // 
            this.talistSystemSchedules.BackColor = Color.White;
            this.talistSystemSchedules.BorderStyle = BorderStyle.None;
            this.talistSystemSchedules.Columns.AddRange(new ColumnHeader[] {
            this.colSysTaskName,
            this.colSysScheduleType,
            this.colSysDescription,
            this.colSysStatus});
            this.talistSystemSchedules.Dock = DockStyle.Fill;
            this.talistSystemSchedules.Font = new Font(FontConfig.FontFamily, 8F);
            this.talistSystemSchedules.FullRowSelect = true;
            this.talistSystemSchedules.GridLines = true;
            this.talistSystemSchedules.IsUnicodeSupportOn = false;
            this.talistSystemSchedules.Location = new Point(0, 0);
            this.talistSystemSchedules.Margin = new Padding(0);
            this.talistSystemSchedules.MultiSelect = false;
            this.talistSystemSchedules.Name = "talistSystemSchedules";
            this.talistSystemSchedules.Size = new Size(739, 167);
            this.talistSystemSchedules.TabIndex = 13;
            this.talistSystemSchedules.UseCompatibleStateImageBehavior = false;
            this.talistSystemSchedules.View = View.Details;
            this.talistSystemSchedules.DoubleClick += new EventHandler(this.talistSystemSchedules_DoubleClick);
            // 
            // colSysTaskName
            // 
            this.colSysTaskName.Text = "Task Name";
            this.colSysTaskName.Width = 221;
            // 
            // colSysScheduleType
            // 
            this.colSysScheduleType.Text = "Trigger";
            this.colSysScheduleType.Width = 171;
            // 
            // colSysDescription
            // 
            this.colSysDescription.Text = "Description";
            this.colSysDescription.Width = 182;
            // 
            // colSysStatus
            // 
            this.colSysStatus.Text = "Status";
            this.colSysStatus.Width = 199;
            // 
            // pnlSystemFilter
            // 
            this.pnlSystemFilter.BackColor = Color.Transparent;
            this.pnlSystemFilter.Controls.Add(this.flpFilterTypeSSch);
            this.pnlSystemFilter.Controls.Add(this.flpFilterContentSsch);
            this.pnlSystemFilter.Controls.Add(this.cboAlert);
            this.pnlSystemFilter.Controls.Add(this.lblAlert);
            this.pnlSystemFilter.Controls.Add(this.pnlChangeFilterSys);
            this.pnlSystemFilter.Dock = DockStyle.Top;
            this.pnlSystemFilter.Location = new Point(0, 0);
            this.pnlSystemFilter.Name = "pnlSystemFilter";
            this.pnlSystemFilter.Size = new Size(741, 35);
            this.pnlSystemFilter.TabIndex = 1;
            // 
            // flpFilterTypeSSch
            // 
            this.flpFilterTypeSSch.AutoSize = true;
            this.flpFilterTypeSSch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flpFilterTypeSSch.Controls.Add(this.lblFilterTypeSSch);
            this.flpFilterTypeSSch.Dock = DockStyle.Right;
            this.flpFilterTypeSSch.Location = new Point(595, 0);
            this.flpFilterTypeSSch.Margin = new Padding(0);
            this.flpFilterTypeSSch.Name = "flpFilterTypeSSch";
            this.flpFilterTypeSSch.Size = new Size(43, 35);
            this.flpFilterTypeSSch.TabIndex = 13;
            // 
            // lblFilterTypeSSch
            // 
            this.lblFilterTypeSSch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblFilterTypeSSch.AutoSize = true;
            this.lblFilterTypeSSch.Font = new Font(FontConfig.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterTypeSSch.ForeColor = Color.FromArgb(100, 50, 0);
            this.lblFilterTypeSSch.Location = new Point(1, 7);
            this.lblFilterTypeSSch.Margin = new Padding(1, 7, 0, 0);
            this.lblFilterTypeSSch.Name = "lblFilterTypeSSch";
            this.lblFilterTypeSSch.Size = new Size(42, 14);
            this.lblFilterTypeSSch.TabIndex = 6;
            this.lblFilterTypeSSch.Text = "Filter:";
            this.lblFilterTypeSSch.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flpFilterContentSsch
            // 
            this.flpFilterContentSsch.AutoSize = true;
            this.flpFilterContentSsch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flpFilterContentSsch.Controls.Add(this.lblFilterContentSsch);
            this.flpFilterContentSsch.Dock = DockStyle.Right;
            this.flpFilterContentSsch.Location = new Point(638, 0);
            this.flpFilterContentSsch.Margin = new Padding(0);
            this.flpFilterContentSsch.Name = "flpFilterContentSsch";
            this.flpFilterContentSsch.Size = new Size(20, 35);
            this.flpFilterContentSsch.TabIndex = 12;
            // 
            // lblFilterContentSsch
            // 
            this.lblFilterContentSsch.AutoEllipsis = true;
            this.lblFilterContentSsch.AutoSize = true;
            this.lblFilterContentSsch.Font = new Font(FontConfig.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterContentSsch.ForeColor = Color.FromArgb(100, 50, 0);
            this.lblFilterContentSsch.Location = new Point(0, 7);
            this.lblFilterContentSsch.Margin = new Padding(0, 7, 0, 0);
            this.lblFilterContentSsch.MaximumSize = new Size(150, 15);
            this.lblFilterContentSsch.Name = "lblFilterContentSsch";
            this.lblFilterContentSsch.Size = new Size(20, 14);
            this.lblFilterContentSsch.TabIndex = 4;
            this.lblFilterContentSsch.Text = "All";
            this.lblFilterContentSsch.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboAlert
            // 
            this.cboAlert.DoNotChangeFont = false;
            this.cboAlert.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAlert.EnableF2Support = true;
            this.cboAlert.F2Form = null;
            this.cboAlert.Font = new Font(FontConfig.FontFamily, 8F);
            this.cboAlert.FormattingEnabled = true;
            this.cboAlert.IntegralHeight = false;
            this.cboAlert.IsUnicodeSupportOn = false;
            this.cboAlert.Location = new Point(154, 2);
            this.cboAlert.Name = "cboAlert";
            this.cboAlert.Size = new Size(262, 21);
            this.cboAlert.TabIndex = 1;
            this.cboAlert.ToolTip = "";
            this.cboAlert.SelectedIndexChanged += new EventHandler(this.cboAlert_SelectedIndexChanged);
            // 
            // lblAlert
            // 
            this.lblAlert.AutoSize = true;
            this.lblAlert.Font = new Font(FontConfig.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAlert.Location = new Point(3, 6);
            this.lblAlert.Name = "lblAlert";
            this.lblAlert.Size = new Size(132, 14);
            this.lblAlert.TabIndex = 11;
            this.lblAlert.Text = "Select Trigger:";
            // 
            // pnlChangeFilterSys
            // 
            this.pnlChangeFilterSys.Controls.Add(this.lblChangeFilterSys);
            this.pnlChangeFilterSys.Dock = DockStyle.Right;
            this.pnlChangeFilterSys.Location = new Point(658, 0);
            this.pnlChangeFilterSys.Margin = new Padding(0);
            this.pnlChangeFilterSys.Name = "pnlChangeFilterSys";
            this.pnlChangeFilterSys.Size = new Size(83, 35);
            this.pnlChangeFilterSys.TabIndex = 9;
            // 
            // lblChangeFilterSys
            // 
            this.lblChangeFilterSys.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblChangeFilterSys.AutoSize = true;
            this.lblChangeFilterSys.Cursor = Cursors.Hand;
            this.lblChangeFilterSys.Font = new Font(FontConfig.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblChangeFilterSys.ForeColor = Color.FromArgb(153, 180, 209);
            this.lblChangeFilterSys.Location = new Point(6, 7);
            this.lblChangeFilterSys.Margin = new Padding(0, 7, 0, 0);
            this.lblChangeFilterSys.Name = "lblChangeFilterSys";
            this.lblChangeFilterSys.Size = new Size(79, 14);
            this.lblChangeFilterSys.TabIndex = 3;
            this.lblChangeFilterSys.Text = "Change Filter";
            this.lblChangeFilterSys.Click += new EventHandler(this.lblChangeFilterSys_Click);
            // 
            // pnlSystemToolbar
            // 
            this.pnlSystemToolbar.BackColor = Color.FromArgb(238, 238, 230);
            this.pnlSystemToolbar.Controls.Add(this.pnlSystemButtons);
            this.pnlSystemToolbar.Dock = DockStyle.Top;
            this.pnlSystemToolbar.Location = new Point(0, 0);
            this.pnlSystemToolbar.Margin = new Padding(0);
            this.pnlSystemToolbar.Name = "pnlSystemToolbar";
            this.pnlSystemToolbar.Size = new Size(771, 38);
            this.pnlSystemToolbar.TabIndex = 42;
            // 
            // pnlSystemButtons
            // 
            this.pnlSystemButtons.Anchor = AnchorStyles.Right;
            this.pnlSystemButtons.Controls.Add(this.tsbtnAdd);
            this.pnlSystemButtons.Controls.Add(this.tsbtnDelete);
            this.pnlSystemButtons.Controls.Add(this.tsbtnEdit);
            this.pnlSystemButtons.Location = new Point(469, 3);
            this.pnlSystemButtons.Name = "pnlSystemButtons";
            this.pnlSystemButtons.Size = new Size(302, 32);
            this.pnlSystemButtons.TabIndex = 8;
            // 
            // tsbtnAdd
            // 
            this.tsbtnAdd.BackColor = Color.FromArgb(238, 238, 230);
            this.tsbtnAdd.ButtonText = "Add";
            this.tsbtnAdd.ButtonTextFont = new Font(FontConfig.FontFamily, 8.25F);
            this.tsbtnAdd.Cursor = Cursors.Hand;
            this.tsbtnAdd.Font = new Font(FontConfig.FontFamily, 8.25F);
            this.tsbtnAdd.Location = new Point(90, 7);
            this.tsbtnAdd.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.tsbtnAdd.Name = "tsbtnAdd";
            this.tsbtnAdd.Size = new Size(64, 21);
            this.tsbtnAdd.TabIndex = 2;
            this.tsbtnAdd.Text = "Add";
            this.tsbtnAdd.ToolTip = "";
            this.tsbtnAdd.UseVisualStyleBackColor = false;
            this.tsbtnAdd.Click += new EventHandler(this.tsbtnAdd_Click);
            // 
            // tsbtnDelete
            // 
            this.tsbtnDelete.BackColor = Color.FromArgb(238, 238, 230);
            this.tsbtnDelete.ButtonText = "Delete";
            this.tsbtnDelete.ButtonTextFont = new Font(FontConfig.FontFamily, 8.25F);
            this.tsbtnDelete.Cursor = Cursors.Hand;
            this.tsbtnDelete.Font = new Font(FontConfig.FontFamily, 8.25F);
            this.tsbtnDelete.Location = new Point(229, 7);
            this.tsbtnDelete.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.tsbtnDelete.Name = "tsbtnDelete";
            this.tsbtnDelete.Size = new Size(70, 21);
            this.tsbtnDelete.TabIndex = 4;
            this.tsbtnDelete.Text = "Delete";
            this.tsbtnDelete.ToolTip = "";
            this.tsbtnDelete.UseVisualStyleBackColor = false;
            this.tsbtnDelete.Click += new EventHandler(this.tsbtnDelete_Click);
            // 
            // tsbtnEdit
            // 
            this.tsbtnEdit.BackColor = Color.FromArgb(238, 238, 230);
            this.tsbtnEdit.ButtonText = "Edit";
            this.tsbtnEdit.ButtonTextFont = new Font(FontConfig.FontFamily, 8.25F);
            this.tsbtnEdit.Cursor = Cursors.Hand;
            this.tsbtnEdit.Font = new Font(FontConfig.FontFamily, 8.25F);
            this.tsbtnEdit.Location = new Point(162, 7);
            this.tsbtnEdit.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.tsbtnEdit.Name = "tsbtnEdit";
            this.tsbtnEdit.Size = new Size(58, 21);
            this.tsbtnEdit.TabIndex = 3;
            this.tsbtnEdit.Text = "Edit";
            this.tsbtnEdit.ToolTip = "";
            this.tsbtnEdit.UseVisualStyleBackColor = false;
            this.tsbtnEdit.Click += new EventHandler(this.tsbntEdit_Click);
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = Color.Transparent;
            this.headerPanel.ChatVisible = true;
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.ExampleVisible = true;
            this.headerPanel.HeaderText = "Schedule Manager";
            this.headerPanel.HelpIndexExample = 0;
            this.headerPanel.HelpIndexHowToUse = 0;
            this.headerPanel.HelpIndexRounded = 3090;
            this.headerPanel.HowToUseVisible = true;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Margin = new Padding(0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.RoundedHelp = true;
            this.headerPanel.Size = new Size(1064, 40);
            this.headerPanel.TabIndex = 39;
            this.headerPanel.VersionText = null;
            this.headerPanel.VersionTextVisible = false;
            // 
            // pnlDateTimeSchedules
            // 
            this.pnlDateTimeSchedules.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlDateTimeSchedules.Controls.Add(this.pnlDateTimeInner);
            this.pnlDateTimeSchedules.Dock = DockStyle.Fill;
            this.pnlDateTimeSchedules.InnerPanelColor = Color.FromArgb(238, 238, 230);
            this.pnlDateTimeSchedules.IsRoundedPanel = true;
            this.pnlDateTimeSchedules.Location = new Point(0, 0);
            this.pnlDateTimeSchedules.Margin = new Padding(0);
            this.pnlDateTimeSchedules.Name = "pnlDateTimeSchedules";
            this.pnlDateTimeSchedules.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlDateTimeSchedules.Padding = new Padding(10);
            this.pnlDateTimeSchedules.Size = new Size(1024, 403);
            this.pnlDateTimeSchedules.TabIndex = 42;
            this.pnlDateTimeSchedules.XPosition = 3;
            this.pnlDateTimeSchedules.YPosition = 3;
            // 
            // pnlDateTimeInner
            // 
            this.pnlDateTimeInner.BackColor = Color.FromArgb(238, 238, 230);
            this.pnlDateTimeInner.Controls.Add(this.splitContainerMonthPanels);
            this.pnlDateTimeInner.Dock = DockStyle.Fill;
            this.pnlDateTimeInner.Location = new Point(10, 10);
            this.pnlDateTimeInner.Margin = new Padding(0);
            this.pnlDateTimeInner.Name = "pnlDateTimeInner";
            this.pnlDateTimeInner.Size = new Size(1004, 383);
            this.pnlDateTimeInner.TabIndex = 37;
            // 
            // lblDateTimeTab
            // 
            this.lblDateTimeTab.BackColor = Color.Transparent;
            this.lblDateTimeTab.Dock = DockStyle.Fill;
            this.lblDateTimeTab.Location = new Point(3, 0);
            this.lblDateTimeTab.Name = "lblDateTimeTab";
            this.lblDateTimeTab.Size = new Size(109, 24);
            this.lblDateTimeTab.TabIndex = 0;
            this.lblDateTimeTab.Tag = "DateTime";
            this.lblDateTimeTab.Click += new EventHandler(this.DateTimeSchedule_Click);
            // 
            // lblSystemTab
            // 
            this.lblSystemTab.BackColor = Color.Transparent;
            this.lblSystemTab.Dock = DockStyle.Fill;
            this.lblSystemTab.Location = new Point(118, 0);
            this.lblSystemTab.Name = "lblSystemTab";
            this.lblSystemTab.Size = new Size(79, 24);
            this.lblSystemTab.TabIndex = 1;
            this.lblSystemTab.Tag = "System";
            this.lblSystemTab.Click += new EventHandler(this.SystemSchedule_Click);
            // 
            // tlpScheduleTypeTabs
            // 
            this.tlpScheduleTypeTabs.BackColor = Color.FromArgb(210, 210, 190);
            this.tlpScheduleTypeTabs.BackgroundImageLayout = ImageLayout.None;
            this.tlpScheduleTypeTabs.ColumnCount = 3;
            this.tlpScheduleTypeTabs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.tlpScheduleTypeTabs.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tlpScheduleTypeTabs.ColumnStyles.Add(new ColumnStyle());
            this.tlpScheduleTypeTabs.Controls.Add(this.lblSystemTab, 1, 0);
            this.tlpScheduleTypeTabs.Controls.Add(this.lblDateTimeTab, 0, 0);
            this.tlpScheduleTypeTabs.Location = new Point(35, 36);
            this.tlpScheduleTypeTabs.Margin = new Padding(0);
            this.tlpScheduleTypeTabs.Name = "tlpScheduleTypeTabs";
            this.tlpScheduleTypeTabs.RowCount = 1;
            this.tlpScheduleTypeTabs.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpScheduleTypeTabs.Size = new Size(208, 24);
            this.tlpScheduleTypeTabs.TabIndex = 46;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lbTrial);
            this.pnlHeader.Controls.Add(this.headerPanel);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(10, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1064, 56);
            this.pnlHeader.TabIndex = 47;
            // 
            // lbTrial
            // 
            this.lbTrial.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbTrial.AutoSize = true;
            this.lbTrial.BackColor = Color.FromArgb(210, 210, 190);
            this.lbTrial.DoNotChangeFont = true;
            this.lbTrial.Font = new Font(FontConfig.FontFamily, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbTrial.ForeColor = Color.FromArgb(159, 159, 129);
            this.lbTrial.Location = new Point(493, 14);
            this.lbTrial.Name = "lbTrial";
            this.lbTrial.Size = new Size(143, 16);
            this.lbTrial.TabIndex = 43;
            this.lbTrial.Text = "Trial Version";
            this.lbTrial.Visible = false;
            // 
            // pnlSystem
            // 
            this.pnlSystem.Controls.Add(this.pnlSystemSchedules);
            this.pnlSystem.Location = new Point(13, 400);
            this.pnlSystem.Name = "pnlSystem";
            this.pnlSystem.Size = new Size(791, 292);
            this.pnlSystem.TabIndex = 48;
            // 
            // panelDateTimeGrid
            // 
            this.panelDateTimeGrid.Controls.Add(this.pnlDateTimeSchedules);
            this.panelDateTimeGrid.Location = new Point(47, 72);
            this.panelDateTimeGrid.Name = "panelDateTimeGrid";
            this.panelDateTimeGrid.Size = new Size(1024, 403);
            this.panelDateTimeGrid.TabIndex = 49;
            // 
            // frmScheduleManager
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(210, 210, 190);
            this.ClientSize = new Size(1084, 662);
            this.Controls.Add(this.pnlSystem);
            this.Controls.Add(this.tlpScheduleTypeTabs);
            this.Controls.Add(this.panelDateTimeGrid);
            this.Controls.Add(this.pnlHeader);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimumSize = new Size(1000, 500);
            this.Name = "frmScheduleManager";
            this.Padding = new Padding(10, 0, 10, 10);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Schedule Manager";
            this.FormClosed += new FormClosedEventHandler(this.frmScheduleManagerMain_FormClosed);
            this.Load += new EventHandler(this.frmScheduleManagerMain_Load);
            this.splitContainerMonthPanels.Panel1.ResumeLayout(false);
            this.splitContainerMonthPanels.Panel2.ResumeLayout(false);
            this.splitContainerMonthPanels.ResumeLayout(false);
            this.pnlCalendar.ResumeLayout(false);
            this.pnlCalendar.PerformLayout();
            this.pnlCalendarBorder.ResumeLayout(false);
            this.pnlSchedulesContainer.ResumeLayout(false);
            this.splitContainerSchedules.Panel1.ResumeLayout(false);
            this.splitContainerSchedules.Panel2.ResumeLayout(false);
            this.splitContainerSchedules.ResumeLayout(false);
            this.pnlScheduleViews.ResumeLayout(false);
            this.tlpDateTimeSchedules.ResumeLayout(false);
            this.pnlWeekView.ResumeLayout(false);
            this.pnlDayView.ResumeLayout(false);
            this.panelSchedulesDayStrip.ResumeLayout(false);
            this.pnlDateNavigation.ResumeLayout(false);
            this.pnlDateNavigation.PerformLayout();
            this.flpFilterTypeSch.ResumeLayout(false);
            this.flpFilterTypeSch.PerformLayout();
            this.flpFilterContentSch.ResumeLayout(false);
            this.flpFilterContentSch.PerformLayout();
            this.pnlChangeFilterSch.ResumeLayout(false);
            this.pnlChangeFilterSch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbback)).EndInit();
            this.pnlDateTimeToolbar.ResumeLayout(false);
            this.pnlMonthView.ResumeLayout(false);
            this.pnlScheduleList.ResumeLayout(false);
            this.pnlScheduleListHeader.ResumeLayout(false);
            this.pnlScheduleListHeader.PerformLayout();
            this.pnlSystemSchedules.ResumeLayout(false);
            this.pnlSystemInner.ResumeLayout(false);
            this.pnlSystemContent.ResumeLayout(false);
            this.pnlSystemList.ResumeLayout(false);
            this.pnlSystemListContainer.ResumeLayout(false);
            this.pnlSystemListBorder.ResumeLayout(false);
            this.pnlSystemFilter.ResumeLayout(false);
            this.pnlSystemFilter.PerformLayout();
            this.flpFilterTypeSSch.ResumeLayout(false);
            this.flpFilterTypeSSch.PerformLayout();
            this.flpFilterContentSsch.ResumeLayout(false);
            this.flpFilterContentSsch.PerformLayout();
            this.pnlChangeFilterSys.ResumeLayout(false);
            this.pnlChangeFilterSys.PerformLayout();
            this.pnlSystemToolbar.ResumeLayout(false);
            this.pnlSystemButtons.ResumeLayout(false);
            this.pnlDateTimeSchedules.ResumeLayout(false);
            this.pnlDateTimeInner.ResumeLayout(false);
            this.tlpScheduleTypeTabs.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlSystem.ResumeLayout(false);
            this.panelDateTimeGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
