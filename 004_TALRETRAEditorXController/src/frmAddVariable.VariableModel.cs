/*
 * Turns the form's input into a one-dimensional variable, built either from the entries in the
 * list box or from a text-file path, after checking that input. When _variableToAdd is null the
 * result goes into _variableToPassBack, otherwise into _variableToModify, and both branches apply
 * the same checks and build the variable the same way. Each failed check shows a message box,
 * moves focus to the control at fault and returns false, so the caller can keep the form open. A
 * return of true means the chosen field now holds a new Variable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Drawing.Design;
using TALRETRA.CustomControls;
using Automation.Core.TaskModel.VariableModel;

namespace TALRETRA.EditorX.Controller
{
	/// <summary>
	/// The UI form of variable creation.
	/// </summary>
    public partial class frmAddVariable : AAForm
    {
        /// <summary>
        /// Every failure returns before either result field is assigned, so a false result leaves
        /// both fields as they were. The encrypted flag always comes from chkEncrypted.
        /// </summary>
        private bool VariableModelGenerate()
        {
			if (_variableToAdd == null)
			{
                // In list mode an empty list is rejected before any Variable is created.
                if (rdList.Checked)
                {
                    if (lstVariables.Items.Count == 0)
                    {
						
                        System.Windows.Forms.MessageBox.Show(ControllerConstants.AddListVariableMessage, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        lstVariables.Focus();
                        return false;
                    }
                    List<string> objList = new List<string>();
                    string Listvalue = string.Empty;
                    for (int i = 0; i < lstVariables.Items.Count; i++)
                    {
                        // Each item's ToString() becomes one element of the assigned value, in the
                        // list's display order.
                        objList.Add(lstVariables.Items[i].ToString()); 
                        Listvalue += lstVariables.Items[i].ToString() + "\r\n";
                    }
                    Listvalue.Remove(Listvalue.Length - 1, 1);
                    // A new Variable is constructed on each call, so any earlier object in
                    // _variableToPassBack is replaced rather than updated.
                    _variableToPassBack = new Variable(_task, _Name, chkEncrypted.Checked, Variable.ValueTypes.Value, Variable.ArrayOptions.OneDimension);
                    _variableToPassBack.Value = objList;
                   
                }
                else if (browsefile.SelectedPath != null)
                {
                    // The trimmed path must be longer than four characters and end with
                    // TextFileExtension. An empty path passes the null check above but fails here,
                    // so it gets TextFileNameInfo rather than FileLocationRequiredMessage.
                    if (browsefile.SelectedPath.Trim().Length > 4 && browsefile.SelectedPath.Trim().EndsWith(ControllerConstants.TextFileExtension))
                    {
                        _variableToPassBack = new Variable(_task, _Name, chkEncrypted.Checked, Variable.ValueTypes.FromFile, Variable.ArrayOptions.OneDimension);
                        // Only the trimmed path is stored, and the file is not opened or checked
                        // for existence here. Trimming before both the check and the store keeps
                        // the saved path identical to the one validated.
                        _variableToPassBack.Value = browsefile.SelectedPath.Trim();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(ControllerConstants.TextFileNameInfo, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        browsefile.Focus();
                        return false;
                    }
                    
                }
                else
                {
                    // This branch is reached only when list mode is off and SelectedPath is null.
                    System.Windows.Forms.MessageBox.Show(ControllerConstants.FileLocationRequiredMessage, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    browsefile.Focus();
                    return false;
                }

            }
			else 
            {
                // The edit path repeats the add path's checks and construction, writing to
                // _variableToModify instead.
                if (rdList.Checked)
                {
                    if (lstVariables.Items.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(ControllerConstants.AddListVariableMessage, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        lstVariables.Focus();
                        return false;
                    }
                    List<string> objList = new List<string>();
                    string Listvalue = string.Empty;
                    for (int i = 0; i < lstVariables.Items.Count; i++)
                    {
                        objList.Add(lstVariables.Items[i].ToString()); 
                        Listvalue += lstVariables.Items[i].ToString() + "\r\n";
                    }
                    Listvalue.Remove(Listvalue.Length - 1, 1);
                    // This also replaces _variableToModify with a new object rather than changing
                    // the existing one.
                    _variableToModify = new Variable(_task, _Name, chkEncrypted.Checked, Variable.ValueTypes.Value, Variable.ArrayOptions.OneDimension);
                    _variableToModify.Value = objList;
                   
                }
                else if (browsefile.SelectedPath != null)
                {
                    if (browsefile.SelectedPath.Trim().Length > 4 && browsefile.SelectedPath.Trim().EndsWith(ControllerConstants.TextFileExtension))
                    {
                        _variableToModify = new Variable(_task, _Name, chkEncrypted.Checked, Variable.ValueTypes.FromFile, Variable.ArrayOptions.OneDimension);
                        _variableToModify.Value = browsefile.SelectedPath.Trim();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(ControllerConstants.TextFileNameInfo, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        browsefile.Focus();
                        return false;
                    }
                    
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ControllerConstants.FileLocationRequiredMessage, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    browsefile.Focus();
                    return false;
                }
            }

			// All checks passed, and exactly one of the two result fields was just assigned.
			return true;
		}
	}
}
