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
        private bool VariableModelGenerate()
        {
			if (ovarGlobalVar == null)
			{
                if (rdList.Checked)
                {
                    if (lstvariableValues.Items.Count == 0)
                    {
						
                        System.Windows.Forms.MessageBox.Show(ControllerConstants.AddListVariableMessage, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        lstvariableValues.Focus();
                        return false;
                    }
                    List<string> objList = new List<string>();
                    string Listvalue = string.Empty;
                    for (int i = 0; i < lstvariableValues.Items.Count; i++)
                    {
                        objList.Add(lstvariableValues.Items[i].ToString()); 
                        Listvalue += lstvariableValues.Items[i].ToString() + "\r\n";
                    }
                    Listvalue.Remove(Listvalue.Length - 1, 1);
                    _variable = new Variable(_task, _Name, chkEncrypted.Checked, Variable.ValueTypes.List, Variable.ArrayOptions.RESERVED_useAsString);
                    _variable.Value = objList;
                   
                }
                else if (pfbrwsTextFilePath.SelectedPath != null)
                {
                    if (pfbrwsTextFilePath.SelectedPath.Trim().Length > 4 && pfbrwsTextFilePath.SelectedPath.Trim().EndsWith(ControllerConstants.TextFileExtension))
                    {
                        _variable = new Variable(_task, _Name, chkEncrypted.Checked, Variable.ValueTypes.File, Variable.ArrayOptions.RESERVED_useAsString);
                        _variable.Value = pfbrwsTextFilePath.SelectedPath.Trim();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(ControllerConstants.TextFileNameInfo, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        pfbrwsTextFilePath.Focus();
                        return false;
                    }
                    
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ControllerConstants.FileLocationRequiredMessage, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    pfbrwsTextFilePath.Focus();
                    return false;
                }

            }
			else 
            {
                if (rdList.Checked)
                {
                    if (lstvariableValues.Items.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(ControllerConstants.AddListVariableMessage, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        lstvariableValues.Focus();
                        return false;
                    }
                    List<string> objList = new List<string>();
                    string Listvalue = string.Empty;
                    for (int i = 0; i < lstvariableValues.Items.Count; i++)
                    {
                        objList.Add(lstvariableValues.Items[i].ToString()); 
                        Listvalue += lstvariableValues.Items[i].ToString() + "\r\n";
                    }
                    Listvalue.Remove(Listvalue.Length - 1, 1);
                    ovarLocalVar = new Variable(_task, _Name, chkEncrypted.Checked, Variable.ValueTypes.List, Variable.ArrayOptions.RESERVED_useAsString);
                    ovarLocalVar.Value = objList;
                   
                }
                else if (pfbrwsTextFilePath.SelectedPath != null)
                {
                    if (pfbrwsTextFilePath.SelectedPath.Trim().Length > 4 && pfbrwsTextFilePath.SelectedPath.Trim().EndsWith(ControllerConstants.TextFileExtension))
                    {
                        ovarLocalVar = new Variable(_task, _Name, chkEncrypted.Checked, Variable.ValueTypes.File, Variable.ArrayOptions.RESERVED_useAsString);
                        ovarLocalVar.Value = pfbrwsTextFilePath.SelectedPath.Trim();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(ControllerConstants.TextFileNameInfo, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        pfbrwsTextFilePath.Focus();
                        return false;
                    }
                    
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ControllerConstants.FileLocationRequiredMessage, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    pfbrwsTextFilePath.Focus();
                    return false;
                }
            }

			return true;
		}
	}
}
