/*
 * Validates the new-variable dialog's input for whichever variable type is selected and, if it
 * passes, builds an IVariable from it. ValidateAndCreateVariable reads the type from cboVariableDataType,
 * runs that type's checks in order, and stops at the first failure with false, usually after
 * focusing the offending control. A valid variable goes into _variableToModify or _variableToPassBack, depending
 * on whether _variableToAdd is set when the method starts. AdjustDBVariableControls switches four
 * controls on or off together, independent of validation.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TALRETRA.CustomControls;
using TALRETRA.EditorX.UI;
using Automation.Core.TaskModel.VariableModel;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// form for adding a new variable
    /// </summary>
    public partial class frmAddVariable : AAForm
    {
        /// <summary>
        /// Returns true when the dialog may close and false to keep it open. The caller reads the
        /// result from _variableToModify or _variableToPassBack, because the variable itself is not returned.
        /// </summary>
        private bool ValidateAndCreateVariable()
        {
            // In RDC mode, true is returned before any check runs, so neither result field is
            // written.
            if (Automation.Core.Shared.Constants.IS_RDC_MODE)
            {
                return true;
            }

            // The null test runs once, at the start, so the target field is fixed before any
            // validation runs.
            bool createSecondVariable = this._variableToAdd != null;
            IVariable createdVariable = null;

            // The type texts are compared exactly, except the array-file type below, which is
            // compared case-insensitively.
            if (cboVariableDataType.SelectedItem.ToString() == ControllerConstants.Txt_Array)
            {
                // On a failed row or column count, this method shows no message of its own. It
                // only selects the box's whole text and focuses it so the user can retype it.
                if (!VariableValidations.ValidateArrayRows(txtArrRow.Text.Trim()))
                {
                    txtArrRow.SelectionStart = 0;
                    txtArrRow.SelectionLength = txtArrRow.Text.Length;
                    txtArrRow.Focus();
                    return false;
                }

                if (!VariableValidations.ValidateArrayColumns(TxtArrCol.Text.Trim()))
                {
                    TxtArrCol.SelectionStart = 0;
                    TxtArrCol.SelectionLength = TxtArrCol.Text.Length;
                    TxtArrCol.Focus();
                    return false;
                }

                // Existing cell data is required even when the entered sizes are valid.
                if (this._array == null)
                {
                    MessageBox.Show(ControllerConstants.msg_NoArrayData, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // The Convert.ToInt32 calls assume the two validators above accepted the text as a
                // number. The prompt appears only when either entered dimension is smaller than
                // the existing data, because that is the only case where cells are lost.
                if (Convert.ToInt32(txtArrRow.Text) < (_array.GetLength(0))
                    || Convert.ToInt32(TxtArrCol.Text) < (_array.GetLength(1)))
                {
                    // ok other wise create array with the new rows and columns and existing values

                    DialogResult result = MessageBox.Show(String.Format(ControllerConstants.msg_ConfirmArraySize, _array.GetLength(0),
                        _array.GetLength(1), Convert.ToInt32(txtArrRow.Text), Convert.ToInt32(TxtArrCol.Text)),
                        ControllerConstants.ElveRoTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    // Answering No writes the current data's size back into both boxes and keeps
                    // the dialog open, so pressing OK again passes this check.
                    if (result == DialogResult.No)
                    {
                        // change the array size to actual size
                        txtArrRow.Text = _array.GetLength(0).ToString();
                        TxtArrCol.Text = _array.GetLength(1).ToString();
                        return false;
                    }
                }

                // Existing values are copied into a fresh array of the entered size. For example,
                // existing data of 2x3 with 3x2 entered gives a 3x2 array: row 2 is filled with
                // empty strings, and the old column 2 is dropped.
                string[,] newArrayData = new string[Convert.ToInt32(txtArrRow.Text), Convert.ToInt32(TxtArrCol.Text)];

                for (int i = 0; i < newArrayData.GetLength(0); i++)
                {
                    for (int j = 0; j < newArrayData.GetLength(1); j++)
                    {
                        // Any cell outside the old bounds in either direction is set to an empty
                        // string rather than left null.
                        if (i > (_array.GetLength(0) - 1) || j > (_array.GetLength(1) - 1))
                        {
                            newArrayData[i, j] = string.Empty;
                        }
                        else
                        {
                            newArrayData[i, j] = _array[i, j];
                        }

                    }
                }

                // Every variable built here passes the same _task, _Name and checkbox
                // state. Only the value type and the extra properties differ between branches.
                createdVariable = new Variable(this._task
                                  , this._Name, chkEncrypted.Checked, Variable.ValueTypes.Value, Variable.ArrayOptions.TwoDimention);
                createdVariable.Value = newArrayData;
            }
            else if (cboVariableDataType.SelectedItem.ToString() == ControllerConstants.Txt_File)
            {
                // Only a null path is reported as nothing selected. An empty or blank path fails
                // the length test below and gets the invalid-file message instead.
                if (browsefile.SelectedPath != null)
                {
                    // The trimmed path must be longer than four characters and end with the browse
                    // extension constant. The comparison is case-sensitive, and the trimmed path
                    // is what gets stored.
                    if (browsefile.SelectedPath.Trim().Length > 4 && browsefile.SelectedPath.Trim().EndsWith(ControllerConstants.Txt_Filebrowse_Extension))
                    {
                        createdVariable = new Variable(this._task
                                  , this._Name, chkEncrypted.Checked, Variable.ValueTypes.FromFile, Variable.ArrayOptions.TwoDimention);
                        createdVariable.Value = browsefile.SelectedPath.Trim();
                    }
                    else
                    {
                        MessageBox.Show(ControllerConstants.msg_InvalidTextFile, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.browsefile.Focus();
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(ControllerConstants.msg_NoTextFileSelected, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.browsefile.Focus();
                    return false;
                }
            }
            else if (cboVariableDataType.SelectedItem.ToString().ToLower() == ControllerConstants.Txt_ArrayFile.ToLower())
            {
                // The file is stored by path in FilePath and its cells are not read here.
                // ExcelCsvOption records which part of the file the variable refers to.
                if (browsefile.SelectedPath != null)
                {
                    //need to validate whether it is valid excel file or csv file
                    if (!VariableValidations.ValidateArrayVariableFileExtension(browsefile.SelectedPath.Trim()))
                    {
                        MessageBox.Show(ControllerConstants.msg_InvalidArrayVariableFile, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.browsefile.Focus();
                        return false;
                    }
                    // The radio-group value selects Row, Column or Area. Any other value,
                    // including null, falls through to the whole-file case.
                    if ((string)rdoSource.SelectedValue == ControllerConstants.Rb_Row)
                    {
                        //check for row and ordinal validations 
                        if (!VariableValidations.ValidateArrayRowName(txt_rownameArr.Text.Trim()))
                        {
                            this.txt_rownameArr.Focus();
                            return false;
                        }

                        //create variable 

                        createdVariable = new Variable(this._task
                                                      , this._Name, chkEncrypted.Checked, Variable.ValueTypes.Value, Variable.ArrayOptions.TwoDimention);
                        createdVariable.RowName = this.txt_rownameArr.Text.Trim();
                        createdVariable.FilePath = this.browsefile.SelectedPath.Trim().ToString();
                        createdVariable.ExcelCsvOption = Variable.ExcelCSVOptions.EntireRow;

                    }
                    else if ((string)rdoSource.SelectedValue == ControllerConstants.Rb_Column)
                    {
                        //check for column name validations
                        if (!VariableValidations.ValidateArrayColumnName(txtColArr.Text.Trim()))
                        {
                            this.txtColArr.Focus();
                            return false;
                        }
                        createdVariable = new Variable(this._task
                                                       , this._Name, chkEncrypted.Checked, Variable.ValueTypes.Value, Variable.ArrayOptions.TwoDimention);
                        createdVariable.ColumnName = this.txtColArr.Text.Trim();
                        createdVariable.FilePath = this.browsefile.SelectedPath.Trim().ToString();
                        createdVariable.ExcelCsvOption = Variable.ExcelCSVOptions.EntireColumn;

                    }
                    else if ((string)rdoSource.SelectedValue == ControllerConstants.Rb_Area)
                    {
                        //need to validate From and To (can't be empty)

                        if (string.IsNullOrEmpty(txtFromArr.Text.Trim()))
                        {
                            MessageBox.Show(ControllerConstants.msg_EnterCell, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtFromArr.Focus();
                            return false;
                        }
                        if (string.IsNullOrEmpty(txtToArr.Text.Trim()))
                        {
                            MessageBox.Show(ControllerConstants.msg_EnterCell, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtToArr.Focus();
                            return false;
                        }
                        createdVariable = new Variable(this._task
                                                       , this._Name, chkEncrypted.Checked, Variable.ValueTypes.Value, Variable.ArrayOptions.TwoDimention);
                        createdVariable.FromCell = this.txtFromArr.Text.Trim();
                        createdVariable.ToCell = this.txtToArr.Text.Trim();
                        createdVariable.FilePath = this.browsefile.SelectedPath.Trim().ToString();
                        createdVariable.ExcelCsvOption = Variable.ExcelCSVOptions.Range;

                    }
                    else
                    {
                        // store whole file
                        createdVariable = new Variable(this._task
                                                            , this._Name, chkEncrypted.Checked, Variable.ValueTypes.Value, Variable.ArrayOptions.TwoDimention);
                        createdVariable.FilePath = this.browsefile.SelectedPath.Trim().ToString();
                        createdVariable.ExcelCsvOption = Variable.ExcelCSVOptions.AllData;
                    }

                }
                else
                {
                    MessageBox.Show(ControllerConstants.msg_NoArrayVariableSelected, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.browsefile.Focus();
                    return false;
                }
            }
            else if (cboVariableDataType.SelectedItem.ToString() == ControllerConstants.Txt_DB)
            {
                // validations 
                if (string.IsNullOrEmpty(txtConnString.Text.Trim()))
                {
                    MessageBox.Show(ControllerConstants.msg_EnterDBConnString, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtConnString.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(txtQueryArr.Text.Trim()))
                {
                    MessageBox.Show(ControllerConstants.msg_EnterDBSelectQry, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtQueryArr.Focus();
                    return false;
                }


                //need to validate select query

                if (!VariableValidations.ValidateSelectQuery(txtQueryArr.Text.Trim()))
                {
                    MessageBox.Show(ControllerConstants.msg_DBSelectQryInvalid, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtQueryArr.Focus();
                    return false;
                }

                createdVariable = new Variable(this._task
                                                       , this._Name, chkEncrypted.Checked, Variable.ValueTypes.ReadFromDatabase, Variable.ArrayOptions.TwoDimention);
                // The same trimmed connection string is put into both Value and ConnString.
                createdVariable.Value = txtConnString.Text.Trim();
                createdVariable.ConnString = txtConnString.Text.Trim();
                createdVariable.SqlQuery = txtQueryArr.Text.Trim();
            }

            // If the selected type matched no branch, createdVariable stays null. Nothing is
            // stored, but true is still returned.
            if (createdVariable != null)
            {
                // Only one of the two fields is written per call, so the other keeps whatever it
                // held before.
                if (createSecondVariable)
                {
                    this._variableToModify = createdVariable;
                }
                else
                {
                    this._variableToPassBack = createdVariable;
                }
            }
            return true;
        }

        /// <summary>
        /// control visibility of all extra controls needed for variable database
        /// </summary>
        /// <param name="show">true-to show</param>
        private void AdjustDBVariableControls(bool show)
        {
            //data entry area
            tabControlPanel1.Visible = show;
            // All four controls follow the same flag. Only visibility changes; the controls'
            // contents are left untouched.
            txtConnString.Visible = show;
            txtQueryArr.Visible = show;
            connsetting.Visible = show;
        }
    }
}
