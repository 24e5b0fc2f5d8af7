/*
 * Fills the rows of a virtual list view on demand from the TaskFiles collection.
 * OnRetrieveVirtualItem picks a loader by file extension for entries not yet enabled. Each loader
 * copies metadata from a property profile, a report file, a task file or plain file-system data
 * into the entry, then enables it so later requests skip the reload. The row is then built from
 * ColumnKeys, which maps each column title to one field of the entry. ShowColumnSettings saves
 * current widths, lets the user edit the columns and rebuilds the list, and GetHotKeyForTask looks
 * up a task's first hot-key trigger.
 */
using static Automation.Core.Shared.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core;
using Automation.Core.CommonFiles.Report;
using Enum = System.Enum;
using Automation.Core.TaskModel;
using Automation.EventWatcherLibrary.Triggers;
using System.Diagnostics.PerformanceData;
using Helpers;
using TALRETRA.Main.Properties;

namespace TALRETRA.Main
{
    /// <summary>
    /// Contains all RETRIEVEITEM EVENTS in frmmain
    /// </summary>
    public partial class frmMain
    {
        #region Private Methods
        /// <summary>
        /// Set File Details According List view column
        /// </summary>
        /// <param name="indexValue"></param>
        private void LoadItemProperties(int indexValue)
        {
            // Any exception is logged and swallowed. If it happens before SetEnabled(true), the
            // entry stays not enabled and the next retrieval of this row runs the load again.
            try
            {
                // The profile is looked up by the path relative to the application folder. A null
                // result means no profile exists for this file yet.
                Property properties = Property.LoadEntry(Routines.ConvertToRelativePath(TaskFiles[indexValue].GetLabel()), false); //Get details from profile 
                if (properties == null)
                {
                    // Builds a profile with default values and saves it under the same relative
                    // path, so the next LoadEntry for this file finds it instead of returning
                    // null.
                    properties = new Property();
                    properties.RelatvitePath = Routines.ConvertToRelativePath(TaskFiles[indexValue].GetLabel()).ToString();
                    properties.IsSendEmail = false;
                    properties.Email = Resources.MSG_TaskFileVisibilityOnIncomingTrigger;
                    properties.IsTimeBetReps = false;
                    properties.IsUponErrorContinue = false;
                    properties.LastRunTime = "";
                    properties.RepeatMode = 0;
                    properties.RepeatTimes = "";
                    properties.Status = "";
                    properties.TimeBetRepsInterval = string.Empty;
                    properties.ReplaySpeed = (int)ReplaySpeedType.VeryFast;
                    properties.Description = string.Empty;
                    properties.Schedule = string.Empty;
                    properties.TotalMouseClick = 0;
                    properties.TotalKeyStrock = 0;
                    properties.TotalClick = 0;
                    properties.CreateAt = string.Empty;
                    properties.SaveEntry(Routines.ConvertToRelativePath(TaskFiles[indexValue].GetLabel()));

                }

                TaskFiles[indexValue].Description = properties.Description;
                // The repeat text is put together from resource fragments. For example, NTIMES
                // with RepeatTimes "3" gives REPEAT_NUMBER + "3" + REPEAT_TIMES. A RepeatMode
                // outside these four cases leaves Repeat unchanged.
                switch (properties.RepeatMode)
                {
                    case (int)RepeatValue.ONCE:
                        TaskFiles[indexValue].Repeat = Resources.REPEAT_NEVER;

                        break;

                    case (int)RepeatValue.NTIMES:
                        TaskFiles[indexValue].Repeat = Resources.REPEAT_NUMBER + properties.RepeatTimes + Resources.REPEAT_TIMES;
                        break;

                    case (int)RepeatValue.UNTIL_STOPPED:
                        TaskFiles[indexValue].Repeat = Resources.MSG_TaskRepeatForever;
                        break;

                    case (int)RepeatValue.AT:
                        TaskFiles[indexValue].Repeat = Resources.MSG_TaskRepeatAfter + properties.RepeatTimes + Resources.MSG_TaskMins;
                        break;
                }

                // Status goes into the CreatedBy slot, which the "File Status" column reads. Empty
                // and "NeverRun" both show as blank.
                if (string.IsNullOrEmpty(properties.Status) || properties.Status.Equals("NeverRun"))
                    TaskFiles[indexValue].SetCreatedBy(string.Empty);
                else
                    TaskFiles[indexValue].SetCreatedBy(properties.Status);

                // Last run time goes into the LastModified slot, which the "Last Run Time" column
                // reads. "00:00" counts as never run and shows as blank.
                if (string.IsNullOrEmpty(properties.LastRunTime) || properties.LastRunTime.Equals("00:00"))
                    TaskFiles[indexValue].SetLastModified(string.Empty);
                else
                    TaskFiles[indexValue].SetLastModified(properties.LastRunTime);

                TaskFiles[indexValue].Description = properties.Description;

                // The creation date goes into the Title slot, which the "Created At" column reads.
                // "None" shows as blank.
                if (string.IsNullOrEmpty(properties.CreateAt) || properties.CreateAt.Equals("None"))
                    TaskFiles[indexValue].SetTitle(string.Empty);
                else
                    TaskFiles[indexValue].SetTitle(properties.CreateAt);

                // Only the literal values 0, 1 and 2 are mapped to text. Any other ReplaySpeed
                // leaves the entry's ReplaySpeed as it was.
                switch (properties.ReplaySpeed)
                {
                    case 0:
                        TaskFiles[indexValue].ReplaySpeed = Resources.REPLAY_VERY_FAST;
                        break;
                    case 1:
                        TaskFiles[indexValue].ReplaySpeed = Resources.SNAPSHOT_REPLAY_SPEED_NORMAL;
                        break;
                    case 2:
                        TaskFiles[indexValue].ReplaySpeed = Resources.SNAPSHOT_REPLAY_SPEED_SLOW;
                        break;

                }

                // Enabling the entry stops OnRetrieveVirtualItem from calling a loader for this
                // row again.
                TaskFiles[indexValue].SetEnabled(true);

                //for file size
                FileInfo fileInfo = new FileInfo(TaskFiles[indexValue].GetLabel());
                if (fileInfo.Length > 0)
                {
                    // The size is shown in kilobytes. For example, 2560 bytes / 1024 = 2.5,
                    // formatted with DECIMAL_FORMAT and followed by the unit text. An empty file
                    // leaves the size column as it was.
                    decimal l = ((decimal)fileInfo.Length / 1024);
                    TaskFiles[indexValue].SetSource(l.ToString(Resources.DECIMAL_FORMAT) + Resources.FILE_SIZE_UNIT);
                }


                // The schedule description is stored in the Author slot, which the "Schedule"
                // column reads.
                TaskFiles[indexValue].SetAuthor(TALRETRA.Main.EventWatcher.ScheduleMethods.GetScheduleDescriptionByTaskPath(TaskFiles[indexValue].GetLabel()));


                TaskFiles[indexValue].SetLocked(false);
            }
            catch (Exception ex)
            {

                Log.Write(Log.Modules.Client, Log.LogTypes.Error, ex.Message, string.Empty, ex);

            }
        }

