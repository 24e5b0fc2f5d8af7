using System;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.CustomControls;

namespace TALRETRA.Main.UserControls
{
    // The plain layout of the schedule control: the fields and handlers that its pieces use, placed in their panels.
    public partial class ScheduleUIControl
    {
        private string oldTaskPath;

        private string MsgOnceADay { get { return "Daily"; } }
        private string MsgOnceAWeek { get { return "Weekly"; } }
        private string Msgonceamonth { get { return "Monthly"; } }
        private string OneTimeOnly { get { return "One time only"; } }
        private string ComputerStarts { get { return "When Computer starts"; } }
        private string LogOn { get { return "At User logon"; } }
        private string ComputerIdle { get { return "When computer is idle"; } }

        public ScheduleUIControl()
        {
            InitializeComponent();
            initialFolder = CommonMethods.CurrAppPath.TrimEnd('\\', '/');
        }

        private static T Place<T>(Control parent, T control, string name, int x, int y, int width, int height, string text = null) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            if (text != null)
            {
                if (control is AACommandButton button)
                    button.ButtonText = text;
                control.Text = text;
            }
            if (control is ComboBox combo)
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
            parent.Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog = new OpenFileDialog();
            this.SuspendLayout();
            this.Size = new Size(442, 500);
            this.mainPanel = Place(this, new AAPanel(), "mainPanel", 0, 0, 440, 440);

            // task file
            this.filePanel = Place(mainPanel, new AAPanel(), "filePanel", 5, 10, 430, 50);
            this.headerLabel = Place(filePanel, new AALabel(), "headerLabel", 5, 2, 300, 16, "Task file");
            this.fileSelectPanel = Place(filePanel, new Panel(), "fileSelectPanel", 5, 20, 420, 26);
            this.taskFileLabel = Place(fileSelectPanel, new Label(), "taskFileLabel", 0, 4, 40, 18, "File:");
            this.nameTextBox = Place(fileSelectPanel, new TextBox(), "nameTextBox", 42, 2, 300, 20);
            this.browseFileButton = Place(fileSelectPanel, new AACommandButton(), "browseFileButton", 348, 0, 30, 24, "...");
            this.filePathLabel = Place(fileSelectPanel, new Label(), "filePathLabel", 382, 4, 36, 18);
            this.fileLabel = Place(filePanel, new AALabel(), "fileLabel", 310, 2, 110, 16);
            this.browseButton = Place(filePanel, new AACommandButton(), "browseButton", 395, 0, 30, 20, "?");

            // schedule type
            this.footerPanel = Place(mainPanel, new AAPanel(), "footerPanel", 5, 60, 430, 34);
            this.optionLabel = Place(footerPanel, new AALabel(), "optionLabel", 5, 8, 110, 18, "Schedule type:");
            this.scheduleTypeCombo = Place(footerPanel, new AACombobox(), "scheduleTypeCombo", 120, 5, 200, 21);
            this.dateTimeLabel = Place(footerPanel, new AALabel(), "dateTimeLabel", 325, 8, 100, 18);

            // start time
            this.repeatPanel = Place(mainPanel, new AAPanel(), "repeatPanel", 5, 94, 430, 32);
            this.weeklyTimeLabel = Place(repeatPanel, new AALabel(), "weeklyTimeLabel", 5, 7, 110, 18, "Start time:");
            this.startHourCombo = Place(repeatPanel, new AACombobox(), "startHourCombo", 120, 4, 50, 21);
            this.startMinuteCombo = Place(repeatPanel, new AACombobox(), "startMinuteCombo", 175, 4, 50, 21);

            // daily
            this.scheduleMethodPanel = Place(mainPanel, new AAPanel(), "scheduleMethodPanel", 5, 126, 430, 96);
            this.optionsGroup = Place(scheduleMethodPanel, new GroupBox(), "optionsGroup", 5, 0, 420, 92, "Daily");
            this.dailyEveryDayRadio = Place(optionsGroup, new RadioButton(), "dailyEveryDayRadio", 10, 18, 150, 20, "Every day");
            this.dailyWeekdaysRadio = Place(optionsGroup, new RadioButton(), "dailyWeekdaysRadio", 10, 42, 150, 20, "Weekdays");
            this.dailyEveryNDaysRadio = Place(optionsGroup, new RadioButton(), "dailyEveryNDaysRadio", 10, 66, 60, 20, "Every");
            this.dailyIntervalCombo = Place(optionsGroup, new AACombobox(), "dailyIntervalCombo", 75, 65, 60, 21);
            this.optionThreeLabel = Place(optionsGroup, new AALabel(), "optionThreeLabel", 140, 68, 60, 18, "day(s)");

