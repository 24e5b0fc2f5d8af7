/*
 * Displays an hour-by-day schedule grid with a header row of dates above a table of 24 hourly
 * rows, and lets the user pick a date and hour or open existing schedules. Column 0 of the grid
 * holds hour labels; the remaining columns are seven consecutive days centred on SelectedDate, or
 * one day in single-day mode. A caller first builds the cells with AddControlsInTableCells, then
 * sets SelectedDate and calls FillScheduleDetailsInCells, which writes the header dates and places
 * a ScheduleStripControl for each schedule that ScheduleMethods reports for a day. Clicks on
 * header labels, hour labels, empty cells, strips or the bare table all update SelectedDate and
 * SelectedTime, recolour the chosen header and hour labels, highlight the matching cell and raise
 * OnNewDateTimeSelected. Double-clicks open the add-schedule dialog, and saves are passed on
 * through OnSchedulesModified. Many methods share the row, col and currentControl fields as
 * scratch state, so their call order matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using Automation.Theme;
using TALRETRA.Main.UserControls;
using TALRETRA.Main.EventWatcher;

using Automation.Common;
using Automation.Util;
using Automation.Core;

using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
    /// <summary>
    /// To create a control to select new date-time on Schedule Task Page 
    /// </summary>
    public class WeeklyScheduleControl : AAUserControl
    {
        #region Delegates
        /// <summary>
        /// Delegate for New Date Time Selected event
        /// </summary>
        /// <param name="isStripClicked">returns true if the date-time has been selected by a time strip</param>
        public delegate void OnNewDateTimeSelectedHandler(bool isStripClicked);
        /// <summary>
        /// Delegate for Schedules Modified event
        /// </summary>
        public delegate void OnSchedulesModifiedHandler();
        #endregion
        #region Variables
        //Height of label
        private const int LabelHeight = 28;
        //Height of table panel
        private const int LabelPanelHeight = 18;
        //Number of rows in a column
        private const int RowsInWeek = 24;
        //Number of columns in a row
        private const int ColumnsInWeek = 1;
        //currently selected date on calendar screen
        public DateTime SelectedDate;
        //time to select
        public DateTime SelectedTime;
        //start date of calendar control
        public DateTime DisplayStartDate;
        //selected schedule strip control
        public ScheduleStripControl SelectedStrip;
        //whether to update the control again
        public bool IsUpdateControl = false;
        //is for a single day display
        bool isSingleDayDisplay;
        /// <summary>
        /// SelectedDate as of the last rebuild; FillScheduleDetailsInCells compares against it to
        /// decide whether the grid must be redrawn.
        /// </summary>
        DateTime oldDateTime; //previous date-time
        //events and schedule methods
        TALRETRA.Main.EventWatcher.ScheduleMethods eventwatcher;

        /// <summary>
        /// columnsInMonth counts grid columns including the hour column: 8 means the hour column
        /// plus seven days, 2 means the hour column plus one day. row and col are fields, not
        /// locals, and several loops overwrite them; CalculateCurrentRowAndColumn also depends on
        /// the row value left by its previous call.
        /// </summary>
        int columnsInMonth, row, col;
        //current schedule panel
        DateTime currentScheduleTime;
        //current control
        Control currentControl;
        //currently selected date in read mode
        Label currentLabel;
        //currently selected time in read mode
        Label currentTimeLabel;
        //control with existing schedules
        Control previousControl;

        /// <summary>
        /// Static, so the theme file is loaded once, on the first construction, and then shared by
        /// every instance of this control.
        /// </summary>
        static Automation.Theme.ITheme theme;
        //header row color
        Color headerBackColor;
        /// <summary>
        /// get / set color for header row
        /// </summary>
        public Color HeaderBackColor
        {
            get { return headerBackColor; }
            set { headerBackColor = value; }
        }
        //date-time column color
        Color selectedCellBackColor;
        /// <summary>
        /// get / set Color for selected date-time column
        /// </summary>
        public Color SelectedCellBackColor
        {
            get { return selectedCellBackColor; }
            set { selectedCellBackColor = value; }
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main grid: each row is one hour; each column after the first is one day, and holds a
        /// placeholder label or a panel of schedule strips.
        /// </summary>
        private DBTableLayoutPanel tblProdViewer;
        private Panel pnlLeftBlank;
        /// <summary>
        /// Header row whose labels hold the displayed dates; each label's Tag stores its column
        /// number and the short date string, and other methods read that Tag back.
        /// </summary>
        private DBTableLayoutPanel tlpHeaderRow;
        private Panel pnlRightBlank;
        #endregion Varaibles
        #region Event
        /// <summary>
        /// delegate handler for OnNewDateTimeSelected
        /// </summary>
        public event OnNewDateTimeSelectedHandler OnNewDateTimeSelected;
        /// <summary>
        /// delegate handler for the OnSchedulesModified event
        /// </summary>
        public event OnSchedulesModifiedHandler OnSchedulesModified;
        #endregion Event
        #region Constructor
        /// <summary>
        /// WeekCalendarControl
        /// Constructor for the Week Calendar Control,
        ///     that displays dates and selects scheduled tasks
        /// </summary>
        public WeeklyScheduleControl()
        {
            // Defaults to the week layout; AddControlsInTableCells sets the final column count.
            columnsInMonth = 8;

            HeaderBackColor = ColorTranslator.FromHtml(
                Constants.Colors.HeaderBackColor);
            // Background for the highlighted empty cell, applied in SelectTime through the backing
            // field.
            SelectedCellBackColor = Color.FromArgb(237, 198, 129);

            // Loaded only when no instance has loaded it yet; ApplyTheme later applies this shared
            // theme to the control.
            if (theme == null)
            {
                theme = new Theme();
                theme.LoadFile(Constants.Theme.ThemeFilename);
            }
            InitializeComponent();
        }
        #endregion Constructor
        #region Control Clicked Methods
        /// <summary>
        /// Runs when a schedule strip is clicked: it moves the strip selection, derives the date
        /// and hour from the cell that holds the strip's parent panel, and raises
        /// OnNewDateTimeSelected with true so listeners can tell a strip click from a plain cell
        /// click.
        /// </summary>
        void scheduleStrip_OnStripClicked(ScheduleStripControl objSelectedStrip)
        {
            try
            {
                // Only one strip is shown as selected at a time, so the previous one is cleared
                // first.
                if (SelectedStrip != null)
                    SelectedStrip.DeselectControl();

                objSelectedStrip.SelectControl();
                SelectedStrip = objSelectedStrip;

                // The strip sits inside a panel, and the panel is the control placed in the grid
                // cell, so the cell position has to be looked up from the parent.
                TableLayoutPanelCellPosition position =
                    tblProdViewer.GetPositionFromControl(
                        objSelectedStrip.Parent);
                UpdateSelectedDateTime(position.Row,
                    position.Column);

                if (OnNewDateTimeSelected != null)
                    OnNewDateTimeSelected(true);

                // Each handler ends by handing focus back to the grid, which takes it away from
                // the clicked child control.
                tblProdViewer.Select();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Default, Log.LogTypes.Error, ex.Message,
                    string.Empty, ex);
            }
        }
        //Saved from content popup
        void scheduleStrip_OnScheduleSaved(string message)
        {
            // The message argument is not used here; the save is simply forwarded so the owner can
            // reload the schedules.
            if (OnSchedulesModified != null)
                OnSchedulesModified();
            tblProdViewer.Select();
        }
        //called when schedules are saved from within the calendar control
        void eventwatcher_OnSchedulesModified()
        {
            // Forwards saves reported by the ScheduleMethods instance created in
            // AddControlsInTableCells.
            if (OnSchedulesModified != null)
                OnSchedulesModified();
        }
        //Handles click for the date
        void lbl_Click(object sender, EventArgs e)
        {
            // Hour-label click: the label's int Tag sets SelectedTime, and the cell highlight then
            // moves to the selected date's column on the new hour row.
            SelectDateInReadMode((Label)sender);
            DeselectPreviousTime();
            SelectTime();

            if (OnNewDateTimeSelected != null)
                OnNewDateTimeSelected(false);
            tblProdViewer.Select();
        }
        //Handles double click for the date
        private void dateLbl_DoubleClick(object sender, EventArgs e)
        {
            // Date-cell and hour-label double-clicks both open the add dialog for the current
            // SelectedDate and SelectedTime.
            AddSchedule();
        }
        //Handles double click for the time
        private void timeLbl_DoubleClick(object sender, EventArgs e)
        {
            AddSchedule();
        }
        //Handles click for the time
        void timeLbl_Click(object sender, EventArgs e)
        {
            // Placeholder labels route here; panels built in AddSchedulesToPanels call
            // TimeLabel_Click directly.
            TimeLabel_Click(sender, e);
        }
        void TimeLabel_Click(object sender, EventArgs e)
        {
            try
            {
                //get the new row number clicked
                TableLayoutPanelCellPosition position =
                    tblProdViewer.GetPositionFromControl((Control)sender);
                // Row gives the hour and Column gives the day; for example, clicking the cell at
                // row 14, column 3 in week mode selects hour 14 on the date shown in header column
                // 3.
                UpdateSelectedDateTime(position.Row, position.Column);

                if (OnNewDateTimeSelected != null)
                    OnNewDateTimeSelected(false);

                tblProdViewer.Select();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Default, Log.LogTypes.Error, ex.Message,
                    string.Empty, ex);
            }
        }
        //Handles double click for the schedule panels and the table
        private void tblProdViewer_DoubleClick(object sender, EventArgs e)
        {
            AddSchedule();
        }
        //Sets the label clicked as selected date in read-mode
        private void SetLabelAsCurrentDateInReadMode(object sender,
            EventArgs e)
        {
            // Stays DateTime.MinValue when the tag cannot be parsed, and that value is treated as
            // "no new date".
            DateTime newSelectedDate = DateTime.MinValue;
            try
            {
                #region GetNewDate
                Label lbl = (Label)sender;
                string sTag = lbl.Tag.ToString();
                // Header tags hold the column, an underscore and the date, so the text after the
                // first '_' is the date string.
                sTag = sTag.Substring(sTag.IndexOf('_') + 1);
                DateTime.TryParseExact(
                    sTag,
                    ScheduleMethods.SystemDateFormat,
                    System.Globalization.CultureInfo.CurrentCulture,
                    System.Globalization.DateTimeStyles.None,
                    out newSelectedDate);

                // Clicking the date that is already selected changes nothing, but the selection
                // event is still raised below.
                if (newSelectedDate != DateTime.MinValue &&
                    newSelectedDate != SelectedDate)
                {
                    // DeselectPreviousDate must run first: SelectNewDate only searches the header
                    // for a matching label when currentLabel is null.
                    DeselectPreviousDate();
                    SelectNewDate(newSelectedDate);
                }
                #endregion GetNewDate
                if (OnNewDateTimeSelected != null)
                    OnNewDateTimeSelected(false);
                tblProdViewer.Select();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Default, Log.LogTypes.Error, ex.Message,
                    string.Empty, ex);
            }
        }
        #endregion Control Clicked Methods
        #region Initialize / (Re)Display Control
        #region InitializeControl
        /// <summary>
        /// InitializeControl()
        /// Initializes all the dates' labels, and the events that they handle
        /// </summary>
        private void InitializeControl()
        {
            #region Initialize
            // Applies the theme first so that the colours and styles set below are the ones that
            // remain.
            ApplyTheme();
            tblProdViewer.AutoScroll = true;
            tblProdViewer.Dock = DockStyle.Fill;
            // Clearing both tables lets this method be run again when switching between single-day
            // and week layouts.
            tblProdViewer.Controls.Clear();
            // One row per hour, numbered 0 to 23; an hour label's row index equals its hour.
            tblProdViewer.RowCount = RowsInWeek;
            tblProdViewer.ColumnCount = columnsInMonth;
            tblProdViewer.CellBorderStyle =
                TableLayoutPanelCellBorderStyle.Single;

            tlpHeaderRow.Controls.Clear();
            tlpHeaderRow.RowCount = 1;
            tlpHeaderRow.ColumnCount = columnsInMonth;
            tlpHeaderRow.CellBorderStyle =
                TableLayoutPanelCellBorderStyle.Inset;

            // Sizing depends on the row and column counts set just above, so it must come after
            // them.
            SetCellStyles();
            SetRowAndColumnStyles();
            #endregion Initialize
        }
        /// <summary>
        /// sets the row heights
        /// </summary>
        private void SetCellStyles()
        {
            // Every RowStyle currently in the collection gets a fixed height of 28 pixels, the
            // same as LabelHeight used for labels and panels.
            foreach (RowStyle ctl in tblProdViewer.RowStyles)
            {
                ctl.SizeType = SizeType.Absolute;
                ctl.Height = LabelHeight;
            }

            // Header height is fixed at 18 pixels, which keeps the header strip shorter than the
            // grid rows.
            pnlLeftBlank.Height = LabelPanelHeight;
            pnlRightBlank.Height = LabelPanelHeight;

            tlpHeaderRow.RowStyles[0].SizeType = SizeType.Absolute;
            tlpHeaderRow.RowStyles[0].Height = LabelPanelHeight;
            tlpHeaderRow.BackColor = HeaderBackColor;
        }
        /// <summary>
        /// sets the column width
        /// </summary>
        private void SetRowAndColumnStyles()
        {
            // In single-day mode the hour column is fixed at 45 pixels and the day column
            // auto-sizes. Header columns are then matched to the grid: column 0 is 44 pixels, and
            // columns from 1 up to columnsInMonth-2 copy the grid's percentage widths.
            int i = 0;
            // In week mode the grid keeps the column widths set in the designer.
            if (this.isSingleDayDisplay)
            {
                foreach (ColumnStyle ctl in tblProdViewer.ColumnStyles)
                {
                    if (i == 0)
                    {
                        i++;
                        ctl.SizeType = SizeType.Absolute;
                        ctl.Width = 45;
                    }
                    else
                        ctl.SizeType = SizeType.AutoSize;
                }
            }

            // The counter is reset because the header loop counts its own columns from zero.
            i = 0;
            //set column widths
            foreach (ColumnStyle ctl in tlpHeaderRow.ColumnStyles)
            {
                if (i == 0)
                {
                    ctl.SizeType = SizeType.Absolute;
                    ctl.Width = 44;
                }
                else if (i < columnsInMonth - 1)
                {
                    // Copying the grid's percentages keeps each header date above its day column;
                    // for example, week-mode header columns 1 to 6 take the grid's 14.32665
                    // percent.
                    ctl.SizeType = SizeType.Percent;
                    ctl.Width = tblProdViewer.ColumnStyles[i].Width;
                }
                else if (this.isSingleDayDisplay)
                    ctl.SizeType = SizeType.AutoSize;
                else
                {
                    // Applies to every header column from columnsInMonth-1 onward in week mode;
                    // with 8 grid columns, header columns 7 and 8 get 14.1 percent.
                    ctl.SizeType = SizeType.Percent;
                    ctl.Width = 14.1f;
                }
                i++;
            }
        }
        #endregion InitializeControl
        /// <summary>
        /// Adds the labels for time and dates to the tables
        /// and also,
        ///  Creates the panels, for editing of schedules
        /// </summary>
        public void AddControlsInTableCells(bool isSingleDayDisplay)
        {
            try
            {
                // Stored before InitializeControl because the column sizing code reads this flag.
                this.isSingleDayDisplay = isSingleDayDisplay;
                // Single-day mode has the hour column plus one day column; week mode has the hour
                // column plus seven.
                if (this.isSingleDayDisplay)
                {
                    columnsInMonth = 2;
                    tblProdViewer.ColumnCount = columnsInMonth;
                }
                else
                {
                    columnsInMonth = 8;
                }
                InitializeControl();

                // Each call creates a new ScheduleMethods instance and subscribes to it;
                // AddSchedulesToPanels later reads schedules from this instance.
                eventwatcher = new ScheduleMethods();
                eventwatcher.OnSchedulesModified +=
                    eventwatcher_OnSchedulesModified;

                // Header labels: column 0 is a fixed UTC caption; the rest start blank and
                // clickable, and FillScheduleDetailsInCells later fills in their date text and
                // Tag.
                for (col = 0; col < columnsInMonth; col++)
                {
                    Label lbl = new Label();
                    lbl.Dock = DockStyle.Fill;
                    if (this.isSingleDayDisplay && col > 0)
                        lbl.TextAlign = ContentAlignment.MiddleLeft;
                    else
                        lbl.TextAlign = ContentAlignment.MiddleCenter;
                    lbl.Font = new System.Drawing.Font(
                        Constants.Fonts.FontArial, 9F, FontStyle.Bold);
                    lbl.BackColor = HeaderBackColor;
                    lbl.Padding = Padding.Empty;
                    lbl.Margin = Padding.Empty;

                    // The heading label gets a non-numeric Tag, so FindControlWithSchedule and the
                    // date parsers never treat it as a day column.
                    if (col == 0)
                    {
                        lbl.Text = Constants.Text.UTCDateTime;
                        lbl.Tag = Constants.LabelTypes.UTCHeading;
                    }
                    else
                    {
                        lbl.Text = string.Empty;
                        lbl.Cursor = Cursors.Hand;
                        // Clicking a date in the header selects that day through its Tag.
                        lbl.Click += new EventHandler(SetLabelAsCurrentDateInReadMode);
                    }
                    tlpHeaderRow.Controls.Add(lbl, col, 0);
                    lbl = null;
                }

                // Hour labels in grid column 0; their int Tag is the hour, which
                // SelectDateInReadMode and FindControlWithSchedule rely on.
                for (row = 0; row < RowsInWeek; row++)
                {
                    Label lbl = new Label();
                    // The text is the hour number followed by the UTC symbol; for example, row 7
                    // shows 7 and the symbol.
                    lbl.Text = row + Constants.CSS.UTCSymbol;
                    lbl.Tag = row;
                    lbl.Dock = DockStyle.Fill;
                    lbl.TextAlign = ContentAlignment.MiddleCenter;
                    lbl.Font = new System.Drawing.Font(
                        Constants.Fonts.FontArial, 9F, FontStyle.Bold);
                    lbl.Click += new EventHandler(lbl_Click);
                    lbl.DoubleClick += new EventHandler(timeLbl_DoubleClick);
                    lbl.Cursor = Cursors.Hand;
                    lbl.Height = LabelHeight;
                    tblProdViewer.Controls.Add(lbl, 0, row);
                    lbl = null;
                }
                //Create date-cells
                for (int i = 1; i <= (RowsInWeek * columnsInMonth); i++)
                {
                    // Walks the cells row by row; i runs from 1 to 24 times columnsInMonth, and
                    // the hour column is skipped because its labels already exist.
                    CalculateCurrentRowAndColumn(i);
                    if (col == 0) continue;
                    //create date-panel
                    Label newLbl = new Label();
                    newLbl.Text = string.Empty;   //no logic for this label
                    newLbl.Padding = Padding.Empty;
                    newLbl.Margin = Padding.Empty;
                    newLbl.Dock = DockStyle.Fill;
                    newLbl.Click += new EventHandler(timeLbl_Click);
                    newLbl.DoubleClick += new EventHandler(dateLbl_DoubleClick);
                    // The name joins the prefix, row and column; for example, row 3 and column 5
                    // give the prefix followed by "35".
                    newLbl.Name = Constants.Text.ColumnNamePrefix + row + col;
                    tblProdViewer.Controls.Add(newLbl, col, row);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Default, Log.LogTypes.Error, ex.Message,
                    string.Empty, ex);
            }
        }
        #endregion Intialize / (Re)Display Control
        #region DateTime Selection Methods
        /// <summary>
        /// FillScheduleDetailsInCells()
        /// Fills in the dates for the calendar control, and
        /// sets the selected dates in readmode
        /// </summary>
        public void FillScheduleDetailsInCells()
        {
            // Layout is suspended for the whole rebuild; ResumeLayout sits outside the try block,
            // so it still runs when an exception has been logged.
            SuspendLayout();
            try
            {
                // A rebuild happens when SelectedDate has changed since the last one, or when a
                // caller has set IsUpdateControl to force it.
                if (SelectedDate != oldDateTime)
                {
                    IsUpdateControl = true;
                    oldDateTime = SelectedDate;  //store old update time
                }
                // In week mode the visible range starts three days before the selected date, which
                // puts the selected date in the middle column.
                DisplayStartDate = isSingleDayDisplay ?
                    SelectedDate : SelectedDate.AddDays(-3);

                // Resetting the flag first means a later call with the same date does nothing
                // unless a caller sets it again.
                if (IsUpdateControl)
                {
                    IsUpdateControl = false;
                    // Starts one day before the first column because the header loop adds a day
                    // before each column; for SelectedDate on the 10th, columns 1 to 7 show the
                    // 7th to the 13th, and the 10th lands in column 4.
                    currentScheduleTime = isSingleDayDisplay ?
                        SelectedDate : SelectedDate.AddDays(-4);

                    // Both tables are hidden while cells are removed and added, and shown again at
                    // the end.
                    this.tlpHeaderRow.Visible = false;
                    this.tblProdViewer.Visible = false;

                    #region Fill the header row
                    //Fill the header row with the dates
                    for (col = 1; col < columnsInMonth; col++)
                    {
                        // In single-day mode the one day column shows SelectedDate itself.
                        if (isSingleDayDisplay == false)
                            currentScheduleTime =
                                currentScheduleTime.AddDays(1);

                        currentControl =
                            tlpHeaderRow.GetControlFromPosition(col, 0);
                        if (currentControl != null)
                        {
                            currentControl.Text =
                                string.Format(Constants.Text.DisplayDateFormat,
                                currentScheduleTime);
                            // The Tag takes the form "column_shortdate"; FindControlWithSchedule
                            // reads the part before '_' and the click handlers read the part after
                            // it.
                            currentControl.Tag = col +
                                Constants.Symbols.Underscore +
                                currentScheduleTime.ToShortDateString();

                            // Single-day mode has no separate caption column for the date, so the
                            // UTC caption is prefixed to the date text.
                            if (isSingleDayDisplay)
                                currentControl.Text = Constants.Text.UTCDateTime
                                    + currentControl.Text;

                            // This records the header label for the selected date as currentLabel,
                            // so that SelectNewDate below finds it without searching the header
                            // again.
                            if (currentScheduleTime == SelectedDate)
                            {
                                //if schedule is the selected date,
                                //then de-select the previous selected date
                                DeselectPreviousDate();
                                this.currentLabel =
                                    (Label)currentControl;
                            }
                        }
                    }
                    #endregion Fill the header row
                    #region Remove Schedule Panels
                    //Remove all panels
                    for (int i = 1; i <= (RowsInWeek * columnsInMonth); i++)
                    {
                        // Uses the same row-by-row walk as AddControlsInTableCells so that every
                        // day cell is visited.
                        CalculateCurrentRowAndColumn(i);
                        if (col != 0)  //Not the first column
                        {
                            currentControl = tblProdViewer.GetControlFromPosition(col, row);
                            // Only schedule panels are removed; placeholder labels stay. Cells
                            // emptied here get a placeholder again from FindControlWithSchedule
                            // when they are next selected.
                            if (currentControl != null &&
                                tblProdViewer.GetControlFromPosition(col, row).GetType().Name ==
                                    Constants.Controls.Panel)
                            {
                                tblProdViewer.Controls.Remove(currentControl);
                                currentControl.Dispose();
                            }
                        }
                    }
                    #endregion Remove Schedule Panels
                    #region Place Schedules on Panels
                    //Add all panels with tasks
                    AddSchedulesToPanels();
                    #endregion Place Schedules on Panels

                    #region Re-assign Events
                    // Clears the old cell highlight, then reselects the date so the header colour
                    // and the cell highlight match the new layout.
                    DeselectPreviousTime();
                    SelectNewDate(this.SelectedDate);
                    #endregion Re-assign Events
                    this.tblProdViewer.Visible = true;
                    this.tlpHeaderRow.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Default, Log.LogTypes.Error, ex.Message,
                   string.Empty, ex);
            }
            // The argument true makes the layout engine run at once for the changes made above.
            ResumeLayout(true);
        }

        //Add Schedules to Panel
        private void AddSchedulesToPanels()
        {
            #region Load all schedules
            // A single "now" is used for every schedule so that all next-occurrence times are
            // computed against the same instant.
            DateTime dtNow = DateTime.Now;
            // Uses the same start as the header loop: four days back in week mode, and advanced by
            // one day before each column.
            DateTime currentScheduleDate =
                (isSingleDayDisplay ?
                    this.SelectedDate : this.SelectedDate.AddDays(-4)); //start date

            #region Add the schedules to their panels
            // Each day column is filled from the schedules returned for its date.
            for (col = 1; col < columnsInMonth; col++) //go for each date
            {
                if (isSingleDayDisplay == false)
                    currentScheduleDate = currentScheduleDate.AddDays(1);

                // A null result means the day gets no strips.
                ScheduleMethods.ScheduleInfo[] aSchedules =
                    eventwatcher.GetSchedulesForDate(currentScheduleDate);
                // The StringBuilder is reused for each schedule's tooltip text and is cleared
                // before each use.
                if (aSchedules != null)
                {
                    StringBuilder sbTask = new StringBuilder();
                    for (int i = 0; i < aSchedules.Length; i++)
                    {
                        // Next occurrence of this schedule as seen from the column's date and
                        // dtNow; its hour selects the row and its minute selects the top or bottom
                        // half of the cell.
                        currentScheduleTime =
                            ScheduleMethods.GetNextScheduleTimeForDate(
                                aSchedules[i], currentScheduleDate, dtNow);

                        // A schedule is placed only when that occurrence falls on or before the
                        // column's date; occurrences on later dates are skipped for this column.
                        if (currentScheduleDate.Date >= currentScheduleTime.Date)
                        {
                            // The hour picks the grid row directly, because row n holds hour n.
                            row = currentScheduleTime.Hour;

                            //get tooltip for schedule panels
                            #region Tooltip
                            sbTask.Remove(0, sbTask.Length);
                            // Collects every schedule for this date that occurs in the same hour,
                            // so the panel's tooltip text lists all of them and not just the strip
                            // being added.
                            for (int counter = 0; counter < aSchedules.Length; counter++)
                            {
                                DateTime scheduleTime =
                                   ScheduleMethods.
                                        GetNextScheduleTimeForDate(
                                            aSchedules[counter],
                                            currentScheduleDate, dtNow);
                                if (scheduleTime.Hour == currentScheduleTime.Hour)
                                {
                                    // Each line holds the short time, the Constants.Text.Empty
                                    // separator and the task name.
                                    sbTask.AppendLine(
                                        scheduleTime.ToShortTimeString() +
                                            Constants.Text.Empty +
                                                aSchedules[counter].taskName);
                                }
                            }
                            #endregion Tooltip

                            //create new schedule panel
                            ScheduleStripControl scheduleStrip =
                                new ScheduleStripControl(aSchedules[i]);

                            //attach events
                            scheduleStrip.OnStripClicked +=
                                scheduleStrip_OnStripClicked;
                            scheduleStrip.OnScheduleSaved +=
                                scheduleStrip_OnScheduleSaved;

                            // Times before half past the hour dock at the top of the cell and
                            // later ones at the bottom, so one cell can show two strips; for
                            // example, 9:15 goes top and 9:45 goes bottom in row 9.
                            if (currentScheduleTime.Minute < 30)
                            {
                                scheduleStrip.HideTopBorder();
                                scheduleStrip.ShowBottomBorder();
                                scheduleStrip.Dock = DockStyle.Top;
                            }
                            else
                            {
                                scheduleStrip.ShowTopBorder();
                                scheduleStrip.HideBottomBorder();
                                scheduleStrip.Dock = DockStyle.Bottom;
                            }

                            //get the current cell
                            currentControl =
                                tblProdViewer.GetControlFromPosition(col, row);
                            // A placeholder label has to give way to a panel; it is disposed and
                            // currentControl is cleared so that the branch below creates a new
                            // panel.
                            if (currentControl != null &&
                                currentControl.GetType().Name ==
                                    Constants.Controls.Label)
                            {
                                tblProdViewer.Controls.Remove(currentControl);
                                currentControl.Dispose();
                                currentControl = null;
                            }

                            Panel pnl;
                            // A panel already in the cell accepts a second strip only if the new
                            // time is in the other half of the hour from its existing strip.
                            if (currentControl != null)
                            {
                                #region a. There is a pre-existing control
                                pnl = (Panel)currentControl;
                                bool isAdd = false;
                                if (pnl.Controls.Count > 0)
                                {
                                    // A panel holding two strips is full, so this schedule moves
                                    // on without a strip or a tooltip update.
                                    if (pnl.Controls.Count > 1)
                                        //no space to add one more control
                                        continue;

                                    ScheduleStripControl panelScheduleStrip =
                                        (ScheduleStripControl)pnl.Controls[0];
                                    // The existing strip's half comes from its schedule's own
                                    // scheduleTime minute, while the new strip's half comes from
                                    // the computed occurrence. For example, an existing 9:15 strip
                                    // with a new 9:20 occurrence leaves isAdd false.
                                    if (panelScheduleStrip.DateTimeSchedule.scheduleTime.Minute <
                                        30)
                                    {
                                        if (currentScheduleTime.Minute >=
                                            30)
                                            isAdd = true;
                                    }
                                    else if (currentScheduleTime.Minute <
                                        30)
                                    {
                                        isAdd = true;
                                    }
                                }
                                else
                                {
                                    isAdd = true;
                                }
                                // When isAdd is false the strip is not placed, but the panel's
                                // tooltip text below is still refreshed.
                                if (isAdd)
                                {
                                    pnl.Controls.Add(scheduleStrip);
                                }
                                #endregion a. There is a pre-existing control
                            }
                            else
                            {
                                #region b. There is no pre-existing control
                                //Create the panel
                                pnl = new Panel();
                                pnl.Padding = Padding.Empty;
                                pnl.Margin = Padding.Empty;
                                pnl.Height = LabelHeight;
                                pnl.Dock = DockStyle.Fill;
                                pnl.BackColor = Color.Transparent;
                                // Panels are named after the first schedule placed in them.
                                pnl.Name = Constants.Text.ControlPrefix +
                                    aSchedules[i].scheduleName;
                                pnl.Controls.Add(scheduleStrip);

                                //handle double clicks for the panel
                                pnl.Click += TimeLabel_Click;
                                // Panel clicks behave like cell clicks, and panel double-clicks
                                // open the add dialog just as clicks on the empty grid do.
                                pnl.DoubleClick += new EventHandler(tblProdViewer_DoubleClick);

                                currentControl = pnl;
                                tblProdViewer.Controls.Add(pnl, col, row);
                                #endregion b. There is no pre-existing control
                            }
                            // The tooltip text is kept in the panel's Tag.
                            pnl.Tag = sbTask.ToString();
                            // Keeps the newest strip above its sibling in the panel's z-order.
                            scheduleStrip.BringToFront();
                        }
                    }
                }
            }
            #endregion
            #endregion Load all schedules
        }

        /// <summary>
        /// Calculates current row and column
        /// </summary>
        /// <param name="i"></param>
        private void CalculateCurrentRowAndColumn(int i)
        {
            // Maps a running cell index (starting at 1) to row and column. The first call resets
            // the row to -1, and the row advances whenever i mod columnsInMonth equals 1. With 8
            // columns, i = 1 gives row 0, column 0; i = 8 gives row 0, column 7; i = 9 gives row
            // 1, column 0. With 2 columns, i = 3 gives row 1, column 0.
            if (i == 1)
            {
                row = -1;
                col = 0;
            }

            row = (i % columnsInMonth == 1) ? row + 1 : row;
            // The column cycles from 0 to columnsInMonth-1; this mapping relies on the 2 and 8
            // columns used by this control.
            col = (i - 1) % columnsInMonth;
        }
        /// <summary>
        /// Selects a new date on the control
        ///  and fills in the time on the time panel
        /// </summary>
        /// <param name="date">newly selected date</param>
        public void SelectNewDate(DateTime date)
        {
            // The header is searched only when no date label is current: the label whose date
            // string equals the requested date becomes current, and every other one is reset to
            // black.
            if (this.currentLabel == null)
            {
                for (col = 1; col < columnsInMonth; col++)
                {
                    currentControl =
                        tlpHeaderRow.GetControlFromPosition(col, 0);
                    // The text after '_' in the Tag is compared with the date's short date string,
                    // the same format FillScheduleDetailsInCells wrote.
                    string tag = currentControl.Tag.ToString();
                    tag = tag.Substring(tag.IndexOf('_')+1);
                    if (tag == date.ToShortDateString())
                    {
                        this.currentLabel = (Label)currentControl;
                    }
                    else if (currentControl != null)
                        currentControl.ForeColor = Color.Black;
                }
            }
            // If no header label matches, nothing changes, including SelectedDate.
            if (this.currentLabel != null)
            {
                //new date is to be selected
                SelectTime();
                // SelectTime runs before this assignment; that is fine because
                // FindControlWithSchedule finds the cell from currentLabel's Tag, not from
                // SelectedDate.
                this.SelectedDate = date;
                this.currentLabel.ForeColor =
                    Color.FromArgb(0, 0, 255);
            }
        }
        /// <summary>
        /// De-selects a selected date on the control
        /// and the time panels
        /// </summary>
        public void DeselectPreviousDate()
        {
            // Clears the cell highlight along with the date colour and forgets currentLabel, which
            // lets the next SelectNewDate search the header again.
            if (this.currentLabel != null)
            {
                DeselectPreviousTime();
                this.currentLabel.ForeColor = Color.Black;
                this.currentLabel = null;
            }
        }
        #endregion DateTime Selection Methods
        #region UI Selection Methods
        /// <summary>
        /// Called on single-click of Weekly Schedules
        /// </summary>
        void tblProdViewer_Click(object sender, EventArgs e)
        {
            // Runs only for clicks on bare grid area; clicks on labels, panels and strips go to
            // their own handlers.
            SelectDateTimeAtClick(e);
            if (OnNewDateTimeSelected != null)
                OnNewDateTimeSelected(false);
            tblProdViewer.Select();
        }
        /// <summary>
        /// Parameters:
        ///     e  - eventargs for mouse click
        /// Process:
        ///     determine the position of the click
        ///     calculate selected date based on ui position
        ///     unhighlight the previous date and highlight the new date
        ///     take the selected date directly on single-day display
        /// </summary>
        private void SelectDateTimeAtClick(EventArgs e)
        {
            // The hour comes from the row at the click's Y position, and in week mode the day
            // comes from the column found by walking the column widths.
            MouseEventArgs ev = (MouseEventArgs)e; //MouseClicked'
            int mouseX = ev.Location.X;
            int mouseY = ev.Location.Y;

            DateTime calcDate = DateTime.MinValue;

            // X = 5 falls inside the fixed-width hour column, so this returns the hour label on
            // the clicked row, and its Tag sets SelectedTime.
            Control childControl =
                tblProdViewer.GetChildAtPoint(new Point(5, mouseY));
            SelectDateInReadMode(childControl);

            // Single-day mode has only one date, so only the hour can change.
            if (isSingleDayDisplay)
            {
                calcDate = this.SelectedDate;
            }
            else
            {
                // Subtracts column widths from the click's X until it goes negative. For example,
                // with widths 45, 100, 100 and X = 170: 170 - 45 = 125, 125 - 100 = 25, 25 - 100 =
                // -75, which stops at column 2.
                int[] columnWidths = tblProdViewer.GetColumnWidths();
                //find the column the control is in
                col = 0;
                while (col < columnWidths.Length)
                {
                    mouseX -= columnWidths[col];
                    if (mouseX < 0)
                    {
                        break;
                    }
                    col++;
                }
                // Header and grid columns line up, so the header label in the same column supplies
                // the date.
                currentControl =
                    tlpHeaderRow.GetControlFromPosition(col, 0);
                if (currentControl != null)
                {
                    string tag = currentControl.Tag.ToString();
                    tag = tag.Substring(tag.IndexOf('_')+1);
                    DateTime.TryParseExact(
                        tag,
                        ScheduleMethods.SystemDateFormat,
                        System.Globalization.CultureInfo.CurrentCulture,
                        System.Globalization.DateTimeStyles.None,
                        out calcDate);
                }
            }
            // A different date resets the date selection, which also moves the cell highlight; the
            // same date only moves the highlight to the new hour.
            if (calcDate != DateTime.MinValue && calcDate != SelectedDate)
            {
                //if date has changed, select the new date
                DeselectPreviousDate();
                SelectNewDate(calcDate);
            }
            else
            {
                DeselectPreviousTime();
                SelectTime();
            }
        }
        #endregion UI Selection Methods
        #region Time Selection Methods
        /// <summary>
        /// Set the current time to newly selected time
        /// </summary>
        /// <param name="mouseY">row of the selected cell</param>
        /// <param name="mouseX">column of the selected cell</param>
        private void UpdateSelectedDateTime(int mouseY, int mouseX)
        {
            try
            {
                // Despite their names, mouseY and mouseX are the clicked cell's row and column.
                // The hour label in that row sets SelectedTime, the header in that column gives
                // the date, and the highlight is redrawn only when the date or the hour actually
                // changed.
                DateTime calcDate = DateTime.MinValue;
                String strDate = string.Empty;

                // The previous hour is kept as text so it can be compared after
                // SelectDateInReadMode updates SelectedTime.
                strDate = SelectedTime.Hour.ToString();

                //Change time panel to current time
                currentControl = tblProdViewer.GetControlFromPosition(0, mouseY);
                // The column-0 control of each row is the hour label, so this sets SelectedTime to
                // that row's hour.
                if (currentControl != null)
                    SelectDateInReadMode(currentControl);

                if (isSingleDayDisplay)
                {
                    calcDate = this.SelectedDate;
                }
                else
                {
                    // This parses the header's display text with DisplayShortDateFormat in the
                    // invariant culture, unlike the click handlers, which parse the Tag.
                    currentControl = tlpHeaderRow.GetControlFromPosition(mouseX, 0);
                    DateTime.TryParseExact(
                        currentControl.Text,
                        Constants.Text.DisplayShortDateFormat,
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None,
                        out calcDate);
                }
                // Clicking another cell on the same date and in the same hour leaves the selection
                // and highlight as they are.
                if (calcDate != DateTime.MinValue && calcDate != SelectedDate)
                {
                    //if date has changed, select the new date
                    DeselectPreviousDate();
                    SelectNewDate(calcDate);
                }
                else if (SelectedTime.Hour.ToString() != strDate)
                {
                    DeselectPreviousTime();
                    SelectTime();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Default, Log.LogTypes.Error, ex.Message,
                    string.Empty, ex);
            }
        }
        /// <summary>
        /// Select the date in readmode
        /// </summary>
        /// <param name="ctrl">time label to select</param>
        private void SelectDateInReadMode(Control ctrl)
        {
            DateTime dtResult;
            // Acts only on controls that are Labels with an int Tag, which are the hour labels;
            // other controls are ignored.
            if (ctrl is Label && ctrl.Tag is int)
            {
                // The time is built on today's date; only its hour is used when choosing rows.
                dtResult = DateTime.Today.AddHours((int)ctrl.Tag);
                SelectedTime = dtResult;
                if (currentTimeLabel != null)
                    currentTimeLabel.ForeColor = Color.Black;

                // The previous hour label goes back to black and the new one turns blue.
                currentTimeLabel = (Label)ctrl;
                if (currentTimeLabel != null)
                    currentTimeLabel.ForeColor =
                        Color.FromArgb(0, 0, 255);
            }
        }
        /// <summary>
        /// Select a new time from outside the calendar
        /// </summary>
        /// <param name="time"></param>
        public void SelectNewTime(DateTime time)
        {
            // Sets the time and recolours its hour label for callers outside the grid; the cell
            // highlight is not moved here.
            SelectedTime = time;
            DeselectCurrentTimeLabel();

            // The row index equals the hour, so column 0 of that row is the hour label to colour.
            currentControl = tblProdViewer.GetControlFromPosition(0, time.Hour);
            if (currentControl != null)
            {
                currentTimeLabel = (Label)currentControl;
                currentTimeLabel.ForeColor = Color.FromArgb(0, 0, 255);
            }
        }
        /// <summary>
        /// Deselect the date in readmode
        /// </summary>
        private void DeselectCurrentTimeLabel()
        {
            // Drops the hour-label selection, so FindControlWithSchedule returns null until a new
            // hour is chosen.
            if (currentTimeLabel != null)
            {
                currentTimeLabel.ForeColor= Color.Black;
                currentTimeLabel = null;
            }
        }
        /// <summary>
        /// Deselect the control if it is not containing any schedules
        /// </summary>
        private void DeselectPreviousTime()
        {
            // The old cell loses its highlight; the reference is cleared only for a Panel with
            // empty Text, and is otherwise kept for IsStripSelected.
            if (previousControl != null)
            {
                previousControl.BackColor= Color.Transparent;
                // The panel is identified by comparing its runtime type name with
                // Constants.Controls.Panel.
                if (this.previousControl.GetType().Name ==
                        Constants.Controls.Panel &&
                        string.IsNullOrEmpty(this.previousControl.Text))
                    // there is no schedule there
                    this.previousControl = null;
            }
        }

        /// <summary>
        /// highlight selected time region
        /// </summary>
        private void SelectTime()
        {
            // Finds or creates the cell at the current date column and hour row, and remembers it
            // as previousControl.
            previousControl = FindControlWithSchedule();
            if (previousControl != null)
            {
                bool isTime = false;
                // Only placeholder labels and empty panels are coloured; a panel holding strips is
                // remembered but keeps its background.
                if (previousControl.GetType().Name
                    .Equals(Constants.Controls.Label))
                {
                    isTime = true;
                }
                else if (previousControl.GetType().Name
                    .Equals(Constants.Controls.Panel) &&
                        previousControl.Controls.Count == 0)
                {
                    isTime = true;
                }

                if (isTime)
                {
                    previousControl.BackColor = this.selectedCellBackColor;
                }
            }
        }
        /// <summary>
        /// Find the control <br/>
        /// Create one if required in readmode
        /// </summary>
        private Control FindControlWithSchedule()
        {
            // Returns null unless both a header date label and an hour label are selected and
            // their Tags parse as the column and row numbers.
            int intRow = -1;
            int intCol = -1;
            Control result = null;

            string sDate = string.Empty;
            if (this.currentLabel != null &&
                this.currentTimeLabel != null)
            {
                // The header Tag's text before '_' is the column number written by
                // FillScheduleDetailsInCells.
                sDate = this.currentLabel.Tag.ToString();
                sDate = sDate.Substring(0, sDate.IndexOf('_'));
                if (int.TryParse(sDate, out intCol) &&
                    int.TryParse(currentTimeLabel.Tag.ToString(), out intRow))
                {
                    result = tblProdViewer.GetControlFromPosition(intCol, intRow);
                    // Cells emptied when FillScheduleDetailsInCells removes panels are refilled
                    // here with a placeholder that has the same handlers and name pattern as in
                    // AddControlsInTableCells.
                    if (result == null)
                    {
                        Label lblPanel = new Label();
                        lblPanel.Text = string.Empty;   //no logic for this label
                        lblPanel.Padding = Padding.Empty;
                        lblPanel.Margin = Padding.Empty;
                        lblPanel.Dock = DockStyle.Fill;
                        lblPanel.Click += new EventHandler(timeLbl_Click);
                        lblPanel.DoubleClick += new EventHandler(dateLbl_DoubleClick);
                        // The name joins the prefix with the row and then the column, the same as
                        // the placeholders built in AddControlsInTableCells.
                        lblPanel.Name = Constants.Text.ColumnNamePrefix +
                            intRow + intCol;

                        result = lblPanel;
                        tblProdViewer.Controls.Add(lblPanel, intCol, intRow);
                    }
                }
            }
            return result;
        }
        #endregion Time Selection Methods
        #region Other Methods
        /// <summary>
        /// Open the add schedule dialog
        /// </summary>
        private void AddSchedule()
        {
            // Opens the add dialog preset to the selected date and time and in DateTimeSchedule
            // mode. OnSchedulesModified is raised when the dialog returns Yes, and in week mode it
            // is raised whatever the result.
            frmAddUpdateSchedule frmAdd = new frmAddUpdateSchedule();
            frmAdd.ScheduleName = string.Empty;
            frmAdd.SelectedDate = this.SelectedDate;
            frmAdd.SelectedTime = this.SelectedTime;
            frmAdd.ParentModeForControl =
                frmAddUpdateSchedule.ParentMode.DateTimeSchedule;
            if (frmAdd.ShowDialog() == DialogResult.Yes)
            {
                if (OnSchedulesModified != null)
                    OnSchedulesModified();
            }
            else
            {
                if (isSingleDayDisplay == false)
                {      //Only if multiday display,
                    //update screen
                    if (OnSchedulesModified != null)
                        OnSchedulesModified();
                }
            }
            // The dialog is shown modally, so it is disposed only after it has closed.
            frmAdd.Dispose();
        }
        /// <summary>
        /// Checks whether a schedulestrip control has been selected
        /// </summary>
        /// <returns>true / false</returns>
        public bool IsStripSelected()
        {
            // Looks for a strip in the remembered cell whose DateTimeSchedule Equals that of
            // SelectedStrip. On a match SelectedStrip is pointed at that strip, which after a
            // rebuild is the instance now on screen; otherwise SelectedStrip is cleared.
            bool result = false;
            try
            {
                if (this.previousControl != null &&
                    this.SelectedStrip != null)
                {
                    ScheduleStripControl control = null;
                    // Only children whose type name matches Constants.Controls.ScheduleStrip are
                    // checked.
                    for (int counter = 0;
                        counter < this.previousControl.Controls.Count;
                        counter++)
                    {
                        if (this.previousControl.Controls[counter].GetType().Name.
                            Equals(Constants.Controls.ScheduleStrip))
                        {
                            control = (ScheduleStripControl)this.previousControl.Controls[counter];
                            if (control.DateTimeSchedule.
                                Equals(this.SelectedStrip.DateTimeSchedule))
                            {
                                this.SelectedStrip = control;
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Default, Log.LogTypes.Error, ex.Message,
                    string.Empty, ex);
            }
            // Runs even when an exception was logged, so a failed check also clears the strip
            // selection.
            if (!result && this.SelectedStrip != null)
            {
                this.SelectedStrip = null;
            }
            return result;
        }
        /// <summary>
        /// To force focus on the control if needed
        /// </summary>
        public void SelectControlForScrolling()
        {
            // Selecting the grid and giving it focus routes keyboard and mouse input to the grid,
            // which hosts the scrollable cells.
            tblProdViewer.Select();
            tblProdViewer.Focus();
        }
        #endregion Other Methods
        #region Theme
        /// <summary>
        /// To apply theme to calendar control
        /// </summary>
        private void ApplyTheme()
        {
            // A new manager is created on each call and applies the shared static theme to this
            // control.
            IThemeManager manager = new ThemeManager();
            manager.SetTheme(theme);
            manager.ApplyTheme(this);
        }
        #endregion Theme
        #region Dispose
        /// <summary>
        /// Dispose the contrl
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only during explicit disposal, before the base
            // control disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose
        #region Component Designer generated code
        /// <summary>
        /// Builds the designer layout: a 25-pixel top panel holding the header table and a 16-pixel
        /// blank panel on its right, and the grid filling the rest with click and double-click
        /// handlers attached; InitializeControl later resets the row and column counts and widths.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLeftBlank = new Panel();
            this.tlpHeaderRow = new DBTableLayoutPanel();
            this.pnlRightBlank = new Panel();
            this.tblProdViewer = new DBTableLayoutPanel();
            this.pnlLeftBlank.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeftBlank
            // 
            this.pnlLeftBlank.Controls.Add(this.tlpHeaderRow);
            this.pnlLeftBlank.Controls.Add(this.pnlRightBlank);
            this.pnlLeftBlank.Dock = DockStyle.Top;
            this.pnlLeftBlank.Location = new Point(0, 0);
            this.pnlLeftBlank.Margin = new Padding(0);
            this.pnlLeftBlank.Name = "pnlLeftBlank";
            this.pnlLeftBlank.Size = new Size(826, 25);
            this.pnlLeftBlank.TabIndex = 6;
            // 
            // tlpHeaderRow
            // 
            this.tlpHeaderRow.BackColor = Color.Transparent;
            this.tlpHeaderRow.ColumnCount = 9;
            this.tlpHeaderRow.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 39F));
            this.tlpHeaderRow.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99F));
            this.tlpHeaderRow.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99F));
            this.tlpHeaderRow.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99F));
            this.tlpHeaderRow.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99F));
            this.tlpHeaderRow.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99F));
            this.tlpHeaderRow.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99F));
            this.tlpHeaderRow.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tlpHeaderRow.ColumnStyles.Add(new ColumnStyle());
            this.tlpHeaderRow.Dock = DockStyle.Fill;
            this.tlpHeaderRow.Font = new Font(FontConfig.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tlpHeaderRow.Location = new Point(0, 0);
            this.tlpHeaderRow.Margin = new Padding(0);
            this.tlpHeaderRow.Name = "tlpHeaderRow";
            this.tlpHeaderRow.RowCount = 1;
            this.tlpHeaderRow.RowStyles.Add(new RowStyle());
            this.tlpHeaderRow.Size = new Size(810, 25);
            this.tlpHeaderRow.TabIndex = 6;
            // 
            // pnlRightBlank
            // 
            this.pnlRightBlank.Dock = DockStyle.Right;
            this.pnlRightBlank.Location = new Point(810, 0);
            this.pnlRightBlank.Name = "pnlRightBlank";
            this.pnlRightBlank.Size = new Size(16, 25);
            this.pnlRightBlank.TabIndex = 0;
            // 
            // tblProdViewer
            // 
            this.tblProdViewer.AutoScroll = true;
            this.tblProdViewer.BackColor = Color.White;
            this.tblProdViewer.ColumnCount = 8;
            this.tblProdViewer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            this.tblProdViewer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.32665F));
            this.tblProdViewer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.32665F));
            this.tblProdViewer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.32665F));
            this.tblProdViewer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.32665F));
            this.tblProdViewer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.32665F));
            this.tblProdViewer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.32665F));
            this.tblProdViewer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.04011F));
            this.tblProdViewer.Dock = DockStyle.Fill;
            this.tblProdViewer.Font = new Font(FontConfig.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tblProdViewer.Location = new Point(0, 25);
            this.tblProdViewer.Margin = new Padding(0);
            this.tblProdViewer.Name = "tblProdViewer";
            this.tblProdViewer.RowCount = 1;
            this.tblProdViewer.RowStyles.Add(new RowStyle(SizeType.Absolute, 255F));
            this.tblProdViewer.Size = new Size(826, 255);
            this.tblProdViewer.TabIndex = 4;
            this.tblProdViewer.Click += new EventHandler(this.tblProdViewer_Click);
            this.tblProdViewer.DoubleClick += new EventHandler(this.tblProdViewer_DoubleClick);
            // 
            // WeeklyScheduleControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tblProdViewer);
            this.Controls.Add(this.pnlLeftBlank);
            this.Name = "WeeklyScheduleControl";
            this.Size = new Size(826, 280);
            this.pnlLeftBlank.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
