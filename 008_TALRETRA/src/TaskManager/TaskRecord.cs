/*
 * Loads the descriptive settings of one work file into a flat set of fields and writes edited
 * values back to that file's own store. OpenFile picks a loader by kind of file. Task files are
 * read through a Task opened in information mode, and bot files through a Property entry looked up
 * by relative path. Report files are read through a ReportFile, and any other path through
 * FileInfo timestamps, with all else reset to blanks or zero. SaveToFile runs only when this
 * record is marked active through SetIsActive and its previous path differs from the given
 * record's path, then writes back by the same kinds; other paths are never written.
 */
using System;
using Automation.Util;
using System.Windows.Forms;
using Automation.Core.CommonFiles.Report;
using Automation.Core.TaskModel;
using Automation.Common;
using static Automation.Core.Shared.Enums;
using Path = System.IO.Path;
using TALRETRA.Main;

namespace TaskManager
{
    /// <summary>
    /// This work file is class :for task detail object caculation
    /// </summary>
    internal class TaskRecord
    {
        #region [Declare Variables]

        /// <summary>
        /// Task handle shared by the task loader and SaveTaskProperty; each of them replaces it
        /// with a newly opened Task, so saving never reuses the instance that was loaded.
        /// </summary>
        ITask work;

        /// <summary>
        /// Usage counters. Task files supply all five, a bot entry supplies clicks, mouse clicks
        /// and keystrokes only, and report and other paths set every counter to zero.
        /// </summary>
        int total_object_used;
        int total_mouseclick_used;
        int total_keystroke_used;
        int total_command_used;
        int totalClicks;

        string status;

        string schedule;

        /// <summary>
        /// Run duration kept as the text the task properties give; every non-task loader sets it to
        /// an empty string.
        /// </summary>
        string run_duration;
        /// <summary>
        /// The bot loader casts the entry's speed down to this short, and both savers write it back
        /// directly.
        /// </summary>
        short replay_speed_type;


        /// <summary>
        /// Held as int but written to task properties through Convert.ToInt16, so a value outside
        /// -32768..32767 makes SaveTaskProperty throw OverflowException.
        /// </summary>
        int repeat_type;

        /// <summary>
        /// Repeat count and interval are kept as text and passed through to the stores unchanged.
        /// </summary>
        string repeat_time;

        string repeat_intervals;

        /// <summary>
        /// Like repeat type, priority and play mode are narrowed with Convert.ToInt16 when a task
        /// is saved.
        /// </summary>
        int priority_type;
        string password;

        int play_mode_type;

        /// <summary>
        /// Last-run text; report and task loaders copy it as stored, and the folder loader blanks
        /// it.
        /// </summary>
        string last_run_time;

        /// <summary>
        /// Filled from the file's properties, from FileInfo.LastWriteTime for other paths, and
        /// refreshed from the file's write time after a task save.
        /// </summary>
        string last_modified_date;

        //Properties
        bool is_stealth_mode;

        bool is_turn_on_numlock;

        /// <summary>
        /// Apart from the similar-windows setting for tasks and bots, this flag carries a report
        /// file's OnReportDashBoard value, which is read and written as the text True or False.
        /// </summary>
        bool is_require_similar;

        /// <summary>
        /// For bot entries this single flag feeds both IsUponErrorContinue and IsTimeBetReps when
        /// saving.
        /// </summary>
        bool is_recover_on_error;

        bool is_turn_on_capslock;

        bool is_send_mail_notification;

        bool is_block_action_during_playback;

        string hot_key;

        /// <summary>
        /// Only report files supply a size parsed from text; task loads copy the property, and bot
        /// and other paths set zero.
        /// </summary>
        int file_size;

        string email;

        string description;

        string created_date;

        /// <summary>
        /// Path that SaveToFile uses to choose the save routine. For a bot file found in the store
        /// it holds the entry's stored relative path, not the path passed to OpenFile.
        /// </summary>
        string task_full_path;

        /// <summary>
        /// Compared with the incoming record's path in SaveToFile; when the two are equal nothing
        /// is saved.
        /// </summary>
        string previous_file_path;

        /// <summary>
        /// Gate for SaveToFile, set through SetIsActive; while false, saves do nothing.
        /// </summary>
        bool task_checked;
        #endregion Variables

