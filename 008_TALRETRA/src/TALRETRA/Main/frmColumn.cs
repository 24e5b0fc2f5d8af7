/*
 * Lets the user choose which report columns are shown and in what order, using two list boxes:
 * lbReportColumns holds the chosen columns in sequence and aaListBox1 holds the rest. On load,
 * GetColumnList reads the saved entries from DisplayColumns and sorts them into the two lists by
 * their position number. The arrow buttons, double-clicks and Up/Down handlers move items between
 * and within the lists, and OK writes every item back through AddColumnSetting with a running
 * position. EqualsAll and EqualsColumn are passed to List.Exists only for their side effect: they
 * compare against the shared field Columnval and leave the matching entry in Columndata or
 * InsertedColumn. Columnval must therefore be set just before each Exists call, and the result
 * read just after it.
 */
using System.Windows.Forms;
using Automation.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using TALRETRA.CustomControls;
using Automation.Util;


namespace TALRETRA.Main
{
    /// <summary>
    /// Dialog built on AAForm; the caller reads BtnCancelFlag after it closes to learn whether OK
    /// saved a new layout.
    /// </summary>
    public class frmColumn : AAForm
    {
        #region Declarations

        /// <summary>
        /// Entries whose text before Constants.CR_PIPE is a column title; the part after the first
        /// '|' and before the first '@' is copied into the saved entry by btnOK_Click.
        /// </summary>
        private System.Collections.Generic.List<string> ColumnTitle = new List<string>(); //#16750       
        /// <summary>
        /// Key that EqualsAll and EqualsColumn compare against; it holds a position number while
        /// loading and an item's text while saving.
        /// </summary>
        string Columnval = "";
        /// <summary>
        /// Output of EqualsAll: the matched entry, or "" after a call that did not match.
        /// </summary>
        string Columndata = "";
        /// <summary>
        /// Output of EqualsColumn: the matched ColumnTitle entry, or "" after a call that did not
        /// match.
        /// </summary>
        string InsertedColumn = "";

        /// <summary>
        /// Holds the loaded entries, and btnOK_Click clears and refills it with the entries to
        /// save.
        /// </summary>
        List<string> listFromAAFile = new List<string>();
        List<string> _lstReportColumnSeq = new List<string>();
        List<string> list = new List<string>();

        /// <summary>
        /// Set to true only by btnOK_Click; closing through Cancel leaves it false.
        /// </summary>
        public bool BtnCancelFlag = false;

        private System.ComponentModel.IContainer components = null;
        private TALRETRA.CustomControls.AAListBox aaListBox1;
        private TALRETRA.CustomControls.AALabel aaLabel4;
        private TALRETRA.CustomControls.AACommandButton aaButton2;
        private TALRETRA.CustomControls.AAPanel aaPanel1;
        private TALRETRA.CustomControls.AALabel aaLabel1;
        private TALRETRA.CustomControls.AAListBox lbReportColumns;
        private TALRETRA.CustomControls.AACommandButton aaButton1;
        private TALRETRA.CustomControls.AACommandButton btnUp;
        private TALRETRA.CustomControls.AACommandButton btnDown;
        private TALRETRA.CustomControls.AACommandButton aaButton3;
        private TALRETRA.CustomControls.AACommandButton aaButton4;
        private TALRETRA.CustomControls.AACommandButton aaButton5;
        #endregion

        #region Constructor

        public frmColumn(List<string> ColumnWidth1)
        {
            ColumnTitle = new System.Collections.Generic.List<string>();
            Columnval = "";
            Columndata = "";
            InsertedColumn = "";

            listFromAAFile = new List<string>();
            _lstReportColumnSeq = new List<string>();
            list = new List<string>();
            
            InitializeComponent();
            new DisplayColumns();
            // The caller's list is kept as it is, replacing the empty list created above, so
            // EqualsColumn searches the caller's entries.
            ColumnTitle = ColumnWidth1;
            this.Icon = Routines.GetWindowIcon();
        }
        #endregion

        #region Events

