/*
 * Shows a dialog that loads system log entries for a chosen category and date range, lists them in
 * a virtual, owner-drawn list with hand-drawn checkboxes, and lets the user delete the checked
 * entries or append the list to a CSV file. Generating a log fills m_dtRows from
 * LogXml.GenerateLog and then builds m_loglistItems from it, one item per row at the same index,
 * and the list view reads its items from that array through RetrieveVirtualItem. Checking,
 * drawing, deleting and exporting all depend on that shared index, so both arrays are rebuilt
 * together. Deleting removes the checked rows through LogXml.DeleteRows and then regenerates the
 * list with the current filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Automation.Common;
using Automation.Common.SystemLog;
using TALRETRA.CustomControls;
using TALRETRA.EditorX.UI;
using System.IO;
using System.Text;
using Automation.Util;
using SystemLog = Automation.Common.SystemLog;

namespace TALRETRA.Main
{
    /// <summary>
    /// Summary description for SystemLogReport.
    /// </summary>
    public class frmSystemLogReport : AAForm
    {
        // message strings
        private const string MSG_DELETE_CONFIRM = "Are you sure you want to delete selected item(s)?";
        private const string MSG_DELETE_NOTHING_SELECTED = "Please check the item(s) to delete";
        /// <summary>
        /// Texts that btnCheckAll shows in turn; CheckOrUncheckAllItem compares the button text
        /// with MSG_CHECK_ALL to decide whether the next click checks or unchecks every item.
        /// </summary>
        private const string MSG_CHECK_ALL = "CheckAll";
        private const string MSG_UNCHECK_ALL = "UncheckAll";

        private Font m_DefaultFont;
        private string m_strFinished;

        private string m_strErrorMsg;
        private string m_strInvalidFileMsg;
        private string m_strLogFilePath;
        /// <summary>
        /// Every SystemLogType name in enum order, with underscores kept; GetLogID uses a name's
        /// position in this list as the log type passed to GenerateLog, so it also holds the ADMIN
        /// and SYSTEM names that the combo hides.
        /// </summary>
        private List<string> m_SysLogCategoryList;
        /// <summary>
        /// One list item per entry of m_dtRows at the same index; in virtual mode the list view
        /// holds no items of its own, so this array is also where the checked state lives.
        /// </summary>
        private System.Windows.Forms.ListViewItem[] m_loglistItems;
        /// <summary>
        /// Rows returned by the last GenerateLog call; null before the first generation or when
        /// GenerateLog returns null.
        /// </summary>
        private DataRow[] m_dtRows;

        private System.ComponentModel.IContainer components = null;
        private AAHeaderPanel lblHeader;
        private System.Windows.Forms.Panel pnlBottom;
        private AAPanel pnlSelection;
        private System.Windows.Forms.Panel pnlMain;
        private AALabel lblTo;
        private AALabel lblFrom;
        private AALabel lblSelectLogType;
        private AALineControl lineTo;
        private AALineControl lineFrom;
        private AALineControl lineLogType;
        private AACombobox cmbSelectLogType;
        private AACommandButton btnGenerateLog;
        private AALabel lblToFormat;
        private AALabel lblFromFormat;
        private AAPanel pnlLogList;
        private AAListView lvloglist;
        private AAPanel pnlExport;
        private AALabel lblSaveTo;
        private AALabel lblLogType;
        private AACommandButton btnOK;
        private AACommandButton btnDelete;
        private AACommandButton btnCheckAll;
        private AALabel lblFileFormat;
        private AACommandButton btnExport;
        private AABrowseControl ebrfp;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private AALabel lblNote;


        public frmSystemLogReport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Escape closes the form; this works while a child control has focus because KeyPreview is
        /// set.
        /// </summary>
        private void frmSystemLogReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The note label starts hidden and is shown only when the product is a trial and of type
        /// WLM.
        /// </summary>
        private void ShowTrialMessage()
        {
            if (Routines.IsTrialVersion() && Routines.GetProductType() == Routines.ProductTypes.WLM)            
            {
                lblNote.Visible = true;
                SetLabelProperties(); 
            }            
        }

        private void SetLabelProperties()
        {
            lblNote.Left = 344;
            lblNote.Top = 15;
        }
        
        /// <summary>
        /// The F2 help handler is attached here in addition to the Escape handler wired in
        /// InitializeComponent, so both run on each key press.
        /// </summary>
        private void frmSystemLogReport_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(F2Support.ShowHelpOnKeyDown);

                //set date value to current day
                dtpFrom.Value = DateTime.Now;
                dtpTo.Value = DateTime.Now;                

                ShowTrialMessage();

                //get categories from the enum
                m_SysLogCategoryList = new List<string>();

                // Every enum name goes into m_SysLogCategoryList, but only names containing
                // neither "ADMIN" nor "SYSTEM" reach the combo, with underscores shown as spaces.
                // The two lists therefore differ in length and order positions, which is why
                // GetLogID searches by text instead of using the combo index.
                foreach (SystemLog.SystemLogType logType in Enum.GetValues(typeof(SystemLog.SystemLogType)))
                {
                    m_SysLogCategoryList.Add(logType.ToString());
                    if (!logType.ToString().Contains("ADMIN") && !logType.ToString().Contains("SYSTEM"))
                    {
                        cmbSelectLogType.Items.Add(logType.ToString().Replace("_", " "));
                    }
                }

                // Selecting index 0 throws if no category reached the combo; that exception is
                // caught below and logged, and the columns are then not created.
                cmbSelectLogType.SelectedIndex = 0;
                CreateListviewColumns();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog, 
                    Automation.Common.Log.LogTypes.Error, "Error occured while loading form",
                    string.Empty, ex);
            }
        }

        private void lblHeader_Load(object sender, EventArgs e)
        {
           
        }

        private void CreateListviewColumns()
        {
            try
            {
                lvloglist.Columns.Clear();
                // The first column has an empty header; lvloglist_DrawSubItem relies on that empty
                // text to draw the checkbox in this column, and the widths add up to 780 of the
                // list's 784 pixels.
                lvloglist.Columns.Add("", 25);
                lvloglist.Columns.Add("#", 50);
                lvloglist.Columns.Add("Date Time", 180);
                lvloglist.Columns.Add("Log Type", 100);
                lvloglist.Columns.Add("User", 100);
                lvloglist.Columns.Add("Description", 325);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog,
                    Automation.Common.Log.LogTypes.Error, "Error while creating columns for listview", 
                    string.Empty, ex);
            }
        }

        private void btnGenerateLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValidSelection())
                {
                    return;
                }

                // For a specific category the heading drops the "AAE " prefix and adds " LOG", so
                // an item "AAE ABC" is shown as "ABC LOG".
                if (cmbSelectLogType.SelectedItem.ToString().Trim() == "All Categories")
                {
                    lblLogType.Text = "";
                }
                else
                {
                    lblLogType.Text = cmbSelectLogType.SelectedItem.ToString().Trim().Replace("AAE ", "") + " LOG";
                }
                // Processing pending messages lets the new heading paint before the log is loaded,
                // which may take a while.
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Application.DoEvents();
                //enable virtual mode
                lvloglist.VirtualMode = true;

                int logType = GetLogID(cmbSelectLogType.SelectedItem.ToString());
                DateTime fromTime = dtpFrom.Value;
                DateTime toTime = dtpTo.Value;

                //Get logs
                SystemLog.LogXml systemLogger = new LogXml();
                // The list size is set to zero before m_dtRows is replaced, so no
                // RetrieveVirtualItem request can come in while the rows and the items array do
                // not yet match.
                lvloglist.VirtualListSize = 0;
                m_dtRows = systemLogger.GenerateLog(logType, fromTime, toTime);

                // A null or empty result clears the list and disables Export; only a non-empty
                // result enables Export, so WriteLogs never runs before items exist.
                if (m_dtRows != null)
                {
                    if (m_dtRows.Length > 0)
                    {
                        //fill ListView's VirtualItems
                        FillListItems(m_dtRows.Length);

                        //Set virtual list size
                        lvloglist.VirtualListSize = m_loglistItems.Length;
                        btnExport.Enabled = true;
                    }
                    else
                    {
                        lvloglist.VirtualListSize = 0; 
                        btnExport.Enabled = false;
                    }
                }
                else
                {
                    lvloglist.VirtualListSize = 0; 
                    btnExport.Enabled = false;
                }
                lvloglist.Refresh();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog,
                    Automation.Common.Log.LogTypes.Error, "Error While generating log", 
                    string.Empty, ex);
                ShowMessage(ex.Message);
            }
        }


        /// <summary>
        /// Compares the combo text with each enum name after replacing underscores with spaces and
        /// returns the position of the first exact, case-sensitive match. The result is a position
        /// in the full enum list, not the combo index: if a hidden ADMIN name came first, the
        /// second combo entry would map to 2. Text with no match leaves 0, and any exception is
        /// swallowed, returning what was found so far.
        /// </summary>
        private int GetLogID(string selectedLogType)
        {
            int logID = 0;
            try
            {
                for (int i = 0; i < m_SysLogCategoryList.Count; i++)
                {
                    if (selectedLogType.CompareTo(m_SysLogCategoryList[i].Replace("_", " ")) == 0)
                    {
                        logID = i;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

            return logID;
        }

        /// <summary>
        /// Builds one item per row, each with six sub-items to match the six columns: the empty
        /// sub-item that every new ListViewItem already has (the checkbox column), the 1-based row
        /// number, then date, log type, user and description read by LogEntires column names. For
        /// count 0 an empty array is kept, so later code can read Length safely.
        /// </summary>
        private void FillListItems(int count)
        {
            try
            {
                m_loglistItems = new System.Windows.Forms.ListViewItem[count];
                if (count == 0) { return; }

                for (int i = 0; i < count; i++)
                {
                    DataRow rowItem = m_dtRows[i];
                    m_loglistItems[i] = new System.Windows.Forms.ListViewItem();

                    m_loglistItems[i].SubItems.Add((i + 1).ToString());
                    m_loglistItems[i].SubItems.Add(rowItem[SystemLog.LogEntires.Date.ToString()].ToString());
                    m_loglistItems[i].SubItems.Add(rowItem[SystemLog.LogEntires.LogType.ToString()].ToString());
                    m_loglistItems[i].SubItems.Add(rowItem[SystemLog.LogEntires.User.ToString()].ToString());
                    m_loglistItems[i].SubItems.Add(rowItem[SystemLog.LogEntires.Description.ToString()].ToString());
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog,
                        Automation.Common.Log.LogTypes.Error, "Error while creating list items", string.Empty, ex);
                ShowMessage(ex.Message);
            }
        }

    

        /// <summary>
        /// Hands the list view the prebuilt item for the requested index; VirtualListSize is always
        /// set to m_loglistItems.Length, which keeps the index inside the array, and the length
        /// check is a guard on top of that.
        /// </summary>
        private void Lvyear_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                if (m_loglistItems.Length > e.ItemIndex)
                {
                    e.Item = m_loglistItems[e.ItemIndex];
                }
                
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog,
                        Automation.Common.Log.LogTypes.Error, "Error occured retrieving virtual items",
                        string.Empty, ex);
            }
        }

        private void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// Writes one comma-separated line per list item, in list order. The "#" sub-item at index
        /// 1 is skipped. Sub-item 0 is replaced by an event type that GetLogTypefromCat derives
        /// from the row's MainCategory and Category values, each read as 0 when empty and Category
        /// also when the column is absent. Other values containing a comma are wrapped in double
        /// quotes, and every value, the last included, is followed by a comma.
        /// </summary>
        private bool WriteLogs(string logFile, bool append, System.Text.Encoding encoding)
        {
            StreamWriter sw;
            // The writer opens before the try so the finally block can always close it; with
            // append true an existing file keeps its lines and the new ones follow them.
            sw = new StreamWriter(logFile, append, encoding);

            try
            {
                for (int i = 0; i < m_loglistItems.Length; i++)
                {
                    StringBuilder itemToPrint = new StringBuilder();
                    for (int j = 0; j < m_loglistItems[i].SubItems.Count; j++)
                    {
                        if(j != 1)
                        {
                            if (j == 0)
                            {
                                SystemLog.LogXml log = new LogXml();
                                DataRow rowItem = m_dtRows[i];
                                int mainCategory = 0;
                                int categoryType = 0;
                                // m_dtRows[i] matches m_loglistItems[i] because FillListItems
                                // built the items in row order.
                                if (!string.IsNullOrEmpty(rowItem[SystemLog.LogEntires.MainCategory.ToString()].ToString()))
                                {
                                    mainCategory = Convert.ToInt32(rowItem[SystemLog.LogEntires.MainCategory.ToString()].ToString());
                                }
                                if (rowItem.Table.Columns.Contains(SystemLog.LogEntires.Category.ToString()) && !string.IsNullOrEmpty(rowItem[SystemLog.LogEntires.Category.ToString()].ToString()))
                                {
                                    categoryType = Convert.ToInt32(rowItem[SystemLog.LogEntires.Category.ToString()].ToString());
                                }
                                string evtType = log.GetLogTypefromCat(mainCategory, categoryType);
                                itemToPrint.Append(evtType + ",");
                                continue;
                            }
                            
                            string getItem = m_loglistItems[i].SubItems[j].Text.ToString();
                            //Quote the item if it contains a character of comma.
                            if (getItem.ToCharArray().Contains(',') == true)
                            {
                                // Example: a description a, b is written as "a, b", so a CSV
                                // reader keeps it as one field.
                                getItem = Convert.ToChar(34) + getItem + Convert.ToChar(34);
                            }
                            itemToPrint.Append(getItem + ",");
                        }
                    }
                    sw.WriteLine(itemToPrint.ToString());
                }
                return true;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog,
                    Automation.Common.Log.LogTypes.Error, "Error occured while wrting logs", string.Empty, ex);
                return false;
            }
            finally
            {
                sw.Close();
            }
        }

    
        /// <summary>
        /// Rejects a range whose To value is earlier than From by any amount; TotalMinutes catches
        /// differences smaller than a day that Days reports as 0. Equal values pass, so a range of
        /// length zero is allowed.
        /// </summary>
        private bool IsValidSelection()
        {
            TimeSpan ts = dtpTo.Value - dtpFrom.Value;

            if (ts.Days < 0 || ts.TotalMinutes < 0)
            {
                MessageBox.Show("From time is greater than To time", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The row under the pointer gives the index that the description form uses inside the full
        /// row array passed to it; the combo text is passed along as the log type.
        /// </summary>
        private void lvloglist_DoubleClick(object Sender, MouseEventArgs e)
        {
            try
            {
                if (m_dtRows != null)
                {
                    ListViewItem selectedItem = lvloglist.GetItemAt(e.X, e.Y);
                    frmSystemLogDescription formDescription = new frmSystemLogDescription();
                    formDescription.Index = selectedItem.Index;
                    formDescription.LogData = m_dtRows;
                    formDescription.LogType = cmbSelectLogType.SelectedItem.ToString();
                    formDescription.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog, 
                    Automation.Common.Log.LogTypes.Error, string.Empty, string.Empty, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Toggles an item only when the click falls within the first 20 pixels of the checkbox
        /// column, matching the 12-pixel box that lvloglist_DrawSubItem draws 5 pixels in. The
        /// state is kept on the array item, and invalidating that row's bounds makes the list
        /// repaint it with the new box.
        /// </summary>
        private void lvloglist_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                ListViewItem item = lvloglist.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    if (e.X >= item.SubItems[0].Bounds.X)
                    {
                        
                        if (e.X < item.SubItems[0].Bounds.X + 20)
                        {
                            //only if clicked on checkbox
                            m_loglistItems[item.Index].Checked = !m_loglistItems[item.Index].Checked;
                            ListViewHitTestInfo info = lvloglist.HitTest(e.Location);
                            lvloglist.Invalidate(info.Item.Bounds);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog,
                    Automation.Common.Log.LogTypes.Error, string.Empty, string.Empty, ex);
            }
        }

        /// <summary>
        /// Default drawing is turned off only for the first sub-item under the empty-headed column;
        /// there a 12 by 12 checkbox is painted 5 pixels right of the cell and 2 pixels below the
        /// row top, checked or not according to m_loglistItems. Every other cell uses the default
        /// drawing.
        /// </summary>
        private void lvloglist_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                e.DrawDefault = false;

                if (e.Item.SubItems[0] == e.SubItem)
                {
                    if (e.Header.Text == "")
                    {
                        
                        e.DrawDefault = false;
                        // Get the item bounds
                        Rectangle subItemRect = lvloglist.GetItemRect(e.Item.Index, ItemBoundsPortion.Entire);
                        // Modify values
                        int x = e.Bounds.X + 5;
                        int y = subItemRect.Top + 2;

                        int width = 12;
                        int height = 12;

                        if (m_loglistItems[e.ItemIndex].Checked == false)
                        {
                            ControlPaint.DrawCheckBox(e.Graphics, x, y, width, height, ButtonState.Normal);
                        }
                        else
                        {
                            ControlPaint.DrawCheckBox(e.Graphics, x, y, width, height, ButtonState.Checked);
                        }
                        ControlPaint.DrawBorder3D(e.Graphics, x, y, width, height, Border3DStyle.Flat);


                    }
                    else
                    {
                        e.DrawDefault = true;
                    }


                }
                else
                {
                    e.DrawDefault = true;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog,
                    Automation.Common.Log.LogTypes.Error, string.Empty, string.Empty, ex);
            }
        }

        /// <summary>
        /// Collects the rows whose items are checked, in list order, growing the result one slot
        /// per checked item; with items 0 and 2 checked it returns rows 0 and 2. It returns null
        /// when nothing is loaded, the loaded log is empty, nothing is checked, or an exception is
        /// logged, so callers treat null as nothing to delete.
        /// </summary>
        public DataRow[] GetDeletedRecords()
        {
            if (m_dtRows == null || m_loglistItems == null)
            {
                return null;
            }
            if (m_dtRows.Length == 0)
            {
                return null;
            }

            DataRow[] dt = null;
            try
            {
                for (int j = 0; j < m_loglistItems.Length; j++)
                {
                    ListViewItem item = m_loglistItems[j];
                    if (item.Checked)
                    {
                        if (dt == null)
                        {
                            dt = new DataRow[1];
                        }
                        else
                        {
                            Array.Resize<DataRow>(ref dt, dt.Length + 1);
                        }

                        dt[dt.Length - 1] = m_dtRows[j];
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.SystemLog,
                    Log.LogTypes.Error, "Error occured while getting the records to be deleted",
                    string.Empty, ex);
                return null;
            }
        }

        /// <summary>
        /// Sets every item to the same state, checked only when the button currently shows
        /// MSG_CHECK_ALL, and then flips the button text. Any other text, including an empty one,
        /// unchecks all items and switches the text to MSG_CHECK_ALL. An empty list changes neither
        /// items nor text.
        /// </summary>
        private void CheckOrUncheckAllItem(Object sender, EventArgs e)
        {
            try
            {
                if (m_loglistItems.Length > 0)
                {
                    for (int i = 0; i < m_loglistItems.Length; i++)
                    {
                        m_loglistItems[i].Checked = btnCheckAll.ButtonText == MSG_CHECK_ALL;

                    }
                    lvloglist.Refresh();
                    btnCheckAll.ButtonText = btnCheckAll.ButtonText == MSG_CHECK_ALL ? MSG_UNCHECK_ALL : MSG_CHECK_ALL;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.SystemLog,
                        Log.LogTypes.Error, "Error occured checking/unchecking all items", string.Empty, ex);
            }
        }

        /// <summary>
        /// After the user confirms and DeleteRows reports success, the log is regenerated with the
        /// current filters; this rebuilds both arrays, so all check marks are cleared. When
        /// DeleteRows returns false the list stays as it was.
        /// </summary>
        private void DeleteSelectedLog(Object sender, EventArgs e)
        {
            try
            {
                DataRow[] dt = GetDeletedRecords();
                if (dt == null)
                {
                    MessageBox.Show("No records selected", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (MessageBox.Show(MSG_DELETE_CONFIRM, Routines.GetProductTitle(),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SystemLog.LogXml systemLogger = new LogXml();
                        if (systemLogger.DeleteRows(dt))
                        {
                            btnGenerateLog_Click(sender, e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.SystemLog,
                    Log.LogTypes.Error, string.Empty, string.Empty, ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// This function checks the chosen file name and, when the file already exists,
        /// that it is not in use and uses the expected encoding.
        /// Then the logs are written to the file as comma separated values in UTF-8
        /// and the file is opened.
        /// </summary>        
        private void btnSelectBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                string strFile = this.ebrfp.SelectedPath.ToString();
                if (CheckLogFormat(strFile) == false)
                {
                    MessageBox.Show(m_strInvalidFileMsg, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // A bare file name has no directory part, so it is placed on the current user's
                // Desktop; CheckLogFormat has already accepted such names without a directory
                // check.
                if (Path.GetDirectoryName(strFile).Trim() == string.Empty)
                {
                    //Use the Desktop user folder as the current directory.
                    strFile = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.Desktop), strFile);
                }

                if (System.IO.File.Exists(strFile))
                {
                    if (Automation.Util.CommonMethods.FileInUse(strFile))
                    {
                        MessageBox.Show(strFile + m_strErrorMsg, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // For an existing file, a non-empty result from IsValidEncoding is shown as
                    // the message and stops the export, so lines are only appended to a file that
                    // passes the UTF-8 check.
                    string usedEncodingName = CommonMethods.IsValidEncoding(strFile, (int)EncodingType.UTF8);
                    if (!string.IsNullOrEmpty(usedEncodingName))
                    {
                        MessageBox.Show(usedEncodingName, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                if (WriteLogs(strFile, true, Encoding.UTF8) == true)
                {
                    //construct msg including file location and name
                    MessageBox.Show(m_strFinished + strFile, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Opens the written file with the program the shell associates with its type.
                    System.Diagnostics.Process.Start(strFile);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog, Automation.Common.Log.LogTypes.Error, string.Empty, string.Empty, ex);
            }
        }

        /// <summary>
        /// This function will check the correct file format.
        /// The path should not be empty and the extension should be ".csv" (case insensitive).
        /// If directory info is given, that directory should exist.
        /// If it does not meet the above criteria,function will return false, Otherwise true.
        /// </summary>
        /// <param name="strTempPath"></param>        
        private bool CheckLogFormat(string strTempPath)
        {
            try
            {
                string strDirectory = Path.GetDirectoryName(strTempPath);

                if (strTempPath.Trim() == string.Empty)
                {
                    return false;
                }

                // The extension must be .csv in any letter case, so "report.CSV" passes while
                // "report.txt" or a name without extension fails. A directory part, when given,
                // must already exist.
                if (!Path.GetExtension(strTempPath).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }

                if (strDirectory.Trim() != string.Empty && !Directory.Exists(strDirectory))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.SystemLog, Automation.Common.Log.LogTypes.Error, string.Empty, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. The list is set to virtual
        /// mode, owner drawing and details view, with RetrieveVirtualItem, click, double-click and
        /// DrawSubItem handlers. Export starts disabled until a generated log has rows, and the
        /// note label starts hidden until ShowTrialMessage shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new AAHeaderPanel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new AACommandButton();
            this.pnlSelection = new AAPanel();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.btnGenerateLog = new AACommandButton();
            this.lineTo = new AALineControl();
            this.lineFrom = new AALineControl();
            this.lineLogType = new AALineControl();
            this.cmbSelectLogType = new AACombobox();
            this.lblTo = new AALabel();
            this.lblFrom = new AALabel();
            this.lblSelectLogType = new AALabel();
            this.lblFromFormat = new AALabel();
            this.lblToFormat = new AALabel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlExport = new AAPanel();
            this.lblSaveTo = new AALabel();
            this.ebrfp = new AABrowseControl();
            this.btnExport = new AACommandButton();
            this.lblFileFormat = new AALabel();
            this.pnlLogList = new AAPanel();
            this.lblLogType = new AALabel();
            this.lvloglist = new AAListView();
            this.btnCheckAll = new AACommandButton();
            this.btnDelete = new AACommandButton();
            this.lblNote = new AALabel();
            this.pnlBottom.SuspendLayout();
            this.pnlSelection.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlExport.SuspendLayout();
            this.pnlLogList.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.lblHeader.ChatContext = null;
            this.lblHeader.ChatVisible = true;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.ExampleVisible = true;
            this.lblHeader.HeaderText = "";
            this.lblHeader.HelpIndexExample = 0;
            this.lblHeader.HelpIndexHowToUse = 0;
            this.lblHeader.HelpIndexRounded = 3017;
            this.lblHeader.HowToUseVisible = true;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.RoundedHelp = true;
            this.lblHeader.Size = new System.Drawing.Size(832, 35);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.VersionText = null;
            this.lblHeader.VersionTextVisible = false;
            this.lblHeader.Load += new System.EventHandler(this.lblHeader_Load);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 527);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(832, 36);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnOK.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOK.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnOK.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnOK.ButtonBackGroundImage = null;
            this.btnOK.ButtonDisableImage = null;
            this.btnOK.ButtonEnabled = true;
            this.btnOK.ButtonText = "";
            this.btnOK.ButtonTextFont = null;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.IsDefault = false;
            this.btnOK.Location = new System.Drawing.Point(764, 7);
            this.btnOK.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(56, 21);
            this.btnOK.TabIndex = 236;
            this.btnOK.Text = "";
            this.btnOK.ToolTip = "";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.OnButtonClick += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlSelection
            // 
            this.pnlSelection.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlSelection.Controls.Add(this.lblToFormat);
            this.pnlSelection.Controls.Add(this.lblFromFormat);
            this.pnlSelection.Controls.Add(this.lblSelectLogType);
            this.pnlSelection.Controls.Add(this.lblFrom);
            this.pnlSelection.Controls.Add(this.lblTo);
            this.pnlSelection.Controls.Add(this.cmbSelectLogType);
            this.pnlSelection.Controls.Add(this.lineLogType);
            this.pnlSelection.Controls.Add(this.lineFrom);
            this.pnlSelection.Controls.Add(this.lineTo);
            this.pnlSelection.Controls.Add(this.btnGenerateLog);
            this.pnlSelection.Controls.Add(this.dtpFrom);
            this.pnlSelection.Controls.Add(this.dtpTo);
            this.pnlSelection.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlSelection.IsFixed3D = false;
            this.pnlSelection.IsRoundedPanel = true;
            this.pnlSelection.Location = new System.Drawing.Point(6, 38);
            this.pnlSelection.Name = "pnlSelection";
            this.pnlSelection.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlSelection.Radius = 20;
            this.pnlSelection.Size = new System.Drawing.Size(817, 88);
            this.pnlSelection.TabIndex = 2;
            this.pnlSelection.XPosition = 3;
            this.pnlSelection.YPosition = 3;
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(462, 43);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(150, 21);
            this.dtpTo.TabIndex = 246;
            this.dtpTo.Value = new System.DateTime(2011, 6, 23, 14, 18, 6, 0);
            // 
            // dtpFrom
            // 
            this.dtpFrom.CalendarFont = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.CustomFormat = "";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(274, 43);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(150, 21);
            this.dtpFrom.TabIndex = 245;
            this.dtpFrom.Value = new System.DateTime(2011, 6, 23, 14, 18, 6, 0);
            // 
            // btnGenerateLog
            // 
            this.btnGenerateLog.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnGenerateLog.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnGenerateLog.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnGenerateLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnGenerateLog.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnGenerateLog.ButtonBackGroundImage = null;
            this.btnGenerateLog.ButtonDisableImage = null;
            this.btnGenerateLog.ButtonEnabled = true;
            this.btnGenerateLog.ButtonText = "";
            this.btnGenerateLog.ButtonTextFont = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerateLog.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateLog.IsDefault = false;
            this.btnGenerateLog.Location = new System.Drawing.Point(644, 37);
            this.btnGenerateLog.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnGenerateLog.Name = "btnGenerateLog";
            this.btnGenerateLog.Size = new System.Drawing.Size(120, 28);
            this.btnGenerateLog.TabIndex = 242;
            this.btnGenerateLog.Text = "";
            this.btnGenerateLog.ToolTip = "";
            this.btnGenerateLog.UseVisualStyleBackColor = false;
            this.btnGenerateLog.OnButtonClick += new System.EventHandler(this.btnGenerateLog_Click);
            // 
            // lineTo
            // 
            this.lineTo.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lineTo.Location = new System.Drawing.Point(459, 32);
            this.lineTo.Name = "lineTo";
            this.lineTo.Size = new System.Drawing.Size(158, 2);
            this.lineTo.TabIndex = 241;
            this.lineTo.TabStop = false;
            // 
            // lineFrom
            // 
            this.lineFrom.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lineFrom.Location = new System.Drawing.Point(271, 32);
            this.lineFrom.Name = "lineFrom";
            this.lineFrom.Size = new System.Drawing.Size(158, 2);
            this.lineFrom.TabIndex = 240;
            this.lineFrom.TabStop = false;
            // 
            // lineLogType
            // 
            this.lineLogType.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lineLogType.Location = new System.Drawing.Point(32, 32);
            this.lineLogType.Name = "lineLogType";
            this.lineLogType.Size = new System.Drawing.Size(205, 2);
            this.lineLogType.TabIndex = 239;
            this.lineLogType.TabStop = false;
            // 
            // cmbSelectLogType
            // 
            this.cmbSelectLogType.DoNotChangeFont = false;
            this.cmbSelectLogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectLogType.EnableF2Support = true;
            this.cmbSelectLogType.F2Form = null;
            this.cmbSelectLogType.Font = new System.Drawing.Font("", 8F);
            this.cmbSelectLogType.FormattingEnabled = true;
            this.cmbSelectLogType.IntegralHeight = false;
            this.cmbSelectLogType.IsUnicodeSupportOn = false;
            this.cmbSelectLogType.Location = new System.Drawing.Point(34, 43);
            this.cmbSelectLogType.Name = "cmbSelectLogType";
            this.cmbSelectLogType.Size = new System.Drawing.Size(200, 22);
            this.cmbSelectLogType.TabIndex = 236;
            this.cmbSelectLogType.ToolTip = "";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblTo.DoNotChangeFont = true;
            this.lblTo.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.ForeColor = System.Drawing.Color.Black;
            this.lblTo.IsUnicodeSupportOn = false;
            this.lblTo.Location = new System.Drawing.Point(457, 13);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(56, 14);
            this.lblTo.TabIndex = 235;
            this.lblTo.Text = "";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblFrom.DoNotChangeFont = true;
            this.lblFrom.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.ForeColor = System.Drawing.Color.Black;
            this.lblFrom.IsUnicodeSupportOn = false;
            this.lblFrom.Location = new System.Drawing.Point(269, 13);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(61, 14);
            this.lblFrom.TabIndex = 234;
            this.lblFrom.Text = "";
            // 
            // lblSelectLogType
            // 
            this.lblSelectLogType.AutoSize = true;
            this.lblSelectLogType.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblSelectLogType.DoNotChangeFont = true;
            this.lblSelectLogType.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectLogType.ForeColor = System.Drawing.Color.Black;
            this.lblSelectLogType.IsUnicodeSupportOn = false;
            this.lblSelectLogType.Location = new System.Drawing.Point(30, 13);
            this.lblSelectLogType.Name = "lblSelectLogType";
            this.lblSelectLogType.Size = new System.Drawing.Size(90, 14);
            this.lblSelectLogType.TabIndex = 233;
            this.lblSelectLogType.Text = "";
            // 
            // lblFromFormat
            // 
            this.lblFromFormat.AutoSize = true;
            this.lblFromFormat.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblFromFormat.DoNotChangeFont = true;
            this.lblFromFormat.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromFormat.ForeColor = System.Drawing.Color.Black;
            this.lblFromFormat.IsUnicodeSupportOn = false;
            this.lblFromFormat.Location = new System.Drawing.Point(271, 65);
            this.lblFromFormat.Name = "lblFromFormat";
            this.lblFromFormat.Size = new System.Drawing.Size(151, 14);
            this.lblFromFormat.TabIndex = 243;
            this.lblFromFormat.Text = "";
            // 
            // lblToFormat
            // 
            this.lblToFormat.AutoSize = true;
            this.lblToFormat.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblToFormat.DoNotChangeFont = true;
            this.lblToFormat.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToFormat.ForeColor = System.Drawing.Color.Black;
            this.lblToFormat.IsUnicodeSupportOn = false;
            this.lblToFormat.Location = new System.Drawing.Point(460, 65);
            this.lblToFormat.Name = "lblToFormat";
            this.lblToFormat.Size = new System.Drawing.Size(151, 14);
            this.lblToFormat.TabIndex = 244;
            this.lblToFormat.Text = "";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlMain.Controls.Add(this.pnlExport);
            this.pnlMain.Controls.Add(this.pnlLogList);
            this.pnlMain.Location = new System.Drawing.Point(0, 46);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(832, 485);
            this.pnlMain.TabIndex = 3;
            // 
            // pnlExport
            // 
            this.pnlExport.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlExport.Controls.Add(this.lblFileFormat);
            this.pnlExport.Controls.Add(this.btnExport);
            this.pnlExport.Controls.Add(this.ebrfp);
            this.pnlExport.Controls.Add(this.lblSaveTo);
            this.pnlExport.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlExport.IsFixed3D = false;
            this.pnlExport.IsRoundedPanel = true;
            this.pnlExport.Location = new System.Drawing.Point(6, 407);
            this.pnlExport.Name = "pnlExport";
            this.pnlExport.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlExport.Radius = 20;
            this.pnlExport.Size = new System.Drawing.Size(817, 74);
            this.pnlExport.TabIndex = 5;
            this.pnlExport.XPosition = 3;
            this.pnlExport.YPosition = 3;
            // 
            // lblSaveTo
            // 
            this.lblSaveTo.AutoSize = true;
            this.lblSaveTo.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblSaveTo.DoNotChangeFont = true;
            this.lblSaveTo.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveTo.ForeColor = System.Drawing.Color.Black;
            this.lblSaveTo.IsUnicodeSupportOn = false;
            this.lblSaveTo.Location = new System.Drawing.Point(21, 18);
            this.lblSaveTo.Name = "lblSaveTo";
            this.lblSaveTo.Size = new System.Drawing.Size(98, 14);
            this.lblSaveTo.TabIndex = 233;
            this.lblSaveTo.Text = "";
            // 
            // ebrfp
            // 
            this.ebrfp.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.ebrfp.ButtonFont = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ebrfp.ButtonText = "";
            this.ebrfp.ButtonWidth = 38;
            this.ebrfp.DefaultDirectory = null;
            this.ebrfp.DialogType = AABrowseControl.BrowseOption.File;
            this.ebrfp.FileFilter = null;
            this.ebrfp.IsButtonEnable = true;
            this.ebrfp.IsTextBoxEnable = AABrowseControl.ManualEntry.Yes;
            this.ebrfp.IsToAllowNonExistFile = false;
            this.ebrfp.Location = new System.Drawing.Point(131, 14);
            this.ebrfp.MousePointer = AABrowseControl.MouseSymbol.Hand;
            this.ebrfp.MultiSelect = false;
            this.ebrfp.Name = "ebrfp";
            this.ebrfp.SelectedPath = null;
            this.ebrfp.Size = new System.Drawing.Size(436, 23);
            this.ebrfp.TabIndex = 234;
            this.ebrfp.TextFont = null;
            this.ebrfp.ToolTip = "";
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnExport.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExport.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnExport.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnExport.ButtonBackGroundImage = null;
            this.btnExport.ButtonDisableImage = null;
            this.btnExport.ButtonEnabled = true;
            this.btnExport.ButtonText = "";
            this.btnExport.ButtonTextFont = null;
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Enabled = false;
            this.btnExport.IsDefault = false;
            this.btnExport.Location = new System.Drawing.Point(457, 40);
            this.btnExport.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(68, 20);
            this.btnExport.TabIndex = 235;
            this.btnExport.Text = "";
            this.btnExport.ToolTip = "";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.OnButtonClick += new System.EventHandler(this.btnSelectBrowser_Click);
            // 
            // lblFileFormat
            // 
            this.lblFileFormat.AutoSize = true;
            this.lblFileFormat.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblFileFormat.DoNotChangeFont = true;
            this.lblFileFormat.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileFormat.ForeColor = System.Drawing.Color.Black;
            this.lblFileFormat.IsUnicodeSupportOn = false;
            this.lblFileFormat.Location = new System.Drawing.Point(128, 39);
            this.lblFileFormat.Name = "lblFileFormat";
            this.lblFileFormat.Size = new System.Drawing.Size(119, 14);
            this.lblFileFormat.TabIndex = 244;
            this.lblFileFormat.Text = "";
            // 
            // pnlLogList
            // 
            this.pnlLogList.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlLogList.Controls.Add(this.btnDelete);
            this.pnlLogList.Controls.Add(this.btnCheckAll);
            this.pnlLogList.Controls.Add(this.lvloglist);
            this.pnlLogList.Controls.Add(this.lblLogType);
            this.pnlLogList.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlLogList.IsFixed3D = false;
            this.pnlLogList.IsRoundedPanel = true;
            this.pnlLogList.Location = new System.Drawing.Point(6, 82);
            this.pnlLogList.Name = "pnlLogList";
            this.pnlLogList.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlLogList.Radius = 20;
            this.pnlLogList.Size = new System.Drawing.Size(817, 322);
            this.pnlLogList.TabIndex = 3;
            this.pnlLogList.XPosition = 3;
            this.pnlLogList.YPosition = 3;
            // 
            // lblLogType
            // 
            this.lblLogType.AutoSize = true;
            this.lblLogType.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblLogType.DoNotChangeFont = true;
            this.lblLogType.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogType.ForeColor = System.Drawing.Color.Black;
            this.lblLogType.IsUnicodeSupportOn = false;
            this.lblLogType.Location = new System.Drawing.Point(13, 10);
            this.lblLogType.Name = "lblLogType";
            this.lblLogType.Size = new System.Drawing.Size(48, 19);
            this.lblLogType.TabIndex = 234;
            this.lblLogType.Text = "";
            // 
            // lvloglist
            // 
            this.lvloglist.BackColor = System.Drawing.SystemColors.Window;
            this.lvloglist.CheckBoxes = true;
            this.lvloglist.Font = new System.Drawing.Font("", 8F);
            this.lvloglist.FullRowSelect = true;
            this.lvloglist.GridLines = true;
            this.lvloglist.HeaderBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.lvloglist.IsUnicodeSupportOn = false;
            this.lvloglist.Location = new System.Drawing.Point(17, 42);
            this.lvloglist.Name = "lvloglist";
            this.lvloglist.OwnerDraw = true;
            this.lvloglist.Size = new System.Drawing.Size(784, 264);
            this.lvloglist.TabIndex = 69;
            this.lvloglist.TabStop = false;
            this.lvloglist.UseCompatibleStateImageBehavior = false;
            this.lvloglist.View = System.Windows.Forms.View.Details;
            this.lvloglist.VirtualMode = true;
            this.lvloglist.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.Lvyear_RetrieveVirtualItem);
            this.lvloglist.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvloglist_MouseClick);
            this.lvloglist.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvloglist_DoubleClick);
            this.lvloglist.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvloglist_DrawSubItem);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnCheckAll.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCheckAll.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnCheckAll.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnCheckAll.ButtonBackGroundImage = null;
            this.btnCheckAll.ButtonDisableImage = null;
            this.btnCheckAll.ButtonEnabled = true;
            this.btnCheckAll.ButtonText = "";
            this.btnCheckAll.ButtonTextFont = null;
            this.btnCheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckAll.IsDefault = false;
            this.btnCheckAll.Location = new System.Drawing.Point(665, 12);
            this.btnCheckAll.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(69, 21);
            this.btnCheckAll.TabIndex = 235;
            this.btnCheckAll.Text = "";
            this.btnCheckAll.ToolTip = "";
            this.btnCheckAll.UseVisualStyleBackColor = false;
            this.btnCheckAll.OnButtonClick += new System.EventHandler(this.CheckOrUncheckAllItem);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnDelete.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelete.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDelete.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDelete.ButtonBackGroundImage = null;
            this.btnDelete.ButtonDisableImage = null;
            this.btnDelete.ButtonEnabled = true;
            this.btnDelete.ButtonText = "";
            this.btnDelete.ButtonTextFont = null;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.IsDefault = false;
            this.btnDelete.Location = new System.Drawing.Point(745, 12);
            this.btnDelete.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(55, 21);
            this.btnDelete.TabIndex = 236;
            this.btnDelete.Text = "";
            this.btnDelete.ToolTip = "";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.OnButtonClick += new System.EventHandler(this.DeleteSelectedLog);
            // 
            // lblNote
            // 
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNote.AutoSize = true;
            this.lblNote.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.lblNote.DoNotChangeFont = true;
            this.lblNote.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ForeColor = System.Drawing.Color.FromArgb(159, 159, 129);
            this.lblNote.IsUnicodeSupportOn = false;
            this.lblNote.Location = new System.Drawing.Point(344, 15);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(143, 16);
            this.lblNote.TabIndex = 6;
            this.lblNote.Text = "";
            this.lblNote.Visible = false;
            // 
            // frmSystemLogReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(832, 563);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.pnlSelection);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSystemLogReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.frmSystemLogReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSystemLogReport_KeyDown);
            this.pnlBottom.ResumeLayout(false);
            this.pnlSelection.ResumeLayout(false);
            this.pnlSelection.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlExport.ResumeLayout(false);
            this.pnlExport.PerformLayout();
            this.pnlLogList.ResumeLayout(false);
            this.pnlLogList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