            // weekly
            this.weeklyPanel = Place(mainPanel, new AAPanel(), "weeklyPanel", 5, 222, 430, 100);
            this.weeklyLabel = Place(weeklyPanel, new AALabel(), "weeklyLabel", 5, 7, 50, 18, "Every");
            this.weeklyIntervalCombo = Place(weeklyPanel, new AACombobox(), "weeklyIntervalCombo", 60, 4, 50, 21);
            this.startDateLabel = Place(weeklyPanel, new AALabel(), "startDateLabel", 115, 7, 100, 18, "week(s) on:");
            this.weekdaysGroup = Place(weeklyPanel, new GroupBox(), "weekdaysGroup", 5, 30, 420, 66);
            this.mondayCheck = Place(weekdaysGroup, new CheckBox(), "mondayCheck", 10, 15, 95, 20, "Monday");
            this.tuesdayCheck = Place(weekdaysGroup, new CheckBox(), "tuesdayCheck", 110, 15, 95, 20, "Tuesday");
            this.wednesdayCheck = Place(weekdaysGroup, new CheckBox(), "wednesdayCheck", 210, 15, 95, 20, "Wednesday");
            this.sundayCheck = Place(weekdaysGroup, new CheckBox(), "sundayCheck", 310, 15, 95, 20, "Thursday");
            this.fridayCheck = Place(weekdaysGroup, new CheckBox(), "fridayCheck", 10, 40, 95, 20, "Friday");
            this.saturdayCheck = Place(weekdaysGroup, new CheckBox(), "saturdayCheck", 110, 40, 95, 20, "Saturday");
            this.mondayCheck2 = Place(weekdaysGroup, new CheckBox(), "mondayCheck2", 210, 40, 95, 20, "Sunday");

            // monthly
            this.monthlyPanel = Place(mainPanel, new AAPanel(), "monthlyPanel", 5, 322, 430, 160);
            this.monthsGroup = Place(monthlyPanel, new GroupBox(), "monthsGroup", 5, 0, 420, 70, "Monthly");
            this.weekRadio = Place(monthsGroup, new RadioButton(), "weekRadio", 10, 18, 60, 20, "Day");
            this.monthlyWeekCombo = Place(monthsGroup, new AACombobox(), "monthlyWeekCombo", 75, 17, 60, 21);
            this.dayRadio = Place(monthsGroup, new RadioButton(), "dayRadio", 10, 42, 60, 20, "The");
            this.dayOfMonthCombo = Place(monthsGroup, new AACombobox(), "dayOfMonthCombo", 75, 41, 90, 21);
            this.monthlyDowCombo = Place(monthsGroup, new AACombobox(), "monthlyDowCombo", 170, 41, 110, 21);
            this.weekOrdinalLabel = Place(monthsGroup, new AALabel(), "weekOrdinalLabel", 285, 44, 120, 18, "of the months:");
            this.monthsCheckGroup = Place(monthlyPanel, new GroupBox(), "monthsCheckGroup", 5, 72, 420, 84);
            string[] months = { "januaryCheck", "Jan", "februaryCheck", "Feb", "decemberCheck", "Mar", "aprilCheck", "Apr",
                "januaryCheck2", "May", "juneCheck", "Jun", "julyCheck", "Jul", "augustCheck", "Aug",
                "novemberCheck", "Sep", "aprilCheck2", "Oct", "augustCheck2", "Nov", "decemberCheck2", "Dec" };
            CheckBox[] monthChecks = new CheckBox[12];
            for (int i = 0; i < 12; i++)
                monthChecks[i] = Place(monthsCheckGroup, new CheckBox(), months[2 * i], 10 + (i % 4) * 100, 15 + (i / 4) * 22, 95, 20, months[2 * i + 1]);
            this.januaryCheck = monthChecks[0]; this.februaryCheck = monthChecks[1]; this.decemberCheck = monthChecks[2];
            this.aprilCheck = monthChecks[3]; this.januaryCheck2 = monthChecks[4]; this.juneCheck = monthChecks[5];
            this.julyCheck = monthChecks[6]; this.augustCheck = monthChecks[7]; this.novemberCheck = monthChecks[8];
            this.aprilCheck2 = monthChecks[9]; this.augustCheck2 = monthChecks[10]; this.decemberCheck2 = monthChecks[11];

            // start date
            this.startTimePanel = Place(mainPanel, new AAPanel(), "startTimePanel", 5, 482, 430, 32);
            this.rangeLabel = Place(startTimePanel, new AALabel(), "rangeLabel", 5, 7, 110, 18, "Start date:");
            this.startDayCombo = Place(startTimePanel, new AACombobox(), "startDayCombo", 120, 4, 50, 21);
            this.startMonthCombo = Place(startTimePanel, new AACombobox(), "startMonthCombo", 175, 4, 100, 21);
            this.startYearCombo = Place(startTimePanel, new AACombobox(), "startYearCombo", 280, 4, 65, 21);

