/*
 * Draws a month calendar as a 7-column grid: one header row of day labels and six rows holding 42
 * day cells, each a panel with a date label and up to two schedule strips. LoadControls builds the
 * grid; FillScheduleDetailsInCells then gives the cells consecutive dates from displayStartDate,
 * makes cells inside highlightRange selectable by storing their date in the label Tag, and adds
 * their schedules. Clicks on panels, labels and strips go through HighlightDate, which parses that
 * Tag, moves the selection colors and raises OnNewDateSelected. Several methods share colPos,
 * rowPos, currentDate and lblForControl as a cursor over the grid. Double-clicks open the
 * add-schedule dialog, and saves made there, in a strip or in ScheduleMethods are all raised as
 * OnSchedulesModified.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using Automation;
using Automation.Common;
using TALRETRA.Main.UserControls;
using TALRETRA.CustomControls;
using Automation.Util;
using System.ServiceModel;
using TALRETRA.Main.EventWatcher;

namespace TALRETRA.Main
{
    /// <summary>
    /// User control that shows the calendar grid and reports date selection and schedule changes to
    /// its host through two events.
    /// </summary>
    public class MonthlyScheduleControl : AAUserControl
    {
        /// <summary>
        /// isStripClicked is true when the selection came from a schedule strip, and false when it
        /// came from a day cell or its label.
        /// </summary>
        public delegate void OnNewDateSelectedHandler(bool isStripClicked);

        /// <summary>
        /// Raised after any schedule change, with no details, so the host can reload its data and
        /// call FillScheduleDetailsInCells again.
        /// </summary>
        public delegate void OnSchedulesModifiedHandler();

        /// <summary>
        /// Used as the grid's column count; NextCellCoordination also wraps every seven cells with
        /// the literal 7, so the two must stay equal.
        /// </summary>
        const int colStartPos = 7;
        /// <summary>
        /// Used as the grid's row count: the header row plus six week rows.
        /// </summary>
        const int rowStartPos = 7;

        /// <summary>
        /// Counter of the first day cell: counters 1 to 7 are header cells and 8 to 49 are the 42
        /// day cells.
        /// </summary>
        const int totalCellInDayRow = 8;

        /// <summary>
        /// Date shown in the first day cell (counter 8); each later cell is one day later.
        /// </summary>
        private DateTime displayStartDate;
        /// <summary>
        /// Only cells whose date lies in this range get a date Tag, bold text and a hand cursor, so
        /// only they can be selected.
        /// </summary>
        private SelectionRange highlightRange;

        public event OnNewDateSelectedHandler OnNewDateSelected;
        public event OnSchedulesModifiedHandler OnSchedulesModified;

        public DateTime SelectedDate { get; private set; }
        /// <summary>
        /// Must be assigned before FillScheduleDetailsInCells runs, because that method reads it
        /// every time; if it is null, the exception is logged and nothing is drawn.
        /// </summary>
        public SelectionRange SelectedRange;
        /// <summary>
        /// Strip instances are rebuilt on every redraw, so IsStripSelected moves this reference to
        /// the matching new instance or clears it.
        /// </summary>
        public ScheduleStripControl SelectedStrip;
        /// <summary>
        /// Label of the selected day cell; DeselectPreviousDate and SelectNewDate use it to recolor
        /// that cell.
        /// </summary>
        private Label prevSelectedLabel;

        /// <summary>
        /// When true, the next FillScheduleDetailsInCells rebuilds every cell instead of only
        /// moving the selection; it is cleared when that rebuild starts.
        /// </summary>
        public bool IsUpdateControl;

        private Automation.EventWatcherLibrary.Schedules.Schedule schedulesObj;
        private ScheduleMethods scheduleMethodsObj;
        /// <summary>
        /// Grid column and row written by NextCellCoordination and read just after it by each loop
        /// over the cells.
        /// </summary>
        private int colPos = 0;
        private int rowPos = 0;
        /// <summary>
        /// Date of the cell being processed; the fill loop sets it and FillDateSchedulesInPanel
        /// reads it.
        /// </summary>
        private DateTime currentDate;
        private Control parentControlStatic;
        /// <summary>
        /// Shared scratch label, overwritten by building, filling, highlighting and double-click
        /// handling.
        /// </summary>
        private Label lblForControl;

        /// <summary>
        /// Set when a mouse button goes down on a day panel; the panel click and hover handlers act
        /// only while it is set, and clear it when they do.
        /// </summary>
        private bool isMouseDown = false;

        /// <summary>
        /// Taken once per full redraw so that every cell works out its next schedule time against
        /// the same moment.
        /// </summary>
        private DateTime now;

        /// <summary>
        /// Static, so one theme is loaded from file by the first instance built and shared by every
        /// later instance.
        /// </summary>
        private static Automation.Theme.ITheme theme;

        private System.ComponentModel.IContainer components = null;
        private DBTableLayoutPanel tableLayoutPanel1;

        public Color HeaderBackColor { get; set; }

        public Color HighlightedBackColor { get; set; }

        public Color SelectedDateBackColor { get; set; }
        /// <summary>
        /// Creates the schedule helpers, sets the default header, highlight and selection colors,
        /// and loads the shared theme only if no instance has loaded it yet.
        /// </summary>
        public MonthlyScheduleControl()
        {
            schedulesObj = new Automation.EventWatcherLibrary.Schedules.Schedule();
            scheduleMethodsObj = new TALRETRA.Main.EventWatcher.ScheduleMethods();
            HeaderBackColor = System.Drawing.ColorTranslator.FromHtml("#DBD9D6");

            HighlightedBackColor = System.Drawing.ColorTranslator.FromHtml("#FDFAE3");

            SelectedDateBackColor = Color.FromArgb(237, 198, 129);

            if (theme == null)
            {
                theme = new Automation.Theme.Theme();
                theme.LoadFile("Information/Theme");
            }
            InitializeComponent();
        }

        /// <summary>
        /// Handles a click on a schedule strip: it moves the strip selection, then selects the
        /// strip's day cell (the strip's parent panel) and raises OnNewDateSelected(true) only if
        /// that cell holds a date.
        /// </summary>
        private void parentControl_MouseClick_DateTimeStrip(ScheduleStripControl schCtrl)
        {
            if (SelectedStrip != null)
                SelectedStrip.DeselectControl();
            schCtrl.SelectControl();

            SelectedStrip = schCtrl;

            tableLayoutPanel1.GetPositionFromControl(schCtrl.Parent);

            if (HighlightDate((Panel)schCtrl.Parent))
            {
                if (OnNewDateSelected != null)
                    OnNewDateSelected(true);
            }

            // Gives focus back to the grid so keyboard and scroll input reach it after the click.
            tableLayoutPanel1.Select();
        }

        /// <summary>
        /// The saved schedule name is not passed on; the host only learns that schedules changed.
        /// </summary>
        private void ScheduleStripCtrl_OnScheduleSaved(string scheduleName)
        {
            if (OnSchedulesModified != null)
                OnSchedulesModified();

            tableLayoutPanel1.Select();
        }
        /// <summary>
        /// Passes the ScheduleMethods change event on to this control's subscribers.
        /// </summary>
        void x_OnSchedulesModified()
        {
            if (OnSchedulesModified != null)
                OnSchedulesModified();
        }

        /// <summary>
        /// Panels have no MouseUp handler, so the flag stays set until a panel click or hover uses
        /// it, or until the pointer leaves the grid.
        /// </summary>
        private void panelForControl_MouseDown(object sender, EventArgs e)
        {
            isMouseDown = true;

        }

        private void tableLayoutPanel1_MouseLeave(object sender, EventArgs e)
        {
            isMouseDown = false;
        }

        private void MonthlySchedler_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }

        /// <summary>
        /// Handles a click on a day label: the label's parent is its cell panel, which is selected
        /// if its Tag holds a date.
        /// </summary>
        private void MonthlySchedler_MouseClick(object sender, MouseEventArgs e)
        {
            isMouseDown = false;

            Control c = (Control)sender;

            if (HighlightDate((Panel)c.Parent))
            {
                if (OnNewDateSelected != null)
                    OnNewDateSelected(false);
            }

            tableLayoutPanel1.Select();

        }

        /// <summary>
        /// The label's MouseClick comes before DoubleClick, so SelectedDate already points to this
        /// cell when the dialog opens.
        /// </summary>
        private void MonthlySchedler_DoubleClick(object sender, EventArgs e)
        {
            AddNewScheduleObject((Label)sender);
        }

        /// <summary>
        /// The click counts only after a MouseDown on a panel; the flag is cleared first so one
        /// press causes at most one selection.
        /// </summary>
        private void panelForControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                isMouseDown = false;

                if (HighlightDate((Panel)sender))
                {
                    if (OnNewDateSelected != null)
                        OnNewDateSelected(false);
                }

                tableLayoutPanel1.Select();
            }
        }

        /// <summary>
        /// Hover while the flag is still set selects the panel under the pointer, which uses up the
        /// same press a later click would have used.
        /// </summary>
        private void panelForControl_MouseHover(object sender, EventArgs e)
        {
            if (isMouseDown)
            {
                isMouseDown = false;

                if (HighlightDate((Panel)sender))
                {
                    if (OnNewDateSelected != null)
                        OnNewDateSelected(false);
                }
            }
        }

        /// <summary>
        /// Finds the cell's date label and opens the dialog for it; a panel without a dated label
        /// does nothing.
        /// </summary>
        private void panelForControl_DoubleClick(object sender, EventArgs e)
        {
            lblForControl = GetLabelForPanel((Panel)sender);
            AddNewScheduleObject(lblForControl);
        }

        private void ApplyTheme()
        {
            Automation.Theme.IThemeManager themeParser = new Automation.Theme.ThemeManager();
            themeParser.SetTheme(theme);
            themeParser.ApplyTheme(this);
        }
        /// <summary>
        /// Call once, after construction: it applies the theme, subscribes to ScheduleMethods,
        /// builds the empty 7x7 grid and adds the header and cell controls. Each further call adds
        /// another subscription, so every change would then be raised that many times.
        /// </summary>
        public void LoadControls()
        {
            ApplyTheme();
            scheduleMethodsObj.OnSchedulesModified += new ScheduleMethods.OnSchedulesModifiedHandler(x_OnSchedulesModified);
            InitCalendarTable();
            LoadSchedulerInCells();
        }

        /// <summary>
        /// Opens the add-schedule dialog only for cells whose Tag parses as a date, which means
        /// only highlighted cells.
        /// </summary>
        private void AddNewScheduleObject(Label lbl)
        {
            if (lbl != null)
            {
                DateTime dt;
                // Parsing succeeds only when SystemDateFormat matches the ToShortDateString text
                // written by FillScheduleDetailsInCells; an empty Tag leaves dt at MinValue.
                DateTime.TryParseExact(lbl.Tag.ToString(), ScheduleMethods.SystemDateFormat, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dt);
                if (dt != DateTime.MinValue)
                {
                    frmAddUpdateSchedule frmUpdateSchedule = new frmAddUpdateSchedule();
                    // An empty schedule name and the current SelectedDate (not the parsed date)
                    // are passed, and the DateTimeSchedule mode is used.
                    frmUpdateSchedule.ScheduleName = string.Empty;
                    frmUpdateSchedule.SelectedDate = this.SelectedDate;
                    frmUpdateSchedule.ParentModeForControl = frmAddUpdateSchedule.ParentMode.DateTimeSchedule;
                    // Only DialogResult.Yes counts as a saved change; any other result closes the
                    // dialog without raising the event.
                    if (frmUpdateSchedule.ShowDialog() == DialogResult.Yes)
                    {
                        if (OnSchedulesModified != null)
                            OnSchedulesModified();
                    }
                    // Forms shown with ShowDialog are not disposed when they close, so this is
                    // done here.
                    frmUpdateSchedule.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets the table to 7 rows by 7 columns, removes every old child and sizes the rows; a
        /// failure is logged and the rest is skipped.
        /// </summary>
        private void InitCalendarTable()
        {
            try
            {
                tableLayoutPanel1.Dock = DockStyle.Fill;
                tableLayoutPanel1.RowCount = rowStartPos;
                tableLayoutPanel1.ColumnCount = colStartPos;

                tableLayoutPanel1.Controls.Clear();

                tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;

                SetCellHeight();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EditorX, Automation.Common.Log.LogTypes.Error, "init()", "", ex);
            }
            // Outside the try, so the leave handler is attached even when setup fails; it clears
            // isMouseDown when the pointer leaves the grid.
            tableLayoutPanel1.MouseLeave += new EventHandler(tableLayoutPanel1_MouseLeave);
        }

        /// <summary>
        /// Builds the cells in two passes: counters 1 to 7 fill header row 0, and counters 8 to 49
        /// fill rows 1 to 6 with a panel and a top-docked date label each.
        /// </summary>
        private void LoadSchedulerInCells()
        {
            try
            {
                Panel panelForControl;
                for (int i = 1; i < totalCellInDayRow; i++)
                {
                    NextCellCoordination(i);
                    // The header for counter i takes the enum value 2^(i-1): 1, 2, 4 and so on up
                    // to 64 for i = 7, and shows that value's name.
                    Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek rightNow = (Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek)(short)Math.Pow(2, i - 1);

                    lblForControl = new Label();
                    lblForControl.Dock = DockStyle.Fill;
                    lblForControl.TextAlign = ContentAlignment.MiddleCenter;
                    lblForControl.Font = new Font(Automation.Util.FontConfig.FontFamily, 9.0F, FontStyle.Bold); ;
                    lblForControl.Text = rightNow.ToString();
                    lblForControl.BackColor = HeaderBackColor;
                    lblForControl.Padding = Padding.Empty;
                    lblForControl.Margin = Padding.Empty;

                    tableLayoutPanel1.Controls.Add(lblForControl, colPos, rowPos);
                }

                // 42 cells (counters 8 to 49) make six full weeks.
                for (int i = totalCellInDayRow; i <= 49; i++)
                {
                    NextCellCoordination(i);
                    lblForControl = new Label();
                    // The text is right-aligned, which is why FillScheduleDetailsInCells adds
                    // spaces after the day number.
                    lblForControl.TextAlign = ContentAlignment.MiddleRight;
                    lblForControl.Height = 15;
                    lblForControl.Dock = DockStyle.Top;

                    lblForControl.MouseClick += new MouseEventHandler(MonthlySchedler_MouseClick);
                    lblForControl.MouseUp += new MouseEventHandler(MonthlySchedler_MouseUp);
                    lblForControl.DoubleClick += new EventHandler(MonthlySchedler_DoubleClick);

                    panelForControl = new Panel();
                    panelForControl.Controls.Add(lblForControl);

                    panelForControl.Padding = Padding.Empty;
                    panelForControl.Margin = Padding.Empty;
                    panelForControl.Dock = DockStyle.Fill;


                    panelForControl.Font = new Font(Automation.Util.FontConfig.FontFamily, 8.0F, FontStyle.Regular);

                    panelForControl.MouseClick += new MouseEventHandler(panelForControl_MouseClick);
                    panelForControl.DoubleClick += new EventHandler(panelForControl_DoubleClick);
                    panelForControl.MouseDown += new MouseEventHandler(panelForControl_MouseDown);
                    panelForControl.MouseHover += new EventHandler(panelForControl_MouseHover);

                    tableLayoutPanel1.Controls.Add(panelForControl, colPos, rowPos);

                    // The control at the back of the z-order docks first, so the label sits at the
                    // top of the panel and later strips stack below it.
                    lblForControl.SendToBack();
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EditorX, Automation.Common.Log.LogTypes.Error, "InitControls()", "", ex);
            }
        }

        /// <summary>
        /// Row 0 (the header) is set to a fixed 15 pixels; every other row is set to the same
        /// percent value, so the rest of the height is split evenly among the week rows.
        /// </summary>
        private void SetCellHeight()
        {
            TableLayoutRowStyleCollection rowStyles = tableLayoutPanel1.RowStyles;
            int i = 0;
            foreach (RowStyle rowStyle in rowStyles)
            {
                if (i == 0)
                {
                    rowStyle.SizeType = SizeType.Absolute;
                    rowStyle.Height = 15F;
                }
                else
                {
                    rowStyle.SizeType = SizeType.Percent;
                    rowStyle.Height = 15F;
                }
                i++;
            }
        }

        /// <summary>
        /// Rebuilds every cell only when both the start date and the range object have changed,
        /// when SelectedRange spans more than one day, or when IsUpdateControl was left set;
        /// otherwise it only moves the selection to SelectedRange.Start.
        /// </summary>
        public void FillScheduleDetailsInCells(DateTime displayStartDate, SelectionRange highlightRange)
        {

            try
            {
                // SelectionRange is a class, so != compares references: passing a new range object
                // counts as a change even when it holds the same dates.
                if (displayStartDate != this.displayStartDate && highlightRange != this.highlightRange)
                {
                    this.displayStartDate = displayStartDate;
                    this.highlightRange = highlightRange;
                    IsUpdateControl = true;
                }

                if (SelectedRange.End.Date > SelectedRange.Start.Date)
                {
                    IsUpdateControl = true;
                }

                if (IsUpdateControl)
                {
                    IsUpdateControl = false;
                    SuspendLayout();
                    now = System.DateTime.Now;
                    // Starts one day early because the loop adds a day before using the date, so
                    // counter 8 gets displayStartDate itself.
                    currentDate = this.displayStartDate.AddDays(-1);
                    for (int i = totalCellInDayRow; i <= 49; i++)
                    {
                        NextCellCoordination(i);

                        currentDate = currentDate.AddDays(1);

                        parentControlStatic = tableLayoutPanel1.GetControlFromPosition(colPos, rowPos);

                        lblForControl = GetLabelForPanel(parentControlStatic);

                        // The three spaces keep the right-aligned day number away from the cell
                        // edge.
                        lblForControl.Text = currentDate.Day.ToString() + "   ";
                        lblForControl.ForeColor = Color.Black;
                        lblForControl.Parent.BackColor = Color.Transparent;

                        if (currentDate >= this.highlightRange.Start && currentDate <= this.highlightRange.End)
                        {
                            // The Tag text is what HighlightDate and AddNewScheduleObject later
                            // parse back into a date.
                            lblForControl.Tag = currentDate.ToShortDateString();

                            Font oldFont = lblForControl.Font;
                            lblForControl.Font = new Font(parentControlStatic.Font, FontStyle.Bold);
                            // The label may be using its parent panel's font object; that one is
                            // left alone so the panel's font is not disposed.
                            if (!ReferenceEquals(oldFont, parentControlStatic.Font))
                                oldFont.Dispose();
                            lblForControl.BackColor = HighlightedBackColor;
                            lblForControl.Cursor = System.Windows.Forms.Cursors.Hand;

                            // Selection is restored by matching the exact DateTime, time part
                            // included, against SelectedRange.Start.
                            if (currentDate == SelectedRange.Start)
                            {
                                // The old selected label is kept because HighlightDate replaces
                                // prevSelectedLabel.
                                Label lblNew = prevSelectedLabel;
                                HighlightDate((Panel)parentControlStatic);
                                if (lblNew != null)
                                {
                                    bool isCurDateNotInRange = false;

                                    DateTime date1;
                                    DateTime.TryParseExact(lblNew.Tag.ToString(), ScheduleMethods.SystemDateFormat, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out date1);
                                    if (date1 != DateTime.MinValue)
                                    {
                                        // The flag is true when the old label's date is still
                                        // inside the new range. Only then does it keep the
                                        // highlight color that DeselectPreviousDate gave it;
                                        // otherwise it is made transparent.
                                        if (date1 >= this.highlightRange.Start && date1 <= this.highlightRange.End)
                                        {
                                            isCurDateNotInRange = true;
                                        }
                                    }

                                    if (!isCurDateNotInRange)
                                        lblNew.BackColor = Color.Transparent;

                                    lblNew = null;
                                }
                            }
                        }
                        else
                        {
                            // An empty Tag makes every date parse fail, so this cell can't be
                            // selected or double-clicked.
                            lblForControl.Tag = "";
                            lblForControl.Cursor = System.Windows.Forms.Cursors.Default;
                            Font oldFont = lblForControl.Font;
                            lblForControl.Font = new Font(parentControlStatic.Font, FontStyle.Regular);
                            if (!ReferenceEquals(oldFont, parentControlStatic.Font))
                                oldFont.Dispose();
                            lblForControl.BackColor = Color.Transparent;
                        }
                        FillDateSchedulesInPanel(parentControlStatic);

                        lblForControl.SendToBack();
                    }

                    ResumeLayout(true);
                }
                else
                {
                    // Cheap path: no cell content changes; SelectNewDate scans for the cell
                    // showing SelectedRange.Start because prevSelectedLabel was just cleared.
                    DeselectPreviousDate();
                    SelectNewDate(SelectedRange.Start);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EditorX, Automation.Common.Log.LogTypes.Error, "FillScheduleDetailsInCells()", "", ex);
            }
        }

        /// <summary>
        /// Uses currentDate and now, so it is called only from inside the fill loop. It removes the
        /// cell's old strips, then rebuilds them from ScheduleMethods for dates inside
        /// highlightRange.
        /// </summary>
        private void FillDateSchedulesInPanel(Control c)
        {
            int count = c.Controls.Count;
            // Walks backwards so removing a child does not shift the children not yet visited; the
            // date label is kept.
            for (int j = count - 1; j >= 0; j--)
            {
                if (c.Controls[j].GetType().Name != "Label")
                {
                    Control removed = c.Controls[j];
                    c.Controls.RemoveAt(j);
                    removed.Dispose();
                }
            }

            if (ScheduleMethods.DateTimeSchedules != null)
            {
                if (currentDate >= highlightRange.Start && currentDate <= highlightRange.End)
                {
                    DateTime selRangeEndDt = SelectedRange.End;
                    if (selRangeEndDt.Date > SelectedRange.Start.Date)
                    {
                        // For a multi-day selection, cells outside it get no strips, and
                        // IsUpdateControl is left set so the next fill rebuilds everything again.
                        if (currentDate.Date < SelectedRange.Start.Date || currentDate.Date > SelectedRange.End.Date)
                        {
                            IsUpdateControl = true;
                            return;
                        }
                    }

                    ScheduleMethods.ScheduleInfo[] schedules = scheduleMethodsObj.GetSchedulesForDate(currentDate);

                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < schedules.Length; i++)
                    {
                        DateTime nextScheduleTime = ScheduleMethods.GetNextScheduleTimeForDate(schedules[i], currentDate, now);
                        sb.AppendLine(nextScheduleTime.ToShortTimeString() + " - " + schedules[i].taskName);
                    }

                    // The panel Tag holds one "time - task name" line per schedule for the date,
                    // including schedules that get no strip.
                    c.Tag = sb.ToString();

                    for (int i = 0; i < schedules.Length; i++)
                    {
                        // Stamps each schedule with the cell's date before it is given to its
                        // strip.
                        schedules[i].scheduleDate = currentDate;

                        ScheduleStripControl ssc = new ScheduleStripControl(schedules[i]);
                        ssc.OnStripClicked += new ScheduleStripControl.OnStripClickedHandler(parentControl_MouseClick_DateTimeStrip);
                        ssc.OnScheduleSaved += new ScheduleStripControl.OnScheduleSavedHandler(ScheduleStripCtrl_OnScheduleSaved);

                        ssc.Dock = DockStyle.Top;

                        c.Controls.Add(ssc);
                        ssc.ShowBottomBorder();
                        if (i == 0)
                            ssc.ShowTopBorder();

                        // Each new strip goes to the front, so it docks after the ones already
                        // added and appears below them in schedule order.
                        ssc.BringToFront();

                        // The label plus two strips makes three children, so at most two strips
                        // are shown. With five schedules, the first two get strips and the Tag
                        // still lists all five.
                        if (c.Controls.Count > 2)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a counter into (colPos, rowPos) and depends on the previous values, so calls must
        /// start at 1 or 8 and go up by one. Counter 1 gives (0,0) and 7 gives (6,0); 8 gives
        /// (0,1), 15 gives (0,2) and 49 gives (6,6).
        /// </summary>
        private void NextCellCoordination(int cellCounter)
        {
            if (cellCounter == 1)
            {
                // Row starts at -1 because counter 1 satisfies the wrap test below and adds one,
                // which gives row 0.
                rowPos = -1;
                colPos = 0;
            }
            else if (cellCounter == totalCellInDayRow)
            {
                rowPos = 0;
                colPos = 0;
            }

            // Counters 1, 8, 15, 22, 29, 36 and 43 leave remainder 1 when divided by 7, so each
            // starts a new row.
            rowPos = ((cellCounter % 7) == 1) ? rowPos + 1 : rowPos;

            colPos = (cellCounter - 1) % 7;
        }

        /// <summary>
        /// Returns true only when the panel's label holds a parsable date. In that case the old
        /// selection is cleared and this label is recorded before SelectNewDate is called, so
        /// SelectNewDate skips its grid scan. That scan would overwrite currentDate, colPos and
        /// rowPos, which the fill loop is still using.
        /// </summary>
        private bool HighlightDate(Panel panel)
        {
            bool highlighted = false;
            try
            {
                if (panel == null)
                    return false;
                lblForControl = GetLabelForPanel(panel);

                if (lblForControl != null)
                {
                    DateTime dt;
                    // A null Tag (a cell not yet filled) throws here; the exception is logged and
                    // false is returned.
                    DateTime.TryParseExact(lblForControl.Tag.ToString(), ScheduleMethods.SystemDateFormat, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dt);
                    if (dt != DateTime.MinValue)
                    {
                        highlighted = true;

                        DeselectPreviousDate();

                        prevSelectedLabel = lblForControl;
                        SelectNewDate(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EditorX, Automation.Common.Log.LogTypes.Error, "HighlightDate()", "", ex);
            }
            return highlighted;
        }



        /// <summary>
        /// Selectable cells are always highlighted cells, so the old label goes back to the
        /// highlight color rather than to transparent.
        /// </summary>
        public void DeselectPreviousDate()
        {
            if (prevSelectedLabel != null)
            {
                prevSelectedLabel.Parent.BackColor = Color.Transparent;
                prevSelectedLabel.BackColor = HighlightedBackColor;
                prevSelectedLabel.ForeColor = Color.Black;
                prevSelectedLabel = null;
            }
        }

        /// <summary>
        /// When no label is recorded, it scans the 42 cells for the one whose date equals the given
        /// date. For example, displayStartDate plus 10 days is found at counter 18, column 3, row
        /// 2. A date outside the visible weeks leaves the selection and SelectedDate unchanged.
        /// </summary>
        public void SelectNewDate(DateTime date)
        {
            if (prevSelectedLabel == null)
            {
                currentDate = displayStartDate.AddDays(-1);
                for (int i = totalCellInDayRow; i <= 49; i++)
                {
                    NextCellCoordination(i);

                    currentDate = currentDate.AddDays(1);
                    if (currentDate == date)
                    {
                        parentControlStatic = tableLayoutPanel1.GetControlFromPosition(colPos, rowPos);
                        prevSelectedLabel = GetLabelForPanel(parentControlStatic);
                        break;
                    }
                }
            }

            // When a label is already recorded, it is colored without checking its date, so
            // callers clear or set prevSelectedLabel first.
            if (prevSelectedLabel != null)
            {
                SelectedDate = date;

                prevSelectedLabel.ForeColor = Color.FromArgb(0, 0, 255);
                prevSelectedLabel.BackColor = SelectedDateBackColor;
            }
        }

        /// <summary>
        /// Matches the runtime type name exactly, so only a plain Label counts (a subclass does
        /// not); it returns null when the control is null or has no such child.
        /// </summary>
        private Label GetLabelForPanel(Control c)
        {
            Label lblFound = null;
            if (c != null)
            {
                for (int j = 0; j < c.Controls.Count; j++)
                {
                    if (c.Controls[j].GetType().Name.Equals(@"Label"))
                    {
                        lblFound = (Label)c.Controls[j];
                        break;
                    }
                }
            }
            return lblFound;
        }

        /// <summary>
        /// Strips are recreated on every redraw, so this looks in the selected day's panel for a
        /// strip whose DateTimeSchedule equals the one selected earlier and points SelectedStrip at
        /// it. If none is found, SelectedStrip is cleared; with no selected day, it returns false
        /// and leaves SelectedStrip as it is.
        /// </summary>
        public bool IsStripSelected()
        {
            bool isFound = false;
            if (prevSelectedLabel == null)
                return isFound;

            try
            {
                Panel p = (Panel)prevSelectedLabel.Parent;
                if (p != null)
                {
                    if (SelectedStrip != null)
                    {
                        ScheduleStripControl ssc = null;
                        for (int j = 0; j < p.Controls.Count; j++)
                        {
                            if (p.Controls[j].GetType().Name.Equals(@"ScheduleStripControl"))
                            {
                                ssc = (ScheduleStripControl)p.Controls[j];
                                if (ssc.DateTimeSchedule.Equals(SelectedStrip.DateTimeSchedule))
                                {
                                    SelectedStrip = ssc;
                                    isFound = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EditorX, Automation.Common.Log.LogTypes.Error, "IsStripSelected()", "", ex);
            }
            if (!isFound && SelectedStrip != null)
                SelectedStrip = null;

            return isFound;
        }

        /// <summary>
        /// Moves keyboard focus to the grid so that scroll input goes to it.
        /// </summary>
        public void SelectControlForScrolling()
        {
            tableLayoutPanel1.Select();
            tableLayoutPanel1.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: 7 columns of equal percent width (100/7 is about 14.28571) and seven
        /// row styles. InitCalendarTable later sets the row count to 7, and SetCellHeight
        /// overwrites these row sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TALRETRA.Main.UserControls.DBTableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 219F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 219F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 219F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 219F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 219F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 219F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(768, 219);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // MonthlyScheduleControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MonthlyScheduleControl";
            this.Size = new System.Drawing.Size(768, 219);
            this.ResumeLayout(false);
        }
    }
}