        /// <summary>
        /// Hooks F2 help through KeyPreview, fills both lists, then selects the first row of each.
        /// </summary>
        void frmColumn_Load(object sender, EventArgs e)
        {
            try
            {
                this.KeyPreview = true;
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(TALRETRA.EditorX.Controller.F2Support.ShowHelpOnKeyDown);
                GetColumnList();
                // Throws when lbReportColumns is empty; the catch below logs it, and aaListBox1 is
                // then left without a selection.
                this.lbReportColumns.SetSelected(0, true);
                aaListBox1.SetSelected(0, true);
            }
            catch (Exception ex)
            {

                Automation.Common.Log.Write(Automation.Common.Log.Modules.Agent, Automation.Common.Log.LogTypes.ERROR, new StackFrame().GetMethod().Name, string.Empty, ex);
            }

        }

        /// <summary>
        /// Moves the selected item up one place, but never to index 0 and never above the
        /// CR_STANDARD_AA_ACTIONS row, so that row and everything above it stay fixed.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if ((this.lbReportColumns.Items.Count > 0) && (this.lbReportColumns.SelectedItems.Count > 0)
                && (this.lbReportColumns.SelectedIndex - 1 >= 0) && (!this.lbReportColumns.Items[this.lbReportColumns.SelectedIndex - 1].Equals(Constants.CR_STANDARD_AA_ACTIONS)))
            {
                int indx = this.lbReportColumns.SelectedIndex - 1;
                // A copy goes in at the slot above, which pushes the original down one place; the
                // original is removed next. For example, with index 3 selected, the copy lands at
                // 2, the original at 4 is removed, and 2 is selected.
                this.lbReportColumns.Items.Insert(this.lbReportColumns.SelectedIndex - 1, this.lbReportColumns.SelectedItem);
                this.lbReportColumns.Items.RemoveAt(this.lbReportColumns.SelectedIndex);
                this.lbReportColumns.SetSelected(indx, true);
            }
        }

        /// <summary>
        /// Requires a selected item that is not the last one (SelectedIndex + 2 &lt;= Count).
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if ((this.lbReportColumns.Items.Count > 0) && (this.lbReportColumns.SelectedItems.Count > 0)
                && (this.lbReportColumns.SelectedIndex + 2 <= lbReportColumns.Items.Count))
            {
                int cnt = this.lbReportColumns.SelectedIndex;
                // The copy goes in after the next item, and removing the original at cnt then
                // shifts it back to cnt + 1. For example, at cnt 1 the copy lands at 3, the
                // removal brings it to 2, and 2 is selected.
                this.lbReportColumns.Items.Insert(cnt + 2, this.lbReportColumns.SelectedItem);
                this.lbReportColumns.Items.RemoveAt(cnt);
                this.lbReportColumns.SetSelected(cnt + 1, true);
            }
        }

        /// <summary>
        /// Saves lbReportColumns items first, numbered 1..n, then aaListBox1 items, numbered from n
        /// + 1 onward.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DisplayColumns objDis = new DisplayColumns();
            listFromAAFile.Clear();
            int cnt = 0;
            for (int i = 0; i < lbReportColumns.Items.Count; i++)
            {
                Columnval = lbReportColumns.Items[i].ToString();

                // The result is ignored; the call is made only so that InsertedColumn is set to
                // the ColumnTitle entry that matches this item.
                ColumnTitle.Exists(EqualsColumn);
                // Each item in lbReportColumns needs a matching ColumnTitle entry containing '|',
                // because Tier[1] is read without a check.
                string[] Tier = InsertedColumn.Trim().Split(new Char[] { '|' });
                string[] Columns = Tier[1].Trim().Split(new Char[] { '@' });
                // Written as "item|value$position". For example, the third item "Name" with
                // matching entry "Name|120@x" becomes "Name|120$3".
                listFromAAFile.Add(lbReportColumns.Items[i] + "|" + Columns[0] + "$" + (i + 1).ToString());
                cnt = i + 1;
            }
            // cnt carries on from the last shown position, or from 0 if lbReportColumns is empty;
            // these entries have no '|' part.
            for (int i = 0; i < aaListBox1.Items.Count; i++)
            {
                cnt++;
                listFromAAFile.Add(aaListBox1.Items[i] + "$" + cnt.ToString());
            }
            // Persists the combined list; the form closes even if nothing was moved.
            objDis.AddColumnSetting(listFromAAFile);
            BtnCancelFlag = true;
            this.Close();
        }

        /* Adds into ListBox Reporting Columns */
        private void aaButton2_OnButtonClick(object sender, EventArgs e)
        {
            // The Count test always passes, so only a selection is required. This handler serves
            // the "<-" button and double-clicks on lbReportColumns, moving the item into
            // aaListBox1.
            if ((this.lbReportColumns.Items.Count >= 0) && (this.lbReportColumns.SelectedIndex >= 0))
            {
                // The CR_EMPTY_ROW entry cannot leave lbReportColumns; trying to move it shows an
                // information box instead.
                if (!this.lbReportColumns.Items[this.lbReportColumns.SelectedIndex].Equals(Constants.CR_EMPTY_ROW))
                {

                    /* Code handles to keep the listbox items in order */
                    {
                        // Inserts just below aaListBox1's current selection, or at the top if
                        // nothing is selected, so the moved item lands where the user is looking.
                        if ((aaListBox1.Items.Count > 0) && (this.aaListBox1.SelectedIndex >= 0))
                        {
                            this.aaListBox1.Items.Insert(this.aaListBox1.SelectedIndex + 1, this.lbReportColumns.SelectedItem);
                            this.aaListBox1.SetSelected(this.aaListBox1.SelectedIndex + 1, true);
                        }
                        else
                        {
                            this.aaListBox1.Items.Insert(0, this.lbReportColumns.SelectedItem);
                            this.aaListBox1.SetSelected(0, true);
                        }
                    }
                    /* Code handles ends here to keep the listbox items in order */

                    this.lbReportColumns.Items.Remove(this.lbReportColumns.SelectedItem);
                    // Reselecting the first row raises SelectedIndexChanged, which resets the
                    // button states.
                    if (this.lbReportColumns.Items.Count > 0)
                    {
                        this.lbReportColumns.SetSelected(0, true);
                    }


                }
                else
                {
                    MessageBox.Show(Constants.CR_MSG_BOX_INFO_FIRST_ITEM, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /* Remove the selected item from Reporting Columns */
        private void aaButton1_OnButtonClick(object sender, EventArgs e)
        {
                // Moves the selected aaListBox1 item into lbReportColumns; it serves the "->"
                // button and double-clicks on aaListBox1. Errors are logged rather than shown.
                try
                {
                    if ((aaListBox1.Items.Count > 0) && (this.aaListBox1.SelectedIndex >= 0))
                    {
                        /* Code handles to keep the listbox items in order */
                        {
                            if ((this.lbReportColumns.Items.Count > 0) && (this.lbReportColumns.SelectedIndex >= 0))
                            {
                                // Placed after lbReportColumns' current selection, or at index 0
                                // if there is none; the selection change then updates the button
                                // states.
                                this.lbReportColumns.Items.Insert(this.lbReportColumns.SelectedIndex + 1, this.aaListBox1.SelectedItem);
                                this.lbReportColumns.SetSelected(this.lbReportColumns.SelectedIndex + 1, true);
                            }
                            else
                            {
                                this.lbReportColumns.Items.Insert(0, this.aaListBox1.SelectedItem);
                                this.lbReportColumns.SetSelected(0, true);
                            }
                        }
                        /* Code handles ends here to keep the listbox items in order */

                        this.aaListBox1.Items.Remove(this.aaListBox1.SelectedItem);
                        if (this.aaListBox1.Items.Count > 0)
                        {
                            this.aaListBox1.SetSelected(0, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.Agent, Log.LogTypes.ERROR, new StackFrame().GetMethod().Name, string.Empty, ex);
                }
            
        }

        /// <summary>
        /// Despite its name, this handler is attached to lbReportColumns.SelectedIndexChanged. It
        /// enables aaButton2 and btnUp from the selected position, checking index 0 first, so a
        /// one-item list takes the first branch.
        /// </summary>
        private void aaListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both Enabled and the control's own ButtonEnabled are set in every branch so that the
            // two stay in step.
            if (this.lbReportColumns.SelectedIndex.Equals(0))
            {
                aaButton2.Enabled = false;
                btnUp.Enabled = false;
                aaButton2.ButtonEnabled = false;
                btnUp.ButtonEnabled = false;
                return;
            }
            else if (this.lbReportColumns.SelectedIndex.Equals(1))
            {
                aaButton2.Enabled = false;
                btnUp.Enabled = true;
                aaButton2.ButtonEnabled = false;
                btnUp.ButtonEnabled = true;
                return;
            }
            else if (this.lbReportColumns.SelectedIndex.Equals(this.lbReportColumns.Items.Count - 1))
            {
                aaButton2.Enabled = true;
                btnUp.Enabled = false;
                aaButton2.ButtonEnabled = true;
                btnUp.ButtonEnabled = false;
                return;
            }
            else
            {
                aaButton2.ButtonEnabled = true;
                btnUp.ButtonEnabled = true;
                aaButton2.Enabled = true;
                btnUp.Enabled = true;
                return;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// get the columns required
        /// </summary>
        private void GetColumnList()
        {
                // Rebuilds both lists from the saved entries in position order, not in file order.
                DisplayColumns disp = new DisplayColumns();

                listFromAAFile = disp.GetColurmList();


                this.lbReportColumns.Items.Clear();
                this.aaListBox1.Items.Clear();


                // Positions 1..Count are looked up one by one; an entry whose number is outside
                // that range is never placed.
                for (int i = 0; i < listFromAAFile.Count; i++)
                {
                    Columnval = (i + 1).ToString();
                    string[] CheckTier, customCval; //#14991


                    // Exists stops at the first entry that matches, so Columndata holds that
                    // entry; when none matches, the last call has set it to "".
                    if (listFromAAFile.Exists(EqualsAll))
                    {
                        // Entries containing CR_CUSTOM_COLUMN_VALUE go to lbReportColumns and the
                        // others to aaListBox1; the text before the first '|' is shown.
                        if (Columndata.Contains(Constants.CR_CUSTOM_COLUMN_VALUE))//#14991
                        {
                            // Both branches read CheckTier[1], so every matched entry must contain
                            // '|'.
                            CheckTier = Columndata.Trim().Split(new Char[] { '|' });
                            customCval = CheckTier[1].Trim().Split(new Char[] { '@' });
                            this.lbReportColumns.Items.Add(CheckTier[0]);
                        }
                        else
                        {

                            CheckTier = Columndata.Trim().Split(new Char[] { '|' });
                            customCval = CheckTier[1].Trim().Split(new Char[] { '@' });
                            this.aaListBox1.Items.Add(CheckTier[0]);
                        }
                    }

                }
            
        }

        /// <summary>
        /// Matches entries that contain '$' and whose text after the first Constants.CR_TEN equals
        /// Columnval. Every call overwrites Columndata.
        /// </summary>
        private bool EqualsAll(string s)
        {
            if (s.Contains('$'))
            {
                if (s.Length > 0 && s.Substring((s.IndexOf(Constants.CR_TEN) + 1)) == Columnval)
                {
                    Columndata = s;
                    return true;
                }
                else
                {
                    Columndata = "";
                    return false;
                }
            }
            else
            {
                Columndata = "";
                return false;
            }
        }

        /// <summary>
        /// Matches when the text before the first Constants.CR_PIPE equals Columnval; a non-empty
        /// entry without CR_PIPE makes Substring throw.
        /// </summary>
        private bool EqualsColumn(string s)
        {
            if (s.Length > 0 && s.Substring(0, s.IndexOf(Constants.CR_PIPE)) == Columnval)
            {
                InsertedColumn = s;
                return true;
            }

            InsertedColumn = "";
            return false;
        }
        /// <summary>
        /// Closes without saving, so BtnCancelFlag stays false.
        /// </summary>
        private void btnReportCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Discards the current arrangement and refills both lists with a fixed default set from
        /// Constants. listFromAAFile is reloaded as well, and btnOK_Click later clears it.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            DisplayColumns display = new DisplayColumns();
            listFromAAFile = display.GetColurmList();

            lbReportColumns.Items.Clear();
            aaListBox1.Items.Clear();

            // In this layout, index 0 holds CR_EMPTY_ROW and index 1 holds CR_STANDARD_AA_ACTIONS,
            // which are the rows that btnUp_Click, aaButton2_OnButtonClick and the index 0 and 1
            // cases of the selection handler depend on.
            lbReportColumns.Items.Add(Constants.CR_EMPTY_ROW);
            lbReportColumns.Items.Add(Constants.CR_STANDARD_AA_ACTIONS);
            lbReportColumns.Items.Add(Constants.CR_CUSTOM_BOTS);
            lbReportColumns.Items.Add(Constants.CR_DISCOVERY_BOT);
            lbReportColumns.Items.Add(Constants.CR_UNATTENDED_BOT);
            aaListBox1.Items.Add(Constants.CR_MESSAGE_BOX);
            aaListBox1.Items.Add(Constants.CR_TASK_BOT);
            aaListBox1.Items.Add(Constants.CR_USER_CREATED_VARIABLES);
            aaListBox1.Items.Add(Constants.CR_INPUT_BOX);
            aaListBox1.Items.Add(Constants.CR_TASK_ONLY);
            aaListBox1.Items.Add(Constants.CR_PROCESS_START_TIME);
            aaListBox1.Items.Add(Constants.CR_COMPLETION_STATUS);
            aaListBox1.Items.Add(Constants.CR_TIME_TAKEN);
            aaListBox1.Items.Add(Constants.CR_DURATION);

            aaListBox1.SetSelected(0, true);
            lbReportColumns.SetSelected(0, true);
        }

        #endregion

        /// <summary>
        /// Releases the designer components container, if one exists, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button wiring is crossed: aaButton2 ("-&gt;") runs aaButton1_OnButtonClick and
        /// aaButton1 ("&lt;-") runs aaButton2_OnButtonClick. Enter triggers Refresh (AcceptButton)
        /// and Escape triggers Cancel (CancelButton).
        /// </summary>
        private void InitializeComponent()
        {
            this.aaListBox1 = new TALRETRA.CustomControls.AAListBox();
            this.aaLabel4 = new TALRETRA.CustomControls.AALabel();
            this.aaButton2 = new TALRETRA.CustomControls.AACommandButton();
            this.aaPanel1 = new TALRETRA.CustomControls.AAPanel();
            this.aaButton5 = new TALRETRA.CustomControls.AACommandButton();
            this.aaButton4 = new TALRETRA.CustomControls.AACommandButton();
            this.aaButton3 = new TALRETRA.CustomControls.AACommandButton();
            this.aaButton1 = new TALRETRA.CustomControls.AACommandButton();
            this.btnDown = new TALRETRA.CustomControls.AACommandButton();
            this.btnUp = new TALRETRA.CustomControls.AACommandButton();
            this.lbReportColumns = new TALRETRA.CustomControls.AAListBox();
            this.aaLabel1 = new TALRETRA.CustomControls.AALabel();
            this.aaPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaListBox1
            // 
            this.aaListBox1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaListBox1.FormattingEnabled = true;
            this.aaListBox1.ItemHeight = 14;
            this.aaListBox1.Location = new System.Drawing.Point(19, 29);
            this.aaListBox1.Name = "aaListBox1";
            this.aaListBox1.Size = new System.Drawing.Size(158, 116);
            this.aaListBox1.TabIndex = 37;
            this.aaListBox1.DoubleClick += new System.EventHandler(this.aaButton1_OnButtonClick);
            // 
            // aaLabel4
            // 
            this.aaLabel4.AutoSize = true;
            this.aaLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel4.DoNotChangeFont = false;
            this.aaLabel4.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaLabel4.ForeColor = System.Drawing.Color.Black;
            this.aaLabel4.Location = new System.Drawing.Point(255, 12);
            this.aaLabel4.Name = "aaLabel4";
            this.aaLabel4.Size = new System.Drawing.Size(175, 14);
            this.aaLabel4.TabIndex = 41;
            this.aaLabel4.Text = "Log Workbench Reporting Columns";
            // 
            // aaButton2
            // 
            this.aaButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaButton2.ButtonBackGroundImage = null;
            this.aaButton2.ButtonDisableImage = null;
            this.aaButton2.ButtonEnabled = true;
            this.aaButton2.ButtonText = "->";
            this.aaButton2.ButtonTextFont = null;
            this.aaButton2.Cursor = System.Windows.Forms.Cursors.Default;
            this.aaButton2.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaButton2.IsDefault = false;
            this.aaButton2.Location = new System.Drawing.Point(267, 159);
            this.aaButton2.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.aaButton2.Name = "aaButton2";
            this.aaButton2.Size = new System.Drawing.Size(61, 22);
            this.aaButton2.TabIndex = 38;
            this.aaButton2.Text = "Select->";
            this.aaButton2.UseVisualStyleBackColor = false;
            this.aaButton2.OnButtonClick += new System.EventHandler(this.aaButton1_OnButtonClick);
            // 
            // aaPanel1
            // 
            this.aaPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.aaPanel1.Controls.Add(this.aaButton3);
            this.aaPanel1.Controls.Add(this.aaButton4);
            this.aaPanel1.Controls.Add(this.aaButton5);
            this.aaPanel1.Controls.Add(this.aaLabel4);
            this.aaPanel1.Controls.Add(this.aaListBox1);
            this.aaPanel1.Controls.Add(this.aaButton2);
            this.aaPanel1.Controls.Add(this.btnDown);
            this.aaPanel1.Controls.Add(this.btnUp);
            this.aaPanel1.Controls.Add(this.aaButton1);
            this.aaPanel1.Controls.Add(this.lbReportColumns);
            this.aaPanel1.Controls.Add(this.aaLabel1);
            this.aaPanel1.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaPanel1.IsRoundedPanel = true;
            this.aaPanel1.Location = new System.Drawing.Point(5, 5);
            this.aaPanel1.Name = "aaPanel1";
            this.aaPanel1.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.aaPanel1.Size = new System.Drawing.Size(505, 195);
            this.aaPanel1.TabIndex = 4;
            this.aaPanel1.XPosition = 3;
            this.aaPanel1.YPosition = 3;
            // 
            // aaButton5
            // 
            this.aaButton5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaButton5.ButtonBackGroundImage = null;
            this.aaButton5.ButtonDisableImage = null;
            this.aaButton5.ButtonEnabled = true;
            this.aaButton5.ButtonText = "Refresh";
            this.aaButton5.ButtonTextFont = null;
            this.aaButton5.Cursor = System.Windows.Forms.Cursors.Default;
            this.aaButton5.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaButton5.IsDefault = true;
            this.aaButton5.Location = new System.Drawing.Point(422, 49);
            this.aaButton5.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.aaButton5.Name = "aaButton5";
            this.aaButton5.Size = new System.Drawing.Size(66, 21);
            this.aaButton5.TabIndex = 42;
            this.aaButton5.Text = "Refresh";
            this.aaButton5.UseVisualStyleBackColor = false;
            this.aaButton5.OnButtonClick += new System.EventHandler(this.btnRefresh_Click);
            // 
            // aaButton4
            // 
            this.aaButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaButton4.ButtonBackGroundImage = null;
            this.aaButton4.ButtonDisableImage = null;
            this.aaButton4.ButtonEnabled = true;
            this.aaButton4.ButtonText = "&Cancel";
            this.aaButton4.ButtonTextFont = null;
            this.aaButton4.Cursor = System.Windows.Forms.Cursors.Default;
            this.aaButton4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.aaButton4.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaButton4.IsDefault = false;
            this.aaButton4.Location = new System.Drawing.Point(422, 78);
            this.aaButton4.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.aaButton4.Name = "aaButton4";
            this.aaButton4.Size = new System.Drawing.Size(66, 21);
            this.aaButton4.TabIndex = 43;
            this.aaButton4.Text = "Cancel";
            this.aaButton4.UseVisualStyleBackColor = false;
            this.aaButton4.OnButtonClick += new System.EventHandler(this.btnReportCancel_Click);
            // 
            // aaButton3
            // 
            this.aaButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaButton3.ButtonBackGroundImage = null;
            this.aaButton3.ButtonDisableImage = null;
            this.aaButton3.ButtonEnabled = true;
            this.aaButton3.ButtonText = "&OK";
            this.aaButton3.ButtonTextFont = null;
            this.aaButton3.Cursor = System.Windows.Forms.Cursors.Default;
            this.aaButton3.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaButton3.IsDefault = false;
            this.aaButton3.Location = new System.Drawing.Point(422, 107);
            this.aaButton3.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.aaButton3.Name = "aaButton3";
            this.aaButton3.Size = new System.Drawing.Size(66, 21);
            this.aaButton3.TabIndex = 44;
            this.aaButton3.Text = "OK";
            this.aaButton3.UseVisualStyleBackColor = false;
            this.aaButton3.OnButtonClick += new System.EventHandler(this.btnOK_Click);
            // 
            // aaButton1
            // 
            this.aaButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaButton1.ButtonBackGroundImage = null;
            this.aaButton1.ButtonDisableImage = null;
            this.aaButton1.ButtonEnabled = true;
            this.aaButton1.ButtonText = "<-";
            this.aaButton1.ButtonTextFont = null;
            this.aaButton1.Cursor = System.Windows.Forms.Cursors.Default;
            this.aaButton1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaButton1.IsDefault = false;
            this.aaButton1.Location = new System.Drawing.Point(183, 93);
            this.aaButton1.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.aaButton1.Name = "aaButton1";
            this.aaButton1.Size = new System.Drawing.Size(69, 21);
            this.aaButton1.TabIndex = 38;
            this.aaButton1.Text = "<-Remove";
            this.aaButton1.UseVisualStyleBackColor = false;
            this.aaButton1.OnButtonClick += new System.EventHandler(this.aaButton2_OnButtonClick);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnDown.ButtonBackGroundImage = null;
            this.btnDown.ButtonDisableImage = null;
            this.btnDown.ButtonEnabled = true;
            this.btnDown.ButtonText = "Down";
            this.btnDown.ButtonTextFont = null;
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDown.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.IsDefault = false;
            this.btnDown.Location = new System.Drawing.Point(183, 63);
            this.btnDown.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(69, 21);
            this.btnDown.TabIndex = 38;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.OnButtonClick += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnUp.ButtonBackGroundImage = null;
            this.btnUp.ButtonDisableImage = null;
            this.btnUp.ButtonEnabled = true;
            this.btnUp.ButtonText = "Up";
            this.btnUp.ButtonTextFont = null;
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnUp.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.IsDefault = false;
            this.btnUp.Location = new System.Drawing.Point(334, 159);
            this.btnUp.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(69, 22);
            this.btnUp.TabIndex = 38;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.OnButtonClick += new System.EventHandler(this.btnUp_Click);
            // 
            // lbReportColumns
            // 
            this.lbReportColumns.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.lbReportColumns.FormattingEnabled = true;
            this.lbReportColumns.ItemHeight = 14;
            this.lbReportColumns.Location = new System.Drawing.Point(258, 29);
            this.lbReportColumns.Name = "lbReportColumns";
            this.lbReportColumns.Size = new System.Drawing.Size(158, 116);
            this.lbReportColumns.TabIndex = 39;
            this.lbReportColumns.SelectedIndexChanged += new System.EventHandler(this.aaListBox1_SelectedIndexChanged);
            this.lbReportColumns.DoubleClick += new System.EventHandler(this.aaButton2_OnButtonClick);
            // 
            // aaLabel1
            // 
            this.aaLabel1.AutoSize = true;
            this.aaLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel1.DoNotChangeFont = false;
            this.aaLabel1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaLabel1.ForeColor = System.Drawing.Color.Black;
            this.aaLabel1.Location = new System.Drawing.Point(16, 13);
            this.aaLabel1.Name = "aaLabel1";
            this.aaLabel1.Size = new System.Drawing.Size(101, 14);
            this.aaLabel1.TabIndex = 40;
            this.aaLabel1.Text = "Reporting Columns";
            // 
            // frmColumn
            // 
            this.AcceptButton = this.aaButton5;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.CancelButton = this.aaButton4;
            this.ClientSize = new System.Drawing.Size(514, 204);
            this.Controls.Add(this.aaPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmColumn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log Workbench Screen";
            this.Load += new System.EventHandler(this.frmColumn_Load);
            this.aaPanel1.ResumeLayout(false);
            this.aaPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
