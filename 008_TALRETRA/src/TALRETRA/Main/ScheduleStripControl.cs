/*
 * Shows one schedule entry as a thin clickable strip: a label filling the control carries the task
 * name, with optional 3D border labels at the top and bottom edges. A click raises OnStripClicked
 * with the strip itself. A double-click opens the add/update schedule dialog filled from
 * DateTimeSchedule, and raises OnScheduleSaved when that dialog returns Yes. Selection is shown by
 * switching the name label between two settable back colors. A theme loaded once into a static
 * field is shared by every strip and applied when each strip is built.
 */
namespace TALRETRA.Main
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
    using TALRETRA.CustomControls;
    using TALRETRA.Main.EventWatcher;
    using Automation.Theme;
    using Automation.Common;

    public class ScheduleStripControl : AAUserControl
	{
        public delegate void OnStripClickedHandler(ScheduleStripControl clickedStrip);
        public delegate void OnScheduleSavedHandler(string scheduleName);

        /// <summary>
        /// Loaded from the theme file on the first construction only, then reused by every later
        /// instance.
        /// </summary>
        static ITheme _theme;

        /// <summary>
        /// The label text is copied from taskName only in the constructor, so changing this field
        /// later does not update the text, while ShowEditSchedule reads the field at double-click
        /// time.
        /// </summary>
        public ScheduleMethods.ScheduleInfo DateTimeSchedule;

        private IContainer components;
        private AALabel lblScheduleName;
        private Label lblBottomBorder;
        private Label lblTopBorder;

        Color selectionBackColor;
        /// <summary>
        /// Only read when SelectControl runs, so setting it does not repaint a strip that is
        /// already selected.
        /// </summary>
        public Color SelectionBackColor
        {
            get
            {
                return selectionBackColor;
            }
            set
            {
                selectionBackColor = value;
            }
        }

        Color normalBackColor;
        /// <summary>
        /// Applied on Load through DeselectControl, so a value set before the control loads
        /// replaces the designer gray on first display.
        /// </summary>
        public Color NormalBackColor
        {
            get
            {
                return normalBackColor;
            }
            set
            {
                normalBackColor = value;
            }
        }
        public bool IsTopBorderVisibile
        {
            get { return lblTopBorder.Visible; }
            set
            {
                lblTopBorder.Visible = value;
            }
        }

        public bool IsBottomBorderVisible
        {
            get
            {
                return lblBottomBorder.Visible;
            }
            set
            {
                lblBottomBorder.Visible = value;
            }
        }

        public event OnStripClickedHandler OnStripClicked;
        public event OnScheduleSavedHandler OnScheduleSaved;
        
        /// <summary>
        /// Constructor for Object of DateTimeSchedule
        /// </summary>
        /// <param name="dateTimeSchedule">ScheduleInfo containing schedule details </param>
        public ScheduleStripControl(ScheduleMethods.ScheduleInfo dateTimeSchedule)
        {
            //Default Selection Color
            selectionBackColor = Color.FromArgb(237, 198, 129);
            normalBackColor = Color.FromArgb(238, 238, 230);

            if (_theme == null)
            {
                _theme = new Theme();
                _theme.LoadFile(Constants.Theme.ThemeFilename);
            }
            InitializeComponent();
            lblTopBorder.Visible = false;
            Padding = System.Windows.Forms.Padding.Empty;
            Margin = System.Windows.Forms.Padding.Empty;
            this.DateTimeSchedule = dateTimeSchedule;
            lblScheduleName.Text = this.DateTimeSchedule.taskName;
            // Runs after InitializeComponent so the child labels exist when ApplyTheme walks this
            // control.
            SetTheme();
        }
        void ScheduleStripControl_Load(object sender, EventArgs e)
        {
            

            // The tooltip is shared through ScheduleMethods, so each strip resets it on Load so
            // that the next mouse move over a name can arm it.
            ScheduleMethods.ScheduleToolTip.Active = false;

            lblScheduleName.MouseMove += new MouseEventHandler(lblScheduleName_MouseMove);
            lblScheduleName.MouseLeave += new EventHandler(lblScheduleName_MouseLeave);
            this.DeselectControl();
        }

        void lblScheduleName_MouseLeave(object sender, EventArgs e)
        {
            if (ScheduleMethods.ScheduleToolTip.Active == true)
            {
                ScheduleMethods.ScheduleToolTip.Active = false;
            }
        }

        void lblScheduleName_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The Active flag keeps every mouse move from setting the text again, and MouseLeave
            // clears it. The text comes from the parent's Tag, so every strip in that parent shows
            // the same tip, and no tip appears when Tag is null.
            if (ScheduleMethods.ScheduleToolTip.Active == false && Parent.Tag != null)
            {

                ScheduleMethods.ScheduleToolTip.SetToolTip(lblScheduleName, Parent.Tag.ToString());
                ScheduleMethods.ScheduleToolTip.Active = true;
            }

        }

        void lblScheduleName_Click(object sender, EventArgs e)
        {
            // invoke click event of a strip!
            if (OnStripClicked != null)
            {
                // Passes the strip itself so a handler can tell which strip was clicked.
                OnStripClicked(this);
            }
        }

        void lblScheduleName_DoubleClick(object sender, EventArgs e)
        {
            ShowEditSchedule();
        }

        private void SetTheme()
        {
            IThemeManager themeManager = new ThemeManager();
            themeManager.SetTheme(ScheduleStripControl._theme);
            themeManager.ApplyTheme(this);
        }
        private void ShowEditSchedule()
        {
            try
            {
                frmAddUpdateSchedule frmUpdtSchedule = new frmAddUpdateSchedule();
                // The dialog gets the schedule name, date, time and relative task path, and is put
                // in DateTimeSchedule mode.
                frmUpdtSchedule.ScheduleName = this.DateTimeSchedule.scheduleName;
                frmUpdtSchedule.SelectedDate = this.DateTimeSchedule.scheduleDate;
                frmUpdtSchedule.SelectedTime = this.DateTimeSchedule.scheduleTime;
                frmUpdtSchedule.RelativeTaskPath = this.DateTimeSchedule.relativeTaskPath;
                frmUpdtSchedule.ParentModeForControl = frmAddUpdateSchedule.ParentMode.DateTimeSchedule;
                // Only DialogResult.Yes counts as a save; Cancel or any other result raises
                // nothing. The event carries scheduleName, not the displayed taskName.
                if (frmUpdtSchedule.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    if (this.OnScheduleSaved != null)
                    {
                        this.OnScheduleSaved(this.DateTimeSchedule.scheduleName);
                    }
                }
                frmUpdtSchedule.Dispose();
            }
            catch (Exception e)
            {
                // Errors from the dialog or from OnScheduleSaved handlers are logged and
                // swallowed, so the caller sees nothing.
                Log.Write(Log.Modules.GENERAL, Log.LogTypes.Error, "Error caught in ShowEditSchedule of Schedule Strip -->", "", e);
            }
        }

        public void SelectControl()
        {
            // Only the name label changes color; the control's own back color stays Transparent.
            lblScheduleName.BackColor = this.selectionBackColor;

        }

        public void DeselectControl()
        {
            lblScheduleName.BackColor = this.normalBackColor;
        }
        public void ShowTopBorder()
        {
            lblTopBorder.Visible = true;
        }
        public void HideTopBorder()
        {
            lblTopBorder.Visible = false;

        }

        public void ShowBottomBorder()
        {
            lblBottomBorder.Visible = true;
        }

        public void HideBottomBorder()
        {
            lblBottomBorder.Visible = false;
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Both border labels start hidden; the top one is 2 pixels high and the bottom one 1,
        /// docked to their edges, with the name label filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblScheduleName = new AALabel();
            this.lblBottomBorder = new Label();
            this.lblTopBorder = new Label();
            this.SuspendLayout();
            // 
            // lblScheduleName
            // 
            this.lblScheduleName.BackColor = Color.FromArgb(224, 224, 224);
            this.lblScheduleName.Dock = DockStyle.Fill;
            this.lblScheduleName.IsUnicodeSupportOn = CustomControlCommon.TURN_ON_UNICODE_SUPPORT;
            this.lblScheduleName.ForeColor = Color.Black;
            this.lblScheduleName.Location = new Point(0, 0);
            this.lblScheduleName.Margin = new System.Windows.Forms.Padding(0);
            this.lblScheduleName.Name = "lblScheduleName";
            this.lblScheduleName.Size = new Size(10, 15);
            this.lblScheduleName.TabIndex = 0;
            this.lblScheduleName.Click += new EventHandler(this.lblScheduleName_Click);
            this.lblScheduleName.DoubleClick += new EventHandler(this.lblScheduleName_DoubleClick);
            // 
            // lblBottomBorder
            // 
            this.lblBottomBorder.BorderStyle = BorderStyle.Fixed3D;
            this.lblBottomBorder.Dock = DockStyle.Bottom;
            this.lblBottomBorder.Location = new Point(0, 14);
            this.lblBottomBorder.Name = "lblBottomBorder";
            this.lblBottomBorder.Size = new Size(10, 1);
            this.lblBottomBorder.TabIndex = 1;
            this.lblBottomBorder.Visible = false;
            // 
            // lblTopBorder
            // 
            this.lblTopBorder.BorderStyle = BorderStyle.Fixed3D;
            this.lblTopBorder.Dock = DockStyle.Top;
            this.lblTopBorder.Location = new Point(0, 0);
            this.lblTopBorder.Name = "lblTopBorder";
            this.lblTopBorder.Size = new Size(10, 2);
            this.lblTopBorder.TabIndex = 2;
            this.lblTopBorder.Visible = false;
            // 
            // ScheduleStripControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblTopBorder);
            this.Controls.Add(this.lblBottomBorder);
            this.Controls.Add(this.lblScheduleName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ScheduleStripControl";
            this.Size = new Size(10, 15);
            this.Load += new EventHandler(this.ScheduleStripControl_Load);
            this.ResumeLayout(false);
        }
    }
}