        /// <summary>
        /// Set information of frx file according to list view column.
        /// </summary>
        /// <param name="indexValue"></param>
        private void LoadReportItem(int indexValue)
        {
            // Declared outside the try so that both the success path and the catch block can close
            // the report.
            ReportFile file = null;
            try
            {
                file = new ReportFile(TaskFiles[indexValue].GetLabel());
                // When the report has no properties, nothing is set and the entry stays not
                // enabled. The report is then reopened on every retrieval of this row.
                if (file.Properties != null)
                {
                    TaskFiles[indexValue].Description = file.Properties.Description;

                    if (string.IsNullOrEmpty(file.Properties.Status) || file.Properties.Status.Equals("NeverRun"))
                        TaskFiles[indexValue].SetCreatedBy(string.Empty);
                    else
                        TaskFiles[indexValue].SetCreatedBy(file.Properties.Status);

                    if (string.IsNullOrEmpty(file.Properties.Created) || file.Properties.Created.Equals("None"))
                        TaskFiles[indexValue].SetTitle(string.Empty);
                    else
                        TaskFiles[indexValue].SetTitle(file.Properties.Created);

                    // For reports, the literal "Never Run" (with a space) marks a report that has
                    // not run. Profiles and tasks use "00:00" for this instead.
                    if (string.IsNullOrEmpty(file.Properties.LastRunTime) || file.Properties.LastRunTime.Equals("Never Run"))
                        TaskFiles[indexValue].SetLastModified(string.Empty);
                    else
                        TaskFiles[indexValue].SetLastModified(file.Properties.LastRunTime);

                    TaskFiles[indexValue].Description = file.Properties.Description;

                    FileInfo fileInfo = new FileInfo(TaskFiles[indexValue].GetLabel());
                    if (fileInfo.Length > 0)
                    {
                        decimal l = ((decimal)fileInfo.Length / 1024);
                        // The report size uses the DECIMAL_FILE_UNIT resource as its unit text,
                        // not FILE_SIZE_UNIT.
                        TaskFiles[indexValue].SetSource(l.ToString(Resources.DECIMAL_FORMAT) + Resources.DECIMAL_FILE_UNIT);
                    }


                    TaskFiles[indexValue].SetAuthor(TALRETRA.Main.EventWatcher.ScheduleMethods.GetScheduleDescriptionByTaskPath(TaskFiles[indexValue].GetLabel()));
                    // Reports carry no repeat setting, so they always show the never-repeat text.
                    // The type slot, read as "DSA Name", gets the SPEED_NORMAL resource text.
                    TaskFiles[indexValue].Repeat = Resources.MSG_TaskRepeatNever;
                    TaskFiles[indexValue].SetEnabled(true);
                    TaskFiles[indexValue].SetLocked(false);
                    TaskFiles[indexValue].SetVersion(Resources.SPEED_NORMAL);
                }
                // Closes the report on the normal path, whether or not it had properties.
                if (file != null)
                    file.Close();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, ex.Message, string.Empty, ex);
                // Closes the report on the failure path too, if it was constructed before the
                // exception.
                if (file != null)
                    file.Close();
            }
        }