        #region [Properties]
        /// <summary>
        /// Plain accessor pairs with no checks. Loaders and savers go through them, while
        /// SaveToFile reads its gate fields directly.
        /// </summary>
        public int GetTotalObjectUsed() { return this.total_object_used; }
        public void SetTotalObjectUsed(int value) { this.total_object_used = value; }
        public int GetTotalMouseClicks() { return this.total_mouseclick_used; }
        public void SetTotalMouseClicks(int value) { this.total_mouseclick_used = value; }
        public int GetTotalKeystrokes() { return this.total_keystroke_used; }
        public void SetTotalKeystrokes(int value) { this.total_keystroke_used = value; }
        public int GetTotalCommands() { return this.total_command_used; }
        public void SetTotalCommands(int value) { this.total_command_used = value; }
        public int GetTotalClicks() { return this.totalClicks; }
        public void SetTotalClicks(int value) { this.totalClicks = value; }
        public string Status { get { return this.status; } set { this.status = value; } }
        /// <summary>
        /// SaveTaskProperty and SaveReportProperty write schedule text back, but SaveBotProperty
        /// does not.
        /// </summary>
        public string Schedule { get { return this.schedule; } set { this.schedule = value; } }
        public string GetRunDuration() { return this.run_duration; }
        public void SetRunDuration(string value) { this.run_duration = value; }

        public short GetReplaySpeedType() { return this.replay_speed_type; }
        public void SetReplaySpeedType(short value) { this.replay_speed_type = value; }

        public int GetRepeatType() { return this.repeat_type; }
        public void SetRepeatType(int value) { this.repeat_type = value; }

        public string GetRepeatTimes() { return this.repeat_time; }
        public void SetRepeatTimes(string value) { this.repeat_time = value; }

        public string GetRepeatInterval() { return this.repeat_intervals; }
        public void SetRepeatInterval(string value) { this.repeat_intervals = value; }

        public int GetPriorityType() { return this.priority_type; }
        public void SetPriorityType(int value) { this.priority_type = value; }
        public void SetPassword(string value) { this.password = value; }
        public int GetPlayModeType() { return this.play_mode_type; }
        public void SetPlayModeType(int value) { this.play_mode_type = value; }

        public string LastRunTime { get { return this.last_run_time; } set { this.last_run_time = value; } }

        public string GetLastModified() { return this.last_modified_date; }
        public void SetLastModified(string value) { this.last_modified_date = value; }

        public bool GetIsStealthMode() { return this.is_stealth_mode; }
        public void SetIsStealthMode(bool value) { this.is_stealth_mode = value; }

        public bool GetIsNumLockOn() { return this.is_turn_on_numlock; }
        public void SetIsNumLockOn(bool value) { this.is_turn_on_numlock = value; }

        public bool GetIsRunWithSimilarWindows() { return this.is_require_similar; }
        public void SetIsRunWithSimilarWindows(bool value) { this.is_require_similar = value; }

        public bool GetIsRepeatOnError() { return this.is_recover_on_error; }
        public void SetIsRepeatOnError(bool value) { this.is_recover_on_error = value; }

        public bool GetIsCapsLockOn() { return this.is_turn_on_capslock; }
        public void SetIsCapsLockOn(bool value) { this.is_turn_on_capslock = value; }
        public bool GetIsNotifyEmail() { return this.is_send_mail_notification; }
        public void SetIsNotifyEmail(bool value) { this.is_send_mail_notification = value; }
        public bool GetIsBlockKeystroke() { return this.is_block_action_during_playback; }
        public void SetIsBlockKeystroke(bool value) { this.is_block_action_during_playback = value; }
        /// <summary>
        /// Only task files supply a hot key; every other loader sets it to an empty string.
        /// </summary>
        public string HotKey { get { return this.hot_key; } set { this.hot_key = value; } }

        public int GetFileSize() { return this.file_size; }
        public void SetFileSize(int value) { this.file_size = value; }
        public string Email { get { return this.email; } set { this.email = value; } }
        public string Description { get { return this.description; } set { this.description = value; } }

        public string GetCreated() { return this.created_date; }
        public void SetCreated(string value) { this.created_date = value; }

        public string GetFilePath() { return this.task_full_path; }
        public void SetFilePath(string value) { this.task_full_path = value; }

