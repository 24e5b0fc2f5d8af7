/*
 * Builds the sorted rows that describe saved triggers, and holds a few small handlers for focus,
 * help and disposal. GetTriggerDetails reads the trigger collection for a folder and checks each
 * item's exact runtime type. Each known type gets a readable action sentence. Items that are
 * skipped or of an unknown type leave empty slots, which the final filter drops before the rows
 * are sorted by type and then by action text. Errors are logged instead of thrown, so callers must
 * handle a null or partly filled result.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Automation.Common;
using Automation.EventWatcherLibrary;
using Automation.EventWatcherLibrary.Triggers;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using Automation.Util;
using System.ServiceProcess;
using TALRETRA.CustomControls;

namespace TALRETRA.Main.UserControls
{
    public partial class TriggerUIControl : UserControl
    {
        #region GetTriggerDetails

        /// <summary>
        /// Returns null when the collection is null or empty, or when an exception is thrown before
        /// the array is created. The PublicFolder parameter is used only for the first lookup and
        /// is then reused to hold each trigger's TaskPath, which becomes the row's FileName.
        /// </summary>
        private TriggerDetails[] GetTriggerDetails(string PublicFolder)
        {
            TriggerDetails[] triggerColl = null;
            try
            {
                ITrigger[] fileColl = triggers.GetCollection(PublicFolder);
                if (fileColl != null && fileColl.Length > 0)
                {
                    string triggerID, triggerType, triggerAction;
                    // These values are reset on every pass of the loop, so a value left from a
                    // previous trigger is never carried into the next row.
                    triggerType = triggerAction = triggerID = string.Empty;
                    bool Isenabled;
                    // i is the index of the last row written, so rows are packed from slot 0 no
                    // matter how many items were skipped before them.
                    int i = -1;
                    // The array is sized for every item in the collection; slots that are never
                    // filled stay as default entries until the filter below removes them.
                    triggerColl = new TriggerDetails[fileColl.Length];
                    for (int j = 0; j < fileColl.Length; j++)
                    {
                        triggerID = fileColl[j].Id;
                        // Removes every occurrence of "Trigger" from the class name, so
                        // WindowTrigger becomes "Window".
                        triggerType = fileColl[j].GetType().Name.Replace("Trigger", string.Empty);
                        triggerAction = string.Empty;
                        Isenabled = fileColl[j].Enabled;

                        // The type check uses exact type equality rather than "is", so a subclass
                        // of any of these types falls through to the final else and is left out.
                        if (fileColl[j].GetType().Equals(typeof(WindowTrigger)))
                        {
                            WindowTrigger _workflow = (WindowTrigger)fileColl[j];
                            // The collection was already fetched, so overwriting the parameter
                            // here does not change which folder was read.
                            PublicFolder = ((ITrigger)_workflow).TaskPath;
                            triggerAction = "On Window " + _workflow.WindowTitle + " ";
                            switch (_workflow.Action)
                            {
                                case Actions.OnCreate:
                                    triggerAction += "opens run the file";
                                    break;
                                case Actions.OnExit:
                                    triggerAction += "closes the trigger will be removed from system";
                                    break;
                            }
                        }
                        else if (fileColl[j].GetType().Equals(typeof(FileTrigger)))
                        {
                            FileTrigger _workflow = (FileTrigger)fileColl[j];
                            PublicFolder = ((ITrigger)_workflow).TaskPath;
                            triggerAction = "On File " + _workflow.FilePath + " ";
                            switch (_workflow.Action)
                            {
                                case FileActions.NoAction:
                                    triggerAction += "no action required";
                                    break;
                                case FileActions.OnCreate:
                                    triggerAction += "run the associated file";
                                    break;
                                case FileActions.OnDelete:
                                    triggerAction += "the associated trigger will be removed from system";
                                    break;
                                case FileActions.OnModify:
                                    triggerAction += "run the associated file";
                                    break;
                            }
                        }
                        else if (fileColl[j].GetType().Equals(typeof(FolderTrigger)))
                        {
                            FolderTrigger _workflow = (FolderTrigger)fileColl[j];
                            PublicFolder = ((ITrigger)_workflow).TaskPath;
                            triggerAction = "On Folder " + _workflow.FolderPath + " ";
                            // Some cases replace the whole string and others append to the prefix
                            // set above. For folder X with OnCreate, the result is "On Folder X
                            // run the associated file", with two spaces because both pieces add
                            // one.
                            switch (_workflow.Action)
                            {
                                case FolderActions.NoAction:
                                    triggerAction = "On Folder " + _workflow.FolderPath + " " + " no action required";
                                    break;
                                case FolderActions.OnCreate:
                                    triggerAction = "On Folder " + _workflow.FolderPath + " " + " run the associated file";
                                    break;
                                case FolderActions.OnDelete:
                                    triggerAction = "On Folder " + _workflow.FolderPath + " " + " the associated trigger will be removed";
                                    break;
                                case FolderActions.OnModify:
                                    triggerAction += "file size of ";
                                    break;
                                case FolderActions.Renamed:
                                    triggerAction += "file count of ";
                                    break;
                                case FolderActions.CreatedOrModified:
                                    triggerAction += "file count of ";
                                    break;
                                case FolderActions.CreatedOrModifiedWithNoFiles:
                                    triggerAction += "file count of ";
                                    break;
                            }
                            // The sub-folder note is appended after the switch, so it applies to
                            // every folder action. For example, OnCreate with sub-folders on gives
                            // "On Folder X  run the associated file, (including sub-folder)".
                            if (_workflow.IsSubFolder)
                            {
                                triggerAction += ", (including sub-folder)";
                            }
                        }
                        else if (fileColl[j].GetType().Equals(typeof(PerformanceTrigger)))
                        {
                            PerformanceTrigger _workflow = (PerformanceTrigger)fileColl[j];
                            PublicFolder = ((ITrigger)_workflow).TaskPath;
                            // This stays empty for FreePhysicalMemory, so that category shows the
                            // bare number with no unit.
                            string operatorTypeString = "";
                            switch (_workflow.Category)
                            {
                                case PerformanceCategories.CPUUsage:
                                    triggerAction = "On CPU Usage Percentage ";
                                    operatorTypeString = " per second";
                                    break;
                                case PerformanceCategories.FreeDiskSpace:
                                    triggerAction = "On Free Disk Space of Drive " + _workflow.DriveName;
                                    operatorTypeString = " MB";
                                    break;
                                case PerformanceCategories.FreePhysicalMemory:
                                    triggerAction = "On Free Physical Memory";
                                    break;
                            }
                            switch (_workflow.Action)
                            {
                                case PerformaceActions.GoesAbove:
                                    triggerAction += " goes above ";
                                    break;
                                case PerformaceActions.GoesBellow:
                                    triggerAction += " goes below ";
                                    break;
                            }
                            // Value is appended through string concatenation. For CPUUsage with
                            // GoesAbove and Value 80, the result is "On CPU Usage Percentage  goes
                            // above 80 per second", with a double space from the two adjacent
                            // spaces.
                            triggerAction += _workflow.Value + operatorTypeString;
                        }
                        else if (fileColl[j].GetType().Equals(typeof(ProcessTrigger)))
                        {
                            ProcessTrigger _workflow = (ProcessTrigger)fileColl[j];
                            PublicFolder = ((ITrigger)_workflow).TaskPath;
                            triggerAction = "On Process " + _workflow.ProcessName + " ";
                            switch (_workflow.Action)
                            {
                                case Actions.OnCreate:
                                    triggerAction += "starts";
                                    break;
                                case Actions.OnExit:
                                    triggerAction += "ends";
                                    break;
                            }
                        }
                        else if (fileColl[j].GetType().Equals(typeof(ServiceTrigger)))
                        {
                            // When service triggers are not available, continue skips the row
                            // write, and the slot reserved for this item stays empty.
                            if (!GlobalMembers.IsServiceTriggerAvailable())
                                continue;
                            ServiceTrigger _workflow = (ServiceTrigger)fileColl[j];
                            PublicFolder = ((ITrigger)_workflow).TaskPath;
                            triggerAction = "on windows service " + _workflow.DisplayName + " ";
                            switch (_workflow.Action)
                            {
                                case ServiceActions.Paused:
                                    triggerAction += "gets paused";
                                    break;
                                case ServiceActions.Running:
                                    triggerAction += "starts";
                                    break;
                                case ServiceActions.Stopped:
                                    triggerAction += "stops";
                                    break;
                                case ServiceActions.All:
                                    triggerAction += "opearation invoked";
                                    break;
                            }
                        }
                        else if (fileColl[j].GetType().Equals(typeof(EmailTrigger)))
                        {
                            // Only the fixed prefix text is built for email triggers. No sender or
                            // other detail from the trigger is added.
                            if (GlobalMembers.IsEmailTriggerAvailable())
                            {
                                EmailTrigger _workflow = (EmailTrigger)fileColl[j];
                                PublicFolder = ((ITrigger)_workflow).TaskPath;
                                triggerAction = "On email received from ";
                            }
                            else
                                continue;
                        }
                        else
                        {
                            // Clearing the ID for an unrecognised type stops the write below,
                            // which leaves the slot empty for the filter.
                            triggerID = string.Empty;
                        }

                        // This is the single place rows are written, and it runs only for items
                        // that kept a non-empty ID.
                        if (!string.IsNullOrEmpty(triggerID))
                        {
                            i++;
                            triggerColl[i].TriggerId = triggerID;
                            triggerColl[i].TriggerType = triggerType;
                            triggerColl[i].Action = triggerAction;
                            // "File  : " is a fixed label, so FileName always starts with it,
                            // followed by the trigger's TaskPath.
                            triggerColl[i].FileName = "File  : " + PublicFolder;
                            triggerColl[i].IsEnabled = Isenabled;
                        }
                    }
                    // Because the array is created above, this check always passes here. The
                    // filter removes unfilled slots, and the sort orders rows by type name and
                    // then by action text using default string ordering.
                    if (triggerColl != null)
                    {
                        triggerColl = triggerColl.Where(f => string.IsNullOrEmpty(f.TriggerId) == false).OrderBy(f => f.TriggerType).ThenBy(f => f.Action).Select(f => f).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging the exception here means the method can return an array that is unsorted
                // and still has empty slots, if the failure happened partway through the loop.
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "", "", ex);
            }
            return triggerColl;
        }
        #endregion GetTriggerDetails

        /// <summary>
        /// Selects the trigger type combo and then moves input focus to it, so another part of the
        /// form can send the user straight to the type choice.
        /// </summary>
        public void SelectTriggerTypeCombo()
        {
            this.triggerTypeCombo.Select();
            this.triggerTypeCombo.Focus();
        }

        private void OnHelpClicked(object sender, EventArgs e)
        {
            // Opens the help page for folder modification triggers, passing fixed arguments along
            // with the page path.
            Routines.ShowHelp(89,false,0,"trigger\\Schedule_new_music_files_sync_trigger_for_folder_modifications.htm");
        }

        /// <summary>
        /// This is the usual WinForms dispose pattern: the designer's components are released only
        /// on an explicit dispose, and the base class is always called so the control's own handles
        /// are freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