        /// <summary>
        /// Fill non bot file details
        /// </summary>
        /// <param name="indexValue"></param>
        private void LoadFileItem(int indexValue)
        {
            // Used for files with no recognised extension. Only file-system data is shown, and
            // every metadata field is reset to empty or zero so that values from an earlier load
            // do not remain.
            try
            {
                FileInfo fileInfo = new FileInfo(TaskFiles[indexValue].GetLabel());
                String fileName = Path.GetFileName(TaskFiles[indexValue].GetLabel());
                TaskFiles[indexValue].FileName = fileName;
                FileTypeResolver fileTypeResolver = new FileTypeResolver();
                // The file-type description from FileTypeResolver goes into the Version slot,
                // which the "DSA Name" column shows.
                TaskFiles[indexValue].SetVersion(fileTypeResolver.GetFileTypeDescription(TaskFiles[indexValue].GetLabel()));
                TaskFiles[indexValue].Repeat = Resources.MSG_TaskRepeatNever;
                TaskFiles[indexValue].SetCreatedBy(string.Empty);
                TaskFiles[indexValue].SetLastModified(string.Empty);
                TaskFiles[indexValue].Description = string.Empty;
                // The creation time is formatted with DateTime.ToString, so it follows the current
                // culture.
                TaskFiles[indexValue].SetTitle(fileInfo.CreationTime.ToString());
                TaskFiles[indexValue].SetCategory(string.Empty);
                // A sort order of 0 makes the "Total Click" column show "0".
                TaskFiles[indexValue].SetSortOrder(0);
                TaskFiles[indexValue].ReplaySpeed = string.Empty;
                TaskFiles[indexValue].HotKey = "";
                TaskFiles[indexValue].SetAuthor(string.Empty);
                TaskFiles[indexValue].SetEnabled(true);
                TaskFiles[indexValue].SetLocked(false);

                decimal l;
                // Same kilobyte conversion as in LoadItemProperties. A zero-length file leaves the
                // size column untouched.
                if (fileInfo.Length > 0)
                {
                    l = ((decimal)fileInfo.Length / 1024);
                    TaskFiles[indexValue].SetSource(l.ToString(Resources.DECIMAL_FORMAT) + Resources.FILE_SIZE_UNIT);
                }
            }
            catch (Exception ex)
            {

                Log.Write(Log.Modules.Client, Log.LogTypes.Error, ex.Message, string.Empty, ex);

            }
        }


