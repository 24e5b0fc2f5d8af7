/*
 * Validates the new-variable dialog's input for whichever variable type is selected and, if it
 * passes, builds an IVariable from it. ValidateAndCreateVariable reads the type from e8HfpaQIwH,
 * runs that type's checks in order, and stops at the first failure with false, usually after
 * focusing the offending control. A valid variable goes into e0Ej76QqXC or exGjqGTlXS, depending
 * on whether evqjeenQTc is set when the method starts. AdjustDBVariableControls switches four
 * controls on or off together, independent of validation.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Automation.Common.Utilities;
using TALRETRA.CustomControls;
using TALRETRA.EditorX.UI;
using Automation.Core.TaskModel.VariableModel;
using Automation.Common.Entities;
using Automation.Core.Controller.DllUsage;
using Automation.Core.Controller.ExcelManagementProxy;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// form for adding a new variable
    /// </summary>
    public partial class frmAddVariable : AAForm
    {
        /// <summary>
        /// Returns true when the dialog may close and false to keep it open. The caller reads the
        /// result from e0Ej76QqXC or exGjqGTlXS, because the variable itself is not returned.
        /// </summary>
        private bool ValidateAndCreateVariable()
        {
            // In RDC mode, true is returned before any check runs, so neither result field is
            // written.
            if (Constants.IS_RDC_MODE)
            {
                return true;
            }

            // The null test runs once, at the start, so the target field is fixed before any
            // validation runs.
            bool createSecondVariable = this.evqjeenQTc != null;
            IVariable createdVariable = null;

            // The type texts are compared exactly, except the array-file type below, which is
            // compared case-insensitively.
            if (e8HfpaQIwH.SelectedItem.ToString() == ControllerConstants.Txt_Array)
            {
                // On a failed row or column count, this method shows no message of its own. It
                // only selects the box's whole text and focuses it so the user can retype it.
                if (!VariableValidations.ValidateArrayRows(ey4f7hD3Nk.Text.Trim()))
                {
                    ey4f7hD3Nk.SelectionStart = 0;
                    ey4f7hD3Nk.SelectionLength = ey4f7hD3Nk.Text.Length;
                    ey4f7hD3Nk.Focus();
                    return false;
                }

                if (!VariableValidations.ValidateArrayColumns(efvferFCjY.Text.Trim()))
                {
                    efvferFCjY.SelectionStart = 0;
                    efvferFCjY.SelectionLength = efvferFCjY.Text.Length;
                    efvferFCjY.Focus();
                    return false;
                }

                // Existing cell data is required even when the entered sizes are valid.
                if (this.ev8jdS3pHM == null)
                {
                    MessageBox.Show(ControllerConstants.msg_NoArrayData, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // The Convert.ToInt32 calls assume the two validators above accepted the text as a
                // number. The prompt appears only when either entered dimension is smaller than
                // the existing data, because that is the only case where cells are lost.
                if (Convert.ToInt32(ey4f7hD3Nk.Text) < (ev8jdS3pHM.GetLength(0))
                    || Convert.ToInt32(efvferFCjY.Text) < (ev8jdS3pHM.GetLength(1)))
                {
                    // ok other wise create array with the new rows and columns and existing values

                    DialogResult result = MessageBox.Show(String.Format(ControllerConstants.msg_ConfirmArraySize, ev8jdS3pHM.GetLength(0),
                        ev8jdS3pHM.GetLength(1), Convert.ToInt32(ey4f7hD3Nk.Text), Convert.ToInt32(efvferFCjY.Text)),
                        ControllerConstants.ElveRoTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    // Answering No writes the current data's size back into both boxes and keeps
                    // the dialog open, so pressing OK again passes this check.
                    if (result == DialogResult.No)
                    {
                        // change the array size to actual size
                        ey4f7hD3Nk.Text = ev8jdS3pHM.GetLength(0).ToString();
                        efvferFCjY.Text = ev8jdS3pHM.GetLength(1).ToString();
                        return false;
                    }
                }

                // Existing values are copied into a fresh array of the entered size. For example,
                // existing data of 2x3 with 3x2 entered gives a 3x2 array: row 2 is filled with
                // empty strings, and the old column 2 is dropped.
                string[,] newArrayData = new string[Convert.ToInt32(ey4f7hD3Nk.Text), Convert.ToInt32(efvferFCjY.Text)];

                for (int i = 0; i < newArrayData.GetLength(0); i++)
                {
                    for (int j = 0; j < newArrayData.GetLength(1); j++)
                    {
                        // Any cell outside the old bounds in either direction is set to an empty
                        // string rather than left null.
                        if (i > (ev8jdS3pHM.GetLength(0) - 1) || j > (ev8jdS3pHM.GetLength(1) - 1))
                        {
                            newArrayData[i, j] = string.Empty;
                        }
                        else
                        {
                            newArrayData[i, j] = ev8jdS3pHM[i, j];
                        }

                    }
                }

                // Every variable built here passes the same e6DjWynLLo, eu5jRWAKcj and checkbox
                // state. Only the value type and the extra properties differ between branches.
                createdVariable = new Variable(this.e6DjWynLLo
                                  , this.eu5jRWAKcj, erVX6gUy4v.Checked, Variable.ValueTypes.Array, Variable.ArrayOptions.TwoDimensional);
                createdVariable.Value = newArrayData;
            }
            else if (e8HfpaQIwH.SelectedItem.ToString() == ControllerConstants.Txt_File)
            {
                // Only a null path is reported as nothing selected. An empty or blank path fails
                // the length test below and gets the invalid-file message instead.
                if (e0jXCtMRC0.SelectedPath != null)
                {
                    // The trimmed path must be longer than four characters and end with the browse
                    // extension constant. The comparison is case-sensitive, and the trimmed path
                    // is what gets stored.
                    if (e0jXCtMRC0.SelectedPath.Trim().Length > 4 && e0jXCtMRC0.SelectedPath.Trim().EndsWith(ControllerConstants.Txt_Filebrowse_Extension))
                    {
                        createdVariable = new Variable(this.e6DjWynLLo
                                  , this.eu5jRWAKcj, erVX6gUy4v.Checked, Variable.ValueTypes.File, Variable.ArrayOptions.TwoDimensional);
                        createdVariable.Value = e0jXCtMRC0.SelectedPath.Trim();
                    }
                    else
                    {
                        MessageBox.Show(ControllerConstants.msg_InvalidTextFile, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.e0jXCtMRC0.Focus();
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(ControllerConstants.msg_NoTextFileSelected, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.e0jXCtMRC0.Focus();
                    return false;
                }
            }
            else if (e8HfpaQIwH.SelectedItem.ToString().ToLower() == ControllerConstants.Txt_ArrayFile.ToLower())
            {
                // The file is stored by path in FilePath and its cells are not read here.
                // ExcelCsvOption records which part of the file the variable refers to.
                if (e0jXCtMRC0.SelectedPath != null)
                {
                    //need to validate whether it is valid excel file or csv file
                    if (!VariableValidations.ValidateArrayVariableFileExtension(e0jXCtMRC0.SelectedPath.Trim()))
                    {
                        MessageBox.Show(ControllerConstants.msg_InvalidArrayVariableFile, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.e0jXCtMRC0.Focus();
                        return false;
                    }
                    // The radio-group value selects Row, Column or Area. Any other value,
                    // including null, falls through to the whole-file case.
                    if ((string)eDGfR8VQVC.SelectedValue == ControllerConstants.Rb_Row)
                    {
                        //check for row and ordinal validations 
                        if (!VariableValidations.ValidateArrayRowName(eDnfK7LnLY.Text.Trim()))
                        {
                            this.eDnfK7LnLY.Focus();
                            return false;
                        }

                        //create variable 

                        createdVariable = new Variable(this.e6DjWynLLo
                                                      , this.eu5jRWAKcj, erVX6gUy4v.Checked, Variable.ValueTypes.Text, Variable.ArrayOptions.TwoDimensional);
                        createdVariable.RowName = this.eDnfK7LnLY.Text.Trim();
                        createdVariable.FilePath = this.e0jXCtMRC0.SelectedPath.Trim().ToString();
                        createdVariable.ExcelCsvOption = Variable.ExcelCSVOptions.Row;

                    }
                    else if ((string)eDGfR8VQVC.SelectedValue == ControllerConstants.Rb_Column)
                    {
                        //check for column name validations
                        if (!VariableValidations.ValidateArrayColumnName(eROfqtiOi7.Text.Trim()))
                        {
                            this.eROfqtiOi7.Focus();
                            return false;
                        }
                        createdVariable = new Variable(this.e6DjWynLLo
                                                       , this.eu5jRWAKcj, erVX6gUy4v.Checked, Variable.ValueTypes.Text, Variable.ArrayOptions.TwoDimensional);
                        createdVariable.ColumnName = this.eROfqtiOi7.Text.Trim();
                        createdVariable.FilePath = this.e0jXCtMRC0.SelectedPath.Trim().ToString();
                        createdVariable.ExcelCsvOption = Variable.ExcelCSVOptions.Column;

                    }
                    else if ((string)eDGfR8VQVC.SelectedValue == ControllerConstants.Rb_Area)
                    {
                        //need to validate From and To (can't be empty)

                        if (string.IsNullOrEmpty(emkfwhgbA9.Text.Trim()))
                        {
                            MessageBox.Show(ControllerConstants.msg_EnterCell, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.emkfwhgbA9.Focus();
                            return false;
                        }
                        if (string.IsNullOrEmpty(eWuffnSsa4.Text.Trim()))
                        {
                            MessageBox.Show(ControllerConstants.msg_EnterCell, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.eWuffnSsa4.Focus();
                            return false;
                        }
                        createdVariable = new Variable(this.e6DjWynLLo
                                                       , this.eu5jRWAKcj, erVX6gUy4v.Checked, Variable.ValueTypes.Text, Variable.ArrayOptions.TwoDimensional);
                        createdVariable.FromCell = this.emkfwhgbA9.Text.Trim();
                        createdVariable.ToCell = this.eWuffnSsa4.Text.Trim();
                        createdVariable.FilePath = this.e0jXCtMRC0.SelectedPath.Trim().ToString();
                        createdVariable.ExcelCsvOption = Variable.ExcelCSVOptions.Area;

                    }
                    else
                    {
                        // store whole file
                        createdVariable = new Variable(this.e6DjWynLLo
                                                            , this.eu5jRWAKcj, erVX6gUy4v.Checked, Variable.ValueTypes.Text, Variable.ArrayOptions.TwoDimensional);
                        createdVariable.FilePath = this.e0jXCtMRC0.SelectedPath.Trim().ToString();
                        createdVariable.ExcelCsvOption = Variable.ExcelCSVOptions.All;
                    }

                }
                else
                {
                    MessageBox.Show(ControllerConstants.msg_NoArrayVariableSelected, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.e0jXCtMRC0.Focus();
                    return false;
                }
            }
            else if (e8HfpaQIwH.SelectedItem.ToString() == ControllerConstants.Txt_DB)
            {
                // validations 
                if (string.IsNullOrEmpty(eNRflLsPL8.Text.Trim()))
                {
                    MessageBox.Show(ControllerConstants.msg_EnterDBConnString, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.eNRflLsPL8.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(ehuf224Og4.Text.Trim()))
                {
                    MessageBox.Show(ControllerConstants.msg_EnterDBSelectQry, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ehuf224Og4.Focus();
                    return false;
                }


                //need to validate select query

                if (!VariableValidations.ValidateSelectQuery(ehuf224Og4.Text.Trim()))
                {
                    MessageBox.Show(ControllerConstants.msg_DBSelectQryInvalid, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ehuf224Og4.Focus();
                    return false;
                }

                createdVariable = new Variable(this.e6DjWynLLo
                                                       , this.eu5jRWAKcj, erVX6gUy4v.Checked, Variable.ValueTypes.DatabaseValue, Variable.ArrayOptions.TwoDimensional);
                // The same trimmed connection string is put into both Value and ConnString.
                createdVariable.Value = eNRflLsPL8.Text.Trim();
                createdVariable.ConnString = eNRflLsPL8.Text.Trim();
                createdVariable.SqlQuery = ehuf224Og4.Text.Trim();
            }

            // If the selected type matched no branch, createdVariable stays null. Nothing is
            // stored, but true is still returned.
            if (createdVariable != null)
            {
                // Only one of the two fields is written per call, so the other keeps whatever it
                // held before.
                if (createSecondVariable)
                {
                    this.e0Ej76QqXC = createdVariable;
                }
                else
                {
                    this.exGjqGTlXS = createdVariable;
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
            eMZXPJGIWm.Visible = show;
            // All four controls follow the same flag. Only visibility changes; the controls'
            // contents are left untouched.
            enoXBybBpP.Visible = show;
            eb9XLl3kTE.Visible = show;
            eTLXgXcmmh.Visible = show;
        }
    }
}
