/*
 * Reads schedule settings from the control's combos, radios and text boxes and turns them into one
 * call on an EventWatcherLibrary Schedule object. It also lists, deletes and logs the schedules
 * stored for the current task path. SaveSchedule takes the user name and password that
 * PromptCredentials collects from the login dialog. Each Add... call returns a message string, and
 * an empty string counts as success. The schedule name is the shared key: SaveSchedule builds or
 * reuses it, RefreshView stores it in each list item's Tag, and SaveSchedule and DeleteSchedule
 * read it back from there. parentMode decides which parts run.
 */
namespace TALRETRA.Main.UserControls
{
    using TALRETRA.Main.Properties;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    public partial class ScheduleUIControl : UserControl
    {
        /// <summary>
        /// Shows the login dialog and copies its user name and password into the ref arguments only
        /// when it closes with DialogResult.Yes. Otherwise the caller's values are left unchanged
        /// and false is returned, as they are when the dialog throws; such errors are logged, not
        /// rethrown.
        /// </summary>
        private bool PromptCredentials(ref string pUserName, ref string pPassword)
        {
            bool flag = false;
            try
            {
                Main.WindowLogin.frmWinLogin login = new Main.WindowLogin.frmWinLogin
                {
                    Text = Resources.UserVerificationLabel,
                    HeaderText = Resources.SchedulerUserLabel,
                    IsFromSchedule = true
                };
                if (login.ShowDialog() == DialogResult.Yes)
                {
                    pUserName = login.Username;
                    pPassword = login.Password;
                    flag = true;
                }
                // Dispose runs only on the normal path, after the credentials have been read from
                // the dialog's properties.
                login.Dispose();
            }
            catch (Exception exception)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.AAMain, Automation.Common.Log.LogTypes.Error, Resources.SchedulerLoginDialogError, string.Empty, exception);
            }
            return flag;
        }
        /// <summary>
        /// Builds the schedule from the form, then reports its result. str becomes the schedule
        /// name and str3 the message, where empty means success. On failure it shows a message that
        /// depends on the text; for a new schedule it then deletes anything stored under the new
        /// name. Returns true only when str3 ends up empty.
        /// </summary>
        private bool SaveSchedule(string pUserName, string pPassword)
        {
            bool flag = false;
            string str = string.Empty;
            string taskPath = this.TaskPath;
            string str3 = string.Empty;
            Automation.EventWatcherLibrary.Schedules.Schedule schedule2;
            try
            {
                // The combo values are boxed ints, so each is unboxed to int before it is narrowed
                // to short.
                short num = (short) (int) this.startHourCombo.SelectedValue;
                short num2 = (short) (int) this.startMinuteCombo.SelectedValue;
                int num3 = (int) this.startYearCombo.SelectedValue;
                int num4 = (int) this.startMonthCombo.SelectedValue;
                int num5 = (int) this.startDayCombo.SelectedValue;
                bool flag2 = false;
                int repeatDuration = 0;
                int repeatInterval = 0;
                // Builds the start date in month/day/year order with no zero padding. If it does
                // not match DateFormat, TryParseExact leaves time at DateTime.MinValue and no
                // error is raised.
                string s = string.Format("{1}/{2}/{0}", num3, num4, num5);
                DateTime time;
                DateTime.TryParseExact(s, Main.EventWatcher.ScheduleMethods.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
                // DateTime.MaxValue stands for "no end date" unless an end date is read from the
                // form or from stored data.
                DateTime maxValue = DateTime.MaxValue;
                // Outside schedule-manager mode with no task path yet, the path is made from the
                // initial folder and the typed name, and the local copy used by the Add... calls
                // is kept in step with it.
                if ((this.parentMode != ParentMode.ScheduleManager) && string.IsNullOrEmpty(this.TaskPath))
                {
                    this.TaskPath = this.initialFolder + @"\" + this.nameTextBox.Text;
                    taskPath = this.TaskPath;
                }
                // End date and repeat settings come from the form only in this mode. In plain
                // ScheduleManager mode, edits take them from stored data further down.
                if (this.parentMode == ParentMode.ScheduleManagerDateTime)
                {
                    int time1;
                    int num10;
                    int num11;
                    DateTime now;
                    bool flag4;
                    int num12;
                    int num13;
                    if (this.endDateCheck.Checked)
                    {
                        flag2 = true;
                        num10 = (int) this.endYearCombo.SelectedValue;
                        num11 = (int) this.endMonthCombo.SelectedValue;
                        time1 = (int) this.endDayCombo.SelectedValue;
                        maxValue = new DateTime(num10, num11, time1);
                        now = DateTime.Now;
                        // Rejects an end date that leaves no future run. Example: at 14:30 with
                        // the end date set to today, a start of 14:30 is rejected because the
                        // minutes are equal, while 14:31 passes.
                        if ((maxValue.Date < now.Date) || (((maxValue.Date == now.Date) && (num < now.Hour)) || (((maxValue.Date == now.Date) && (num == now.Hour)) && (num2 <= now.Minute))))
                        {
                            str3 = Resources.NextRunTimeMsg;
                            MessageBox.Show(str3, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.startMinuteCombo.Focus();
                            return flag;
                        }
                    }
                    if (this.repeatCheck.Checked)
                    {
                        // The repeat interval is stored in minutes, so 2 hours becomes 120. Text
                        // that is not a number leaves the interval at 0.
                        flag4 = ((RepeatHoursMinutes) this.repeatUnitCombo.SelectedValue) == RepeatHoursMinutes.Hours;
                        int.TryParse(this.repeatIntervalBox.Text, out repeatInterval);
                        if (flag4)
                        {
                            repeatInterval *= 60;
                        }
                        if (this.durationLimitRadio.Checked)
                        {
                            // In this case the duration is the gap between the start time and the
                            // "until" time, in minutes. Example: start 9:15 (555) and limit 17:45
                            // (1065) give 510.
                            num12 = (((int) this.startHourCombo.SelectedValue) * 60) + ((int) this.startMinuteCombo.SelectedValue);
                            num13 = (((int) this.durationLimitHoursCombo.SelectedValue) * 60) + ((int) this.durationLimitMinutesCombo.SelectedValue);
                            repeatDuration = num13 - num12;
                        }
                        else
                        {
                            repeatDuration = (((int) this.durationHoursCombo.SelectedValue) * 60) + ((int) this.durationMinutesCombo.SelectedValue);
                        }
                    }
                }
                // When editing from the list, the selected item's Tag holds the schedule name.
                // With nothing selected, the save turns into a create and a new name is generated.
                if (this.IsEdit)
                {
                    if (this.parentMode == ParentMode.ScheduleManager)
                    {
                        if (this.ScheduleList.SelectedItems.Count > 0)
                        {
                            str = this.ScheduleList.SelectedItems[0].Tag.ToString();
                        }
                        else
                        {
                            this.IsEdit = false;
                        }
                    }
                    else
                    {
                        str = this.ScheduleName;
                    }
                }
                if (string.IsNullOrEmpty(str))
                {
                    // A new name is the task file name without extension, a backslash and a fresh
                    // GUID, so a task "Report.xyz" gets "Report\" followed by the GUID.
                    str = Path.GetFileNameWithoutExtension(this.TaskPath) + @"\" + Guid.NewGuid().ToString();
                }
                // For these types, an edit in ScheduleManager mode keeps the stored end flag, end
                // date, duration and interval from pipe-separated fields 6 to 9. At least ten
                // fields must be present, and a stored MinValue end date is turned back into
                // MaxValue.
                if (this.IsEdit && (this.parentMode == ParentMode.ScheduleManager))
                {
                    switch (((Main.EventWatcher.ScheduleMethods.ScheduleType) this.scheduleTypeCombo.SelectedValue))
                    {
                        case Main.EventWatcher.ScheduleMethods.ScheduleType.Daily:
                        case Main.EventWatcher.ScheduleMethods.ScheduleType.Weekly:
                        case Main.EventWatcher.ScheduleMethods.ScheduleType.Monthly:
                        case Main.EventWatcher.ScheduleMethods.ScheduleType.OneTimeOnly:
                        {
                            string scheduleData = this.currentSchedule.GetScheduleData(str);
                            if (!string.IsNullOrEmpty(scheduleData))
                            {
                                string[] strArray = scheduleData.Split(new char[] { '|' });
                                if ((strArray != null) && (strArray.Length > 9))
                                {
                                    bool.TryParse(strArray[6], out flag2);
                                    DateTime.TryParseExact(strArray[7], Main.EventWatcher.ScheduleMethods.SystemDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out maxValue);
                                    int.TryParse(strArray[8], out repeatDuration);
                                    int.TryParse(strArray[9], out repeatInterval);
                                    if (maxValue == DateTime.MinValue)
                                    {
                                        maxValue = DateTime.MaxValue;
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
                // The name is stored before any Add... call, so it stays set even if the call
                // fails.
                this.ScheduleName = str;
                schedule2 = new Automation.EventWatcherLibrary.Schedules.Schedule
                {
                    UserName = pUserName,
                    Password = pPassword,
                    Description = Automation.EventWatcherLibrary.GlobalMembers.ScheduledTaskDescription
                };
                // Each branch leaves its outcome in str3. The Select entry sets a message, so
                // choosing no type is shown as a failure.
                switch (((Main.EventWatcher.ScheduleMethods.ScheduleType) this.scheduleTypeCombo.SelectedValue))
                {
                    case Main.EventWatcher.ScheduleMethods.ScheduleType.Select:
                        str3 = Resources.SchMgrMsg1;
                        break;

                    case Main.EventWatcher.ScheduleMethods.ScheduleType.ComputerStarts:
                        str3 = schedule2.AddSystemStartSchedule(str, taskPath, maxValue, flag2, 0, 0);
                        break;

                    case Main.EventWatcher.ScheduleMethods.ScheduleType.LogOn:
                        str3 = schedule2.AddSystemLogOnSchedule(str, taskPath, maxValue, flag2, 0, 0);
                        break;

                    case Main.EventWatcher.ScheduleMethods.ScheduleType.Daily:
                    {
                        short num17 = 0;
                        // "Weekdays" is saved as a weekly schedule on Monday to Friday with a week
                        // interval of 1, not as a daily one.
                        if (this.dailyWeekdaysRadio.Checked)
                        {
                            Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek daysOfTheWeek =
                                Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek.None;
                            daysOfTheWeek = Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek.Monday;
                            daysOfTheWeek |= Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek.Tuesday;
                            daysOfTheWeek |= Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek.Wednesday;
                            daysOfTheWeek |= Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek.Thursday;
                            daysOfTheWeek |= Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek.Friday;
                            str3 = schedule2.AddWeeklySchedule(str, taskPath, num, num2, daysOfTheWeek, 1, time, maxValue, flag2, repeatInterval, repeatDuration, 0, 0);
                        }
                        else
                        {
                            if (this.dailyEveryDayRadio.Checked)
                            {
                                num17 = 1;
                            }
                            else if (this.dailyEveryNDaysRadio.Checked)
                            {
                                num17 = (short) (int) this.dailyIntervalCombo.SelectedValue;
                            }
                            // num17 is the day interval: 1 for every day, the combo value for
                            // every N days, or 0 if neither radio is checked. AddDailySchedule
                            // takes the end flag before the end date and the duration before the
                            // interval, which is the reverse of the weekly and monthly calls.
                            str3 = schedule2.AddDailySchedule(str, taskPath, num, num2, num17, time, flag2, maxValue, repeatDuration, repeatInterval, 0, 0);
                        }
                        break;
                    }
                    case Main.EventWatcher.ScheduleMethods.ScheduleType.Weekly:
                    {
                        Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek dowValue = this.GetSelectedDaysOfWeek();
                        // A weekly schedule needs at least one day, otherwise the message for no
                        // day is used.
                        if (dowValue == Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek.None)
                        {
                            str3 = Resources.NoDayError;
                        }
                        else
                        {
                            str3 = schedule2.AddWeeklySchedule(str, taskPath, num, num2, dowValue, (short) (int) this.weeklyIntervalCombo.SelectedValue, time, maxValue, flag2, repeatInterval, repeatDuration, 0, 0);
                        }
                        break;
                    }
                    case Main.EventWatcher.ScheduleMethods.ScheduleType.Monthly:
                        // The "week" radio passes monthlyWeekCombo as an int. The "day" radio
                        // passes the weekday and week-of-month combos cast to their library enums.
                        // Both use the months picked on the form.
                        if (this.weekRadio.Checked)
                        {
                            str3 = schedule2.AddMonthlySchedule(str, taskPath, num, num2, (int) this.monthlyWeekCombo.SelectedValue, this.GetSelectedMonthsOfYear(), time, maxValue, flag2, repeatInterval, repeatDuration, 0, 0);
                        }
                        else if (this.dayRadio.Checked)
                        {
                            str3 = schedule2.AddMonthlyDOWSchedule(str, taskPath, num, num2, (Automation.EventWatcherLibrary.Schedules.DaysOfTheWeek) ((int) this.monthlyDowCombo.SelectedValue), (Automation.EventWatcherLibrary.Schedules.WhichWeek) ((int) this.dayOfMonthCombo.SelectedValue), this.GetSelectedMonthsOfYear(), time, maxValue, flag2, repeatInterval, repeatDuration, 0, 0);
                        }
                        break;

                    case Main.EventWatcher.ScheduleMethods.ScheduleType.OneTimeOnly:
                        // A one-time run never uses an end date, so the end flag is cleared before
                        // the call.
                        flag2 = false;
                        // Appends " hour:minute:0" to the date text. A value that does not parse
                        // becomes MinValue, which is earlier than now and so gets the past-time
                        // message.
                        s = s + string.Format(" {0}:{1}:0", num, num2);
                        DateTime time3;
                        DateTime.TryParseExact(s, Main.EventWatcher.ScheduleMethods.DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time3);
                        if (time3 < DateTime.Now)
                        {
                            str3 = Resources.SchMgrMsg17;
                            this.startMinuteCombo.Focus();
                        }
                        else
                        {
                            str3 = schedule2.AddRunOnceSchedule(str, taskPath, time, maxValue, flag2, repeatInterval, repeatDuration, num, num2, 0, 0);
                        }
                        break;

                    case Main.EventWatcher.ScheduleMethods.ScheduleType.ComputerIdle:
                    {
                        int idleTime = 0;
                        // The idle time comes from descriptionTextBox. If its trimmed text is not
                        // an integer, no schedule is added and str3 stays empty.
                        if (int.TryParse(this.descriptionTextBox.Text.Trim(), out idleTime))
                        {
                            str3 = schedule2.AddSystemIdleSchedule(str, taskPath, maxValue, flag2, idleTime, 0, 0);
                        }
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.AAMain, Automation.Common.Log.LogTypes.Error, Resources.SchMgrMsg19, string.Empty, exception);
                // An exception's message takes the place of a returned message, so it goes through
                // the same display and cleanup below.
                str3 = exception.Message;
            }
            if (!string.IsNullOrEmpty(str3))
            {
                // Each known message prefix or code picks a different dialog and where the focus
                // goes. The first case shows its message and then calls the parameterless
                // SaveSchedule overload.
                if (str3.StartsWith(Resources.SchMgrMsg20))
                {
                    str3 = Resources.SchMgrMsg21;
                    MessageBox.Show(str3, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.SaveSchedule();
                }
                else if (str3.Contains("0x8004130e"))
                {
                    str3 = Resources.SchMgrMsg23;
                    MessageBox.Show(str3, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.scheduleTypeCombo.Focus();
                    this.scheduleTypeCombo.Select();
                }
                else if (str3.StartsWith(Resources.InvalidChars))
                {
                    MessageBox.Show(str3, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.scheduleTypeCombo.SelectedIndex = 0;
                    this.scheduleTypeCombo.Select();
                }
                else
                {
                    MessageBox.Show(str3, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // A failed create removes whatever was registered under the newly generated name.
                // A failed edit keeps the existing schedule.
                if (!this.IsEdit)
                {
                    this.currentSchedule.DeleteScheduleByName(str);
                }
            }
            else
            {
                flag = true;
            }
            // After a successful save under a task path that differs from oldTaskPath, ignoring
            // case, the schedule with the same name under the old path is deleted.
            if (flag && (!string.IsNullOrEmpty(this.oldTaskPath) && (this.oldTaskPath.ToLower() != this.TaskPath.ToLower())))
            {
                this.currentSchedule.DeleteScheduleByNameAndTaskPath(str, this.oldTaskPath);
            }
            schedule2 = null;
            return flag;
        }

        /// <summary>
        /// Rebuilds the schedule list for TaskPath, in ScheduleManager mode only. Each row shows
        /// field 3 of the stored data, then a next-run or trigger text, then a status text from
        /// field 1, and its Tag holds the schedule name. Errors are logged and whatever rows were
        /// already added stay.
        /// </summary>
        public void RefreshView()
        {
            if (this.parentMode != ParentMode.ScheduleManager)
            {
                return;
            }
            try
            {
                if (this.ScheduleList == null)
                {
                    return;
                }
                if (this.TaskPath.Equals(string.Empty))
                {
                    return;
                }
                this.ScheduleList.Items.Clear();
                DateTime result = DateTime.MinValue;
                DateTime maxValue = DateTime.MinValue;
                string[] scheduleListByTask = this.currentSchedule.GetScheduleListByTask(this.TaskPath);
                if (scheduleListByTask != null)
                {
                    foreach (string str2 in scheduleListByTask)
                    {
                        string scheduleData = this.currentSchedule.GetScheduleData(str2);
                        string[] strArray2 = scheduleData.Split(new char[] { '|' });
                        string scheduleType = this.currentSchedule.GetScheduleType(str2);
                        // Field 3 of the stored data is the row's first column, unless the logon
                        // branch replaces it.
                        string text = strArray2[3];
                        string str5 = string.Empty;
                        if (scheduleType.Contains("TASK_ON_IDLE"))
                        {
                            str5 = "On idle";
                        }
                        else if (scheduleType.Contains("TASK_ON_SYSTEM_START"))
                        {
                            str5 = "System Startups";
                        }
                        else if (scheduleType.Contains("TASK_ON_SYSTEM_LOGON"))
                        {
                            // On Vista or later, logon-triggered schedules are left out of the
                            // list.
                            if (Automation.EventWatcherLibrary.GlobalMembers.IsVistaOrHigherOS())
                            {
                                continue;
                            }
                            string str6 = string.Empty;
                            // The minutes come from field 1 of the idle data, or stay empty when
                            // there is no such field.
                            string[] strArray3 = this.currentSchedule.GetIdleScheduleData(str2).Split(new char[] { '|' });
                            if (strArray3.Length > 1)
                            {
                                str6 = strArray3[1];
                            }
                            str5 = @"TASK_ON_SYSTEM_LOGON: " + str6 + " minutes";
                            text = "On system logon";
                        }
                        else
                        {
                            // For time-based schedules, field 0 is parsed with
                            // SystemDateTimeFormat in the current culture and shown in the general
                            // "G" format. Text that does not parse is shown as stored.
                            str5 = strArray2[0];
                            maxValue = result;
                            if (DateTime.TryParseExact(str5, Main.EventWatcher.ScheduleMethods.SystemDateTimeFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out maxValue))
                            {
                                // A parsed value equal to DateTime.MinValue, compared through
                                // ToString, counts as a schedule with no next run. That schedule
                                // is deleted and gets no row.
                                if (maxValue.ToString() == result.ToString())
                                {
                                    this.currentSchedule.DeleteScheduleByName(str2);
                                    continue;
                                }
                                str5 = maxValue.ToString("G");
                            }
                        }
                        string scheduleStatusText = Main.EventWatcher.ScheduleMethods.GetScheduleStatusText(strArray2[1]);
                        ListViewItem item = this.ScheduleList.Items.Add(text);
                        item.Tag = str2;
                        item.SubItems.Add(str5);
                        item.SubItems.Add(scheduleStatusText);
                    }
                }
                // The first row is selected so that the edit and delete paths have a Tag to read.
                if (this.ScheduleList.Items.Count > 0)
                {
                    this.ScheduleList.Items[0].Selected = true;
                    if (!this.ScheduleList.Visible)
                    {
                        this.ScheduleList.Visible = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.AAMain, Automation.Common.Log.LogTypes.Error, Resources.RefreshError, string.Empty, exception);
            }
        }

        /// <summary>
        /// Deletes the selected schedule, or the first one when nothing is selected, after a Yes/No
        /// prompt that defaults to No. Returns the library's error text. Success and a declined
        /// prompt both return an empty string.
        /// </summary>
        public string DeleteSchedule()
        {
            string str = string.Empty;
            try
            {
                if (this.ScheduleList.Items.Count > 0)
                {
                    // The "Schedule" text goes into the DeleteMsg format as its first argument.
                    if (MessageBox.Show(string.Format(Resources.DeleteMsg, "Schedule"), Resources.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return string.Empty;
                    }
                    string tag = string.Empty;
                    int index = -1;
                    if (this.ScheduleList.SelectedItems.Count > 0)
                    {
                        index = this.ScheduleList.SelectedItems[0].Index;
                        tag = this.ScheduleList.SelectedItems[0].Tag.ToString();
                    }
                    else
                    {
                        index = 0;
                        tag = this.ScheduleList.Items[0].Tag.ToString();
                    }
                    str = this.currentSchedule.DeleteScheduleByName(tag);
                    // The system log entry, row removal and type-combo reset happen only when the
                    // library reports no error. The row is removed by the index taken before the
                    // delete.
                    if (string.IsNullOrEmpty(str))
                    {
                        // The workspace id is passed empty and scheduleDesc is used as the file
                        // type in the log text.
                        this.WriteDeleteSystemLog(this.TaskPath, string.Empty, this.scheduleDesc);
                        this.ScheduleList.Items.RemoveAt(index);
                        this.scheduleTypeCombo.SelectedIndex = 0;
                        this.scheduleTypeCombo.Select();
                    }
                }
            }
            catch (Exception exception)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.AAMain, Automation.Common.Log.LogTypes.Error, Resources.DeleteScheduleError, string.Empty, exception);
            }
            return str;
        }

        /// <summary>
        /// Writes a schedule-delete record to the system log. The time, subcategory and file name
        /// are set first. The description is built from the schedule and delete markers, the
        /// fileType argument and the path that SetFileNameAndPath returns, joined by CommaC.
        /// </summary>
        private void WriteDeleteSystemLog(string taskPath, string wrkspaceId, string fileType)
        {
            try
            {
                Automation.Common.SystemLog.LogXml xml = new Automation.Common.SystemLog.LogXml();
                string description = string.Empty;
                xml.SetDateTime();
                xml.SysLogSubC = Convert.ToInt32(Automation.Common.SystemLog.SysLogSubCat.ScheduleDelete);
                string str2 = xml.SetFileNameAndPath(taskPath, wrkspaceId);
                description = xml.ScheduleC + xml.DeleteC + xml.CommaC + fileType + xml.CommaC + str2;
                xml.Description = description;
                // The main log type comes from the lowercased extension of FileRelPath, which
                // SetFileNameAndPath fills, so the order of these calls matters.
                xml.SetSysLogMainType(Path.GetExtension(xml.FileRelPath).Trim().ToLower());
                xml.WriteToSystemLog();
            }
            catch (Exception exception)
            {
                // A logging failure is written to the application log and never reaches the
                // caller.
                Automation.Common.Log.Write(Automation.Common.Log.Modules.AAMain, Automation.Common.Log.LogTypes.Error, Resources.SchedulerLogError, string.Empty, exception);
            }
        }
    }
}