        /// <summary>
        /// Set file details and icon according to Column in list view
        /// </summary>
        /// <param name="indexValue"></param>        
        private void LoadTaskItem(int indexValue)
        {
            try
            {
                // The file is opened as a Task in TaskInfo mode. Whether it loaded is judged by
                // LastErrorMessage further down, not by an exception.
                Task task = new Task(TaskFiles[indexValue].GetLabel(), TaskOpenModes.TaskInfo);
                string fileName = Path.GetFileName(TaskFiles[indexValue].GetLabel());
                TaskFiles[indexValue].FileName = fileName;
                // The extension is lower-cased so the match ignores case. Known extensions get a
                // fixed DSAName label, and any other extension gets the FileTypeResolver
                // description.
                switch (Path.GetExtension(TaskFiles[indexValue].GetLabel()).ToLower())
                {
                    case ".frx":
                        {
                            TaskFiles[indexValue].SetVersion(DSAName.Custom);
                            break;
                        }
                    case ".taif":
                        {
                            TaskFiles[indexValue].SetVersion(DSAName.TaskImportFile);
                            break;
                        }
                    case ".wax":
                        {
                            TaskFiles[indexValue].SetVersion(DSAName.CommandFile);
                            break;
                        }
                    case ".tquix":
                        {
                            TaskFiles[indexValue].SetVersion(DSAName.TaskQueueFile);
                            break;
                        }
                    default:
                        {
                            FileTypeResolver fileTypeResolver = new FileTypeResolver();
                            TaskFiles[indexValue].SetVersion(fileTypeResolver.GetFileTypeDescription(TaskFiles[indexValue].GetLabel()));
                            break;
                        }
                }

                // This runs after the switch, so the task-file extension overrides whatever label
                // the switch chose.
                if (Path.GetExtension(TaskFiles[indexValue].GetLabel()).ToLower() == EnvironmentVariables.EXT_TASKFILE)
                {
                    TaskFiles[indexValue].SetVersion(DSAName.DSAName);
                }
                // Properties are read only when opening the task produced no error message.
                if (string.IsNullOrEmpty(task.LastErrorMessage))
                {
                    // Uses the same repeat-text mapping as LoadItemProperties, read from
                    // RepeatType. Unmatched values leave Repeat unchanged.
                    switch (task.Properties.RepeatType)
                    {
                        case (int)RepeatValue.ONCE:
                            TaskFiles[indexValue].Repeat = Resources.REPEAT_NEVER;

                            break;

                        case (int)RepeatValue.NTIMES:
                            TaskFiles[indexValue].Repeat = Resources.REPEAT_NUMBER + task.Properties.RepeatTimes + Resources.REPEAT_TIMES;
                            break;

                        case (int)RepeatValue.UNTIL_STOPPED:
                            TaskFiles[indexValue].Repeat = Resources.MSG_TaskRepeatForever;
                            break;

                        case (int)RepeatValue.AT:
                            TaskFiles[indexValue].Repeat = Resources.MSG_TaskRepeatAfter + task.Properties.RepeatTimes + Resources.MSG_TaskMins;
                            break;
                    }

                    if (string.IsNullOrEmpty(task.Properties.Status) || task.Properties.Status.Equals("NeverRun"))
                        TaskFiles[indexValue].SetCreatedBy(string.Empty);
                    else
                        TaskFiles[indexValue].SetCreatedBy(task.Properties.Status);

                    if (string.IsNullOrEmpty(task.Properties.LastRunTime) || task.Properties.LastRunTime.Equals("00:00"))
                        TaskFiles[indexValue].SetLastModified(string.Empty);
                    else
                        TaskFiles[indexValue].SetLastModified(task.Properties.LastRunTime.ToString());

                    TaskFiles[indexValue].Description = task.Properties.Description;
                    if (string.IsNullOrEmpty(task.Properties.Created) || task.Properties.Created.Equals("None"))
                        TaskFiles[indexValue].SetTitle(string.Empty);
                    else
                        TaskFiles[indexValue].SetTitle(task.Properties.Created);
                    // Run duration goes into the Category slot ("Duration Of File"). Total clicks
                    // go into SortOrder ("Total Click").
                    TaskFiles[indexValue].SetCategory(task.Properties.RunDuration);
                    TaskFiles[indexValue].SetSortOrder(task.Properties.TotalClicks);

                    //for file size
                    FileInfo fileInfo = new FileInfo(TaskFiles[indexValue].GetLabel());
                    if (fileInfo.Length > 0)
                    {
                        decimal l = ((decimal)fileInfo.Length / 1024);
                        TaskFiles[indexValue].SetSource(l.ToString(Resources.DECIMAL_FORMAT) + Resources.FILE_SIZE_UNIT);
                    }

                    // Here the cases use the ReplaySpeedType enum values. A speed outside the
                    // three cases leaves ReplaySpeed as it was.
                    switch (task.Properties.ReplaySpeedType)
                    {
                        case (int)ReplaySpeedType.VeryFast:
                            TaskFiles[indexValue].ReplaySpeed = Resources.REPLAY_VERY_FAST;
                            break;
                        case (int)ReplaySpeedType.Normal:
                            TaskFiles[indexValue].ReplaySpeed = Resources.SNAPSHOT_REPLAY_SPEED_NORMAL;
                            break;
                        case (int)ReplaySpeedType.Slow:
                            TaskFiles[indexValue].ReplaySpeed = Resources.SNAPSHOT_REPLAY_SPEED_SLOW;
                            break;
                    }

                    // The hot key comes from the trigger collection rather than from the task
                    // file. It is empty when no hot-key trigger exists.
                    TaskFiles[indexValue].HotKey = GetHotKeyForTask(TaskFiles[indexValue].GetLabel());
                    TaskFiles[indexValue].SetAuthor(TALRETRA.Main.EventWatcher.ScheduleMethods.GetScheduleDescriptionByTaskPath(TaskFiles[indexValue].GetLabel()));
                    TaskFiles[indexValue].SetEnabled(true);
                    TaskFiles[indexValue].SetLocked(false);
                    // Releases the task once all of its fields have been copied into the entry.
                    task.Close();
                }
                else
                {
                    // When the task reports an error, the row is marked locked but still enabled.
                    // It is not reopened on later retrievals, and its other fields keep their
                    // earlier values.
                    TaskFiles[indexValue].SetLocked(true);
                    TaskFiles[indexValue].SetEnabled(true);
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, e.Message, string.Empty, e);
            }
        }

