/*
 * Shows every stored trigger in a checkable list with task, type and description columns, and lets
 * the user add, edit, delete, enable or disable triggers. On load a TriggerCollection is created
 * and BindListView rebuilds the rows from it, removing triggers whose task file no longer exists;
 * each row's Tag carries the trigger Id, which the edit, delete and enable handlers pass back to
 * the collection. Three flags (isLoading, isBinding, isUpdatingCheckAll) are set around code that
 * changes check boxes itself, so the check handlers can tell those changes apart from user clicks.
 * Enable, disable and delete results are written to the system log through SetValuesToWriteSysLog.
 */
namespace TALRETRA.Main
{
    #region Imports
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using Automation.Common;
    using SystemLog = Automation.Common.SystemLog;
    using Automation.EventWatcherLibrary;
    using Automation.EventWatcherLibrary.Triggers;
    using Automation.Resources;
    using Automation.Util;
    using System.Linq;
    using TALRETRA.Main.EventWatcher;
    #endregion

    /// <summary>
    /// This form shows all the configured triggers.
    /// </summary>
    public class frmTriggerManager : TALRETRA.CustomControls.AAForm
    {
        /// <summary>
        /// Created in the Load handler; every handler reads and changes triggers through it, so
        /// none of them can work before Load has run.
        /// </summary>
        private TriggerCollection triggerCollection;
        /// <summary>
        /// True during the Load setup; chkAll_CheckedChanged and lstTriggers_ItemCheck do nothing
        /// while it is set.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Set while the form assigns chkAll.Checked or item check states itself, so the check
        /// handlers skip their prompts and collection calls; each place that sets it clears it
        /// again afterwards.
        /// </summary>
        private bool isUpdatingCheckAll;
        /// <summary>
        /// True while BindListView rebuilds the rows, so lstTriggers_ItemCheck ignores any check
        /// events raised by adding checked rows.
        /// </summary>
        private bool isBinding;
        /// <summary>
        /// Handed to the add dialog as its starting task path; empty unless the caller sets it
        /// before showing the form.
        /// </summary>
        public string DefaultTaskPath;
        /// <summary>
        /// Column used by the last sort, or -1 before the first sort; lstTriggers_ColumnClick
        /// compares it with the clicked column.
        /// </summary>
        private int sortColumn;

        private System.ComponentModel.IContainer components;
        private TALRETRA.CustomControls.AAPanel pnlTriggers;
        private TALRETRA.CustomControls.AAHeaderPanel hdrTriggerManager;
        private TALRETRA.CustomControls.AACommandButton aacbCancel;
        private TALRETRA.CustomControls.AAImageButton aaibDelete;
        private TALRETRA.CustomControls.AAImageButton aaibEdit;
        private TALRETRA.CustomControls.AAImageButton aaibAdd;
        private CheckBox chkAll;
        private CustomCheckedListView lstTriggers;
        private ColumnHeader colTask;
        private ColumnHeader colType;
        private ColumnHeader colDescription;

        public frmTriggerManager()
        {
            DefaultTaskPath = string.Empty;
            sortColumn = -1;
            InitializeComponent();
        }

        private void frmTriggerManager_Load(object sender, EventArgs e)
        {
            try
            {
                // KeyPreview lets the form's KeyDown handler see keys before the focused control
                // does, so the F2Support handler runs wherever focus is.
                this.KeyPreview = true;
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(Automation.Util.F2Support.ShowHelpOnKeyDown);
                // Set before BindListView so that the chkAll changes made while binding are not
                // handled as user actions.
                isLoading = true;
                isUpdatingCheckAll = false;

                this.Icon = Routines.GetWindowIcon();
                // Must exist before BindListView, which reads the collection.
                triggerCollection = new TriggerCollection();

                BindListView();

                // Pressing Escape now acts as a click on aacbCancel, which closes the form.
                this.CancelButton = aacbCancel;

                // Initial sort on column 1 (the type column); recording it means a first click on
                // that same column passes false as the last sort argument.
                CommonMethods.SortDateTimeListByColumn(lstTriggers, 1, true, true);
                sortColumn = 1; //For sorting by this column

                // Handlers are attached only after the first bind and sort, so filling and sorting
                // the rows does not run them.
                lstTriggers.ItemCheck += new ItemCheckEventHandler(lstTriggers_ItemCheck);
                lstTriggers.ColumnClick += new ColumnClickEventHandler(lstTriggers_ColumnClick);
                lstTriggers.SelectedIndexChanged += new EventHandler(lstTriggers_SelectedIndexChanged);

                isLoading = false;

                //Set Images for all buttons
                aaibAdd.EnabledImage = Routines.GetImage(Resources2.StringTable.e1tGXC4dm57( 238754));
                aaibEdit.EnabledImage = Routines.GetImage(Resources2.StringTable.e1tGXC4dm57( 238792));
                // Disabled images show when BindListView or the delete handler disables the
                // buttons because the list is empty.
                aaibEdit.DisabledImage = Routines.GetImage(Resources2.StringTable.e1tGXC4dm57( 238832));
                aaibDelete.EnabledImage = Routines.GetImage(Resources2.StringTable.e1tGXC4dm57( 238874));
                aaibDelete.DisabledImage = Routines.GetImage(Resources2.StringTable.e1tGXC4dm57( 238918));

                //Select an item so that it is highlighted on first form load.
                if (lstTriggers.Items.Count > 0)
                {
                    // Nothing is selected yet, so SelectItem with no argument highlights the first
                    // row.
                    this.SelectItem();
                }
            }
            catch (Exception exp)
            {
                // Any failure during setup is logged and the form stays open in whatever state it
                // had reached.
                Log.Write(Log.Modules.AAStudio, Log.LogTypes.Exception, string.Empty, string.Empty, exp);
            }
        }

