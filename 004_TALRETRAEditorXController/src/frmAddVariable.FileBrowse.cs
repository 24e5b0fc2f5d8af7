/*
 * Part of the add-variable dialog. It toggles groups of controls on and off, opens a chosen file
 * from either of two browse controls, and keeps those two controls' paths in step. It also lets
 * only one of the append and replace options stay checked, and it can block the '$' character in
 * the constant value box. The show/hide helpers overlap on some controls, so when they are called
 * in sequence the last call decides what those shared controls show. Failures in the file-opening
 * handlers are reported in a message box rather than passed on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Automation;
using Automation.Common;
using Automation.DataAnalytics;
using TALRETRA.CustomControls;
using System.Drawing.Design;

namespace TALRETRA.EditorX.Controller
{
    public partial class frmAddVariable : AAForm
    {
        /// <summary>
        /// Shows or hides, as one group, the data-text controls. This includes the text-file radio
        /// button and the constant value box.
        /// </summary>
        private void SetDataText(bool visible)
        {
            AtextfileRadioButton.Visible = visible;
            AConstantLabel.Visible = visible;
            ADataBaseTextBox.Visible = visible;
            AMSLabelTextBox1.Visible = visible;
            AMSLabelCopiedTextSeparator.Visible = visible;
            AConstantValueTextBox.Visible = visible;
            AMSTFiletextBox1.Visible = visible;
        }
        /// <summary>
        /// When the feature-access check for id 165 passes, it returns at once and leaves every
        /// control in this group as it already was. So the visible argument only takes effect when
        /// that check fails.
        /// </summary>
        private void SetComboArea(bool visible)
        {
            if (CheckFeatureAccessController.IsFeatureAccessAllowed(165))
            {
                return;
            }
            // AMSLabelTextFilePath, AMSExcelBrowseControl, copytextAddVariablebtn and
            // AlabelNumberConstant are also toggled by SetTextFileArea. Whichever of the two runs
            // later sets their final state.
            AcomboBoxCopiedtextSeparator.Visible = visible;
            AMSLabelTextFilePath.Visible = visible;
            AMSExcelBrowseControl.Visible = visible;
            copytextAddVariablebtn.Visible = visible;
            AlabelNumberConstant.Visible = visible;
            AlabelFileReadBack.Visible = visible;
            AlabelvarFilePath.Visible = visible;
            AvarFilePath.Visible = visible;
            AtextBoxFileReadBack.Visible = visible;
            CopyFileAddVariablebutton.Visible = visible;
            applicationDataRadioButton.Visible = visible;
            panelAppdataTable.Visible = visible;
            panelTextCopied.Visible = visible;
            panelLogic.Visible = visible;
            aboutPanel.Visible = visible;
        }
        /// <summary>
        /// Toggles the target-file path label and box. filedataCheckedfunction drives it from the
        /// append and replace options.
        /// </summary>
        private void SetFileWriteArea(bool visible)
        {
            AlabelAppdataFilePath.Visible = visible;
            AtextBoxAppDataFilePath.Visible = visible;
        }
        /// <summary>
        /// Toggles only the four text-file controls. It is a subset of what SetComboArea switches,
        /// and it has no feature-access check.
        /// </summary>
        private void SetTextFileArea(bool visible)
        {
            AMSLabelTextFilePath.Visible = visible;
            AMSExcelBrowseControl.Visible = visible;
            copytextAddVariablebtn.Visible = visible;
            AlabelNumberConstant.Visible = visible;
        }
        private void ConstatntPanel_panel(bool visible)
        {
            AlabelValueConstant.Visible = visible;
            AQueryValueTextBox.Visible = visible;
            AConstantListBox.Visible = visible;
            ConstatntPanel.Visible = visible;
        }
        /// <summary>
        /// Opens the file named in AppdataBrowseControl by handing its path to Process.Start. An
        /// empty path, a missing file, or an exception thrown during the attempt each end in a
        /// message box with the hand icon.
        /// </summary>
        private void buttonAppdataBrowseRead_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(AppdataBrowseControl.SelectedPath))
                {
                    if (System.IO.File.Exists(AppdataBrowseControl.SelectedPath))
                    {
                        Process.Start(AppdataBrowseControl.SelectedPath);
                    }
                    else
                    {
                        // The message is built as prefix + path + suffix. For example, a missing
                        // C:\a.txt shows the invalid-path text, then C:\a.txt, then the
                        // doesn't-exist text.
                        MessageBox.Show(ControllerConstants.ActionInvalidFilePath + AppdataBrowseControl.SelectedPath + ControllerConstants.OriginalFilePathDoesntExist, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // A null or empty path reaches here, so the message omits the path and the
                    // suffix.
                    MessageBox.Show(ControllerConstants.ActionInvalidFilePath, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Same checks and messages as the app-data handler, but it reads
        /// AbrowsecontrolupcopiedTextFilePath instead.
        /// </summary>
        private void buttonFileBrowseText_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(AbrowsecontrolupcopiedTextFilePath.SelectedPath))
                {
                    if (System.IO.File.Exists(AbrowsecontrolupcopiedTextFilePath.SelectedPath))
                    {
                        Process.Start(AbrowsecontrolupcopiedTextFilePath.SelectedPath);
                    }
                    else
                    {
                        MessageBox.Show(ControllerConstants.ActionInvalidFilePath + AbrowsecontrolupcopiedTextFilePath.SelectedPath + ControllerConstants.OriginalFilePathDoesntExist, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show(ControllerConstants.ActionInvalidFilePath, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            Routines.ShowHelp(402, false, Routines.HelpSourceFile.PrimaryHelp, UIConstants.FileConstants.FileProperties.MainDialogHelpKey);
        }
        /// <summary>
        /// Copies this control's path into AppdataBrowseControl, so either open-file handler then
        /// sees the same path.
        /// </summary>
        private void AbrowsecontrolupcopiedTextFilePath_TextChanged(object sender, EventArgs e)
        {
            AppdataBrowseControl.SelectedPath = AbrowsecontrolupcopiedTextFilePath.SelectedPath;
        }

        /// <summary>
        /// Copies AppdataBrowseControl's path into AbrowsecontrolupcopiedTextFilePath, the reverse
        /// direction of the handler above.
        /// </summary>
        void AMSExcelBrowseControl_TextChanged(object sender, EventArgs e)
        {
            AbrowsecontrolupcopiedTextFilePath.SelectedPath = AppdataBrowseControl.SelectedPath;
        }

        /// <summary>
        /// If replace is checked, append is forced off before the file-write area is refreshed. The
        /// area then follows whichever option is left checked.
        /// </summary>
        private void appendCheckedForAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (AReplaceradioButton.Checked)
            {
                AAppendradioButton.Checked = false;
            }
            filedataCheckedfunction(sender, e);

        }

        /// <summary>
        /// Mirror of the append handler: a checked append forces replace off, then the file-write
        /// area is refreshed.
        /// </summary>
        private void replaceCheckedForAdd_CheckChanged(object sender, EventArgs e)
        {
            if (AAppendradioButton.Checked)
            {
                AReplaceradioButton.Checked = false;
            }
            filedataCheckedfunction(sender, e);


        }
        /// <summary>
        /// Marking the key as handled drops a typed '$' unless AAllowedCurlyCheckBox is checked.
        /// Text assigned in code does not pass through this handler.
        /// </summary>
        private void AConstantValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!AAllowedCurlyCheckBox.Checked && e.KeyChar == '$')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The path controls show when either option is checked. For example, append unchecked and
        /// replace checked gives true, so they show; both unchecked gives false, so they hide.
        /// </summary>
        private void filedataCheckedfunction(object sender, EventArgs e)
        {
            SetFileWriteArea(AAppendradioButton.Checked || AReplaceradioButton.Checked);
        }

        /// <summary>
        /// Controls used by the handlers and show/hide helpers above.
        /// </summary>
        private RadioButton AtextfileRadioButton;
        private RadioButton applicationDataRadioButton;
        private RadioButton AAppendradioButton;
        private RadioButton AReplaceradioButton;
        private AACheckBox AAllowedCurlyCheckBox;
        private AALabel AConstantLabel;
        private AALabel AMSLabelTextBox1;
        private AALabel AMSLabelCopiedTextSeparator;
        private AALabel AMSLabelTextFilePath;
        private AALabel AlabelNumberConstant;
        private AALabel AlabelFileReadBack;
        private AALabel AlabelvarFilePath;
        private AALabel AlabelAppdataFilePath;
        private AALabel AlabelValueConstant;
        private AATextBox ADataBaseTextBox;
        private AATextBox AConstantValueTextBox;
        private AATextBox AMSTFiletextBox1;
        private AATextBox AvarFilePath;
        private AATextBox AtextBoxFileReadBack;
        private AATextBox AtextBoxAppDataFilePath;
        private AATextBox AQueryValueTextBox;
        private AACombobox AcomboBoxCopiedtextSeparator;
        private AAListBox AConstantListBox;
        private AABrowseControl AMSExcelBrowseControl;
        private AABrowseControl AppdataBrowseControl;
        private AABrowseControl AbrowsecontrolupcopiedTextFilePath;
        private AACommandButton copytextAddVariablebtn;
        private AACommandButton CopyFileAddVariablebutton;
        private Panel panelAppdataTable;
        private Panel panelTextCopied;
        private Panel panelLogic;
        private Panel aboutPanel;
        private Panel ConstatntPanel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. It is disposed only on an explicit
            // Dispose, not during finalization, and the base form is disposed in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
