/*
 * Event handlers and helpers of the add/edit variable dialog that keep its value-entry controls in
 * step with the chosen variable kind. ShowValues copies an existing variable's type-specific
 * settings into the list, random, array, file and database controls. The Activated handler
 * refreshes the Excel/CSV flags that SetColumnValues reads and re-runs validation. Key-press
 * filters restrict several text boxes to digits, letters or signs, and the array row and column
 * boxes decide through ValidateValueType whether picDisplay is enabled. Child dialogs (value
 * editor, array grid editor, data-link prompt) open modally, and only their accepted results are
 * written back into the list box, _array or the connection string box.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Automation.Core.TaskModel.VariableModel;
using Automation.Common;
using TALRETRA.CustomControls;
using Automation.DataAnalytics;
#endregion


namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// This is used to add or edit the variable details
    /// </summary>
	public partial class frmAddVariable : AAForm
	{
        #region Private Variable Handler

		/// <summary>
		/// Edits the selected list value in a modal frmEditValue. With nothing selected it falls
		/// back to the first item, so SelectedIndex below is not -1. The edited text replaces the
		/// item at the same index only on OK, which keeps the list order; an empty list does
		/// nothing. The double-click handler also calls this with null arguments, which it never
		/// reads.
		/// </summary>
		private void picedidValue_Click(object sender, System.EventArgs e)
		{
            if (lstVariables.Items.Count > 0)
            {
                if (lstVariables.SelectedItem == null)
                {
                    lstVariables.SelectedItem = lstVariables.Items[0];
                }

                frmEditValue frmEditValue = new frmEditValue(lstVariables.SelectedItem.ToString());
                frmEditValue.ShowDialog();
                if (frmEditValue.DialogResult == DialogResult.OK)
                {
                    lstVariables.Items[lstVariables.SelectedIndex] = frmEditValue.Value;
                }
            }
            

		}

		/// <summary>
		/// Asks for confirmation before removing the selected value, again defaulting to the first
		/// item when none is selected. Answering No leaves the list untouched, and an empty list
		/// skips the prompt entirely.
		/// </summary>
		private void picDeleteValue_Click(object sender, System.EventArgs e)
		{
            if (lstVariables.Items.Count > 0)
            {
                if (lstVariables.SelectedItem == null)
                {
                    lstVariables.SelectedItem = lstVariables.Items[0];
                }

                DialogResult objDialogResult = MessageBox.Show(ImageEditorUI.frmAddVariable_DELETE_VALUE, ControllerConstants.ElveRoTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (objDialogResult == DialogResult.Yes)
                {
                    lstVariables.Items.Remove(lstVariables.Items[lstVariables.SelectedIndex]);
                }
            }
		}

		/// <summary>
		/// Setting Handled to true drops the typed character, and false lets it through. This
		/// filter admits letters, digits, underscore, hyphen and the control codes 8, 22 and 24;
		/// everything else, spaces included, is dropped. char.IsNumber also accepts Unicode
		/// numerals outside 0-9.
		/// </summary>
		private void txtNum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (char.IsLetter(e.KeyChar) || char.IsNumber(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)24 || e.KeyChar == '_' || e.KeyChar == '-')
			{
                e.Handled = false;
                return;
            }
            e.Handled = true;
		}

		/// <summary>
		/// Same filter without letters or underscore: digits, hyphen and the three control codes.
		/// The hyphen is accepted at any position in the text, not only first.
		/// </summary>
		private void txtNum_KeyPress1(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)24 || e.KeyChar == '-')
			{
                e.Handled = false;
                return;
                    }
            e.Handled = true;
        }

		/// <summary>
		/// Lower bound of the random-number range uses the same digit-and-hyphen rule, so negative
		/// bounds can be typed.
		/// </summary>
		private void txtRG_from_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)24 || e.KeyChar == '-')
			{
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

		/// <summary>
		/// Upper bound of the range uses the rule identical to the lower bound, so both ends accept
		/// a minus sign.
		/// </summary>
		private void txtRG_to_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)24 || e.KeyChar == '-')
			{
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

		/// <summary>
		/// Runs on every activation, including when focus comes back from the child dialogs this
		/// form opens. The Excel/CSV flags and the enabled state of picDisplay are therefore
		/// recomputed from the current task and text boxes.
		/// </summary>
		private void frmAddVariable_Activated(System.Object sender, System.EventArgs e)
		{
            GetCsvVarList();
            ValidateAll();
		}

        /// <summary>
        /// To select / unselect all entries in the listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void chkSelect_CheckedChanged(object sender, System.EventArgs e)
		{
			// Copies the header checkbox state onto every row of objList; with no rows both loops
			// do nothing.
			if (chkSelect.Checked)
			{
				for (int i = 0; i < objList.Items.Count; i++)
				{
					objList.Items[i].Checked = true;
				}
			}
			else
			{
				for (int i = 0; i < objList.Items.Count; i++)
				{
					objList.Items[i].Checked = false;
				}
			}
		}

		private void txtPassword_TextChanged(object sender, System.EventArgs e)
		{
            // Keeps encryptedVal in step with each keystroke by wrapping the trimmed text in a
            // Pwd(...) marker. For example, typing " abc " yields "Pwd(abc)", and an empty box
            // yields "Pwd()".
            encryptedVal = "Pwd(" + txtPassword.Text.Trim() + ")";
		}

		private void frmAddVariable_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // Escape closes the form; this handler sets no DialogResult and writes no field.
            if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void listBox1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Double-clicking a value opens the same editor as the edit picture button. The null
            // arguments do no harm because picedidValue_Click never reads them.
            picedidValue_Click(null, null);
		}

		private void listBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // The Delete key goes through the same confirmation prompt as the delete picture
            // button.
            if (e.KeyCode == Keys.Delete)
			{
                picDeleteValue_Click(null, null);
			}
		}

		/// <summary>
		/// Digits and the three control codes only, with no hyphen, so a negative row count cannot
		/// be typed.
		/// </summary>
		private void TxtRowCnt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)24)
			{
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

		/// <summary>
		/// Column count uses the same digits-only rule as the row count.
		/// </summary>
		private void TxtArrCol_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)24)
			{
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

		/// <summary>
		/// Runs after the column count is validated. Both counts are checked first, rows before
		/// columns. A failed check selects the whole offending text and puts focus back on it, then
		/// returns without opening anything.
		/// </summary>
		private void TxtArrCol_Validated(object sender, System.EventArgs e)
		{
				if (!VariableValidations.ValidateArrayRows(txtArrRow.Text.Trim()))
				{
					txtArrRow.SelectionStart = 0;
					txtArrRow.SelectionLength = txtArrRow.Text.Length;
					txtArrRow.Focus();
					return;
				}
				if (!VariableValidations.ValidateArrayColumns(TxtArrCol.Text.Trim()))
				{
					TxtArrCol.SelectionStart = 0;
					TxtArrCol.SelectionLength = TxtArrCol.Text.Length;
					TxtArrCol.Focus();
					return;
				}

				DialogResult result;
                    // A count smaller than the current _array in either dimension would drop
                    // cells, so the user must confirm. The message is formatted with old rows, old
                    // columns, new rows and new columns. Example: _array is 3x4 and the user
                    // enters 2 and 4, so 2 < 3 triggers the prompt; growing to 5x6 skips it.
                    if (Convert.ToInt32(txtArrRow.Text) < _array.GetLength(0) || Convert.ToInt32(TxtArrCol.Text) < _array.GetLength(1))
                {
                    result = MessageBox.Show(string.Format(ControllerConstants.msg_ConfirmArraySize, _array.GetLength(0).ToString(), _array.GetLength(1).ToString(),Convert.ToInt32(txtArrRow.Text), Convert.ToInt32(TxtArrCol.Text)), ControllerConstants.ElveRoTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (result == DialogResult.No)
                    {
                        // Declining restores both boxes to the current dimensions and skips the
                        // grid editor, leaving _array unchanged.
                        txtArrRow.Text = _array.GetLength(0).ToString(); TxtArrCol.Text = _array.GetLength(1).ToString(); return;
                    }
                }

                // The grid editor receives the requested size plus the existing cells. Only on OK
                // are the boxes refreshed from its reported dimensions and _array replaced with
                // its cells.
                frmArrayValueDetails ArrDetails = new frmArrayValueDetails(Convert.ToInt32(txtArrRow.Text.Trim()), Convert.ToInt32(TxtArrCol.Text.Trim()), _array);
                ArrDetails.ShowDialog();

                if (ArrDetails.DialogResult == DialogResult.OK)
                {
                    txtArrRow.Text = ArrDetails.ArrayRows.ToString();
                    TxtArrCol.Text = ArrDetails.ArrayColumns.ToString();
                    _array = ArrDetails.ArrayItems;
                }
		}

        /// <summary>
        /// Lays out the value controls for the type chosen in cmbValType by comparing the selected
        /// text with resource strings, then re-evaluates picDisplay.
        /// </summary>
        private void picDisplay_Click(object sender, System.EventArgs e)
        {
            this.picDisplay.BringToFront();
           
            // In array-size mode the Excel and database controls are hidden, and the row and
            // column boxes are shown with their labels.
            if (cmbValType.SelectedItem.ToString() == _ResourceManager.GetString(ControllerConstants.EXCEL_CSV_Database_ValType))
            {
                ShowExcelDataControls(false);
                AdjustDBVariableControls(false);
                cmbValType.Visible = true;
                label4.Visible = true;
                txtArrRow.Visible = true;
                label1.Visible = true;
                TxtArrCol.Visible = true;
                label5.Visible = true;

            }
            else if (cmbValType.SelectedItem.ToString() == _ResourceManager.GetString(ControllerConstants.Excel_CSV_ValType))
            {
                // Excel/CSV mode places the file label, file box, path box and browse picture at
                // fixed coordinates, and the picker filter offers both Excel and CSV files.
                AdjustDBVariableControls(false);
                ShowExcelDataControls(true);
                cmbValType.Visible = true;
                
                this.labelV1.Location = new System.Drawing.Point(5, 43 );
                this.txtExcelArrFile.Location = new System.Drawing.Point(90, 43); 
                this.txtPath1.Location = new System.Drawing.Point(90, 75);
                this.picFileSelect.Location = new System.Drawing.Point(416, 75);
                txtExcelArrFile.FileFilter =  "Excel Files (*.xls;*.xlsx)|*.xlsx;*.xls|CSV Files(*.csv) | *.csv";
            }                
            else if (cmbValType.SelectedItem.ToString().ToLower() == _ResourceManager.GetString(ControllerConstants.Excel_CSV_ValType).ToLower())
            {
                // Reached only when the selected text matches the Excel/CSV resource string
                // ignoring case but not exactly, since exact matches take the branch above. It
                // narrows the picker to CSV, shows cmbExcelCsv and lays out its option panels.
                AdjustDBVariableControls(false);
                ShowExcelDataControls(true);
                cmbValType.Visible = true;

                this.labelV1.Location = new System.Drawing.Point(5, 36);
                this.txtExcelArrFile.Location = new System.Drawing.Point(90, 36);
                this.txtPath1.Location = new System.Drawing.Point(90, 68);
                txtPath1.Height = 20;
                this.picFileSelect.Location = new System.Drawing.Point(421, 68);
                txtExcelArrFile.FileFilter =  "CSV Files (*.csv) | *.csv";
                cmbExcelCsv.Visible = true;
                cmbExcelCsv.Location = new System.Drawing.Point(87, 95);
                // Calling the option handler directly shows the panel for the current Excel/CSV
                // option without waiting for a selection change.
                cmbExcelCsv_SelectedIndexChanged(null, null);
                this.picDisplay.BringToFront();

                // Focus returns to cmbValType after the layout changes.
                cmbValType.Focus();
                cmbValType.Select();

            }
            else if (cmbValType.SelectedItem.ToString() == _ResourceManager.GetString(ControllerConstants.Database_Valtype))
            {
                // Database mode shows the connection tab panel just below the type combo.
                AdjustDBVariableControls(false);
                cmbValType.Visible = true;
                tabControlPanel1.Visible = true;
                tabControlPanel1.Location = new System.Drawing.Point(0, 35);
            }
            // Every layout path ends by re-evaluating whether picDisplay is enabled.
            ValidateValueType();

        }
        /// <summary>
        /// Shows exactly one of three panels at (0,120) for range, column name and row name. The
        /// entire-worksheet option hides all three, and any other value leaves them as they were.
        /// Validation reruns afterwards.
        /// </summary>
        private void cmbExcelCsv_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbExcelCsv.SelectedValue == _ResourceManager.GetString(ControllerConstants.Csv_RowCol))
            {
                cellPanel.Visible = true;
                cellPanel.Location = new System.Drawing.Point(0, 120);
                panelColumnName.Visible = false;
                panelRowName.Visible = false;
            }
            else if (cmbExcelCsv.SelectedValue == _ResourceManager.GetString(ControllerConstants.Csv_ColumnName))
            {
                panelColumnName.Visible = true;
                panelColumnName.Location = new System.Drawing.Point(0, 120);
                cellPanel.Visible = false;
                panelRowName.Visible = false;
            }
            else if (cmbExcelCsv.SelectedValue == _ResourceManager.GetString(ControllerConstants.Csv_RowName))
            {
                panelRowName.Visible = true;
                panelRowName.Location = new System.Drawing.Point(0, 120);
                panelColumnName.Visible = false;
                cellPanel.Visible = false;
            }
            else if (Convert.ToString(cmbExcelCsv.SelectedValue).ToLower() == _ResourceManager.GetString(ControllerConstants.Csv_EntireWorksheet).ToLower())
            {
                cellPanel.Visible = false;
                panelColumnName.Visible = false;
                panelRowName.Visible = false;
            }
            ValidateAll();
        }

        /// <summary>
        /// Opens the data link prompt through COM, created from a fixed class id and cast to
        /// MSDASC.DataLinks. PromptNew returns null when the prompt is cancelled, leaving the
        /// connection string box unchanged.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection settings button stays disabled while the modal prompt is open and
                // is re-enabled at the end of the try block. Exceptions are logged to the Script
                // module instead of being shown.
                this.connsetting.ButtonEnabled = false;
                MSDASC.DataLinks idb = (MSDASC.DataLinks)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("2206CDB0-19C1-11D1-89E0-00C04FD7A829")));
                string sconnString;
                object getObj = idb.PromptNew();
                if ((getObj != null))
                {
                    // The returned object is an ADO connection. Only its connection string is
                    // kept, and the connection is closed when its State reads 1.
                    ADODB._Connection con = (ADODB._Connection)getObj;
                    sconnString = con.ConnectionString;
                    txtConnString.Text = sconnString;
                    if ( (con.State == 1))
                        con.Close();
                }
                idb = null;

                this.connsetting.ButtonEnabled = true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Script, Log.LogTypes.Error, ex.Message, string.Empty, ex);
            }
        }

        /// <summary>
        /// Digits and the three control codes only.
        /// </summary>
        private void txtNum_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)24)
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Letters and the three control codes only; digits, spaces and punctuation are dropped.
        /// </summary>
        private void txtNum_KeyPress_2(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)22 || e.KeyChar == (char)24)
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// When checked, the folder and list panels are hidden and tbRandom is shown at a fixed
        /// position in front of them; unchecking reverses this. Validation reruns either way.
        /// </summary>
        private void RandomSets_CheckedChanged(object sender, System.EventArgs e)
        {
                if (RandomSets.Checked)
                {
                    this.flowLayoutPanel1.Visible = false;
                    this.txtFold.Visible = false;
                    this.flowLayoutPanel2.Visible = false;
                    this.flowLayoutPanel5.Visible = false;
                    this.tbRandom.Visible = true;
                    tbRandom.Location = new System.Drawing.Point(275, 12);
                    this.tbRandom.BringToFront();
                }
                else
                {
                    this.flowLayoutPanel1.Visible = true;
                    this.txtFold.Visible = true;
                    this.flowLayoutPanel2.Visible = true;
                    this.flowLayoutPanel5.Visible = true;
                    this.tbRandom.Visible = false;
                }
                ValidateAll();
        }
        #endregion

        #region Methods
		/// <summary>
		/// Rebuilds objList from the flags set by GetCsvVarList. With only an edited variable it
		/// shows the attribute-name row, and with only a CSV-reading task variable it shows the
		/// source-file-name row. Otherwise both rows appear, including when neither flag is set.
		/// Each row has blank middle cells and the not-available text in the last column.
		/// </summary>
		private void SetColumnValues()
		{
                objList.Items.Clear();

                if (!isCsvVariable && variableExists)
                {
                    ListViewItem item1 = new ListViewItem(new string[] { customAnalyticsKeywords.AttributeName, " ", " ", TALRETRA.EditorX.ImageEditorUI.frmAddVariable_NOT_AVAILABLE });
                    objList.Items.Add(item1);
                }
                else if (isCsvVariable && !variableExists)
                {
                    ListViewItem item1 = new ListViewItem(new string[] { customAnalyticsKeywords.SourceFileName, " ", " ", TALRETRA.EditorX.ImageEditorUI.frmAddVariable_NOT_AVAILABLE });
                    objList.Items.Add(item1);
                }
                else
                {
                    ListViewItem item1 = new ListViewItem(new string[] { customAnalyticsKeywords.AttributeName, " ", " ", TALRETRA.EditorX.ImageEditorUI.frmAddVariable_NOT_AVAILABLE });
                    objList.Items.Add(item1);
                    item1 = new ListViewItem(new string[] { customAnalyticsKeywords.SourceFileName, " ", " ", TALRETRA.EditorX.ImageEditorUI.frmAddVariable_NOT_AVAILABLE });
                    objList.Items.Add(item1);
                }
                // Fixed widths totalling 534 pixels; objList must already hold four columns or
                // these lines throw.
                objList.Columns[0].Width = 125;
                objList.Columns[1].Width = 55;
                objList.Columns[2].Width = 60;
                objList.Columns[3].Width = 294;
		}

        /// <summary>
        /// Copies the settings of _variableToAdd, which must not be null, into the controls for its
        /// Type. Value and list types take text or a file or folder path, and random types take a
        /// length or a number range. Arrays take manual cells, a file, an Excel/CSV selection or a
        /// database query.
        /// </summary>
        private void ShowValues()
		{
                if (_variableToAdd.Type == Variable.Types.Value)
                {
                    checkBox_reg_expr.Checked = _variableToAdd.RegularExpression;

                    if (_variableToAdd.ValueType == Variable.ValueTypes.Value)
                    {
                        txtString.Text = _variableToAdd.Value.ToString();
                        cmbValType1.SelectedItem = _ResourceManager.GetString(ControllerConstants.Text_ValType);
                    }
                    else
                    {
                        this.browsefile.SelectedPath = _variableToAdd.Value.ToString();
                        cmbValType1.SelectedItem = _ResourceManager.GetString(ControllerConstants.File_ValType);
                    }
                }
                else if (_variableToAdd.Type == Variable.Types.List)
                {
                    this.chkRanVal.Checked = _variableToAdd.MakeRandom;
                    if (_variableToAdd.ValueType == Variable.ValueTypes.Value)
                    {
                        cmbListValType.SelectedItem = _ResourceManager.GetString(ControllerConstants.Text_ValType);
                        if (_variableToAdd.Value != null)
                        {
                            // List values are stored as List<string>; a null Value leaves the list
                            // box empty.
                            List<string> objTempList = (List<string>)_variableToAdd.Value;
                            lstVariables.Items.AddRange(objTempList.ToArray());
                        }
                    }
                    else
                    {
                        cmbListValType.SelectedItem = _ResourceManager.GetString(ControllerConstants.Folder_ValType);
                        // Folder-backed lists always tick the relative-path box.
                        chkRelPath.Checked = true;
                        this.txtFold.SelectedPath = _variableToAdd.Value.ToString();
                    }

                }
                else if (_variableToAdd.Type == Variable.Types.Random)
                {
                    // Any random type other than String is treated as a number range.
                    if (_variableToAdd.RandomType == Variable.RandomTypes.String)
                    {
                        cmbRan.SelectedItem = _ResourceManager.GetString(ControllerConstants.Random_String);
                        txtNum.Text = _variableToAdd.RandomStringLength.ToString();
                    }
                    else
                    {
                        cmbRan.SelectedItem = _ResourceManager.GetString(ControllerConstants.Random_Number);
                        txtRG_from.Text = _variableToAdd.RandomNoRangeFrom.ToString();
                        txtRG_to.Text = _variableToAdd.RandomNoRangeTo.ToString();
                    }
                }
                else if (_variableToAdd.Type == Variable.Types.Array)
                {
                    chkArrRndm.Checked = _variableToAdd.MakeRandom;
                    if (_variableToAdd.ValueType == Variable.ValueTypes.Value)
                    {
                        cmbValType.SelectedItem = _ResourceManager.GetString(ControllerConstants.Manual_Entry_ValType);

                        chkArrRndm.Checked = _variableToAdd.MakeRandom;
                        if (_variableToAdd.Value != null)
                        {
                            // Manual array values are cast to a two-dimensional string array. If
                            // Value is one-dimensional, GetLength(1) throws and the catch only
                            // logs it. A 0xN array leaves the boxes blank but still becomes
                            // _array.
                            Array Arraythisvar = (Array)_variableToAdd.Value;
                            try
                            {
                                if (Arraythisvar.GetLength(1) > 0 && Arraythisvar.GetLength(0) > 0)
                                {
                                    txtArrRow.Text = Arraythisvar.GetLength(0).ToString();
                                    TxtArrCol.Text = Arraythisvar.GetLength(1).ToString();
                                }
                                _array = (string[,])Arraythisvar;
                            }
                            catch (Exception ex)
                            {
                                Log.Write(Log.Modules.Script, Log.LogTypes.Error, ex.Message, string.Empty, ex);
                            }
                        }

                    }
                    else
                    {
                        // FromFile arrays select the folder value type and reuse the Excel file
                        // box for the path.
                        if (_variableToAdd.ValueType == Variable.ValueTypes.FromFile)
                        {
                            cmbValType.SelectedItem = _ResourceManager.GetString(ControllerConstants.Folder_ValType);
                            txtExcelArrFile.SelectedPath = _variableToAdd.Value.ToString();
                        }
                        else if (_variableToAdd.ValueType == Variable.ValueTypes.ReadFromExcelOrCsv)
                        {
                            txtExcelArrFile.SelectedPath = _variableToAdd.FilePath.ToString();
                            cmbValType.SelectedItem = _ResourceManager.GetString(ControllerConstants.Excel_CSV_ValType);
                            // Excel/CSV options map onto combo entries; any option other than
                            // column, row or range falls to entire worksheet.
                            if (_variableToAdd.ExcelCsvOption == Variable.ExcelCSVOptions.EntireColumn)
                            {
                                cmbExcelCsv.SelectedItem = _ResourceManager.GetString(ControllerConstants.Csv_ColumnName);
                                txtColArr.Text = _variableToAdd.ColumnName;
                            }
                            else if (_variableToAdd.ExcelCsvOption == Variable.ExcelCSVOptions.EntireRow)
                            {
                                cmbExcelCsv.SelectedItem = _ResourceManager.GetString(ControllerConstants.Csv_RowName);
                                txt_rownameArr.Text = _variableToAdd.RowName;

                            }
                            else if (_variableToAdd.ExcelCsvOption == Variable.ExcelCSVOptions.Range)
                            {
                                cmbExcelCsv.SelectedItem = _ResourceManager.GetString(ControllerConstants.Csv_RowCol);
                                txtFromArr.Text = _variableToAdd.FromCell;
                                txtToArr.Text = _variableToAdd.ToCell;

                            }
                            else
                            {
                                cmbExcelCsv.SelectedItem = _ResourceManager.GetString(ControllerConstants.Csv_EntireWorksheet);
                            }
                        }
                        else if (_variableToAdd.ValueType == Variable.ValueTypes.ReadFromDatabase)
                        {
                            // Database arrays restore the connection string and the SQL query
                            // text.
                            cmbValType.SelectedItem = _ResourceManager.GetString(ControllerConstants.Database_Valtype);
                            txtConnString.Text = _variableToAdd.ConnString;
                            txtQueryArr.Text = _variableToAdd.SqlQuery;
                        }
                    }
                }
		}
        /// <summary>
        /// Notes whether the task has a variable read from an Excel/CSV file and whether a variable is being edited.
        /// </summary>
        private void GetCsvVarList()
        {
            // Reset before the scan so that a true value from an earlier activation does not
            // linger when the task no longer holds an Excel/CSV variable. Any one matching
            // variable sets the flag.
            isCsvVariable = false;
            foreach (IVariable variable in _task.Variables)
            {
                if (variable.ValueType == Variable.ValueTypes.ReadFromExcelOrCsv)
                    isCsvVariable = true;
            }
            // True when an existing variable is being edited, false when a new one is being added.
            variableExists = _variableToAdd != null;
        }

        /// <summary>
        /// Single entry point for validation; it only checks the array size.
        /// </summary>
        private void ValidateAll()
        {
            ValidateValueType();
        }

        /// <summary>
        /// The array values can be entered only once the row and column counts are whole numbers above 0.
        /// </summary>
        private void ValidateValueType()
        {
            // count is reused for both parses, and && short-circuits, so rows "0" stops before
            // columns are parsed. " 3 " and "2" enable picDisplay, while "3" with empty columns
            // disables it. Non-ASCII numerals that passed the key filter fail TryParse and disable
            // it.
            int count;
            picDisplay.Enabled = int.TryParse(txtArrRow.Text.Trim(), out count) && count > 0
                && int.TryParse(TxtArrCol.Text.Trim(), out count) && count > 0;
        }

        /// <summary>
        /// The five Excel/CSV controls are always shown or hidden together.
        /// </summary>
        private void ShowExcelDataControls(bool show)
        {
            labelV1.Visible = show;
            txtExcelArrFile.Visible = show;
            txtPath1.Visible = show;
            picFileSelect.Visible = show;
            cmbExcelCsv.Visible = show;
        }
  #endregion
	}
}