        /// <summary>
        /// Runs when the selection becomes empty while rows exist, for example after a click on
        /// blank space; the first row's focus is set and then cleared, so it ends up unfocused.
        /// </summary>
        private void lstTriggers_SelectedIndexChanged( object e, EventArgs i)
        {
            if (lstTriggers.SelectedIndices.Count == 0 && lstTriggers.Items.Count > 0)
            {
                lstTriggers.Items[ 0].Focused = true;
                lstTriggers.Items[ 0].Focused = false;
            }
        }

        private void lstTriggers_ColumnClick ( object e, ColumnClickEventArgs i)
        {
            // Example: after Load sortColumn is 1; clicking column 1 passes false, clicking column
            // 2 passes true and makes 2 the stored column.
            bool n = i.Column != sortColumn;

            CommonMethods.SortDateTimeListByColumn((ListView)e, i.Column, true, n);
            sortColumn = i.Column;
        }

        private void chkAll_CheckedChanged(object e, EventArgs i)
        {
            try
            {
                // Skipped during Load and when the form itself changes chkAll, including the
                // re-check below.
                if (!isLoading && !isUpdatingCheckAll)
                {
                    int c = lstTriggers.Items.Count;
                    string[] s = new string[c];
                    bool y = true;
                    // Confirmation is asked only when unchecking; answering No sets the flag and
                    // re-checks the box, so the nested CheckedChanged event returns at once, and
                    // y=false skips the bulk change.
                    if (!chkAll.Checked)
                    {
                        if (MessageBox.Show(Resources2.StringTable.e1tGXC4dm57( 238964), Resources2.StringTable.e1tGXC4dm57( 239040), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            y = false;
                            isUpdatingCheckAll = true;
                            chkAll.Checked = true;
                        }
                    }

                    // Held while the rows' check states are set, so lstTriggers_ItemCheck skips
                    // its per-row prompt and collection call for each row.
                    isUpdatingCheckAll = true;

                    if (y)
                    {
                        // Collects every row's Id from its Tag so the collection is updated in one
                        // ChangeEnableStatus call for all triggers.
                        for (int t = 0; t < c; t++)
                        {
                            s[t] = lstTriggers.Items[t].Tag.ToString();
                            lstTriggers.Items[t].Checked = chkAll.Checked;
                        }
                        string text = triggerCollection.ChangeEnableStatus(s, chkAll.Checked);

                        // A non-empty result is shown to the user appended to a message; an empty
                        // one leads to the log entry.
                        if (text != string.Empty && !string.IsNullOrEmpty(text))
                        {
                            MessageBox.Show(Resources2.StringTable.e1tGXC4dm57( 239086) + text, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            if (chkAll.Checked)
                            {
                                // Both paths are empty, so SetValuesToWriteSysLog takes its
                                // all-triggers branch, which sets main category 0 and uses the
                                // description alone.
                                SetValuesToWriteSysLog(string.Empty, string.Empty, Resources2.StringTable.e1tGXC4dm57( 239104), SystemLog.SysLogSubCat.eTriggerEnabled);
                            }
                            else
                            {
                                SetValuesToWriteSysLog(string.Empty, string.Empty, Resources2.StringTable.e1tGXC4dm57( 239146), SystemLog.SysLogSubCat.eTriggerDisabled);
                            }
                        }
                    }

                    isUpdatingCheckAll = false;
                }
            }

            catch (Exception exp)
            {
                Log.Write(Log.Modules.AAStudio, Log.LogTypes.Exception, string.Empty, string.Empty, exp);
            }
        }

        /// <summary>
        /// ItemCheck is raised before the row's checked state changes, so CheckedItems does not yet
        /// count this row, and setting NewValue back to CurrentValue cancels the change.
        /// </summary>
        private void lstTriggers_ItemCheck ( object e, ItemCheckEventArgs i)
        {
            try
            {
                if (!isLoading && (!isUpdatingCheckAll && !isBinding))
                {
                    bool n = i.NewValue == CheckState.Checked;
                    // Only disabling asks for confirmation; enabling goes straight to the
                    // collection.
                    if (!n && (MessageBox.Show(Resources2.StringTable.e1tGXC4dm57( 239190), UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
                    {
                        i.NewValue = i.CurrentValue;
                        return;
                    }
                    string[] text = new string[1];
                    // A single-element array holding this row's trigger Id, so the same
                    // ChangeEnableStatus call serves one trigger or all of them.
                    text[ 0] = lstTriggers.Items[ i.Index].Tag.ToString();
                    string text2 = triggerCollection.ChangeEnableStatus(text, n);

                    if (text2 != string.Empty && !string.IsNullOrEmpty(text2))
                    {
                        MessageBox.Show(Resources2.StringTable.e1tGXC4dm57( 239294) + text2, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A failed update reverts the check box, so the row keeps showing the
                        // collection's state.
                        i.NewValue = i.CurrentValue;
                        return;
                    }
                    else
                    {
                        // SubItems[2] is the description column and SubItems[0] the displayed task
                        // path; passing the path as RelPath with an empty FullPath sends
                        // SetValuesToWriteSysLog down its single-trigger branch.
                        string text3 = lstTriggers.Items[i.Index].SubItems[2].Text;
                        if (n)
                        {
                            SetValuesToWriteSysLog(string.Empty, lstTriggers.Items[i.Index].SubItems[0].Text, text3, SystemLog.SysLogSubCat.eTriggerEnabled);
                        }
                        else
                        {
                            SetValuesToWriteSysLog(string.Empty, lstTriggers.Items[i.Index].SubItems[0].Text, text3, SystemLog.SysLogSubCat.eTriggerDisabled);
                        }
                    }

                    isUpdatingCheckAll = true;
                    // The +1 stands for this row, which CheckedItems does not include yet.
                    // Example: 5 rows, 4 checked, user checks the fifth: 5 == 4+1 and n is true,
                    // so chkAll is checked; any uncheck clears chkAll.
                    if (lstTriggers.Items.Count == lstTriggers.CheckedItems.Count+1 && n!=false)
                    {
                        chkAll.Checked = true;
                    }
                    else
                    {
                        chkAll.Checked = false;
                    }

                    isUpdatingCheckAll = false;
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.AAStudio, Log.LogTypes.Exception, string.Empty, string.Empty, exp);
            }
        }

        private void btnCancel_Click( object e, EventArgs i)
        {
            Close();
        }

        private void btnAdd_Click(object e, EventArgs i)
        {
            // The dialog starts from DefaultTaskPath; a Yes result means a trigger was saved, and
            // its EditID then gives the new trigger's Id.
            frmAddUpdateTrigger v = new frmAddUpdateTrigger();
            v.DefaultTaskPath = DefaultTaskPath;
            if (v.ShowDialog() == DialogResult.Yes)
            {
                BindListView();
                // If the new Id is not in the rebuilt list, GetIndexFromID returns -1 and
                // SelectItem falls back to the current or first row.
                SelectItem(GetIndexFromID(v.EditID));
            }
            else
            {
                SelectItem();
            }

            // The dialog is disposed here because ShowDialog does not dispose a form when it
            // closes.
            v.Dispose();
        }

        /// <summary>
        /// Wired to the Edit button's Click, not to the list; the list's double-click also opens
        /// the editor through UpdateActionEntryPoint.
        /// </summary>
        private void lstTriggers_Click ( object e, EventArgs i)
        {
            UpdateActionEntryPoint();
        }

        private void lstTriggers_DoubleClick ( object e, EventArgs i)
        {
            UpdateActionEntryPoint();
        }

        /// <summary>
        /// Deletes the selected row, or the first row when nothing is selected; MultiSelect is off,
        /// so at most one row is selected.
        /// </summary>
        private void aacbDelete_SingleClick ( object e, EventArgs i)
        {
            try
            {
                if (lstTriggers.Items.Count > 0)
                {
                    // Replaced in both branches below by the chosen row's Id.
                    string text = Resources2.StringTable.e1tGXC4dm57( 239312);
                    int index = 0;
                    string text2 = string.Empty;
                    string text3 = string.Empty;
                    if (lstTriggers.SelectedItems.Count > 0)
                    {
                        text = lstTriggers.SelectedItems[0].Tag.ToString();
                        index = lstTriggers.SelectedItems[0].Index;
                        text2 = lstTriggers.SelectedItems[0].SubItems[0].Text;
                        text3 = lstTriggers.SelectedItems[0].SubItems[2].Text;
                    }
                    else
                    {
                        text = lstTriggers.Items[0].Tag.ToString();
                        index = 0;
                        text2 = lstTriggers.Items[0].SubItems[0].Text;
                        text3 = lstTriggers.Items[0].SubItems[2].Text;
                    }

                    // MessageBoxDefaultButton.Button2 makes No the default answer, so pressing
                    // Enter does not delete.
                    if (MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.DeleteMsg, Resources2.StringTable.e1tGXC4dm57( 239318)), Resources2.StringTable.e1tGXC4dm57( 239336), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The variable is reused for the result: Delete returns an empty string on
                        // success, and only then is the row removed.
                        text = triggerCollection.Delete(text);

                        if (text == string.Empty)
                        {
                            lstTriggers.Items.Remove(lstTriggers.Items[index]);

                            // No path values are given, so the log call uses its default delete
                            // action with the task text as RelPath and the description.
                            SetValuesToWriteSysLog(string.Empty, text2, text3);

                            isUpdatingCheckAll = true;
                            // No check event is pending here, so the plain count comparison works;
                            // removing the only unchecked row makes chkAll checked.
                            if (lstTriggers.Items.Count == lstTriggers.CheckedItems.Count)
                            {
                                chkAll.Checked = true;
                            }
                            else
                            {
                                chkAll.Checked = false;
                            }
                            isUpdatingCheckAll = false;
                            // -1 makes SelectItem pick the current selection or the first row,
                            // since the removed row's index may now be past the end; when the
                            // delete is declined or fails, the same row is selected again.
                            index = -1;
                        }
                    }

                    // With the list now empty, Edit, Delete and chkAll are disabled and chkAll is
                    // cleared under the flag so its handler stays idle.
                    if ( lstTriggers.Items.Count == 0)
                    {
                        isUpdatingCheckAll = true;
                        aaibEdit.Enabled=false;
                        aaibDelete.Enabled=false;
                        chkAll.Checked = false;
                        chkAll.Enabled = false;
                        isUpdatingCheckAll = false;
                    }
                    else
                    {
                        SelectItem( index);
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.AAStudio, Log.LogTypes.Exception, string.Empty, string.Empty, exp);
            }
        }

        /// <summary>
        /// Writes a trigger delete, enable or disable entry to the system log.
        /// </summary>
        /// <param name="FullPath">Full path of the task file.</param>
        /// <param name="RelPath">Relative path of the task file.</param>
        /// <param name="Desc">Description of the trigger.</param>
        /// <param name="TriggerAction">The action performed on the trigger.</param>
        public void SetValuesToWriteSysLog(string FullPath,string RelPath, string Desc, SystemLog.SysLogSubCat TriggerAction = SystemLog.SysLogSubCat.eTriggerDeleted)
        {
            try
            {
                SystemLog.LogXml logXml = new SystemLog.LogXml();

                string CommaSepStr = string.Empty;
                string TriggerStr = string.Empty;

                // Stamps the entry with the current time before any other field is filled.
                logXml.SetDateTime();

                // The delete branch always goes through the path values, even when they are empty.
                if (TriggerAction == SystemLog.SysLogSubCat.eTriggerDeleted)
                {
                    //Use Set For All values and Directly Call write
                    logXml.SysLogSubC = Convert.ToInt32(SystemLog.SysLogSubCat.eTriggerDeleted);
                    // SetFileNameAndPath returns a string that ends the description and also sets
                    // FileRelPath, whose lower-cased extension picks the main log type.
                    TriggerStr = logXml.SetFileNameAndPath(FullPath, RelPath);                        
                    logXml.SetSysLogMainType(Path.GetExtension(logXml.FileRelPath).Trim().ToLower());

                    // Description layout: TriggerC, DeleteC, CommaC, the trigger description,
                    // CommaC, then the path string.
                    CommaSepStr = logXml.TriggerC + logXml.DeleteC + logXml.CommaC + Desc + logXml.CommaC + TriggerStr;
                    logXml.Description = CommaSepStr;
                }
                else //only for enabled/Disabled
                {
                    if (TriggerAction == SystemLog.SysLogSubCat.eTriggerEnabled)
                    {
                        logXml.SysLogSubC = Convert.ToInt32(SystemLog.SysLogSubCat.eTriggerEnabled);
                        CommaSepStr = logXml.EnableC;
                    }
                    else
                    {
                        logXml.SysLogSubC = Convert.ToInt32(SystemLog.SysLogSubCat.eTriggerDisabled);
                        CommaSepStr = logXml.DisableC;
                    }

                    // Both paths empty is the case used by the bulk chkAll change: main category 0
                    // and the description alone, with no path string.
                    if (string.IsNullOrEmpty(FullPath) && string.IsNullOrEmpty(RelPath))
                    {
                        //enable-disable all triggers
                        logXml.SysLogMainC = 0;
                        logXml.Description = Desc;                            
                    }
                    else
                    {
                        //enable-disable individual triggers
                        TriggerStr = logXml.SetFileNameAndPath(FullPath, RelPath);
                        logXml.SetSysLogMainType(Path.GetExtension(logXml.FileRelPath).Trim().ToLower());

                        // Same layout as a delete entry, with EnableC or DisableC in place of
                        // DeleteC.
                        CommaSepStr = logXml.TriggerC + CommaSepStr + logXml.CommaC + Desc + logXml.CommaC + TriggerStr;
                        logXml.Description = CommaSepStr;
                    }
                }
                // Written only after the sub category, main type and description have all been
                // set.
                logXml.WriteToSystemLog();
            }
            catch (Exception exp)
            {
                // Failures are logged and not rethrown, so a logging problem never stops the
                // enable, disable or delete that called it.
                Log.Write(Log.Modules.AAStudio, Log.LogTypes.Exception, Resources2.StringTable.e1tGXC4dm57(239370), string.Empty, exp);
            }
        }

        /// <summary>
        /// Binds all the triggers in the trigger collection to the trigger list.
        /// </summary>
        private void BindListView()
        {
            // Set for the whole rebuild; reset after the catch, so it is cleared even when binding
            // fails.
            isBinding = true;
            try
            {
                // Triggers without an Id are dropped, and the rest are ordered by Id, so row order
                // follows Id rather than task path.
                var triggers = triggerCollection.GetCollection()
                                    .Where(x => !string.IsNullOrEmpty(x.Id))
                                    .OrderBy( dummy => dummy.Id).ToArray();
                lstTriggers.Items.Clear();

                if (triggers != null && triggers.Length > 0)
                {
                    for (int k = 0; k < triggers.Length; k++)
                    {
                        string id = triggers[k].Id;
                        string text = string.Empty;
                        // The type column shows the runtime class name with one substring removed,
                        // and one particular result is replaced by another string.
                        string Name = triggers[k].GetType().Name.Replace(Resources2.StringTable.e1tGXC4dm57( 239418), string.Empty);
                        Name = (Name == Resources2.StringTable.e1tGXC4dm57( 239436)) ? Resources2.StringTable.e1tGXC4dm57( 239450) : Name;
                        string text5 = string.Empty;
                        bool @checked = triggers[k].Enabled;
                        // Types are matched exactly with GetType, so a class derived from any of
                        // these types falls through to the final else and gets no row.
                        if (triggers[k].GetType().Equals(typeof(WindowTrigger)))
                        {
                            WindowTrigger windowTrigger = (WindowTrigger)triggers[k];
                            text = windowTrigger.TaskPath;
                            text5 = Resources2.StringTable.e1tGXC4dm57( 239480) + windowTrigger.WindowTitle + Resources2.StringTable.e1tGXC4dm57( 239496);
                            // Window actions other than Appear and Close add no text after the
                            // title part.
                            if (windowTrigger.Action == Actions.Appear)
                            {
                                text5 += Resources2.StringTable.e1tGXC4dm57( 239518);
                            }
                            else if (windowTrigger.Action == Actions.Close)
                            {
                                text5 += Resources2.StringTable.e1tGXC4dm57( 239532);
                            }
                        }
                        else if (triggers[k].GetType().Equals(typeof(FileTrigger)))
                        {
                            FileTrigger fileTrigger = (FileTrigger)triggers[k];
                            text = fileTrigger.TaskPath;
                            text5 = Resources2.StringTable.e1tGXC4dm57( 239548)+fileTrigger.FilePath+Resources2.StringTable.e1tGXC4dm57( 239564);
                            switch (fileTrigger.Action)
                            {
                                case FileActions.Created:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 239588);
                                    break;
                                case FileActions.Changed:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 239606);
                                    break;
                                case FileActions.Renamed:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 239624);
                                    break;
                                case FileActions.Deleted:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 239642);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (triggers[k].GetType().Equals(typeof(FolderTrigger)))
                        {
                            FolderTrigger folderTrigger = (FolderTrigger)triggers[k];
                            text = folderTrigger.TaskPath;
                            text5 = Resources2.StringTable.e1tGXC4dm57( 239662) + folderTrigger.FolderPath + Resources2.StringTable.e1tGXC4dm57( 239678);
                            switch (folderTrigger.Action)
                            {
                                // Created, Changed and Renamed replace the whole text with their
                                // own prefix and suffix around the folder path; the other actions
                                // append to the base text.
                                case FolderActions.Created:
                                    text5 = Resources2.StringTable.e1tGXC4dm57( 239706) + folderTrigger.FolderPath + Resources2.StringTable.e1tGXC4dm57( 239774);
                                    break;
                                case FolderActions.Changed:
                                    text5 = Resources2.StringTable.e1tGXC4dm57( 239780) + folderTrigger.FolderPath + Resources2.StringTable.e1tGXC4dm57( 239848);
                                    break;
                                case FolderActions.Renamed:
                                    text5 = Resources2.StringTable.e1tGXC4dm57( 239854) + folderTrigger.FolderPath + Resources2.StringTable.e1tGXC4dm57( 239922);
                                    break;
                                case FolderActions.FileDeleted:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 239928);
                                    break;
                                case FolderActions.FolderRenamed:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 239946);
                                    break;
                                case FolderActions.FolderDeleted:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 239964);
                                    break;
                                case FolderActions.FolderCreated:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 239982);
                                    break;
                            }
                            // The subfolder text is appended after the action text.
                            if (folderTrigger.IsSubFolder)
                            {
                                text5 += Resources2.StringTable.e1tGXC4dm57( 240002);
                            }
                        }
                        else if (triggers[k].GetType().Equals(typeof(PerformanceTrigger)))
                        {
                            PerformanceTrigger performanceTrigger = (PerformanceTrigger)triggers[k];
                            text = performanceTrigger.TaskPath;
                            string text6 = string.Empty;
                            // The category sets the start of the text and a trailing string text6;
                            // CPU leaves text6 empty, and an unlisted category leaves both empty.
                            switch (performanceTrigger.Category)
                            {
                                case PerformanceCategories.Memory:
                                    text5 = Resources2.StringTable.e1tGXC4dm57( 240042);
                                    text6 = Resources2.StringTable.e1tGXC4dm57( 240074);
                                    break;
                                case PerformanceCategories.Disk:
                                    text5 = Resources2.StringTable.e1tGXC4dm57( 240080) + performanceTrigger.DriveName;
                                    text6 = Resources2.StringTable.e1tGXC4dm57( 240132);
                                    break;
                                case PerformanceCategories.CPU:
                                    text5 = Resources2.StringTable.e1tGXC4dm57( 240142);
                                    break;
                            }
                            switch (performanceTrigger.Action)
                            {
                                case PerformaceActions.LessThan:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 240182);
                                    break;
                                case PerformaceActions.GreaterThan:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 240206);
                                    break;
                            }
                            // The value and text6 always end the description, after the comparison
                            // text the action added.
                            text5 = text5 + performanceTrigger.Value + text6;
                        }
                        else if (triggers[k].GetType().Equals(typeof(ProcessTrigger)))
                        {
                            ProcessTrigger processTrigger = (ProcessTrigger)triggers[k];
                            text = processTrigger.TaskPath;
                            text5 = Resources2.StringTable.e1tGXC4dm57( 240230) + processTrigger.ProcessName + Resources2.StringTable.e1tGXC4dm57( 240244);
                            switch (processTrigger.Action)
                            {
                                case Actions.Appear:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 240266);
                                    break;
                                case Actions.Close:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 240282);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (triggers[k].GetType().Equals(typeof(ServiceTrigger)))
                        {
                            // When the check fails, the trigger is skipped with continue: it is
                            // neither shown nor deleted and stays in the collection.
                            if (!GlobalMembers.IsServiceTriggerAvailable())
                            {
                                continue;
                            }
                            ServiceTrigger serviceTrigger = (ServiceTrigger)triggers[k];
                            text = serviceTrigger.TaskPath;
                            text5 = Resources2.StringTable.e1tGXC4dm57( 240296)+serviceTrigger.DisplayName+Resources2.StringTable.e1tGXC4dm57( 240312);
                            switch (serviceTrigger.Action)
                            {
                                case ServiceActions.Started:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 240336);
                                    break;
                                case ServiceActions.Stopped:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 240352);
                                    break;
                                case ServiceActions.Paused:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 240366);
                                    break;
                                case ServiceActions.Resumed:
                                    text5 += Resources2.StringTable.e1tGXC4dm57( 240384);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (triggers[k].GetType().Equals(typeof(EmailTrigger)))
                        {
                            if (!GlobalMembers.IsEmailTriggerAvailable())
                            {
                                continue;
                            }
                            EmailTrigger emailTrigger = (EmailTrigger)triggers[k];
                            text = emailTrigger.TaskPath;
                            text5 = Resources2.StringTable.e1tGXC4dm57( 240400);
                        }
                        else
                        {
                            // A trigger of any other type gets an empty id, so it gets no row and
                            // is not deleted.
                            id = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(id))
                        {
                            // Task paths are stored relative to the application folder; a trigger
                            // whose task file is missing is deleted from the collection and not
                            // shown.
                            string folderPath = Path.Combine(Routines.GetApplicationPath(), text);
                            if (!File.Exists(folderPath))
                            {
                                //Triggers whose task file no longer exists are removed from the collection.
                                triggerCollection.Delete(triggers[k].Id);
                            }
                            else
                            {
                                string text7 = text;
                                // The product name prefix is stripped only for display; later
                                // edits and deletes find the trigger by its Id in the Tag, not by
                                // this text.
                                if (text7.StartsWith(Routines.GetProductName(false)))
                                {
                                    text7 = text.Remove(0, Routines.GetProductName(false).Length);
                                }

                                // Columns in order: task, type, description; the check box mirrors
                                // the trigger's Enabled flag.
                                ListViewItem listViewItem = new ListViewItem(text7);
                                listViewItem.Tag = id;
                                listViewItem.SubItems.Add(Name);
                                listViewItem.SubItems.Add(text5);
                                listViewItem.Checked = @checked;
                                lstTriggers.Items.Add(listViewItem);
                            }
                        }
                    }
                }

