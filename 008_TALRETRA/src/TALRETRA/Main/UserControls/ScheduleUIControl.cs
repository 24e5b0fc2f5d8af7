/*
 * Edits one schedule for a task file. The user picks a schedule type, and LayoutScheduleFields
 * stacks only the panels that type needs, then resizes the control and, outside the package
 * editor, its parent form. SaveSchedule validates, asks for credentials, stores the schedule and
 * logs it. The parentMode field steers both the layout and what follows a save: the package editor
 * refreshes its own view, while other hosts receive OnSaveButtonClicked. BrowseTaskFile accepts
 * only files with a listed extension that sit under initialFolder, and records the choice in
 * TaskPath, which the save path later logs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Automation;
using Automation.EventWatcherLibrary;
using Automation.EventWatcherLibrary.Schedules;
using TALRETRA.Main;
using TALRETRA.Main.EventWatcher;
using TALRETRA.CustomControls;
using Automation.Common;
using TALRETRA.Main.Properties;

using System.IO;


namespace TALRETRA.Main.UserControls
{
    public partial class ScheduleUIControl : System.Windows.Forms.UserControl
    {

        #region Feild Variables
        /// <summary>
        /// Schedule object that GetScheduleData is read from after a successful save to build
        /// scheduleDesc.
        /// </summary>
        private Schedule currentSchedule = new Schedule();
        private ListView scheduleListView;
        /// <summary>
        /// One-shot flag: when set, the next LayoutScheduleFields call positions panels, then
        /// clears the flag and returns before capturing, updating or restoring field values.
        /// </summary>
        private bool isEditing;
        private bool isDurationLimitHours;
        /// <summary>
        /// Root folder a browsed task file must sit under; its length is used to cut the relative
        /// name out of the full file path.
        /// </summary>
        private string initialFolder;
        /// <summary>
        /// Description of the last saved schedule, taken as the fourth '|'-separated field of the
        /// schedule data.
        /// </summary>
        public string scheduleDesc = string.Empty;
        private bool isFirstTime = false;
        /// <summary>
        /// Full path of the chosen task file, built by BrowseTaskFile as initialFolder, a forward
        /// slash and the relative name; SaveSchedule trims it before logging.
        /// </summary>
        public string TaskPath;
        /// <summary>
        /// Host context: ScheduleManagerDateTime and ScheduleManagerSystem add a file panel and
        /// extra spacing, and only outside PackageEditor is the parent form resized and
        /// OnSaveButtonClicked raised after saving.
        /// </summary>
        private ParentMode parentMode;
        /// <summary>
        /// While true, LayoutScheduleFields ignores selection changes, so filling the type combo
        /// does not trigger layouts.
        /// </summary>
        private bool isBindingScheduleTypes;
        /// <summary>
        /// Filter description of the filter the user last chose in the file dialog;
        /// GetSelectedFileExtension maps it to the text shown in error messages.
        /// </summary>
        private string selectedFileKey;
        private string fileFilter;

        private PanelSlot firstSlot;
        private PanelSlot secondSlot;
        private PanelSlot monthlySchedule;
        private PanelSlot fourthSlot;
        private ScheduleMethods.ScheduleType currentScheduleType;

        private Color panelBackColor = System.Drawing.Color.LightGray;
        private Color panelBorderColor = System.Drawing.Color.LightGray;
        private bool isPanelRounded = false;

        private System.ComponentModel.IContainer components;
        private AALabel headerLabel;
        private AAPanel mainPanel;
        private AAPanel scheduleMethodPanel;
        private AAPanel footerPanel;
        private AACombobox scheduleTypeCombo;
        private AALabel dateTimeLabel;
        private GroupBox optionsGroup;
        private RadioButton dailyEveryDayRadio;
        private RadioButton dailyWeekdaysRadio;
        private RadioButton dailyEveryNDaysRadio;
        private AACombobox dailyIntervalCombo;
        private AALabel optionThreeLabel;
        private AAPanel weeklyPanel;
        private AALabel weeklyLabel;
        private AACombobox weeklyIntervalCombo;
        private AALabel weeklyTimeLabel;
        private GroupBox weekdaysGroup;
        private CheckBox mondayCheck2;
        private CheckBox tuesdayCheck;
        private CheckBox wednesdayCheck;
        private CheckBox mondayCheck;
        private CheckBox fridayCheck;
        private CheckBox saturdayCheck;
        private CheckBox sundayCheck;
        private AAPanel monthlyPanel;
        private GroupBox monthsGroup;
        private AACombobox dayOfMonthCombo;
        private RadioButton dayRadio;
        private RadioButton weekRadio;
        private AAPanel repeatPanel;
        private AACombobox startMinuteCombo;
        private AACombobox startHourCombo;
        private AALabel weekOrdinalLabel;
        private AACombobox monthlyDowCombo;
        private AACombobox monthlyWeekCombo;
        private GroupBox monthsCheckGroup;
        private CheckBox januaryCheck2;
        private CheckBox augustCheck;
        private CheckBox februaryCheck;
        private CheckBox aprilCheck2;
        private CheckBox aprilCheck;
        private CheckBox julyCheck;
        private CheckBox januaryCheck;
        private CheckBox augustCheck2;
        private CheckBox decemberCheck2;
        private CheckBox juneCheck;
        private CheckBox novemberCheck;
        private CheckBox decemberCheck;
        private AAPanel startTimePanel;
        private AACombobox startYearCombo;
        private AACombobox startMonthCombo;
        private AACombobox startDayCombo;
        private AALabel optionLabel;
        private AAPanel idlePanel;
        private AALabel idleLabel;
        private AATextBox descriptionTextBox;
        private AALabel idleUnitLabel;
        private AACommandButton browseButton;
        private AAPanel converterPanel;
        private AACombobox endYearCombo;
        private AACombobox endMonthCombo;
        private AACombobox endDayCombo;
        private CheckBox endDateCheck;
        private CheckBox repeatCheck;
        private AACombobox repeatUnitCombo;
        private AATextBox repeatIntervalBox;
        private AACombobox durationLimitHoursCombo;
        private RadioButton durationLimitRadio;
        private AACombobox durationLimitMinutesCombo;
        private AACombobox durationMinutesCombo;
        private AACombobox durationHoursCombo;
        private RadioButton durationAlternateRadio;
        private AALabel rangeLabel;
        private AALabel rangeUnitLabel;
        private AACommandButton cancelButton;
        private AACommandButton cancelButton2;
        private AAPanel filePanel;
        private AALabel startDateLabel;
        private Panel fileSelectPanel;
        private Label taskFileLabel;
        private Label filePathLabel;
        private TextBox nameTextBox;
        private AACommandButton browseFileButton;
        private AALabel fileLabel;
        private OpenFileDialog openFileDialog;
        private Panel repeatOptionsPanel;
        private Panel endTimeOptionsPanel;
        private Panel buttonRowPanel;

        private string scheduleNameValue;
        private bool isEditMode;

        public string ScheduleName
        {
            get { return scheduleNameValue; }
            set { scheduleNameValue = value; }
        }
        public bool IsEdit
        {
            get { return isEditMode; }
            set { isEditMode = value; }
        }
        public ListView ScheduleList
        {
            get { return scheduleListView; }
            set { scheduleListView = value; }
        }

        public event OnSaveButtonClickedHandler OnSaveButtonClicked;

        public event OnCancelButtonClickedHandler OnCancelButtonClicked;

        /// <summary>
        /// Hosts reach the save action through cancelButton2, the field this property returns.
        /// </summary>
        public AACommandButton SaveButton
        {
            get { return cancelButton2; }
        }

        public AACommandButton CancelButton
        {
            get { return cancelButton; }
        }

        public Color AAPanelBackColor
        {
            get
            {
                return panelBackColor;
            }
            set
            {
                panelBackColor = value;
            }
        }

        public Color AAPanelOuterBorderColor
        {
            get
            {
                return panelBorderColor;
            }
            set
            {
                panelBorderColor = value;
            }
        }

        public bool AAPanelRoundedPanel
        {
            get
            {
                return isPanelRounded;
            }
            set
            {
                isPanelRounded = value;
            }
        }
        #endregion Feild Varaibales

        #region Methods and Event Handling
        /// <summary>
        /// Cancels editing. In the package editor the type selection first goes back to its first
        /// entry, then any subscriber to OnCancelButtonClicked is notified; with no subscriber
        /// nothing else happens.
        /// </summary>
        private void HandleCancelRequest(object sender, EventArgs e)
        {
            if (parentMode == ParentMode.PackageEditor)
            {
                scheduleTypeCombo.SelectedIndex = 0;
            }
            if (OnCancelButtonClicked != null)
            {
                OnCancelButtonClicked();
            }
        }

        /// <summary>
        /// The end-date fields are usable only while the end-date box is ticked.
        /// </summary>
        private void OnEndTimeCheckChanged(object sender, EventArgs e)
        {
            endTimeOptionsPanel.Enabled = endDateCheck.Checked;
        }

        /// <summary>
        /// Enables the repeat options together with the repeat box, then calls
        /// UpdateDurationControls(true), as the repeat-unit and range handlers also do.
        /// </summary>
        private void OnRepeatCheckChanged(object sender, EventArgs e)
        {
            repeatOptionsPanel.Enabled = repeatCheck.Checked;
            UpdateDurationControls(true);

        }

        private void OnRepeatUnitChanged(object sender, EventArgs e)
        {UpdateDurationControls(true);
            
        }

        private void OnRangeChanged(object sender, EventArgs e)
        {
            UpdateDurationControls(true);
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace reach the idle-time box; any other
        /// key press is marked handled and dropped.
        /// </summary>
        private void OnIdleTextKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Same digit-only rule as the idle box, applied to the repeat interval.
        /// </summary>
        private void OnRepeatTextKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Shows the open-file dialog and accepts a picked file only if its extension is one of the
        /// listed package types and it lies under initialFolder. The relative part then goes into
        /// nameTextBox and the full path into TaskPath; otherwise a message explains the rejection
        /// and nothing is stored.
        /// </summary>
        private void BrowseTaskFile(object sender, EventArgs e)
        {
            // Keys 1 to 7 follow the dialog's 1-based FilterIndex, so the chosen filter's entry
            // can be read back as its extension description.
            Hashtable h = new Hashtable();
            h.Add(1, EnvironmentVariables.EXT_TASKFILE);
            h.Add(2, Resources.ExtensionDesc_TaskBandPackage);
            h.Add(3, Resources.ExtensionDesc_DiscoveryBot);
            h.Add(4, Resources.ExtensionDesc_MetaBot);
            h.Add(5, Resources.ExtensionDesc_ReactBot);
            h.Add(6, Resources.ExtensionDesc_TaskBot);
            // The advanced entry, key 7, exists only for non-Attended products; the extension test
            // below treats it the same way.
            if (Routines.GetProductType() != Routines.ProductTypes.Attended)
            h.Add(7, Resources.ExtensionDesc_AdvancedTaskBot);

            //Fix ID: SI-16359. File path is taking the default path c:\windows\system32 while Browse button is clicked. File dialog window will be opened in the Bot Path
            openFileDialog.InitialDirectory = CommonMethods.GetInitialDirectoryPathForFileDialog(nameTextBox.Text);

            // Any dialog result other than Cancel counts as a pick.
            if (openFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                selectedFileKey = h[openFileDialog.FilterIndex].ToString();
                string ext_to_display = GetSelectedFileExtension();
                // Both sides are lower-cased so the extension test ignores case; a file ending in
                // upper-case letters still matches a lower-case listed value.
                var ext = System.IO.Path.GetExtension(openFileDialog.FileName).ToLower();
                // Rejects the file when its extension matches none of the listed values. For
                // Attended products the advanced value is rejected too, because the last clause is
                // then true whatever the extension.
                if (!ext.Equals(EnvironmentVariables.EXT_TASKFILE.ToLower()) && !ext.Equals(Resources.ExtensionDesc_TaskBandPackage.ToLower()) && !ext.Equals(Resources.ExtensionDesc_DiscoveryBot.ToLower())
                    && !ext.Equals(Resources.ExtensionDesc_MetaBot.ToLower()) && !ext.Equals(Resources.ExtensionDesc_ReactBot.ToLower()) && !ext.Equals(Resources.ExtensionDesc_TaskBot.ToLower()) &&
                   (Routines.GetProductType() == Routines.ProductTypes.Attended || !ext.Equals(Resources.ExtensionDesc_AdvancedTaskBot.ToLower())))
                {
                    MessageBox.Show(string.Format(Resources.WrongPackageFile, openFileDialog.FileName, ext_to_display),
                        Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (openFileDialog.FileName.StartsWith(initialFolder))
                {
                    // Skips initialFolder and the one separator after it. For example,
                    // initialFolder C:\Bots and file C:\Bots\Sub\Job.x give Sub\Job.x, and
                    // TaskPath becomes C:\Bots, a forward slash, then Sub\Job.x.
                    nameTextBox.Text = openFileDialog.FileName.Substring(initialFolder.Length + 1);
                    TaskPath = initialFolder + Constants.FORWARD_SLASH + nameTextBox.Text;
                }
                else
                {
                    // Reached when the extension is valid but the file lies outside initialFolder;
                    // the message names the allowed folder.
                    MessageBox.Show(
                        Resources.WrongPackageFile_1
                        + ext_to_display
                        + Resources.WrongPackageFile_2 + Environment.NewLine + Resources.Only_file_in_below_dir_allowd + Environment.NewLine + initialFolder + Resources.Use_Import_button,
                        Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Focus returns to the name box whichever branch ran.
                nameTextBox.Focus();
            }

        }

        /// <summary>
        /// Turns selectedFileKey into the accepted-extension text used in messages. Returns empty
        /// when no filter was chosen, when the key matches none of the listed descriptions, or when
        /// it is the advanced one on an Attended product.
        /// </summary>
        private string GetSelectedFileExtension()
        {
            string str = string.Empty;
            if (string.IsNullOrEmpty(selectedFileKey)) return string.Empty;
            if (selectedFileKey == Resources.ExtensionDesc_MetaBot)
                str = Resources.ExtensionDesc_MetaBotAccepted;
            else if (selectedFileKey == Resources.ExtensionDesc_DiscoveryBot)
                str = Resources.ExtensionDesc_DiscoveryBotAccepted;
            else if (selectedFileKey == Resources.ExtensionDesc_TaskBandPackage)
                str = Resources.ExtensionDesc_TaskBandPackageAccepted;
            else if (selectedFileKey == Resources.ExtensionDesc_ReactBot)
                str = Resources.ExtensionDesc_ReactBotAccepted;
            else if (selectedFileKey == Resources.ExtensionDesc_TaskBot)
                str = Resources.ExtensionDesc_TaskBotAccepted;
            else if (selectedFileKey == Resources.ExtensionDesc_AdvancedTaskBot && Routines.GetProductType() != Routines.ProductTypes.Attended)
                str = Resources.ExtensionDesc_AdvancedTaskBotAccepted;
            return str;
        }

        /// <summary>
        /// Rebuilds the vertical layout for the selected schedule type. All optional panels are
        /// hidden, then the needed ones are placed top to bottom by adding each height to a running
        /// offset. The final offset sets the heights of mainPanel, this control and, outside the
        /// package editor, the parent form. For example, in PackageEditor mode with Daily selected,
        /// the footer sits at 9, and the repeat, method and start-time panels follow in that order
        /// with no extra gaps.
        /// </summary>
        private void LayoutScheduleFields(object sender, EventArgs e)
        {
            // No layout happens while the combo is being filled or has no selection.
            if (isBindingScheduleTypes || scheduleTypeCombo.SelectedIndex == -1)
                return;
            scheduleMethodPanel.Visible = false;
            idlePanel.Visible = false;
            monthlyPanel.Visible = false;
            startTimePanel.Visible = false;
            repeatPanel.Visible = false;
            weeklyPanel.Visible = false;

            // Panels start 9 pixels down, unless a schedule-manager mode moves the start to 10 and
            // puts the file panel first.
            int startPosition = 9;
            try
            {
                if (parentMode == ParentMode.ScheduleManagerDateTime || parentMode == ParentMode.ScheduleManagerSystem)
                {
                    startPosition = 10;
                    this.filePanel.Top = startPosition;
                    startPosition += this.filePanel.Height;
                }
                this.footerPanel.Top = startPosition;

                startPosition += this.footerPanel.Height;

                // The button row is shown for every type except Select, which hides it below.
                buttonRowPanel.Visible = true;

                // Each case lays out panels in its own order; a type with no case leaves only the
                // footer, and the file panel if any, visible.
                switch ((ScheduleMethods.ScheduleType)scheduleTypeCombo.SelectedValue)
                {
                    /*************The ScheduleType is select******************/
                    case ScheduleMethods.ScheduleType.Select:
                        buttonRowPanel.Visible = false;
                        break;

                    /*****************The ScheduleType is daily*******************/

                    case ScheduleMethods.ScheduleType.Daily:
                        repeatPanel.Top = startPosition;
                        startPosition += this.repeatPanel.Height;

                        scheduleMethodPanel.Top = startPosition;
                        startPosition += this.scheduleMethodPanel.Height;

                        startTimePanel.Top = startPosition;
                        startPosition += this.startTimePanel.Height;

                        repeatPanel.Visible = true;
                        scheduleMethodPanel.Visible = true;
                        startTimePanel.Visible = true;
                        break;

                    /******************The ScheduleType is weekly******************/
                    case ScheduleMethods.ScheduleType.Weekly:
                        repeatPanel.Top = startPosition;
                        startPosition += this.repeatPanel.Height;

                        weeklyPanel.Top = startPosition;
                        startPosition += this.weeklyPanel.Height;

                        repeatPanel.Visible = true;
                        weeklyPanel.Visible = true;

                        // Weekly and Monthly show the start-time panel only in the date-time
                        // schedule manager, while Daily and OneTimeOnly always show it.
                        if (parentMode == ParentMode.ScheduleManagerDateTime)
                        {

                            startTimePanel.Top = startPosition;
                            startPosition += this.startTimePanel.Height;
                            startTimePanel.Visible = true;
                        }
                        break;

                    /*******The ScheduleType is monthly*********/
                    case ScheduleMethods.ScheduleType.Monthly:
                        repeatPanel.Top = startPosition;
                        startPosition += this.repeatPanel.Height;

                        monthlyPanel.Top = startPosition;
                        startPosition += this.monthlyPanel.Height;

                        repeatPanel.Visible = true;
                        monthlyPanel.Visible = true;

                        if (parentMode == ParentMode.ScheduleManagerDateTime)
                        {
                            startTimePanel.Top = startPosition;
                            startPosition += this.startTimePanel.Height;
                            startTimePanel.Visible = true;
                        }
                        break;
                    /****************The ScheduleType is one Time only*************************/
                    case ScheduleMethods.ScheduleType.OneTimeOnly:
                        repeatPanel.Top = startPosition;
                        startPosition += this.repeatPanel.Height;

                        startTimePanel.Top = startPosition;
                        startPosition += this.startTimePanel.Height;

                        repeatPanel.Visible = true;
                        startTimePanel.Visible = true;
                        break;
                    /****************The ScheduleType is when computer idle *************************/
                    case ScheduleMethods.ScheduleType.ComputerIdle:
                        idlePanel.Top = startPosition;
                        startPosition += this.idlePanel.Height;
                        idlePanel.Visible = true;

                        break;

                }

                // The date-time manager appends the converter panel plus a 20 pixel gap; the
                // system manager adds only the gap.
                if (parentMode == ParentMode.ScheduleManagerDateTime)
                {
                    converterPanel.Top = startPosition;
                    startPosition += this.converterPanel.Height + 20;

                }
                else if (parentMode == ParentMode.ScheduleManagerSystem)
                {
                    startPosition += 20;
                }
                // mainPanel ends where the last panel ends, before the button row.
                mainPanel.Height = startPosition;

                // Outside the package editor, a 5 pixel gap separates the panels from the button
                // row, and the parent form is made 50 pixels taller than the control.
                if (parentMode != ParentMode.PackageEditor)
                {
                    startPosition += 5;
                }
                buttonRowPanel.Top = startPosition;
                startPosition += buttonRowPanel.Height;
                this.Height = startPosition;
                if (parentMode != ParentMode.PackageEditor)
                {
                    this.ParentForm.Height = startPosition + 50;
                }

            }


            catch (System.Exception me)
            {
                // Layout errors are logged as critical and not rethrown, so the value handling
                // below still runs.
                Log.Write(Log.Modules.EventWatcher,
                    Log.LogTypes.Critical,
                    Schedule_Resources.ScheduleUI.ScheduleItemDialog.ExceptionMessage,
                    string.Empty,
                    me);
            }
            // An editing pass consumes the flag and keeps whatever values the controls already
            // hold.
            if (isEditing)
            {
                isEditing = false;
                return;
            }
            // In the date-time manager the current field values are captured before the repeat
            // controls are updated and the stored values restored.
            if (parentMode == ParentMode.ScheduleManagerDateTime)
                CaptureScheduleValues();
            UpdateRepeatControls();
            RestoreScheduleValues();
        }

        /// <summary>
        /// The N-day interval is editable only while its daily option is chosen.
        /// </summary>
        private void OnOptionThreeChanged(object sender, EventArgs e)
        {
            dailyIntervalCombo.Enabled = dailyEveryNDaysRadio.Checked;
        }

        /// <summary>
        /// With the week option chosen, the week combo is on and both the day-of-month and weekday
        /// combos are off.
        /// </summary>
        private void OnOptionTwoChanged(object sender, EventArgs e)
        {
            monthlyWeekCombo.Enabled = weekRadio.Checked;
            monthlyDowCombo.Enabled = !monthlyWeekCombo.Enabled;
            dayOfMonthCombo.Enabled = !monthlyWeekCombo.Enabled;
        }

        /// <summary>
        /// With the day option chosen, the day-of-month and weekday combos are on and the week
        /// combo is off.
        /// </summary>
        private void OnDayRadioChanged(object sender, EventArgs e)
        {
            dayOfMonthCombo.Enabled = dayRadio.Checked;
            monthlyDowCombo.Enabled = dayOfMonthCombo.Enabled;
            monthlyWeekCombo.Enabled = !dayOfMonthCombo.Enabled;
        }

        private void OnSaveButtonClick(object sender, EventArgs e)
        {
            SaveSchedule();
        }

        /// <summary>
        /// Runs the save sequence: validation, a credentials prompt, the store itself with those
        /// credentials, then the post-save notification and logging. Any exception is logged and
        /// shown in an error box instead of propagating.
        /// </summary>
        private void SaveSchedule()
        {
            try
            {
                string userName = string.Empty;
                string password = string.Empty;

                // Invalid input stops here, before any prompt appears.
                if (!ValidateSchedule())
                    return;

                // Short-circuit order matters: the store runs only if the credentials prompt
                // returned true, and it receives the user name and password the prompt filled in
                // through ref.
                if (PromptCredentials(ref userName, ref password) && SaveSchedule(userName, password))
                {
                    // The package editor refreshes its own list; other hosts are told through
                    // OnSaveButtonClicked, if anyone subscribed.
                    if (parentMode == ParentMode.PackageEditor)
                    {
                        RefreshView();
                    }

                    else
                    {
                        if (OnSaveButtonClicked != null)
                        {
                            OnSaveButtonClicked();
                        }
                    }

                    string scheduleData = currentSchedule.GetScheduleData(ScheduleName);
                    string[] splitValues = scheduleData.Split('|');
                    // The description is the fourth field; for data a|b|c|d|e it is d.
                    scheduleDesc = splitValues[3];

                    // The system log receives the trimmed full path, while the ROI entry below
                    // uses the relative form of the same path.
                    SetValuesToWriteSysLog(TaskPath.Trim(), string.Empty, scheduleDesc);
                    string path = Routines.ConvertToRelativePath(TaskPath.Trim());
                    LogRoiTask(path);
                }
            }
            catch (Exception ex)
            {
                // Logged as critical, then the user sees the same message in an error box.
                Log.Write(Log.Modules.EventWatcher,
                    Log.LogTypes.Critical,
                    Schedule_Resources.ScheduleUI.ScheduleItemDialog.ExceptionMessage,
                    string.Empty,
                    ex);
                MessageBox.Show(Schedule_Resources.ScheduleUI.ScheduleItemDialog.ExceptionMessage,
                    Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Methods and Event Handling

    }
}