            // idle
            this.idlePanel = Place(mainPanel, new AAPanel(), "idlePanel", 5, 514, 430, 32);
            this.idleLabel = Place(idlePanel, new AALabel(), "idleLabel", 5, 7, 160, 18, "When idle for:");
            this.descriptionTextBox = Place(idlePanel, new AATextBox(), "descriptionTextBox", 170, 4, 60, 20);
            this.idleUnitLabel = Place(idlePanel, new AALabel(), "idleUnitLabel", 235, 7, 80, 18, "minutes");

            // end date and repetition
            this.converterPanel = Place(mainPanel, new AAPanel(), "converterPanel", 5, 546, 430, 120);
            this.endDateCheck = Place(converterPanel, new CheckBox(), "endDateCheck", 5, 5, 110, 20, "End date:");
            this.endTimeOptionsPanel = Place(converterPanel, new Panel(), "endTimeOptionsPanel", 120, 2, 300, 26);
            this.endDayCombo = Place(endTimeOptionsPanel, new AACombobox(), "endDayCombo", 0, 2, 50, 21);
            this.endMonthCombo = Place(endTimeOptionsPanel, new AACombobox(), "endMonthCombo", 55, 2, 100, 21);
            this.endYearCombo = Place(endTimeOptionsPanel, new AACombobox(), "endYearCombo", 160, 2, 65, 21);
            this.repeatCheck = Place(converterPanel, new CheckBox(), "repeatCheck", 5, 32, 110, 20, "Repeat every");
            this.repeatOptionsPanel = Place(converterPanel, new Panel(), "repeatOptionsPanel", 120, 30, 300, 86);
            this.repeatIntervalBox = Place(repeatOptionsPanel, new AATextBox(), "repeatIntervalBox", 0, 2, 50, 20);
            this.repeatUnitCombo = Place(repeatOptionsPanel, new AACombobox(), "repeatUnitCombo", 55, 2, 90, 21);
            this.rangeUnitLabel = Place(repeatOptionsPanel, new AALabel(), "rangeUnitLabel", 0, 30, 40, 18, "for");
            this.durationAlternateRadio = Place(repeatOptionsPanel, new RadioButton(), "durationAlternateRadio", 40, 28, 60, 20, "hours");
            this.durationHoursCombo = Place(repeatOptionsPanel, new AACombobox(), "durationHoursCombo", 105, 27, 50, 21);
            this.durationMinutesCombo = Place(repeatOptionsPanel, new AACombobox(), "durationMinutesCombo", 160, 27, 50, 21);
            this.durationLimitRadio = Place(repeatOptionsPanel, new RadioButton(), "durationLimitRadio", 40, 56, 60, 20, "until");
            this.durationLimitHoursCombo = Place(repeatOptionsPanel, new AACombobox(), "durationLimitHoursCombo", 105, 55, 50, 21);
            this.durationLimitMinutesCombo = Place(repeatOptionsPanel, new AACombobox(), "durationLimitMinutesCombo", 160, 55, 50, 21);

            // buttons
            this.buttonRowPanel = Place(this, new Panel(), "buttonRowPanel", 0, 445, 440, 40);
            this.cancelButton2 = Place(buttonRowPanel, new AACommandButton(), "cancelButton2", 250, 5, 85, 28, "Save");
            this.cancelButton = Place(buttonRowPanel, new AACommandButton(), "cancelButton", 345, 5, 85, 28, "Cancel");

            this.cancelButton.OnButtonClick += this.HandleCancelRequest;
            this.cancelButton2.OnButtonClick += this.OnSaveButtonClick;
            this.browseFileButton.OnButtonClick += this.BrowseTaskFile;
            this.browseButton.OnButtonClick += this.OnHelpClicked;
            this.endDateCheck.CheckedChanged += this.OnEndTimeCheckChanged;
            this.repeatCheck.CheckedChanged += this.OnRepeatCheckChanged;
            this.repeatUnitCombo.SelectedIndexChanged += this.OnRepeatUnitChanged;
            this.durationLimitRadio.CheckedChanged += this.OnRangeChanged;
            this.descriptionTextBox.KeyPress += this.OnIdleTextKeyPress;
            this.repeatIntervalBox.KeyPress += this.OnRepeatTextKeyPress;
            this.scheduleTypeCombo.SelectedIndexChanged += this.LayoutScheduleFields;
            this.dailyEveryNDaysRadio.CheckedChanged += this.OnOptionThreeChanged;
            this.weekRadio.CheckedChanged += this.OnOptionTwoChanged;
            this.dayRadio.CheckedChanged += this.OnDayRadioChanged;
            this.Name = "ScheduleUIControl";
            this.ResumeLayout(false);
        }
    }
}