        public string GetPreviousFilePath() { return this.previous_file_path; }
        public void SetPreviousFilePath(string value) { this.previous_file_path = value; }

        public bool GetIsActive() { return this.task_checked; }
        public void SetIsActive(bool value) { this.task_checked = value; }
        #endregion [Properties]


        /// <summary>
        /// If this work file is task file
        /// </summary>
        private void processTaskFileInfomation(string path)
        {
            // The Task type is chosen by comparing the extension exactly, letter case included, to
            // the recorder and bot extensions. Any other extension that OpenFile routes here opens
            // as a core task.
            if ((Path.GetExtension(path).ToString() == EnvironmentVariables.EXT_TASKFILE.ToString()))
            {
                work = new Task(path, string.Empty, TaskTypes.AAE_Recorder, TaskOpenModes.Information);
            }
            else if ((Path.GetExtension(path).ToString() == EnvironmentVariables.EXT_BOT_TASKFILE.ToString()))
            {
                work = new Task(path, string.Empty, TaskTypes.AAE_Bot, TaskOpenModes.Information);
            }
            else
            {
                work = new Task(path, string.Empty, TaskTypes.AAE_Core, TaskOpenModes.Information);
            }
            // The path is stored before the null check. When Properties is null, the record points
            // at this file while every other field keeps whatever it held before.
            SetFilePath(path);
            if (work.Properties != null)
            {
                SetTotalObjectUsed(work.Properties.TotalObjectUsed);
                SetTotalMouseClicks(work.Properties.TotalMouseClicks);
                SetTotalKeystrokes(work.Properties.TotalKeystrokes);
                SetTotalCommands(work.Properties.TotalCommands);
                SetTotalClicks(work.Properties.TotalClicks);

                Status = work.Properties.Status;

                Schedule = work.Properties.Schedule;

                SetRunDuration(work.Properties.RunDuration);

                SetReplaySpeedType(work.Properties.ReplaySpeedType);

                SetRepeatType(work.Properties.RepeatType);

                SetRepeatTimes(work.Properties.RepeatTimes);

                SetRepeatInterval(work.Properties.RepeatInterval);

                SetPriorityType(work.Properties.PriorityType);

                SetPlayModeType(work.Properties.PlayModeType);

                LastRunTime = work.Properties.LastRunTime;

                SetLastModified(work.Properties.LastModified);

                SetIsStealthMode(work.Properties.IsStealthMode);

                SetIsRunWithSimilarWindows(work.Properties.IsRunWithSimilerWindows);

                SetIsRepeatOnError(work.Properties.IsRepeatOnError);

                SetIsNumLockOn(work.Properties.IsNumLockOn);

                SetIsNotifyEmail(work.Properties.IsNotifyEMail);

                SetIsCapsLockOn(work.Properties.IsCapsLockOn);

                SetIsBlockKeystroke(work.Properties.IsBlockKeystroke);

                HotKey = work.Properties.HotKey;

                SetFileSize(work.Properties.FileSize);

                Email = work.Properties.Email;

                Description = work.Properties.Description;

                SetCreated(work.Properties.Created);
            }
        }

