/*
 * Runs a dialog that collects a variable's name, scope, data type and default value for a task,
 * and hands back a new or edited variable. Passing a null variable to either constructor puts the
 * form in add mode; passing a non-null one puts it in edit mode, which loads that variable's name
 * and type and leaves the scope panel out of most height formulas. On Load the task's variables
 * are scanned to choose the scope and lock options. Each change of type or source shows the
 * matching panel and recomputes the form height from panel heights. The Add button validates the
 * name against the task and stores the result in VariableAdded or ModifiedVariable before closing
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.TaskModel.VariableModel;
using Automation.Core.TaskModel;
using System.Linq;
using TALRETRA.CustomControls;
using TALRETRA.EditorX.UI;
using Automation.Core;

namespace TALRETRA.EditorX.Controller
{
    public partial class frmAddVariable : AAForm
    {
        #region Private Members
        /// <summary>
        /// Result in add mode. It stays null until AddVariable succeeds, so a caller that finds it
        /// null after the dialog closes knows nothing was added.
        /// </summary>
        private IVariable _variableToPassBack = null;
       
        /// <summary>
        /// List exposed through DefaultVariablesList. It starts empty rather than null, so callers
        /// can add to it without assigning one first.
        /// </summary>
        List<string> _defaultVariablesList = new List<string>();
       
        // Store the task for performing validation
        private ITask _task = null;

        // Store Boolean Values in Order to Avoid Duplicate Variables
        bool _isOutVarPresent=false,_isAppVarPresent=false;
        private string _str,_strWF = String.Empty;
        string[,] _array = new string[1, 1];
        /// <summary>
        /// The variable handed to the constructor. Null means add mode and non-null means edit
        /// mode; Load, AdjustFormHeight, SetCboFileDataTypes and AddVariable all branch on this.
        /// </summary>
        private IVariable _variableToAdd;
        /// <summary>
        /// Result in edit mode, read back through ModifiedVariable. AddVariable fills it only when
        /// _variableToAdd is non-null.
        /// </summary>
        private IVariable _variableToModify;
        private string _taskName = string.Empty;
        /// <summary>
        /// Read only in frmAddVariable_Load, so it has to be set through FromWorkflow before the
        /// form is shown to have any effect.
        /// </summary>
        bool _isFromWorkflow = false;
        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether [from workflow].
        /// </summary>
        /// <value><c>true</c> if [from workflow]; otherwise, <c>false</c>.</value>
        public bool FromWorkflow
        {
            // Set this before showing the dialog. In workflow mode Load treats the output variable
            // as already present, disables the third source option and replaces the type combo
            // with label3.
            get { return _isFromWorkflow; }
            set { _isFromWorkflow = value; }
        }
       
        /// <summary>
        /// Add/edit constructor. InitializeVariableControls uses pnlMain and the value box without
        /// creating them, so InitializeComponent has to run first or those calls would hit null
        /// fields.
        /// </summary>
        public frmAddVariable(ITask task, IVariable variable)
        {
            InitializeComponent();
            InitializeVariableControls();
            _task = task;
            // A null variable selects add mode. Load then shows the scope panel and AddVariable
            // fills VariableAdded.
            _variableToAdd = variable;
            
            this.Icon = Routines.GetWindowIcon();
        }
      
        /// <summary>
        /// Same setup as the two-argument constructor, and it also keeps the given task name in
        /// _taskName.
        /// </summary>
        public frmAddVariable(ITask task, IVariable variable, string TaskNameWF)
        {
            InitializeComponent();
            InitializeVariableControls();
            _task = task;
            _variableToAdd = variable;
            
            this.Icon = Routines.GetWindowIcon();

            _taskName = TaskNameWF;
        }
        
        #region Propoerties
        /// <summary>
        /// Gets or sets variable that was added to task
        /// </summary>
        /// <value>The variable added.</value>
        public IVariable VariableAdded
        {
            // Null unless AddVariable completed in add mode, whether through the checks it calls
            // or by building a plain value variable itself.
            get { return _variableToPassBack; }
            set { _variableToPassBack = value; }
        }
        #endregion

        public List<string> DefaultVariablesList
        {
            get { return _defaultVariablesList; }
            set { _defaultVariablesList = value; }
        }
        public IVariable ModifiedVariable
        {
            // Filled by AddVariable only in edit mode. In add mode it keeps whatever a caller
            // assigned.
            get { return _variableToModify; }
            set { _variableToModify = value; }
        }
     
        #region Event Handlers

        /// <summary>
        /// Event handler for this form's Load event
        /// </summary>
        private void frmAddVariable_Load(object sender, EventArgs e)
        {
            // Starting panel size. AdjustFormHeight later replaces pnlMain.Height for every type
            // it recognises.
            this.pnlMain.Width = 568;
            this.pnlMain.Height = 250;
            string[] virtualArray = null;
            this.KeyDown += new KeyEventHandler(F2Support.ShowHelpOnKeyDown);
            try
            {
                // The feature flag picks between a three-entry and a four-entry type list. In both
                // cases the first entry becomes the default selection.
                if (!Automation.Common.FeatureAvailibility.SupportArrayVairable)
                {
                    virtualArray = new string[] { ResourceReader.GetResString(50987), ResourceReader.GetResString(50990), ResourceReader.GetResString(50992) };
                    this.cboVariableDataType.Items.AddRange(virtualArray);
                }
                else
                {
                    virtualArray = new string[] { ResourceReader.GetResString(50994), ResourceReader.GetResString(50996), ResourceReader.GetResString(50997), ResourceReader.GetResString(50998) };
                    this.cboVariableDataType.Items.AddRange(virtualArray);
                }
                this.cboVariableDataType.SelectedItem = this.cboVariableDataType.Items[0];
                // Each task variable is compared case-insensitively with two resource names. The
                // scan only sets the flags and never clears them, so one match is enough.
                foreach (Variable v in _task.Variables)
                {
                    if (v.Name.Equals(ResourceReader.GetResString(50999), StringComparison.OrdinalIgnoreCase))
                    {
                        _isAppVarPresent = true;
                    }
                    if (v.Name.Equals(ResourceReader.GetResString(51042), StringComparison.OrdinalIgnoreCase))
                    {
                        _isOutVarPresent = true;
                    }
                }

                if (_variableToAdd == null)
                {
                    // In workflow mode the output variable counts as present even when the task
                    // lacks it. The scope choice then depends only on the application variable.
                    if (_isFromWorkflow)
                    {
                        _isOutVarPresent = true;
                    }
                    // If either variable is missing, the first scope caption is selected. If both
                    // exist, the second caption is selected and option 1 of the scope control is
                    // disabled.
                    if ((!_isOutVarPresent) || (!_isAppVarPresent))
                    {
                        this.rdoVariableScope.SelectedItem = ResourceReader.GetResString(51082);
                    }
                    else
                    {
                        this.rdoVariableScope.SelectedItem = ResourceReader.GetResString(51110);
                        this.rdoVariableScope.EnableDisable(1, false);
                    }
                }
                this.cboFileDataType.SelectedItem = ResourceReader.GetResString(51138);
                this.ShowDataTypeControls();
                // Uses the same test as the scope choice, but it runs in edit mode too, so editing
                // a variable in a task without both variables also locks the append box.
                if ((!_isOutVarPresent) || (!_isAppVarPresent))
                {
                    this.DisableAppendOption();
                }
                this.rdoSource.SelectedItem = ResourceReader.GetResString(51152);
                this.rdoSrcVariable.SelectedItem = ResourceReader.GetResString(51180);
                this.txtVarName.Focus();
                this.txtVarName.Select();

                if (_variableToAdd != null)
                {
                    // Matches the combo entry by the variable type's text. A text that is not in
                    // the list leaves SelectedItem null, which the next check handles.
                    this.cboVariableDataType.SelectedItem = _variableToAdd.Type.ToString();
                    if (this.cboVariableDataType.SelectedItem == null)
                    {
                        // the type texts of the list are hidden strings: keep the first type
                        this.cboVariableDataType.SelectedItem = this.cboVariableDataType.Items[0];
                    }
                    // Drops the first and last character of the stored name. AddVariable stores
                    // names as "$" + name + "$", so "$Total$" becomes "Total". A name shorter than
                    // two characters makes Substring throw, and the catch below logs it.
                    this.txtVarName.Text = _variableToAdd.Name.Substring(1, _variableToAdd.Name.Length - 2);
                    this.Text = ResourceReader.GetResString(51208);
                    this.pnlHeader.HeaderText = ResourceReader.GetResString(51238);
                    this.pnlMain.Location = new System.Drawing.Point(4, 33);
                    ShowValues();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the setup above is logged and not rethrown. The form still opens,
                // with whatever steps completed before the exception.
                Log.Write(Log.Modules.Controller, Log.LogTypes.Error, ResourceReader.GetResString(51268),string.Empty, ex);
            }
            // Width 583 in both modes. The heights are only fallbacks, because AdjustFormHeight
            // overwrites Height whenever the selected type matches one of its branches.
            if (_variableToAdd != null)
            {
                this.Size = new System.Drawing.Size(583, 357);
            }
            else
            {
                this.Size = new System.Drawing.Size(583, 430);
            }
            AdjustFormHeight();
            CenterToParent();
            // This runs after the try block, so workflow mode disables the third source option and
            // swaps the type combo for label3 even when setup failed.
            if (_isFromWorkflow)
            {
                this.rdoSource.EnableDisable(2, false);
                this.cboVariableDataType.Visible = false;
                this.label3.Location = new System.Drawing.Point(98, 21);
                this.label3.Visible = true;
            }
        }
        /// <summary>
        /// Event handler for the cancel button
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so VariableAdded and ModifiedVariable keep
            // their earlier values, normally null.
            this.Close();
        }
       
        /// <summary>
        /// Event handler for the add variable button
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // All validation and result building happen in AddVariable. The dialog stays open when
            // AddVariable returns early.
            AddVariable();
        }

        /// <summary>
        /// Event handler for variable type combo
        /// </summary>
        private void cboVarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem.ToString() throws when nothing is selected. The catch below logs
                // that case instead of crashing the handler.
                if (cboVariableDataType.SelectedItem.ToString() != string.Empty && cboVariableDataType.SelectedItem.ToString() == ResourceReader.GetResString(51291))
                {
                    rdoSrcVariable.SelectedItem = ResourceReader.GetResString(51307);
                    this.cboVariableDataType.Focus();
                    this.cboVariableDataType.Select();
                }

                ShowDataTypeControls();
                // When either browse control holds a path, the missing one is filled from the
                // other, so both point to the same place. The open option, the create radio button
                // and source option 2 are then forced.
                if ((browsefile.SelectedPath != null) || (browsefolder.SelectedPath != null))
                {
                    if ((browsefile.SelectedPath == null) && (browsefolder.SelectedPath != null))
                    {
                        browsefile.SelectedPath = browsefolder.SelectedPath;
                    }

                    if ((browsefolder.SelectedPath == null) && (browsefile.SelectedPath != null))
                    {
                        browsefolder.SelectedPath = browsefile.SelectedPath;
                    }
                    this.rdoFileOpenOptions.SelectedItemIndex = 2;
                    rdoCreate.Checked = true;
                    this.rdoSource.SelectedItemIndex = 2;
                }
                // Runs last because the height depends on the panel that ShowDataTypeControls just
                // made visible and on the source options set above.
                AdjustFormHeight();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Controller, Log.LogTypes.Error, ex.Message, string.Empty, ex);
            }
        }

       

        /// <summary>
        /// Recomputes pnlMain and form height from the current scope, type and source. New
        /// variables add pnlVariableScope (30 px). Example: a cells type with the first source
        /// gives pnlMain 206, so Height = 65 + 30 + 206 + footer in add mode, or 65 + 206 + footer
        /// in edit mode.
        /// </summary>
        private void AdjustFormHeight()
        {
            // The scope test comes first and sets a fixed 193 px body. Unlike the other branches
            // it always counts the scope panel, in edit mode as well.
            if (rdoVariableScope.SelectedItem == ResourceReader.GetResString(51326))
            {
                this.pnlMain.Height = 193;
                this.Height = 65 + this.pnlVariableScope.Height + this.pnlMain.Height + this.pnlFooter.Height;
            }
            else if (cboVariableDataType.SelectedItem.ToString() == ResourceReader.GetResString(51354))
            {
                // Each known source value gets its own pair of cells-panel and body heights. Any
                // other value falls to the tallest pair, 130 and 210.
                if (rdoSource.SelectedValue.ToString() == ResourceReader.GetResString(51368))
                {
                    pnlCells.Height = 124;
                    this.pnlMain.Height = 206;
                }
                else if (rdoSource.SelectedValue.ToString() == ResourceReader.GetResString(51382))
                {
                    pnlCells.Height = 108;
                    this.pnlMain.Height = 188;
                }
                else if (rdoSource.SelectedValue.ToString() == ResourceReader.GetResString(51424))
                {
                    pnlCells.Height = 100;
                    this.pnlMain.Height = 180;
                }
                else
                {
                    pnlCells.Height = 130;
                    this.pnlMain.Height = 210;
                }
                if (_variableToAdd == null)
                {
                    this.Height = 65 + this.pnlVariableScope.Height + this.pnlMain.Height + this.pnlFooter.Height;
                }
                else
                {
                    this.Height = 65 + this.pnlMain.Height + this.pnlFooter.Height;
                }
            }
            else if (this.cboVariableDataType.SelectedItem.ToString() == ResourceReader.GetResString(51464))
            {
                // When rdoSource1 is checked, rdoCreate moves below it (y 57) and the file panel
                // shrinks to 98. Otherwise both buttons share row y 30 and the panel is 110 tall.
                if (this.rdoSource1.Checked)
                {
                    pnlFile.Height = 98;
                    this.pnlMain.Height = 176;
                    this.rdoSource1.Location = new System.Drawing.Point(90, 30);
                    rdoCreate.Location = new Point(90, 57);
                }
                else
                {
                    pnlFile.Height = 110;
                    this.pnlMain.Height = 193;
                    this.rdoSource1.Location = new System.Drawing.Point(90, 30);
                    rdoCreate.Location = new System.Drawing.Point(232, 30);
                }
                if (_variableToAdd == null)
                {
                    this.Height = 65 + this.pnlVariableScope.Height + this.pnlMain.Height + this.pnlFooter.Height;
                }
                else
                {
                    this.Height = 65 + this.pnlMain.Height + this.pnlFooter.Height;
                }

            }
            else if (this.cboVariableDataType.SelectedItem.ToString() == ResourceReader.GetResString(51496))
            {
                this.pnlMain.Height = 178;
                if (_variableToAdd == null)
                {
                    this.Height = 65 + this.pnlVariableScope.Height + this.pnlMain.Height + this.pnlFooter.Height;
                }
                else
                {
                    this.Height = 65 + this.pnlMain.Height + this.pnlFooter.Height;
                }
            }
            else if (this.cboVariableDataType.SelectedItem.ToString() == ResourceReader.GetResString(51514))
            {
               // The screenshot type's height depends on the file data type combo, so that case is
               // handled in SetCboFileDataTypes.
               SetCboFileDataTypes();
            }
        }

        /// <summary>
        /// Does nothing unless cboFileDataType is visible, which ShowDataTypeControls allows only
        /// for the screenshot type. The last three tests lowercase the selection first, so they
        /// match only lowercase resource texts.
        /// </summary>
        private void SetCboFileDataTypes()
        {
            if (this.cboFileDataType.Visible)
            {
                if ((this.cboFileDataType.SelectedItem).ToString() == ResourceReader.GetResString(51546))
                {
                    this.pnlScreenshot.Height = 65;
                    this.pnlMain.Height = 152;

                }
                else if (((this.cboFileDataType.SelectedItem).ToString()).ToLower() == ResourceReader.GetResString(51570))
                {
                    // The file format option trims 30 px from both the screenshot panel and the
                    // body when its selection equals that resource text.
                    if (rdoFileFormatOptions.SelectedItem != ResourceReader.GetResString(51622))
                    {
                        this.pnlScreenshot.Height = 150;
                        this.pnlMain.Height = 233;
                    }
                    else
                    {
                        this.pnlScreenshot.Height = 120;
                        this.pnlMain.Height = 203;
                    }
                }
                else if (((this.cboFileDataType.SelectedItem).ToString()).ToLower() == ResourceReader.GetResString(51650))
                {
                    this.pnlScreenshot.Height = 100;
                    this.pnlMain.Height = 185;
                }
                else if (((this.cboFileDataType.SelectedItem).ToString()).ToLower() == ResourceReader.GetResString(51690))
                {
                    this.pnlScreenshot.Height = 100;
                    this.pnlMain.Height = 183;
                }
                // Height is recomputed even when no branch above matched. In that case pnlMain
                // keeps its previous height.
                if (_variableToAdd == null)
                {
                    this.Height = 65 + this.pnlVariableScope.Height + this.pnlMain.Height + this.pnlFooter.Height;
                }
                else
                {
                    this.Height = 65 + this.pnlMain.Height + this.pnlFooter.Height;
                }
            }
        }
        /// <summary>
        /// Shows either the variable name controls or the file controls,
        /// depending on the selected source, and adjusts the form height.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoVariableScope_SelectedItemIndexChanged(object sender, EventArgs e)
        {
            // The test is on rdoSource, not on the scope control. Exactly one group is made
            // visible: the source-variable name box, or the file browse controls with their
            // labels.
            if (rdoSource.SelectedValue == ResourceReader.GetResString(51764))
            {
                lblVariableName.Visible = true;
                txtSourceVariable.Visible = true;
                lblCellsSource.Visible = false;
                browsefile.Visible = false;
                objControlBtnBrowse.Visible = false;
                label5.Visible = false;
            }
            else
            {
                lblVariableName.Visible = false;
                txtSourceVariable.Visible = false;
                lblCellsSource.Visible = true;
                browsefile.Visible = true;
                objControlBtnBrowse.Visible = true;
                label5.Visible = true;
            }
            // Called after the visibility switch because the source value also picks the cells
            // panel height in AdjustFormHeight.
            AdjustFormHeight();
        }
        #endregion

        /// <summary>
        /// Toggles between two input modes that are never both enabled: the table name box alone,
        /// or the first and last cell boxes.
        /// </summary>
        private void rdoSrcVariable_SelectedItemIndexChanged(object sender, EventArgs e)
        {
            if (rdoSrcVariable.SelectedValue == ResourceReader.GetResString(51795))
            {
                lblVarTblName.Enabled = true;
                txtVarTblName.Enabled = true;

                lblFirstCell.Enabled = false;
                lblLastCell.Enabled = false;

                txtFirstCell.Enabled = false;
                txtLastCell.Enabled = false;
            }
            else
            {
                lblVarTblName.Enabled = false;
                txtVarTblName.Enabled = false;

                lblFirstCell.Enabled = true;
                lblLastCell.Enabled = true;

                txtFirstCell.Enabled = true;
                txtLastCell.Enabled = true;
            }
        }

        private void objControlBtnBrowse_Click(object sender, EventArgs e)
        {
            // The selected file is opened with the shell only when it exists on disk. Otherwise
            // the path is shown in an error box.
            if (System.IO.File.Exists(browsefile.SelectedPath))
            {
                System.Diagnostics.Process.Start(browsefile.SelectedPath);
            }
            else
            {
                MessageBox.Show("File - " + browsefile.SelectedPath + " - does not exists.", ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            // Whitespace-only text is refused, but the Trim is only used for this test. Accepted
            // text goes into the list untrimmed, and duplicates are not checked.
            if (txtvariables.Text.Trim() != string.Empty)
            {
                // The '$' character is refused here as in AddVariable. The whole text is selected
                // so the user can retype it.
                if (txtvariables.Text.Contains('$'))
                {
                    MessageBox.Show(ResourceReader.GetResString(51823), ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtvariables.SelectionStart = 0;
                    this.txtvariables.SelectionLength = this.txtvariables.Text.Length;
                }
                else
                {
                    lstVariables.Items.Add(txtvariables.Text);
                    this.txtvariables.Clear();
                }
            }
            else
            {
                MessageBox.Show(ResourceReader.GetResString(51919), ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtvariables.SelectionStart = 0;
                this.txtvariables.SelectionLength = this.txtvariables.Text.Length;
            }
            // Focus returns to the input box on every path, so several entries can be typed in a
            // row.
            txtvariables.Focus();
        }

        /// <summary>
        /// Creates the controls of the variable's name, scope and source that the layout in
        /// InitializeComponent does not build, and places the visible ones.
        /// </summary>
        private void InitializeVariableControls()
        {
            // Each control here is created again and replaces the field's value, so this must run
            // once per form, right after InitializeComponent.
            _ResourceManager = new System.Resources.ResourceManager(typeof(frmAddVariable));
            pnlVariableScope = new AAPanel();
            rdoVariableScope = new AARadioButton();
            lblVariableScope = new AALabel();
            lineVariableScope = new AALineControl();
            label26 = new AALabel();
            txtVarName = new AATextBox();
            label3 = new AALabel();
            cboFileDataType = new AACombobox();
            rdoSource = new AARadioButton();
            rdoSrcVariable = new AARadioButton();
            rdoFileOpenOptions = new AARadioButton();
            rdoFileFormatOptions = new AARadioButton();
            rdoSource1 = new RadioButton();
            rdoCreate = new RadioButton();
            rdList = new RadioButton();
            pnlCells = new Panel();
            pnlFile = new Panel();
            pnlScreenshot = new Panel();
            chkAppend = new AACheckBox();
            chkEncrypted = new AACheckBox();
            checkBox_reg_expr = new AACheckBox();
            cmbValType1 = new AACombobox();
            cmbListValType = new AACombobox();
            browsefolder = new AABrowseControl();
            browseSourceFile = new AABrowseControl();

            // The scope captions use the same resource ids that Load assigns to SelectedItem,
            // which is why those assignments find a matching caption.
            rdoVariableScope.SetRadioCaption = new string[] { ResourceReader.GetResString(51082), ResourceReader.GetResString(51110) };
            rdoVariableScope.Location = new Point(98, 4);
            rdoVariableScope.Size = new Size(300, 22);
            lblVariableScope.Location = new Point(15, 7);
            pnlVariableScope.Height = 30;
            // Docked to the top with a fixed 30 px height. That height is the pnlVariableScope
            // term in every add-mode height formula.
            pnlVariableScope.Dock = DockStyle.Top;
            pnlVariableScope.Controls.Add(lblVariableScope);
            pnlVariableScope.Controls.Add(rdoVariableScope);

            label26.Text = "Name";
            label26.Location = new Point(15, 48);
            label26.Size = new Size(80, 17);
            txtVarName.Location = new Point(100, 45);
            txtVarName.Size = new Size(156, 21);
            label3.Visible = false;
            // the value box and its label stand in a panel of the layout that the dialog's height hides: put them under the name
            lblnewDefaultValue.Location = new Point(15, 75);
            txtString.Location = new Point(100, 72);
            txtString.Size = new Size(156, 21);
            // Each control is added to pnlMain and brought to the front so it is drawn above
            // controls already placed in the panel.
            foreach (Control control in new Control[] { label26, txtVarName, label3, lblnewDefaultValue, txtString })
            {
                pnlMain.Controls.Add(control);
                control.BringToFront();
            }
            Controls.Add(pnlVariableScope);

            // All three type panels and the file data type combo start hidden.
            // ShowDataTypeControls is the only place that reveals them.
            foreach (Control control in new Control[] { pnlCells, pnlFile, pnlScreenshot, cboFileDataType })
            {
                control.Visible = false;
            }
        }

        /// <summary>
        /// Shows the panel of the selected data type: cells, file or screenshot.
        /// </summary>
        private void ShowDataTypeControls()
        {
            // Convert.ToString turns a null selection into an empty string. With no type selected,
            // all three panels stay hidden instead of throwing.
            string dataType = Convert.ToString(cboVariableDataType.SelectedItem);
            pnlCells.Visible = dataType == ResourceReader.GetResString(51354);
            pnlFile.Visible = dataType == ResourceReader.GetResString(51464);
            pnlScreenshot.Visible = dataType == ResourceReader.GetResString(51514);
            // This visibility is also the guard in SetCboFileDataTypes, so the screenshot height
            // logic only runs while this combo is shown.
            cboFileDataType.Visible = pnlScreenshot.Visible;
        }

        /// <summary>
        /// The append option stays off while the task lacks its output or application variable.
        /// </summary>
        private void DisableAppendOption()
        {
            // Unchecks the box before disabling it, so a locked append box never stays checked.
            chkAppend.Checked = false;
            chkAppend.Enabled = false;
        }

        /// <summary>
        /// Validates the entries and builds the variable: an empty or '$' name, or a name already
        /// in the task, is refused; on success the variable is handed back in VariableAdded (new)
        /// or ModifiedVariable (edited) with DialogResult OK.
        /// </summary>
        private void AddVariable()
        {
            // The name is trimmed before every check, so "  a  " is stored as "$a$".
            string name = txtVarName.Text.Trim();
            if (name == string.Empty)
            {
                MessageBox.Show("Enter the variable name.", ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtVarName.Focus();
                return;
            }
            if (name.Contains('$'))
            {
                MessageBox.Show("A variable name cannot contain '$'.", ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtVarName.SelectionStart = 0;
                txtVarName.SelectionLength = txtVarName.Text.Length;
                return;
            }
            // The stored form wraps the name in '$' on both sides. Load strips those two
            // characters again when editing.
            _Name = "$" + name + "$";
            foreach (IVariable variable in _task.Variables)
            {
                // The variable being edited is skipped by reference, so keeping its own name is
                // not reported as a duplicate. Any other match, ignoring case, stops here.
                if (variable != _variableToAdd && variable.Name.Equals(_Name, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("Variable " + name + " already exists.", ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtVarName.Focus();
                    return;
                }
            }

            // Each step that returns false leaves the dialog open. The list step runs only when
            // the list option is checked.
            if (!ValidateAndCreateVariable())
                return;
            if (rdList.Checked && !VariableModelGenerate())
                return;
            // Picks the output slot for the mode. If that slot is still null after the checks, a
            // plain value variable is built from the wrapped name, the default value text and the
            // regular expression box.
            if ((_variableToAdd == null ? _variableToPassBack : _variableToModify) == null)
            {
                IVariable created = new Variable(_task, _Name, Variable.ValueTypes.Value, txtString.Text, checkBox_reg_expr.Checked);
                if (_variableToAdd == null)
                    _variableToPassBack = created;
                else
                    _variableToModify = created;
            }
            // The caller sees OK only on this path, after a result slot has been filled.
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Resources.ResourceManager _ResourceManager;
        /// <summary>
        /// The '$'-wrapped name that AddVariable builds. It is used both for the duplicate check
        /// and for the new variable.
        /// </summary>
        private string _Name;
        private string encryptedVal;
        private bool variableExists;
        private bool isCsvVariable;
        private AACheckBox chkEncrypted;
        private AACheckBox checkBox_reg_expr;
        private AACheckBox chkSelect;
        private AACheckBox chkRelPath;
        private AACheckBox chkRanVal;
        private AACheckBox chkArrRndm;
        private AACheckBox RandomSets;
        private RadioButton rdList;
        private AACombobox cmbValType;
        private AACombobox cmbValType1;
        private AACombobox cmbListValType;
        private AACombobox cmbExcelCsv;
        private AACombobox cmbRan;
        private AAListView objList;
        private AATextBox txtArrRow;
        private AATextBox TxtArrCol;
        private AATextBox txtPath1;
        private AATextBox txtNum;
        private AATextBox txtRG_from;
        private AATextBox txtRG_to;
        private AATextBox txtPassword;
        private AATextBox txt_rownameArr;
        private AATextBox txtColArr;
        private AATextBox txtFromArr;
        private AATextBox txtToArr;
        private AATextBox txtConnString;
        private AABrowseControl txtExcelArrFile;
        private AABrowseControl txtFold;
        private AACommandButton connsetting;
        private Panel panelRowName;
        private Panel panelColumnName;
        private Panel cellPanel;
        private Panel tbRandom;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel5;
        private PictureBox picFileSelect;
        private PictureBox picDisplay;
        private AALabel labelV1;
        private AALabel label1;
        private AALabel label4;
        private AAHeaderPanel pnlHeader;
        private AAFooterPanel pnlFooter;
        /// <summary>
        /// Exists only for new variables in the height formulas. Edit-mode formulas leave its
        /// height out, except in the scope branch of AdjustFormHeight.
        /// </summary>
        private AAPanel pnlVariableScope;
        private AALabel lblVariableScope;
        private AALineControl lineVariableScope;
        private AARadioButton rdoVariableScope;
        /// <summary>
        /// Body panel whose height every type branch sets. The form height is then derived from it.
        /// </summary>
        private AAPanel pnlMain;
        private AACheckBox chkAppend;
        private AALabel lblVariables;
        private AAListView lvVariables;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Panel pnlCells;
        private AALabel label5;
        private AALabel lblCellsSource;
        private AABrowseControl browsefile;
        private AACommandButton objControlBtnBrowse;
        private AALabel lblSource;
        private AARadioButton rdoSource;
        private AALabel lblVariableName;
        private AATextBox txtSourceVariable;
        private Panel pnlFile;
        private AALabel label6;
        private AALabel label7;
        private AABrowseControl browsefolder;
        private AACommandButton btnViewFolder;
        private AALabel label8;
        private AARadioButton rdoFileOpenOptions;
        private AACheckBox checkBox1;
        private Panel pnlScreenshot;
        private Panel panel1;
        private AACommandButton commandButton1;
        private AATextBox textBox1;
        private AATextBox textBox2;
        private AALabel label9;
        private AALabel label10;
        private AALabel label11;
        private AACombobox cboFileDataType;
        private Panel panel2;
        private AALabel label12;
        private AATextBox textBox3;
        private AALabel label13;
        private AALabel label14;
        private AATextBox textBox4;
        private AALabel label15;
        private Panel panel3;
        private AALabel label16;
        private AATextBox textBox5;
        private AALabel label17;
        private Panel panel4;
        private AALabel label18;
        private AATextBox textBox6;
        private AALabel label19;
        private AARadioButton rdoFileFormatOptions;
        private AACommandButton commandButton2;
        private AATextBox textBox7;
        private AATextBox textBox8;
        private AALabel label20;
        private AALabel label21;
        private AALabel label22;
        private AABrowseControl browseSourceFile;
        private AACheckBox checkBox2;
        private AALabel label23;
        private AALabel label24;
        private AACommandButton commandButton3;
        private Panel pnlSrcVariable;
        private AALabel lblLastCell;
        private AARadioButton rdoSrcVariable;
        private AALabel lblFirstCell;
        private AATextBox txtLastCell;
        private AATextBox txtVarTblName;
        private AATextBox txtFirstCell;
        private AALabel lblVarTblName;
        private AALabel label25;
        private AALabel label26;
        private AATextBox txtVarName;
        private AACombobox cboVariableDataType;
        private Panel panel5;
        private AACommandButton btnAdd;
        private AACommandButton btnCancel;
        private AACommandButton commandButton4;
        private Panel panel6;
        private AATextBox txtvariables;
        private AAListBox lstVariables;
        private AALabel label27;
        private Panel panel7;
        private RadioButton rdoCreate;
        private RadioButton rdoSource1;
        private AACheckBox checkBox3;
        /// <summary>
        /// Hidden at creation. Workflow mode shows it in place of the type combo.
        /// </summary>
        private AALabel label3;
        #endregion
    }
}
