/*
 * Hosts a ScheduleUIControl in a fixed-size dialog for adding or editing a schedule. Callers set
 * the public fields before the form loads, because only the Load handler reads them. A non-empty
 * ScheduleName puts the control into edit mode for that task path. Otherwise, in date-time mode,
 * the caller's start date and time are pre-filled. The control's Save and Cancel events close the
 * dialog with Yes or No.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Automation;
using Automation.Common;
using TALRETRA.EditorX.UI;
using TALRETRA.Main.UserControls;

namespace TALRETRA.Main.EventWatcher
{
    public class frmAddUpdateSchedule : TALRETRA.CustomControls.AAForm
    {
        #region Public Properties
        public string RelativeTaskPath;
        public DateTime SelectedDate;
        public DateTime SelectedTime;
        public string ScheduleName;

        public enum ParentMode
        {
            DateTimeSchedule = 0,
            SystemShedule = 1
        }
        #endregion Public Properties

        /// <summary>
        /// SetPanelDisplay sends any value other than DateTimeSchedule to the system panel layout.
        /// </summary>
        public ParentMode ParentModeForControl = ParentMode.DateTimeSchedule; 

        private System.ComponentModel.IContainer components;
        private ScheduleUIControl scheduleUIControl1;

        #region Public Methods
        public frmAddUpdateSchedule()
        {
            InitializeComponent();
            base.Icon = Automation.Common.Routines.GetWindowIcon();
        }
        #endregion Public Methods

        #region Private Methods
        private void frmAddSchedule_Load(object sender, EventArgs e)
        {
            // Pointing AcceptButton and CancelButton at the control's own buttons lets Enter and
            // Escape trigger Save and Cancel.
            this.AcceptButton = scheduleUIControl1.SaveButton;
            scheduleUIControl1.OnCancelButtonClicked += new ScheduleUIControl.OnCancelButtonClickedHandler(scheduleUIControl1_OnCancelButtonClicked);
            scheduleUIControl1.OnSaveButtonClicked += new ScheduleUIControl.OnSaveButtonClickedHandler(scheduleUIControl1_OnSaveButtonClicked);
            this.CancelButton = scheduleUIControl1.CancelButton;
            this.KeyPreview = true;
            // KeyPreview lets the form see key presses before the focused child control does, so
            // the F2 help handler works from any field.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(Automation.Util.F2Support.ShowHelpOnKeyDown);

            // Panels are chosen before edit data or defaults are loaded into the control.
            SetPanelDisplay();

            //If the form is brought up for an existing schedule.
            if (!string.IsNullOrEmpty(ScheduleName))
            {
                scheduleUIControl1.TaskPath = this.RelativeTaskPath;
                scheduleUIControl1.ScheduleName = ScheduleName;
                // An empty return means the existing schedule loaded. Only errors that begin with
                // HIDDEN_SCHEDULE_APP are handled here, and any other error is ignored.
                string err = scheduleUIControl1.OnEdit();
                if (!string.IsNullOrEmpty(err))
                {
                    if (err.StartsWith(Constants.HIDDEN_SCHEDULE_APP))
                    {
                        // The form is hidden and the prefix is cut off, so only the text after it
                        // is shown. The form then closes with Yes, the same result as a save.
                        this.Visible = false;
                        int hiddenScheduleAppLength = Constants.HIDDEN_SCHEDULE_APP.ToString().Length;
                        err = err.Substring(hiddenScheduleAppLength);
                        DialogResult = DialogResult.Yes;
                        MessageBox.Show(err, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                }
            }
            else if (ParentModeForControl == ParentMode.DateTimeSchedule)
            {
                // DateTime.MinValue means the caller gave no value, so the control keeps its own
                // default.
                if (SelectedDate != DateTime.MinValue)
                    scheduleUIControl1.SetStartDate(SelectedDate);
                if (SelectedTime != DateTime.MinValue)
                    scheduleUIControl1.SetStartTime(SelectedTime);

                scheduleUIControl1.SetDateTimeValues(true, ScheduleMethods.ScheduleType.Select);
            }

            this.CenterToScreen();
        }

        private void scheduleUIControl1_OnSaveButtonClicked()
        {
            this.DialogResult = DialogResult.Yes;
            MessageBox.Show(Constants.SCHEDULE_SAVED, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void scheduleUIControl1_OnCancelButtonClicked()
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void SetPanelDisplay()
        {
            if (ParentModeForControl == ParentMode.DateTimeSchedule)
            {
                scheduleUIControl1.SetPanelsToDisplay(ScheduleUIControl.ParentMode.ScheduleManagerDateTime);
            }
            else
            {
                scheduleUIControl1.SetPanelsToDisplay(ScheduleUIControl.ParentMode.ScheduleManagerSystem);
            }
        }
        #endregion Private Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control sits at (13,13) with size 442x500 in a 464x532 client area. That leaves a
        /// right margin of 464-13-442 = 9 pixels and a bottom margin of 532-13-500 = 19 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.scheduleUIControl1 = new ScheduleUIControl();
            this.SuspendLayout();
            this.scheduleUIControl1.IsEdit = false;
            this.scheduleUIControl1.Location = new System.Drawing.Point(13, 13);
            this.scheduleUIControl1.Name = "scheduleUIControl1";
            this.scheduleUIControl1.ScheduleList = null;
            this.scheduleUIControl1.ScheduleName = null;
            this.scheduleUIControl1.Size = new System.Drawing.Size(442, 500);
            this.scheduleUIControl1.TabIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.ClientSize = new System.Drawing.Size(464, 532);
            this.Controls.Add(this.scheduleUIControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddUpdateSchedule";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Schedule";
            this.Load += new System.EventHandler(this.frmAddSchedule_Load);
            this.ResumeLayout(false);
        }
    }
}