        /// <summary>
        /// This code is for bot file type
        /// </summary>
        private TaskRecord processBotFileInfomation(string path)
        {
            TaskRecord objTaskFileInfo = new TaskRecord();
            // Entries are keyed by the path converted to relative form. A null result means no
            // entry exists, and the else branch then resets the record to defaults.
            Property property = Property.LoadEntry(Automation.Common.Routines.ConvertToRelativePath(path), false);
            if (property != null)
            {
                // Takes the entry's stored relative path rather than the argument, so GetFilePath
                // returns the relative form for bot files that have an entry.
                SetFilePath(property.RelatvitePath);

                SetIsNotifyEmail(property.IsSendEmail);

                Email = property.Email;

                SetIsRepeatOnError(property.IsUponErrorContinue);

                LastRunTime = property.LastRunTime;

                SetRepeatType(property.RepeatMode);

                SetRepeatTimes(property.RepeatTimes);

                Status = property.Status;

                SetRepeatInterval(property.TimeBetRepsInterval);

                // The cast narrows the entry's replay speed to the field's short type.
                SetReplaySpeedType((short)property.ReplaySpeed);

                Description = property.Description;

                Schedule = property.Schedule;

                /* No Detail in Properties*/
                SetTotalObjectUsed(0);
                // Counters start at zero. The three that the entry holds (keystrokes, mouse
                // clicks, clicks) are overwritten at the end, so objects used and commands stay
                // zero.
                SetTotalMouseClicks(0);
                SetTotalKeystrokes(0);
                SetTotalCommands(0);
                SetTotalClicks(0);

                SetRunDuration(string.Empty);

                SetPriorityType(0);

                SetPlayModeType(0);

                SetLastModified(string.Empty);

                SetIsStealthMode(false);
                // Unlike the other flags zeroed here, similar-windows and repeat-on-error come
                // from the entry; repeat-on-error repeats the value already set above.
                SetIsRunWithSimilarWindows(property.IsRunWithSimilarWindow);
                SetIsRepeatOnError(property.IsUponErrorContinue);
                SetIsNumLockOn(false);
                SetIsCapsLockOn(false);
                SetIsBlockKeystroke(false);

                HotKey = string.Empty;

                SetFileSize(0);

                // Creation time is the entry's CreateAt text, not the file system's.
                SetCreated(property.CreateAt);

                this.SetTotalKeystrokes(property.TotalKeyStrock);
                this.SetTotalMouseClicks(property.TotalMouseClick);
                this.SetTotalClicks(property.TotalClick);
            }
            else
            {
                // With no entry, the original argument path is kept and every field is blanked, so
                // a record reused for another file carries nothing over.
                SetFilePath(path);

                SetIsNotifyEmail(false);

                Email = string.Empty;

                SetIsRepeatOnError(false);

                LastRunTime = string.Empty;

                SetRepeatType(0);

                SetRepeatTimes(string.Empty);

                Status = string.Empty;

                SetRepeatInterval(string.Empty);

                SetReplaySpeedType(0);

                Description = string.Empty;

                Schedule = string.Empty;

                /* No Detail in Properties*/
                SetTotalObjectUsed(0);
                SetTotalMouseClicks(0);
                SetTotalKeystrokes(0);
                SetTotalCommands(0);
                SetTotalClicks(0);

                SetRunDuration(string.Empty);

                SetPriorityType(0);

                SetPlayModeType(0);

                SetLastModified(string.Empty);

                SetIsStealthMode(false);

                SetIsRunWithSimilarWindows(false);

                SetIsRepeatOnError(false);

                SetIsNumLockOn(false);

                SetIsCapsLockOn(false);

                SetIsBlockKeystroke(false);

                HotKey = string.Empty;

                SetFileSize(0);

                SetCreated(string.Empty);

                this.SetTotalKeystrokes(0);
                this.SetTotalMouseClicks(0);
                this.SetTotalClicks(0);
            }
            return objTaskFileInfo;
        }

        /// <summary>
        /// If this work file type is folder, no detail
        /// </summary>
        private void processFolderFileInfomation(string path)
        {
            // Handles every path that matched none of OpenFile's three checks. Only the two
            // timestamps come from FileInfo; all other fields are reset.
            System.IO.FileInfo objFileInfo = new System.IO.FileInfo(path);
            Description = string.Empty;

            Status = string.Empty;

            // Both timestamps are formatted with DateTime.ToString, so their text follows the
            // current culture.
            SetCreated(objFileInfo.CreationTime.ToString());

            LastRunTime = string.Empty;

            Schedule = string.Empty;

            Schedule = string.Empty;

            SetRepeatType(0);

            Status = string.Empty;

            SetLastModified(objFileInfo.LastWriteTime.ToString());

            SetIsNotifyEmail(false);

            // Size is set to zero rather than taken from FileInfo.
            SetFileSize(0);

            Email = string.Empty;

            SetFilePath(path);

            SetIsRepeatOnError(false);

            SetRepeatTimes(string.Empty);

            SetRepeatInterval(string.Empty);

            SetReplaySpeedType(0);


            SetTotalObjectUsed(0);
            SetTotalMouseClicks(0);
            SetTotalKeystrokes(0);
            SetTotalCommands(0);
            SetTotalClicks(0);

            SetRunDuration(string.Empty);

            SetPriorityType(0);

            SetPlayModeType(0);

            SetIsStealthMode(false);

            SetIsRunWithSimilarWindows(false);

            SetIsRepeatOnError(false);

            SetIsNumLockOn(false);

            SetIsCapsLockOn(false);

            SetIsBlockKeystroke(false);

            HotKey = string.Empty;
        }