        /// <summary>
        /// Retrieve Event for List view to show information
        /// </summary>
        /// <param name="sender"> Contains reference of current object </param>
        /// <param name="e"> event </param>
        private void OnRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Returns without filling the item when the index is negative, TaskFiles is missing,
            // or TaskFiles.Count differs from the list's item count. These checks stop an index
            // that is valid for one collection from being used on the other.
            if (e.ItemIndex < 0)
                return;
            if (TaskFiles == null)
                return;
            if (TaskFiles.Count != taskListView.Items.Count)
                return;

            // Loading is lazy. The per-type loader runs only for entries not yet enabled, which in
            // practice is the first time a row is drawn.
            if (!TaskFiles[e.ItemIndex].GetEnabled())
            {
                // The loader is chosen by the extension of FileName, compared in lower case. Bot,
                // report-property and macro files read a profile, DSA reports read a report file,
                // and DSA, task and task-import files open a Task. Everything else gets
                // file-system data only.
                if (Path.GetExtension(TaskFiles[e.ItemIndex].FileName).ToLower().Equals(EnvironmentVariables.EXT_BOTFILE)
                    || Path.GetExtension(TaskFiles[e.ItemIndex].FileName).ToLower().Equals(EnvironmentVariables.EXT_REPORTFILE)
                    || Path.GetExtension(TaskFiles[e.ItemIndex].FileName).ToLower().Equals(EnvironmentVariables.EXT_MACROFILE))
                {
                    LoadItemProperties(e.ItemIndex);
                }
                else if (Path.GetExtension(TaskFiles[e.ItemIndex].FileName).ToLower().Equals(EnvironmentVariables.EXT_DSA_REPORT))
                {
                    LoadReportItem(e.ItemIndex);
                }
                else if (Path.GetExtension(TaskFiles[e.ItemIndex].FileName).ToLower().Equals(EnvironmentVariables.EXT_DSAFILE)
                    || Path.GetExtension(TaskFiles[e.ItemIndex].FileName).ToLower().Equals(EnvironmentVariables.EXT_TASKFILE)
                    || Path.GetExtension(TaskFiles[e.ItemIndex].FileName).ToLower().Equals(EnvironmentVariables.EXT_TASKIMPORT_FILE))
                {
                    LoadTaskItem(e.ItemIndex);
                }
                else
                {
                    LoadFileItem(e.ItemIndex);
                }
            }