                // After a rebuild the buttons follow whether any rows exist, and chkAll is checked
                // only when every row is checked, set under the flag so its handler stays idle.
                if (lstTriggers.Items.Count > 0)
                {
                    aaibEdit.Enabled = true;
                    aaibDelete.Enabled = true;
                    chkAll.Enabled = true;
                    // Gives the list focus so the selection set later is shown highlighted.
                    lstTriggers.Select();
                    isUpdatingCheckAll = true;
                    if (lstTriggers.Items.Count == lstTriggers.CheckedItems.Count)
                    {
                        chkAll.Checked = true;
                    }
                    else
                    {
                        chkAll.Checked = false;
                    }
                    isUpdatingCheckAll = false;
                }
                else
                {
                    aaibEdit.Enabled = false;
                    aaibDelete.Enabled = false;
                    chkAll.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                // On failure the list keeps whatever rows had been added before the error.
                Log.Write(Log.Modules.AAStudio, Log.LogTypes.Exception, Resources2.StringTable.e1tGXC4dm57( 240448), string.Empty, exp);
            }

            isBinding = false;
        }

        /// <summary>
        /// Opens the editor for the selected trigger, or for the first one when nothing is
        /// selected, then rebuilds the list and restores the selection.
        /// </summary>
        private void UpdateActionEntryPoint()
        {
            try
            {
                if (lstTriggers.Items.Count > 0)
                {
                    string text = Resources2.StringTable.e1tGXC4dm57( 240482);
                    int index = -1;
                    if (lstTriggers.SelectedItems.Count > 0)
                    {
                        // With no selection the first row is edited but index stays -1, which
                        // makes SelectItem choose the first row afterwards.
                        index = lstTriggers.SelectedIndices[0];
                        text = lstTriggers.SelectedItems[0].Tag.ToString();
                    }
                    else
                    {
                        text = lstTriggers.Items[0].Tag.ToString();
                    }

                    frmAddUpdateTrigger v = new frmAddUpdateTrigger();
                    v.EditID = text;
                    // A Yes result means the trigger was saved; the list is rebuilt and the row is
                    // found again by Id, because rebuilding can drop rows and shift positions.
                    if (v.ShowDialog() == DialogResult.Yes)
                    {
                        BindListView();
                        SelectItem(GetIndexFromID(text));
                    }
                    else
                    {
                        SelectItem(index);
                    }

                    v.Dispose();
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.AAStudio, Log.LogTypes.Exception, Resources2.StringTable.e1tGXC4dm57( 240488), string.Empty, exp);
            }
        }

        /// <summary>
        /// Gets an index from the given id.
        /// </summary>
        private int GetIndexFromID(string id)
        {
            // Linear search over the rows; Tag holds a string, so Equals compares text. Returns -1
            // when no row has the Id, which SelectItem treats as no preference.
            int result = -1;
            for (int k = 0; k < lstTriggers.Items.Count; k++)
            {
                if (lstTriggers.Items[k].Tag.Equals(id))
                {
                    result = k;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// This method is added because on frmTriggerManager form, when trigger action is updated and form get opened again, selected task was not highlighting.
        /// </summary>
        private void SelectItem( int idx = -1)
        {
            // -1 means no preference: keep the current selection, otherwise use row 0; with an
            // empty list nothing is selected.
            if (idx == -1 && lstTriggers.Items.Count > 0)
            {
                if (lstTriggers.SelectedIndices.Count > 0)
                {
                    idx = lstTriggers.SelectedIndices[0];
                }
                else
                {
                    idx = 0;
                }
            }

            // Any index of 0 or more is used as given, so callers pass either -1 or a row that
            // exists.
            if (idx >= 0)
            {
                lstTriggers.Items[idx].Selected = true;
                lstTriggers.Items[idx].Focused = true;
                lstTriggers.Items[idx].EnsureVisible();
                lstTriggers.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events: the Edit button runs lstTriggers_Click,
        /// Delete runs aacbDelete_SingleClick and the cancel button's OnButtonClick runs
        /// btnCancel_Click. The list has CheckBoxes on and MultiSelect off, which the handlers rely
        /// on when reading SelectedItems[0].
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTriggers = new TALRETRA.CustomControls.AAPanel();
            this.aaibAdd = new TALRETRA.CustomControls.AAImageButton();
            this.aaibEdit = new TALRETRA.CustomControls.AAImageButton();
            this.aaibDelete = new TALRETRA.CustomControls.AAImageButton();
            this.lstTriggers = new CustomCheckedListView();
            this.colTask = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.hdrTriggerManager = new TALRETRA.CustomControls.AAHeaderPanel();
            this.aacbCancel = new TALRETRA.CustomControls.AACommandButton();
            this.pnlTriggers.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlTriggers
            //
            this.pnlTriggers.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlTriggers.Controls.Add(this.chkAll);
            this.pnlTriggers.Controls.Add(this.lstTriggers);
            this.pnlTriggers.Controls.Add(this.aaibDelete);
            this.pnlTriggers.Controls.Add(this.aaibEdit);
            this.pnlTriggers.Controls.Add(this.aaibAdd);
            this.pnlTriggers.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.pnlTriggers.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlTriggers.IsRoundedPanel = true;
            this.pnlTriggers.Location = new System.Drawing.Point(5, 38);
            this.pnlTriggers.Name = Resources2.StringTable.e1tGXC4dm57(240514);
            this.pnlTriggers.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlTriggers.Size = new System.Drawing.Size(819, 402);
            this.pnlTriggers.TabIndex = 1;
            this.pnlTriggers.XPosition = 3;
            this.pnlTriggers.YPosition = 3;
            //
            // aaibAdd
            //
            this.aaibAdd.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.aaibAdd.ButtonText = Resources2.StringTable.e1tGXC4dm57(240552);
            this.aaibAdd.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25f);
            this.aaibAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aaibAdd.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25f);
            this.aaibAdd.Location = new System.Drawing.Point(599, 15);
            this.aaibAdd.MousePointer = TALRETRA.CustomControls.AAImageButton.MouseSymbol.Hand;
            this.aaibAdd.Name = Resources2.StringTable.e1tGXC4dm57(240562);
            this.aaibAdd.Size = new System.Drawing.Size(64, 21);
            this.aaibAdd.TabIndex = 2;
            this.aaibAdd.Text = Resources2.StringTable.e1tGXC4dm57(240578);
            this.aaibAdd.UseVisualStyleBackColor = false;
            this.aaibAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //
            // aaibEdit
            //
            this.aaibEdit.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.aaibEdit.ButtonText = Resources2.StringTable.e1tGXC4dm57(240588);
            this.aaibEdit.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25f);
            this.aaibEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aaibEdit.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25f);
            this.aaibEdit.Location = new System.Drawing.Point(670, 15);
            this.aaibEdit.MousePointer = TALRETRA.CustomControls.AAImageButton.MouseSymbol.Hand;
            this.aaibEdit.Name = Resources2.StringTable.e1tGXC4dm57(240600);
            this.aaibEdit.Size = new System.Drawing.Size(58, 21);
            this.aaibEdit.TabIndex = 3;
            this.aaibEdit.Text = Resources2.StringTable.e1tGXC4dm57(240618);
            this.aaibEdit.UseVisualStyleBackColor = false;
            this.aaibEdit.Click += new System.EventHandler(this.lstTriggers_Click);
            //
            // aaibDelete
            //
            this.aaibDelete.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.aaibDelete.ButtonText = Resources2.StringTable.e1tGXC4dm57(240630);
            this.aaibDelete.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25f);
            this.aaibDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aaibDelete.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25f);
            this.aaibDelete.Location = new System.Drawing.Point(734, 15);
            this.aaibDelete.MousePointer = TALRETRA.CustomControls.AAImageButton.MouseSymbol.Hand;
            this.aaibDelete.Name = Resources2.StringTable.e1tGXC4dm57(240646);
            this.aaibDelete.Size = new System.Drawing.Size(70, 21);
            this.aaibDelete.TabIndex = 4;
            this.aaibDelete.Text = Resources2.StringTable.e1tGXC4dm57(240668);
            this.aaibDelete.UseVisualStyleBackColor = false;
            this.aaibDelete.Click += new System.EventHandler(this.aacbDelete_SingleClick);
            //
            // lstTriggers
            //
            this.lstTriggers.BackColor = System.Drawing.Color.White;
            this.lstTriggers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstTriggers.CheckBoxes = true;
            this.lstTriggers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTask,
            this.colType,
            this.colDescription});
            this.lstTriggers.FullRowSelect = true;
            this.lstTriggers.GridLines = true;
            this.lstTriggers.Location = new System.Drawing.Point(12, 46);
            this.lstTriggers.Margin = new System.Windows.Forms.Padding(0);
            this.lstTriggers.MultiSelect = false;
            this.lstTriggers.Name = Resources2.StringTable.e1tGXC4dm57(240684);
            this.lstTriggers.Size = new System.Drawing.Size(792, 339);
            this.lstTriggers.TabIndex = 5;
            this.lstTriggers.UseCompatibleStateImageBehavior = false;
            this.lstTriggers.View = System.Windows.Forms.View.Details;
            this.lstTriggers.DoubleClick += new System.EventHandler(this.lstTriggers_DoubleClick);
            //
            // colTask
            //
            this.colTask.Text = Resources2.StringTable.e1tGXC4dm57(240712);
            this.colTask.Width = 364;
            //
            // colType
            //
            this.colType.Text = Resources2.StringTable.e1tGXC4dm57(240734);
            this.colType.Width = 86;
            //
            // colDescription
            //
            this.colDescription.Text = Resources2.StringTable.e1tGXC4dm57(240762);
            this.colDescription.Width = 338;
            //
            // chkAll
            //
            this.chkAll.AutoSize = true;
            this.chkAll.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.chkAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAll.Location = new System.Drawing.Point(13, 17);
            this.chkAll.Name = Resources2.StringTable.e1tGXC4dm57(240778);
            this.chkAll.Size = new System.Drawing.Size(157, 17);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = Resources2.StringTable.e1tGXC4dm57(240830);
            this.chkAll.UseVisualStyleBackColor = false;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            //
            // hdrTriggerManager
            //
            this.hdrTriggerManager.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.hdrTriggerManager.ChatVisible = true;
            this.hdrTriggerManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.hdrTriggerManager.ExampleVisible = true;
            this.hdrTriggerManager.HeaderText = Resources2.StringTable.e1tGXC4dm57(240892);
            this.hdrTriggerManager.HelpIndexExample = 0;
            this.hdrTriggerManager.HelpIndexHowToUse = 0;
            this.hdrTriggerManager.HelpIndexRounded = 93;
            this.hdrTriggerManager.HowToUseVisible = true;
            this.hdrTriggerManager.Location = new System.Drawing.Point(0, 0);
            this.hdrTriggerManager.Name = Resources2.StringTable.e1tGXC4dm57(240926);
            this.hdrTriggerManager.RoundedHelp = true;
            this.hdrTriggerManager.Size = new System.Drawing.Size(832, 44);
            this.hdrTriggerManager.TabIndex = 3;
            this.hdrTriggerManager.VersionText = null;
            this.hdrTriggerManager.VersionTextVisible = false;
            //
            // aacbCancel
            //
            this.aacbCancel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.aacbCancel.ButtonBackGroundImage = null;
            this.aacbCancel.ButtonDisableImage = null;
            this.aacbCancel.ButtonEnabled = true;
            this.aacbCancel.ButtonText = Resources2.StringTable.e1tGXC4dm57(240948);
            this.aacbCancel.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25f);
            this.aacbCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aacbCancel.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25f);
            this.aacbCancel.IsDefault = false;
            this.aacbCancel.Location = new System.Drawing.Point(762, 443);
            this.aacbCancel.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.aacbCancel.Name = Resources2.StringTable.e1tGXC4dm57(240962);
            this.aacbCancel.Size = new System.Drawing.Size(59, 23);
            this.aacbCancel.TabIndex = 6;
            this.aacbCancel.Text = Resources2.StringTable.e1tGXC4dm57(240982);
            this.aacbCancel.UseVisualStyleBackColor = false;
            this.aacbCancel.OnButtonClick += new System.EventHandler(this.btnCancel_Click);
            //
            // frmTriggerManager
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.ClientSize = new System.Drawing.Size(832, 472);
            this.Controls.Add(this.pnlTriggers);
            this.Controls.Add(this.aacbCancel);
            this.Controls.Add(this.hdrTriggerManager);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Resources2.StringTable.e1tGXC4dm57(240996);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resources2.StringTable.e1tGXC4dm57(241034);
            this.Load += new System.EventHandler(this.frmTriggerManager_Load);
            this.pnlTriggers.ResumeLayout(false);
            this.pnlTriggers.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