        /// <summary>
        /// If this work file type is report file, we need to read report file
        /// </summary>
        private void processReportFileInfomation(string path)
        {
            // Close in finally runs whether reading succeeds or throws, and the bare catch
            // rethrows the original exception with its stack.
            ReportFile repPort = new ReportFile(path);
            try
            {
                // With null Properties nothing on the record changes, not even the path.
                if (repPort.Properties != null)
                {
                    Description = repPort.Properties.Description;

                    Status = repPort.Properties.Status;

                    SetCreated(repPort.Properties.Created);

                    if (string.IsNullOrEmpty(repPort.Properties.LastRunTime))
                    {
                        this.LastRunTime = string.Empty;
                    }
                    else
                    {
                        LastRunTime = repPort.Properties.LastRunTime;
                    }

                    Schedule = repPort.Properties.Schedule;

                    SetRepeatType(0);

                    Status = repPort.Properties.Status;

                    LastRunTime = repPort.Properties.LastRunTime;

                    SetLastModified(repPort.Properties.LastModified);


                    // Notification is stored as text and is on only for "true" in any letter case,
                    // such as "TRUE" or "True". Null, empty or any other text such as "yes" leaves
                    // it off.
                    if (!string.IsNullOrEmpty(repPort.Properties.IsNotifyEmail) && repPort.Properties.IsNotifyEmail.ToLower().Equals("true"))
                    {
                        this.SetIsNotifyEmail(true);
                    }
                    else
                    {
                        this.SetIsNotifyEmail(false);
                    }

                    // Non-empty size text is parsed with Convert.ToInt32, so "2048" gives 2048.
                    // Non-numeric text throws FormatException and a value above 2147483647 throws
                    // OverflowException, and either is rethrown after Close.
                    if (repPort.Properties.FileSize.Length > 0)
                    {
                        this.SetFileSize(Convert.ToInt32(repPort.Properties.FileSize));
                    }
                    else
                    {
                        this.SetFileSize(0);
                    }

                    this.Email = repPort.Properties.Email;

                    SetFilePath(path);

                    this.SetIsRepeatOnError(false);

                    this.SetRepeatTimes(string.Empty);

                    this.SetRepeatInterval(string.Empty);

                    this.SetReplaySpeedType(0);


                    this.SetTotalObjectUsed(0);
                    this.SetTotalMouseClicks(0);
                    this.SetTotalKeystrokes(0);
                    this.SetTotalCommands(0);
                    this.SetTotalClicks(0);

                    this.SetRunDuration(string.Empty);

                    this.SetPriorityType(0);

                    this.SetPlayModeType(0);

                    // The dashboard flag is kept in the similar-windows field. Only "false" in any
                    // case gives false, and any other text gives true; SaveReportProperty writes
                    // it back as "False" or "True".
                    if (repPort.Properties.OnReportDashBoard.ToLower().Equals("false"))
                    {
                        this.SetIsRunWithSimilarWindows(false);
                    }
                    else
                    {
                        this.SetIsRunWithSimilarWindows(true);
                    }

                    this.SetIsNumLockOn(false);

                    this.SetIsCapsLockOn(false);

                    this.SetIsBlockKeystroke(false);

                    this.HotKey = string.Empty;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                repPort.Close();
            }
        }

        /// <summary>
        /// Set taskFileInfo prop of a file ==> propertyInfo
        /// </summary>
        public void OpenFile(string fileName)
        {
            // The extension is used only for the report check; task and bot detection goes through
            // FileRegister.
            string ext = Path.GetExtension(fileName);
            // Order matters here. Task and bot tests run before the exact report extension
            // comparison, and any path matching none of the three goes to the timestamp-only
            // loader.
            if (Automation.Core.CommonFiles.FileRegister.IsTaskFile(fileName))
            {
                this.processTaskFileInfomation(fileName);
            }
            else if (Automation.Core.CommonFiles.FileRegister.IsBotFile(fileName))
            {
                this.processBotFileInfomation(fileName);
            }
            else if (ext == Automation.Core.CommonFiles.FileRegister.EXT_REPORTFILE)
            {
                this.processReportFileInfomation(fileName);
            }
            else
            {
                this.processFolderFileInfomation(fileName);
            }
        }

        /// <summary>
        /// Writes the editable task settings from record into the task file; counters, size,
        /// created and last-modified are not written. The file is reopened as a new Task chosen by
        /// extension, using the same rules as the loader.
        /// </summary>
        private void SaveTaskProperty(TaskRecord record)
        {
            if (Path.GetExtension(record.GetFilePath()).ToString() == EnvironmentVariables.EXT_TASKFILE.ToString())
            {
                work = new Task(record.GetFilePath(), string.Empty, TaskTypes.AAE_Recorder, TaskOpenModes.Information);
            }
            else if (Path.GetExtension(record.GetFilePath()).ToString() == EnvironmentVariables.EXT_BOT_TASKFILE.ToString())
            {
                work = new Task(record.GetFilePath(), string.Empty, TaskTypes.AAE_Bot, TaskOpenModes.Information);
            }
            else
            {
                work = new Task(record.GetFilePath(), string.Empty, TaskTypes.AAE_Core, TaskOpenModes.Information);
            }
            work.Properties.Status = record.Status;

            work.Properties.RunDuration = record.GetRunDuration();

            // Convert.ToInt16 throws OverflowException for values outside the short range, such as
            // a priority of 40000, and that stops the save before SaveProperties runs.
            work.Properties.PriorityType = Convert.ToInt16(record.GetPriorityType());
            work.Properties.LastRunTime = record.LastRunTime;


            work.Properties.IsRunWithSimilerWindows = record.GetIsRunWithSimilarWindows();

            work.Properties.Description = record.Description;

            work.Properties.IsNotifyEMail = record.GetIsNotifyEmail();

            work.Properties.Schedule = record.Schedule;

            work.Properties.ReplaySpeedType = record.GetReplaySpeedType();

            work.Properties.RepeatType = Convert.ToInt16(record.GetRepeatType());

            work.Properties.RepeatTimes = record.GetRepeatTimes();

            work.Properties.RepeatInterval = record.GetRepeatInterval();

            work.Properties.PlayModeType = Convert.ToInt16(record.GetPlayModeType());

            work.Properties.IsStealthMode = record.GetIsStealthMode();

            work.Properties.IsRepeatOnError = record.GetIsRepeatOnError();

            work.Properties.IsNumLockOn = record.GetIsNumLockOn();

            work.Properties.IsCapsLockOn = record.GetIsCapsLockOn();

            work.Properties.IsBlockKeystroke = record.GetIsBlockKeystroke();

            work.Properties.HotKey = record.HotKey;

            work.Properties.Email = record.Email;

            // After the save, the file's write time is read back from disk into this instance's
            // last-modified field as DateTime.ToString text.
            work.SaveProperties();

            this.SetLastModified(System.IO.File.GetLastWriteTime(record.GetFilePath()).ToString());
        }

        /// <summary>
        /// Keeps the bot entry store in step with the record. A missing entry is created and saved
        /// under the relative path, and an existing one is updated in place; both branches copy the
        /// same fields.
        /// </summary>
        private void SaveBotProperty(TaskRecord record)
        {
            Property property = Property.LoadEntry(Automation.Common.Routines.ConvertToRelativePath(record.GetFilePath()), false);
            if (property == null)
            {
                property = new Property();
                property.RelatvitePath = Automation.Common.Routines.ConvertToRelativePath(record.GetFilePath());
                property.LastRunTime = record.LastRunTime;
                property.Status = record.Status;
                property.Description = record.Description;
                property.IsSendEmail = record.GetIsNotifyEmail();
                property.Email = record.Email;
                // A single repeat-on-error flag feeds both IsTimeBetReps and IsUponErrorContinue.
                property.IsTimeBetReps = record.GetIsRepeatOnError();
                property.IsUponErrorContinue = record.GetIsRepeatOnError();
                property.IsRunWithSimilarWindow = record.GetIsRunWithSimilarWindows();
                property.RepeatMode = record.GetRepeatType();
                property.RepeatTimes = record.GetRepeatTimes();
                property.TimeBetRepsInterval = record.GetRepeatInterval();
                property.ReplaySpeed = record.GetReplaySpeedType();
                // Counters are narrowed with Convert.ToInt16, so a count above 32767 throws
                // OverflowException and the entry is not written.
                property.TotalClick = Convert.ToInt16(record.GetTotalClicks());
                property.TotalMouseClick = Convert.ToInt16(record.GetTotalMouseClicks());
                property.TotalKeyStrock = Convert.ToInt16(record.GetTotalKeystrokes());
                property.CreateAt = record.GetCreated();
                property.SaveEntry(Automation.Common.Routines.ConvertToRelativePath(record.GetFilePath()));
            }
            else
            {
                property.RelatvitePath = Automation.Common.Routines.ConvertToRelativePath(record.GetFilePath());
                property.LastRunTime = record.LastRunTime;
                property.Status = record.Status;
                property.Description = record.Description;
                property.IsSendEmail = record.GetIsNotifyEmail();
                property.Email = record.Email;
                property.IsTimeBetReps = record.GetIsRepeatOnError();
                property.IsUponErrorContinue = record.GetIsRepeatOnError();
                property.IsRunWithSimilarWindow = record.GetIsRunWithSimilarWindows();
                property.RepeatMode = record.GetRepeatType();
                property.RepeatTimes = record.GetRepeatTimes();
                property.TimeBetRepsInterval = record.GetRepeatInterval();
                property.ReplaySpeed = record.GetReplaySpeedType();
                property.TotalClick = Convert.ToInt16(record.GetTotalClicks());
                property.TotalMouseClick = Convert.ToInt16(record.GetTotalMouseClicks());
                property.TotalKeyStrock = Convert.ToInt16(record.GetTotalKeystrokes());
                property.CreateAt = record.GetCreated();
                property.UpdateEntry();
            }
        }

        /// <summary>
        /// Writes the report file's text properties from record, with Close in finally and the
        /// exception rethrown as in the loader. bool.ToString yields "True" or "False", which the
        /// loader's case-insensitive checks read back.
        /// </summary>
        private void SaveReportProperty(TaskRecord record)
        {
            ReportFile repPort = new ReportFile(record.GetFilePath());
            try
            {

                repPort.Properties.Status = record.Status;

                repPort.Properties.Schedule = record.Schedule;

                repPort.Properties.LastRunTime = record.LastRunTime;

                repPort.Properties.LastModified = record.GetLastModified();

                repPort.Properties.IsNotifyEmail = record.GetIsNotifyEmail().ToString();

                repPort.Properties.FileSize = record.GetFileSize().ToString();

                repPort.Properties.Email = record.Email;

                repPort.Properties.Description = record.Description;

                repPort.Properties.Created = record.GetCreated();

                // Mirrors the loader's mapping, so the similar-windows field travels back into
                // OnReportDashBoard.
                if (record.GetIsRunWithSimilarWindows() == false)
                {
                    repPort.Properties.OnReportDashBoard = "False";
                }
                else
                {
                    repPort.Properties.OnReportDashBoard = "True";
                }

                repPort.Save();
            }
            catch
            {
                throw;
            }
            finally
            {
                repPort.Close();
            }
        }
        /// <summary>
        /// The gate and the kind of file come from this instance (its active flag, previous path
        /// and current path), while the save routines take path and values from record. If the
        /// previous path equals record's path, no write happens even when the record is active.
        /// </summary>
        public void SaveToFile(TaskRecord record)
        {
            // Only do save if the work is checked
            if (this.task_checked
                && this.previous_file_path != record.GetFilePath())
            {
                // The kind is chosen as OpenFile chooses it, except that paths which are neither
                // task, bot nor report have no branch and are never written.
                string ext = Path.GetExtension(this.task_full_path);
                if (Automation.Core.CommonFiles.FileRegister.IsTaskFile(this.task_full_path))
                {
                    this.SaveTaskProperty(record);
                }
                else if (Automation.Core.CommonFiles.FileRegister.IsBotFile(this.task_full_path))
                {
                    this.SaveBotProperty(record);
                }
                else if (ext == Automation.Core.CommonFiles.FileRegister.EXT_REPORTFILE)
                {
                    this.SaveReportProperty(record);
                }
            }
        }
    }
}