            // Columns are loaded on first use if ColumnKeys is still empty.
            if (ColumnKeys.Length == 0)
            {
                LoadTaskListColumns();
            }
            // Reuses the item supplied by the list view when there is one, otherwise creates it.
            // In both cases the main text is the file name.
            if ((e.Item == null))
            {
                e.Item = new ListViewItem(TaskFiles[e.ItemIndex].FileName);
            }
            else
            {
                e.Item.Text = TaskFiles[e.ItemIndex].FileName;
            }

            // ColumnKeys[0] is the item's main text, so the loop starts at key 1 and adds one
            // subitem for each remaining column. For example, keys {"File Name","Repeat","File
            // Size"} add subitems for Repeat and File Size. A title not listed below adds no
            // subitem.
            for (int i = 0; i < ColumnKeys.Length - 1; i++)
            {
                switch (ColumnKeys[i + 1])
                {
                    case "File Name":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].FileName);
                        break;

                    case "DSA Name":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].GetVersion());
                        break;

                    case "Repeat":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].Repeat);
                        break;

                    case "File Status":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].GetCreatedBy());
                        break;

                    case "Last Run Time":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].GetLastModified());
                        break;

                    case "Description":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].Description);
                        break;

                    case "Created At":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].GetTitle());
                        break;

                    case "Duration Of File":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].GetCategory());
                        break;

                    case "Total Click":
                        e.Item.SubItems.Add(Convert.ToString(TaskFiles[e.ItemIndex].GetSortOrder()));
                        break;

                    case "File Size":
                        e.Item.SubItems.Add(Convert.ToString(TaskFiles[e.ItemIndex].GetSource()));
                        break;
                    case "Replay Speed":
                        e.Item.SubItems.Add(Convert.ToString(TaskFiles[e.ItemIndex].ReplaySpeed));
                        break;

                    case "Hot Key":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].HotKey);
                        break;

                    case "Schedule":
                        e.Item.SubItems.Add(TaskFiles[e.ItemIndex].GetAuthor());
                        break;
                }
            }
        }


        /// <summary>
        /// Customize column 
        /// </summary>
        /// <param name="sender"> Contains reference of current object </param>
        /// <param name="e">event</param>
        private void ShowColumnSettings(object sender, EventArgs e)
        {
            try
            {
                // Each list entry has the form "title|width@rest". The width is replaced with the
                // current on-screen width of the matching column. For example, "Repeat|120@1" with
                // a column 150 wide becomes "Repeat|150@1".
                List<string> colurmList = new List<string>();
                DisplayColumns displayColumns = new DisplayColumns();
                colurmList = displayColumns.GetColurmList();
                for (int j = 0; j < colurmList.Count; j++)
                {
                    // An entry without "|" makes Substring throw. The exception is logged by the
                    // catch block and the dialog is not shown.
                    searchText = colurmList[j].Substring(0, colurmList[j].IndexOf("|"));
                    for (int i = 0; i < taskListView.Columns.Count; i++)
                    {
                        if (taskListView.Columns[i].Text.Equals(searchText))
                        {
                            string[] t1 = colurmList[j].Trim().Split('|');
                            string[] t2 = t1[1].Trim().Split('@');
                            t2[0] = taskListView.Columns[i].Width.ToString();
                            colurmList[j] = t1[0] + "|" + t2[0] + "@" + t2[1];
                            break;
                        }
                    }
                }
                // The dialog is disposed by the using block. When BtnCancelFlag is false after it
                // closes, the method returns and the list is not rebuilt.
                using (frmColumn frmColumn = new frmColumn(colurmList))
                {
                    frmColumn.ShowDialog();
                    if (!frmColumn.BtnCancelFlag)
                    {
                        return;
                    }
                }
                // The virtual size is set to zero before the columns are replaced, then restored
                // to TaskFiles.Count, so rows are requested again against the new ColumnKeys. The
                // saved widths are applied afterwards.
                taskListView.VirtualListSize = 0;
                LoadTaskListColumns();
                taskListView.VirtualListSize = TaskFiles.Count;
                SetListViewColumnWidth();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, ex.Message, string.Empty, ex);
            }

        }

        /// <summary>
        /// Retrieve hotkey for an automation.
        /// </summary>
        /// <param name="taskFilePath"> Automation file path. </param>
        /// <returns> hotkeyString. </returns>
        public string GetHotKeyForTask(string taskFilePath)
        {
            // The empty string is returned for an empty path, missing triggers, no hot-key
            // trigger, or any error.
            string result = string.Empty;

            try
            {                
                if (string.IsNullOrEmpty(taskFilePath) || triggers == null)
                    return result;
                string appPath = Routines.GetApplicationPath();
                // Strips the application folder plus one separator character. For example, app
                // path "C:\App" and "C:\App\Tasks\a.x" give "Tasks\a.x". A path shorter than the
                // application path makes Substring throw, which is logged and returns empty.
                string relFilePath = taskFilePath.Substring(appPath.Length + 1);
                ITrigger[] triggersHK = triggers.GetCollection(TriggerType.HotKey, relFilePath);
                if (triggersHK != null && triggersHK.Length > 0)
                {
                    // Only the first hot-key trigger registered for the file is used.
                    HotKeyTrigger keyTrigger = (HotKeyTrigger)triggersHK[0];
                    return keyTrigger.Key;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, string.Empty, string.Empty, ex);
            }
            return result;
        }
        #endregion
    }
}
