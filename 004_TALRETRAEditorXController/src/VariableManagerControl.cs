/*
 * Implements a docked side panel that shows the variables of an ITask as a tree, lets the user
 * create, edit, delete, copy and paste them, and keeps a checkable watch list of variable names.
 * Buttons, context menu items and keyboard shortcuts all lead to a few private workers
 * (VariableDetailsToolbarMenuItem_Click, DeleteVariableToolbarMenuItem_Click,
 * CopyVariableToolbarMenuItem_Click, Paste). These change MyTask.Variables, rebuild the tree
 * through FillVariables and raise OnVariableManagerUpdated. Copy and paste go through two static
 * lists shared by every instance, so a variable copied in one control can be pasted into another
 * control's task. Watch changes caused by renames and deletes are pushed out through VariablesDct
 * and OnTViewerVariableManagerWatchUpdated. MyTask must be assigned and FillVariables called
 * before the tree commands have anything to act on, and _fromWorkflow switches several prompts,
 * layout settings and the close behaviour.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;


using Automation.Common;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.VariableModel;

using TALRETRA.EditorX.UI;
using TALRETRA.CustomControls;

using System.Linq;
using ehfNnmJY17O0Xpv9Tcj;

namespace TALRETRA.EditorX.Controller
{ 
    [LicenseProvider(typeof(egrsngkkMAjNc3Ef7I1.e7025EkJ9eDs5HuX7se))]
    public partial class VariableManagerControl : UserControl
    {
        /// <summary>
        /// Runs once, before the first instance or static member is used. LicenseManager.Validate
        /// throws a LicenseException when the provider named in the attribute refuses a license, so
        /// no control can be created without one. The two shared clipboard lists are created only
        /// after that check, which keeps them non-null for every instance.
        /// </summary>
        static VariableManagerControl()
        {
            LicenseManager.Validate(typeof(VariableManagerControl));

            CopyVariablesList = new List<IVariable>();
            CopyAllVariablesList = new List<IVariable>();
        }

        #region Private Members

        /// <summary>
        /// The task whose Variables collection is shown and edited. While it is null, FillVariables
        /// shows the not-found label and the New and Copy All handlers return without doing
        /// anything.
        /// </summary>
        private ITask myTask = null;
        /// <summary>
        /// Shared between recursive SelectNode calls so that a deeper level can report a match back
        /// up. The caller then stops searching and leaves that branch expanded.
        /// </summary>
        private bool isNodeSelected = false;
        /// <summary>
        /// Cleared by LockMenuItems. While it is false, the selection, context-menu, double-click
        /// and keyboard handlers return at once. This keeps copy, edit, delete and paste out of
        /// reach even though LockMenuItems does not disable those buttons itself.
        /// </summary>
        private bool isMenuEnabled = true;
        /// <summary>
        /// Static, so a copy made in one instance can be pasted in any other.
        /// CopyVariableToolbarMenuItem_Click fills it with one entry, and Paste uses it ahead of
        /// CopyAllVariablesList.
        /// </summary>
        public static List<IVariable> CopyVariablesList;
        /// <summary>
        /// Filled with every variable of a task by CopyAllVariables_Click. Each copy command clears
        /// the other list, so after a copy only the list just written holds entries.
        /// </summary>
        public static List<IVariable> CopyAllVariablesList;

        /// <summary>
        /// Watch state keyed by the text shown in the watch list, where true means watched.
        /// SetVariableValuestoFile rewrites every value and then raises
        /// OnTViewerVariableManagerWatchUpdated with this same instance.
        /// </summary>
        Dictionary<string, bool> variablesDct = new Dictionary<string, bool>();
        /// <summary>
        /// Raised without arguments by VariableUpdated after an add, edit, delete or paste has
        /// changed MyTask.Variables.
        /// </summary>
        public event VariableManagerUpdated OnVariableManagerUpdated;
        public event VariableManagerWatchUpdated OnVariableManagerWatchUpdated;
        /// <summary>
        /// Raised by SetVariableValuestoFile with VariablesDct after the watch list changes. When
        /// nothing is subscribed, the dictionary is not touched at all.
        /// </summary>
        public event TViewerVariableManagerWatchUpdated OnTViewerVariableManagerWatchUpdated;
        /// <summary>
        /// Raised with 0 when the maximize bar is clicked and with 1 when the panel is closed
        /// through the close icon.
        /// </summary>
        public event VariableViewChange OnVariableViewChange;
        /// <summary>
        /// Called in workflow mode with a variable's full name. The returned string is passed to
        /// the edit dialog or worked into the delete prompt; a null or empty result selects the
        /// plainer delete prompt.
        /// </summary>
        public event VariableUpdate OnVariableUpdate;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelMain;
        private TALRETRA.CustomControls.AACommandButton btnDelete;
        private TALRETRA.CustomControls.AACommandButton btnPaste;
        private TALRETRA.CustomControls.AACommandButton btnEdit;
        private TALRETRA.CustomControls.AACommandButton btnCopy;
        private TALRETRA.CustomControls.AACommandButton btnNew;
        private TALRETRA.CustomControls.AACommandButton btnCopyAll;
        private TALRETRA.CustomControls.AALabel lnkSystemVariables;
        private TALRETRA.CustomControls.AATreeView treeViewMain;
        private TALRETRA.CustomControls.AATreeView treeView;
        private System.Windows.Forms.ContextMenuStrip mnuContextVM;
        private System.Windows.Forms.ToolStripMenuItem mnuNewVariable;
        private System.Windows.Forms.ToolStripMenuItem mnuEditVariable;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteVariable;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyVariable;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyAllVariables;
        private System.Windows.Forms.ToolStripMenuItem mnuPasteVariable;
        private TALRETRA.CustomControls.AAPanel panelMainVariableManager;
        private TALRETRA.CustomControls.AALabel lblVariablesNotFound;
        private TALRETRA.CustomControls.AALabel lblWatchNote;
        private System.Windows.Forms.Panel panelBottom;
        private TALRETRA.CustomControls.AACommandButton btnAddWatch;
        private TALRETRA.CustomControls.AATreeView treeViewBottom;
        private TALRETRA.CustomControls.AACommandButton btnDeleteWatch;
        private TALRETRA.CustomControls.AAListView listView;
        private System.Windows.Forms.ColumnHeader colVariable;
        private System.Windows.Forms.ColumnHeader colValue;
        private TALRETRA.CustomControls.AACheckBox chkVariableManagerAll;
        private System.Windows.Forms.PictureBox imgMaximizeVariableManager;
        private System.Windows.Forms.PictureBox imgCloseVariableManager;
        private TALRETRA.EditorX.UI.ImageViewer imgMaximizeSelfEnablementLabel;

        #endregion Private Members

        #region Public Members

        public string filePathforWatch = string.Empty;
        public int TaskEditorHeight;
        public int TaskEditorWidth;
        /// <summary>
        /// Changes behaviour in several places. The edit and delete paths consult OnVariableUpdate,
        /// Paste is forced on, FillVariables applies ApplyRightMarginSettings, the not-found label
        /// text changes, and the close icon raises the view change without hiding the control.
        /// </summary>
        public bool _fromWorkflow = false;

        /// <summary>
        /// Assigning a new dictionary replaces the instance that SetVariableValuestoFile rewrites
        /// and hands to OnTViewerVariableManagerWatchUpdated. Watched names missing from it are
        /// added there as keys.
        /// </summary>
        public Dictionary<string, bool> VariablesDct
        {
            get { return variablesDct; }
            set { variablesDct = value; }
        }

        /// <summary>
        /// Returns the string types of watched variables.
        /// </summary>
        public string[] WatchVariables
        {
            // Reads only the first-column text of each row, so watched values are not included. An
            // empty watch list yields an empty array, never null.
            get
            {
                List<string> watchItems = new List<string>();
                foreach (ListViewItem item in listView.Items)
                {
                    watchItems.Add(item.Text);
                }
                return watchItems.ToArray();
            }
        }


        #endregion Public Members

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because the image assignments and ShowVariableWatch
        /// below touch controls it creates. ShowVariableWatch(false) starts the control with the
        /// watch area hidden.
        /// </summary>
        public VariableManagerControl()
        {
            InitializeComponent();
            imgCloseVariableManager.BackgroundImage = Automation.Common.Routines.GetImage(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83184));
            imgMaximizeVariableManager.BackgroundImage = Automation.Common.Routines.GetImage(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83244));

            // Centres the bar vertically in the parent. For a parent 475 high and the designer bar
            // height of 344, the bar's top becomes (475 - 344) / 2 = 65 in integer division.
            if (Parent != null)
            {
                imgMaximizeVariableManager.Top = (Parent.Height - imgMaximizeVariableManager.Height) / 2;
            }

            ShowVariableWatch(false);
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Setting the task does not refresh the tree; FillVariables has to be called afterwards.
        /// </summary>
        public ITask MyTask
        {
            get { return myTask; }
            set { myTask = value; }
        }

        /// <summary>
        /// Updates the values of the variables currently being watched.
        /// </summary>
        public void UpdateWatchVariableValues(SerializableDictionary<string, string> values)
        {
            // Replaces the whole watch list with the given name/value pairs, in dictionary order,
            // putting the value in the second column. A null argument leaves the current list as
            // it is.
            try
            {
                if (values != null)
                {
                    listView.Items.Clear();
                    // The explicit cast to Dictionary<string, string> must succeed for the loop to
                    // run. A failure here is caught by the outer handler, which logs it and shows
                    // the message.
                    foreach (KeyValuePair<string, string> pair in (Dictionary<string, string>)values)
                    {
                        // An error on a single pair is written to the console and the loop moves
                        // on, so one bad entry does not stop the remaining pairs from being
                        // listed.
                        try
                        {
                            ListViewItem listItem = new ListViewItem();
                            listItem.Text = pair.Key;
                            listItem.SubItems.Add(pair.Value);
                            listView.Items.Add(listItem);
                            listView.Refresh();
                        }
                        catch (Exception itemEx)
                        {
                            Console.WriteLine(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83308) + itemEx.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-item handler is logged under the variable manager
                // module and also shown to the user in a message box.
                Automation.Common.Log.Write(Log.Modules.VARIABLE_MANAGER,
                    Log.LogTypes.ERROR_LOG, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83344), string.Empty, ex);
                MessageBox.Show(ex.Message, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83398));
            }
        }

        /// <summary>
        /// Copies the selected variable.
        /// </summary>
        private void CopyVariable_Click(object sender, EventArgs e)
        {
            // Shares the single-copy worker with the context menu and the Ctrl+C key handler.
            CopyVariableToolbarMenuItem_Click();
        }

        /// <summary>
        /// Copies all variables of the task.
        /// </summary>
        private void CopyAllVariables_Click(object sender, EventArgs e)
        {
            // Without a task there is nothing to copy, so both clipboard lists keep their previous
            // contents.
            if (MyTask == null)
            {
                return;
            }

            // Takes a snapshot of the current entries of MyTask.Variables. Later additions to or
            // removals from the task do not change what this list holds.
            CopyAllVariablesList.Clear();
            foreach (IVariable var in MyTask.Variables)
            {
                CopyAllVariablesList.Add(var);
            }
            // Clearing the single-copy list makes Paste use its bulk branch, which it only reaches
            // when CopyVariablesList is empty.
            CopyVariablesList.Clear();
            // A task with no variables leaves Paste disabled on both the button and the context
            // menu.
            if (CopyAllVariablesList.Count > 0)
            {
                btnPaste.ButtonEnabled = true;

                mnuPasteVariable.Enabled = true;
            }
            else
            {
                btnPaste.ButtonEnabled = false;

                mnuPasteVariable.Enabled = false;
            }
        }

        /// <summary>
        /// Paste the copied variable.
        /// </summary>
        private void PasteVariable_Click(object sender, EventArgs e)
        {
            Paste();
        }

        /// <summary>
        /// Adds new variable to a task loaded in the editor.
        /// </summary>
        private void NewVariable_Click(object sender, EventArgs e)
        {
            // Returns without opening the dialog when no task is loaded.
            if (MyTask == null)
            {
                return;
            }

            // The dialog gets the task and null for the variable. It is widened to three times
            // this control's width, for example 678 pixels for the designer width of 226.
            frmAddVariable addVariable = new frmAddVariable(MyTask, null);
            addVariable.FromWorkflow = _fromWorkflow;
            addVariable.Width = Convert.ToInt32(Width * 3);
            addVariable.ShowDialog();
            if (addVariable.DialogResult == DialogResult.OK)
            {
                // When the dialog returns a list of default variable names, those are added and
                // VariableAdded is not examined.
                if (addVariable.DefaultVariablesList.Count > 0)
                {
                    AddDefaultVariables(addVariable.DefaultVariablesList);
                }
                else if (addVariable.VariableAdded != null)
                {
                    // The new variable goes into the task before FillVariables rebuilds the tree,
                    // so its node exists when SelectNode runs. SelectNode searches for the name
                    // without its first and last characters, so $Total$ is looked up as Total.
                    MyTask.Variables.Add(addVariable.VariableAdded);
                    FillVariables();
                    SelectNode(treeView.Nodes[0].Nodes, addVariable.VariableAdded.Name.Substring(1, addVariable.VariableAdded.Name.Length - 2));
                    VariableUpdated();
                }
            }
            // Disposed explicitly, because a form shown with ShowDialog is not disposed when it
            // closes.
            addVariable.Dispose();
        }

        /// <summary>
        /// Edit the selected variable.
        /// </summary>
        private void EditVariable_Click(object sender, EventArgs e)
        {
            VariableDetailsToolbarMenuItem_Click();
        }

        /// <summary>
        /// Deletes the selected variable.
        /// </summary>
        private void DeleteVariable_Click(object sender, EventArgs e)
        {
            DeleteVariableToolbarMenuItem_Click();
        }

        /// <summary>
        /// Shows the system variables.
        /// </summary>
        private void lnkSystemVariables_Click(object sender, EventArgs e)
        {
            // The system variables form is sized from the top-level control's current height and
            // width, and it is disposed once it closes.
            frmSystemVariables frmSysVar = new frmSystemVariables(TopLevelControl.Height, TopLevelControl.Width);
            frmSysVar.ShowDialog();
            frmSysVar.Dispose();
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // While the control is locked, selection changes leave the buttons as they were.
            if (!isMenuEnabled)
            {
                return;
            }
            // Selecting the root disables copy, edit and delete, since the root stands for no
            // variable. Any other node, including a detail node under a variable, enables them,
            // because the workers resolve a detail node to its parent variable.
            if (treeView.SelectedNode == treeView.Nodes[0])
            {
                btnCopy.ButtonEnabled = false;
                btnEdit.ButtonEnabled = false;
                btnDelete.ButtonEnabled = false;
            }
            else
            {
                btnCopy.ButtonEnabled = true;
                btnEdit.ButtonEnabled = true;
                btnDelete.ButtonEnabled = true;
            }
        }

        /// <summary>
        /// Context menu item for creating a new variable.
        /// </summary>
        private void mnuNewVariable_Click(object sender, EventArgs e)
        {
            // Passes null for the sender and arguments. The handlers reached this way read
            // neither, so the context menu items behave exactly like the buttons.
            NewVariable_Click(null, null);
        }

        /// <summary>
        /// Context menu item for editing the selected variable.
        /// </summary>
        private void mnuEditVariable_Click(object sender, EventArgs e)
        {
            EditVariable_Click(null, null);
        }

        /// <summary>
        /// Context menu item for deleting the selected variable.
        /// </summary>
        private void mnuDeleteVariable_Click(object sender, EventArgs e)
        {
            DeleteVariable_Click(null, null);
        }

        /// <summary>
        /// Context menu item for copying the selected variable.
        /// </summary>
        private void mnuCopyVariable_Click(object sender, EventArgs e)
        {
            CopyVariable_Click(null, null);
        }

        /// <summary>
        /// Context menu item for copying all variables.
        /// </summary>
        private void mnuCopyAllVariables_Click(object sender, EventArgs e)
        {
            CopyAllVariables_Click(null, null);
        }

        /// <summary>
        /// Context menu item for pasting the copied variables.
        /// </summary>
        private void mnuPasteVariable_Click(object sender, EventArgs e)
        {
            PasteVariable_Click(null, null);
        }

        private void mnuContextVM_Opened(object sender, EventArgs e)
        {
            // While the control is locked, the menu keeps whatever enabled states its items
            // already had.
            if (!isMenuEnabled)
            {
                return;
            }
            // Copy, edit and delete are enabled only for a selected node other than the root. No
            // selection disables them just like the root does.
            if (treeView.SelectedNode != null)
            {
                if (treeView.SelectedNode != treeView.Nodes[0])
                {
                    mnuCopyVariable.Enabled = true;
                    mnuEditVariable.Enabled = true;
                    mnuDeleteVariable.Enabled = true;
                }
                else
                {
                    mnuCopyVariable.Enabled = false;
                    mnuEditVariable.Enabled = false;
                    mnuDeleteVariable.Enabled = false;
                }
            }
            else
            {
                mnuCopyVariable.Enabled = false;
                mnuEditVariable.Enabled = false;
                mnuDeleteVariable.Enabled = false;
            }
            // In workflow mode paste is offered even when nothing has been copied. In that case
            // Paste shows its nothing-to-paste message.
            if (_fromWorkflow)
            {
                mnuPasteVariable.Enabled = true;
            }
        }

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the node under the pointer for any mouse button. A right click then opens
            // the context menu on the node that was clicked, not on the previous selection.
            if (treeView.GetNodeAt(e.X, e.Y) != null)
            {
                treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);
            }
        }

        private void panelMainVariableManager_Resize(object sender, EventArgs e)
        {
            // Stretches the tree down to the top of the button panel. With panelMain at 365 and
            // the tree at 41, the tree becomes 324 high.
            treeView.Height = panelMain.Top - treeView.Top;
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!isMenuEnabled)
            {
                return;
            }
            // Only a double click inside the selected node's label rectangle opens the editor.
            // Clicks on the empty part of the row, or on the expand glyph to the left of the
            // label, do nothing.
            if (e.X >= treeView.SelectedNode.Bounds.X)
            {
                if (e.Y >= treeView.SelectedNode.Bounds.Y)
                {
                    if (e.X <= treeView.SelectedNode.Bounds.X + treeView.SelectedNode.Bounds.Width)
                    {
                        if (e.Y <= treeView.SelectedNode.Bounds.Y + treeView.SelectedNode.Bounds.Height)
                        {
                            // The root is excluded because it maps to no variable.
                            if (treeView.SelectedNode != treeView.Nodes[0])
                                VariableDetailsToolbarMenuItem_Click();
                        }
                    }
                }
            }
        }

        private void pbxClose_Click(object sender, EventArgs e)
        {
            this.Hide();
            OnVariableViewChange.Invoke(1);
        }

        /// <summary>
        /// Handler to variable tree's key press event.
        /// </summary>
        private void treeView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isMenuEnabled)
            {
                return;
            }
            // If Ctrl+C
            if (e.KeyChar == (char)3)
            {
                // Copying is skipped when the root is selected, since the root matches no
                // variable.
                if (treeView.SelectedNode != treeView.Nodes[0])
                    CopyVariableToolbarMenuItem_Click();
            }
            //If Ctrl+V
            else if (e.KeyChar == (char)22)
            {
                Paste();
            }
        }

        /// <summary>
        /// Handler to variable tree's key down event.
        /// </summary>
        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (!isMenuEnabled)
            {
                return;
            }
            // KeyValue holds the virtual key code. 45 is the Insert key, which opens the
            // new-variable dialog just like the New button.
            if (e.KeyValue == 45)
            {
                NewVariable_Click(null, null);
            }
            else if (e.KeyValue == 46)
            {
                DeleteVariableToolbarMenuItem_Click();
            }//46 for Del Key 
            else if (e.KeyValue == 13)
            {
                // 13 is the Enter key. It edits the selected variable, or the first variable when
                // nothing is selected.
                VariableDetailsToolbarMenuItem_Click();
            }
        }

        /// <summary>
        /// To update values of the variable 
        /// </summary>
        /// <param name="VariableDictionary"></param>
        public void SetVariableManagerList(Dictionary<string, bool> VariableDictionary)
        {
            // Rebuilds the watch list from a name-to-flag map: names flagged true are added once,
            // names flagged false are removed. Because the list is cleared first, the existence
            // check only sees names added earlier in this same pass. For example, {A: true, a:
            // true} lists only A, because CheckOldVarExists ignores case.
            listView.Items.Clear();
            foreach (var item in VariableDictionary)
            {
                bool PreVariableValue = item.Value;
                bool Exist = CheckOldVarExists(item.Key);

                if (!Exist && PreVariableValue != false)
                {

                    listView.Items.Add(item.Key, item.Key, -1);
                }
                else
                {
                    if (PreVariableValue == false)
                    {
                        if (Exist)
                        {
                            // A name flagged false is removed through RemoveExistedVar, which
                            // compares the row text exactly, case included.
                            RemoveExistedVar(item.Key);
                        }
                    }
                }
            }

            // The rows are sorted ascending by their text once every entry has been processed.
            listView.Sorting = SortOrder.Ascending;
            listView.Sort();
        }

        /// <summary>
        /// To delete the checked variables from the watch list.
        /// </summary>
        private void btnDeleteWatch_OnButtonClick(object sender, EventArgs e)
        {
            // Removes the checked rows, then pushes the new watch state out and refreshes the
            // delete button and the check-all box. Errors are only logged, not shown.
            try
            {
                foreach (ListViewItem item in listView.Items)
                {
                    if (item.Checked == true)
                    {
                        listView.Items.Remove(item);
                    }
                }

                // Must run after the removal, so that VariablesDct marks the removed names as
                // false.
                SetVariableValuestoFile();
                CheckIfAllCheckedUnchecked();


            }
            catch (Exception Error)
            {
                Automation.Common.Log.Write(Log.Modules.VARIABLE_MANAGER, Log.LogTypes.ERROR_LOG, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83458), string.Empty, Error);
            }
        }

        /// <summary>
        /// Updates check status for all variables in watch.
        /// </summary>
        private void chkVariableManagerAll_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the check-all box to every current row. Rows added later start unchecked.
            if (chkVariableManagerAll.Checked)
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    listView.Items[i].Checked = true;
                }

            }
            else
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    listView.Items[i].Checked = false;
                }
            }
        }

        private void ApplyRightMarginSettings()
        {
            // Called from FillVariables in workflow mode. It swaps the maximize bar image, shrinks
            // the bar to 19 by 173, and places it 85 pixels above the panel's vertical middle,
            // which roughly centres it. For a panel 475 high, the top is 237 - 85 = 152.
            panelMainVariableManager.BackColor = Color.White;
            imgMaximizeVariableManager.BackColor = Color.White;
            imgMaximizeVariableManager.BackgroundImage = Automation.Common.Routines.GetImage(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83524));
            imgMaximizeVariableManager.Size = new System.Drawing.Size(19, 173);
            imgMaximizeVariableManager.Location = new System.Drawing.Point(0, panelMainVariableManager.Height / 2 - 85);
        }

        /// <summary>
        /// Given a variable name, returns an instance of Variable class, instanced for that particular variable. Returns null if the variable is not found.
        /// </summary>
        /// <param name="variableName">Variable name</param>
        /// <returns>An instance of Variable class will be returned if found, else it returns null.</returns>
        private IVariable GetVariableByName(string variableName)
        {
            // Case-insensitive match on the full stored name, delimiters included. Returns the
            // first match, or null when nothing matches. Paste uses it to find the task entry that
            // a pasted variable replaces.
            foreach (Variable var in MyTask.Variables)
            {
                if (string.Equals(var.Name, variableName, StringComparison.OrdinalIgnoreCase))
                {
                    return var;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the TreeNode corresponding to a variable name
        /// </summary>
        private TreeNode GetNodeByName(string variableName)
        {
            // Compares each variable node under the root with the name minus its first and last
            // characters, ignoring case, so $Total$ finds the node Total. A name shorter than two
            // characters, or a tree without a root, throws; the exception is logged and null is
            // returned.
            try
            {
                foreach (TreeNode node in treeView.Nodes[0].Nodes)
                {
                    if (node.Text.ToUpper() == variableName.Substring(1, variableName.Length - 2).ToUpper())
                    {
                        return node;
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.VARIABLE_MANAGER,
                    Log.LogTypes.ERROR_LOG, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83568), string.Empty, ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Fill Default System Variables
        /// </summary>
        /// <param name="defaultVariablesList"></param>
        private void AddDefaultVariables(List<string> defaultVariablesList)
        {
            // Each requested name is compared with two recognised entries, and any other entry is
            // skipped. A repeated entry adds its variable again. The tree is rebuilt and listeners
            // are notified once, after the whole list, not once per entry.
            for (int i = 0; i < defaultVariablesList.Count; i++)
            {
                if (defaultVariablesList[i] == eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83594))
                {
                    // The first recognised entry adds a plain variable of the Value value type,
                    // with a fixed name and initial value.
                    MyTask.Variables.Add(new Variable(myTask,
                                        eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83636),
                                        Variable.ValueTypes.Value,
                                        eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83678),
                                        false));
                }
                else if (defaultVariablesList[i] == eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83702))
                {
                    // The second recognised entry adds a variable built with
                    // ArrayOptions.OneDimension, whose Value is a list of five strings.
                    Variable UserVariable = new Variable(myTask, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83742), false, Variable.ValueTypes.Value, Variable.ArrayOptions.OneDimension);
                    UserVariable.Value = new List<string> { eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83782),
                                                            eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83806),
                                                            eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83830),
                                                            eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83854),
                                                            eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83878)
                                                         };
                    MyTask.Variables.Add(UserVariable);
                }
            }
            FillVariables();
            VariableUpdated();
        }

        /// <summary>
        /// Edits the selected variable.
        /// </summary>
        private void VariableDetailsToolbarMenuItem_Click()
        {
            // Resolves the selected tree node to a task variable and opens the edit dialog for it.
            // oldVName holds the string the host returns in workflow mode and stays empty
            // otherwise.
            string oldVName = string.Empty;
            try
            {
                if (treeView.Nodes.Count > 0)
                {
                    // With no selection, the first variable node is selected first. If the root
                    // has no children, the selection stays null.
                    if (treeView.SelectedNode == null && treeView.Nodes[0].Nodes.Count > 0)
                    {
                        treeView.SelectedNode = treeView.Nodes[0].Nodes[0];
                    }
                    IVariable var = null;
                    // A variable node sits directly under the root and carries the variable's
                    // inner name. A detail node sits one level lower, so its parent's text is
                    // compared instead. Because the loop does not stop at a match, the last
                    // matching variable in the collection wins.
                    foreach (IVariable iVar in MyTask.Variables)
                    {
                        if (treeView.SelectedNode.Parent == treeView.Nodes[0])
                        {
                            if (treeView.SelectedNode.Text == iVar.Name.Substring(1, iVar.Name.Length - 2))
                            {
                                var = iVar;
                            }
                        }
                        else if (treeView.SelectedNode.Parent.Text == iVar.Name.Substring(1, iVar.Name.Length - 2))
                        {
                            var = iVar;
                        }
                    }
                    // Array variables cannot be edited while the array feature is off. The user is
                    // told so and nothing changes.
                    if (var != null && !Automation.Common.FeatureAvailibility.SupportArrayVairable && var.Type == Variable.Types.Array)
                    {
                        MessageBox.Show(UIConstants.INVALID_ARRAY_FEATURE_MSG, ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    frmAddVariable renameVariable;
                    if (_fromWorkflow == true)
                    {
                        // In workflow mode the host supplies a string for the variable through
                        // OnVariableUpdate, and the dialog receives it as a third argument.
                        oldVName = OnVariableUpdate(var.Name);
                        renameVariable = new frmAddVariable(myTask, var, oldVName);
                    }
                    else
                    {
                        renameVariable = new frmAddVariable(myTask, var);
                    }
                    renameVariable.FromWorkflow = _fromWorkflow;
                    renameVariable.ShowDialog();
                    if (renameVariable.DialogResult == DialogResult.OK)
                    {
                        // The old entry is removed and ModifiedVariable is appended before the
                        // rebuild. The node for the possibly new name is then selected and
                        // listeners are notified.
                        MyTask.Variables.Remove(var);
                        MyTask.Variables.Add(renameVariable.ModifiedVariable);
                        FillVariables();
                        SelectNode(treeView.Nodes[0].Nodes, renameVariable.ModifiedVariable.Name.Substring(1, renameVariable.ModifiedVariable.Name.Length - 2));
                        VariableUpdated();
                        // If the old name, with its '$' characters trimmed, is on the watch list,
                        // those rows are renamed to the new trimmed name and the watch state is
                        // pushed out. For example, renaming $Count$ to $Total$ replaces Count with
                        // Total.
                        if (CheckOldVarExists(var.Name.Trim(new char[] { '$' })))
                        {
                            string strOldKeyVar = var.Name.Trim(new char[] { '$' });
                            ReplaceOldKeyWithNewKey(strOldKeyVar, renameVariable.ModifiedVariable.Name.Trim(new char[] { '$' }));
                            SetVariableValuestoFile();
                        }
                    }
                    renameVariable.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and written to the console; the user sees no message.
                Automation.Common.Log.Write(Log.Modules.VARIABLE_MANAGER,
                    Log.LogTypes.ERROR_LOG, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83902), string.Empty, ex);
                Console.WriteLine(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(83930) + ex.ToString());
            }
        }

        /// <summary>
        /// Detele the selected variable.
        /// </summary>
        private void DeleteVariableToolbarMenuItem_Click()
        {
            // Resolves the selection the same way as the edit worker. It also records whether the
            // selection was a detail node, so that the correct tree node is removed afterwards.
            string oldVName = string.Empty;
            try
            {
                if (treeView.Nodes.Count > 0)
                {

                    if (treeView.SelectedNode == null && treeView.Nodes[0].Nodes.Count > 0)
                    {
                        treeView.SelectedNode = treeView.Nodes[0].Nodes[0];
                    }
                    IVariable var = null;
                    bool isChildNode = false;
                    foreach (IVariable iVar in MyTask.Variables)
                    {
                        if (treeView.SelectedNode.Parent == treeView.Nodes[0])
                        {
                            if (treeView.SelectedNode.Text == iVar.Name.Substring(1, iVar.Name.Length - 2))
                            {
                                var = iVar;
                                isChildNode = false;
                            }
                        }
                        else if (treeView.SelectedNode.Parent.Text == iVar.Name.Substring(1, iVar.Name.Length - 2))
                        {
                            var = iVar;
                            isChildNode = true;
                        }
                    }
                    DialogResult DR;

                    // The confirmation wording depends on the mode. In workflow mode it also
                    // depends on whether OnVariableUpdate returns a non-empty string, which is
                    // then included in the message. All three prompts default to No.
                    if (_fromWorkflow == true)
                    {
                        oldVName = OnVariableUpdate(var.Name);
                        if (string.IsNullOrEmpty(oldVName))
                        {
                            DR = MessageBox.Show(string.Format(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84002), var.Name.Substring(1, var.Name.Length - 2)), ControllerConstants.ElveRoTitle,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        }
                        else
                        {
                            DR = MessageBox.Show(string.Format(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84108), var.Name.Substring(1, var.Name.Length - 2), oldVName), ControllerConstants.ElveRoTitle,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        }
                    }
                    else
                    {
                        DR = MessageBox.Show(string.Format(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84266), var.Name.Substring(1, var.Name.Length - 2)), ControllerConstants.ElveRoTitle,
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    }
                    if (DR == DialogResult.Yes)
                    {
                        // The node is removed directly instead of rebuilding the tree, so the
                        // other nodes keep their expansion state. For a detail node, its parent
                        // variable node is the one removed.
                        MyTask.Variables.Remove(var);
                        if (isChildNode == true)
                        {
                            treeView.SelectedNode.Parent.Remove();
                        }
                        else
                        {
                            treeView.SelectedNode.Remove();
                        }
                        VariableUpdated();
                        // A deleted variable that was being watched is dropped from the watch
                        // list, and the new watch state is pushed out.
                        if (CheckOldVarExists(var.Name.Trim(new char[] { '$' })))
                        {
                            RemoveExistedVar(var.Name.Trim(new char[] { '$' }));
                            SetVariableValuestoFile();
                        }
                    }
                    else
                    {
                        // Answering No leaves both the task and the tree untouched, and also skips
                        // the empty-task check below.
                        return;
                    }
                }
                // Once the last variable is gone, the tree is hidden in favour of the not-found
                // label, whose text is replaced in workflow mode. Copy All is disabled as well.
                if (MyTask.Variables.Count == 0)
                {
                    lblVariablesNotFound.Visible = true; if (_fromWorkflow) { lblVariablesNotFound.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84372); }
                    treeView.Visible = false;
                    btnCopyAll.ButtonEnabled = false;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.VARIABLE_MANAGER,
                Log.LogTypes.ERROR_LOG, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84554), string.Empty, ex);
                Console.WriteLine(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84586) + ex.ToString());
            }
        }

        /// <summary>
        /// Copies selected variable from the tree and stores the value in a static list, to be used for pasting later.
        /// </summary>
        private void CopyVariableToolbarMenuItem_Click()
        {
            // Clears the single-copy list and puts the variable behind the selected node into it.
            // It then empties the bulk list, so Paste uses the single entry.
            try
            {
                CopyVariablesList.Clear();
                IVariable var = null;
                // Uses the same node-to-variable resolution as the edit and delete workers. Any
                // exception along the way is logged and written to the console.
                foreach (IVariable iVar in myTask.Variables)
                {
                    if (treeView.SelectedNode.Parent == treeView.Nodes[0])
                    {
                        if (treeView.SelectedNode.Text == iVar.Name.Substring(1, iVar.Name.Length - 2))
                        {
                            var = iVar;
                        }
                    }
                    else if (treeView.SelectedNode.Parent.Text == iVar.Name.Substring(1, iVar.Name.Length - 2))
                    {
                        var = iVar;
                    }
                }
                CopyVariablesList.Add(var);
                CopyAllVariablesList.Clear();
                if (CopyVariablesList.Count > 0)
                {
                    btnPaste.ButtonEnabled = true;

                    mnuPasteVariable.Enabled = true;
                }
                else
                {
                    btnPaste.ButtonEnabled = false;

                    mnuPasteVariable.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.VARIABLE_MANAGER,
                    Log.LogTypes.ERROR_LOG, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84660), string.Empty, ex);
                Console.WriteLine(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84688) + ex.ToString());
            }
        }

        /// <summary>
        /// Retrieves the currently copied variable from the static list and adds it to the loaded task
        /// </summary>
        private void Paste()
        {
            try
            {
                // A single copied variable takes priority. The bulk list is used only when the
                // single list is empty, and with both lists empty a message says there is nothing
                // to paste.
                if (CopyVariablesList.Count > 0)
                {
                    // A task variable with the same full name, ignoring case, triggers a Yes/No
                    // prompt. Yes replaces the task entry and its tree node with the copied
                    // variable. No ends the paste without notifying listeners.
                    if (CheckifExists(CopyVariablesList[0].Name))
                    {
                        DialogResult DResult = MessageBox.Show(string.Format(ControllerConstants.msg_ReplaceVariable, "", CopyVariablesList[0].Name.Substring(1, CopyVariablesList[0].Name.Length - 2)),
                                  ControllerConstants.ElveRoTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DResult == DialogResult.Yes)
                        {
                            MyTask.Variables.Remove(GetVariableByName(CopyVariablesList[0].Name));
                            MyTask.Variables.Add(CopyVariablesList[0]);
                            GetNodeByName(CopyVariablesList[0].Name).Remove();
                            FillVariables();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        MyTask.Variables.Add(CopyVariablesList[0]);
                        FillVariables();
                    }
                    VariableUpdated();
                }
                else if (CopyAllVariablesList.Count > 0)
                {
                    // blnAllYesFlag replaces every later name clash without asking, and
                    // blnIgnoreFlag skips every later clash. Once either flag is set the dialog is
                    // no longer shown, so the other flag can no longer be set.
                    bool blnAllYesFlag = false;
                    bool blnIgnoreFlag = false;

                    // Variables are handled in copy order, and FillVariables runs after each one
                    // is added, so the tree is rebuilt once per pasted variable.
                    for (int iCounter = 0; iCounter < CopyAllVariablesList.Count; iCounter++)
                    {
                        if (CheckifExists(CopyAllVariablesList[iCounter].Name))
                        {
                            if (blnIgnoreFlag == true)
                            {
                                continue;
                            }
                            else if (blnAllYesFlag == true)
                            {
                                MyTask.Variables.Remove(GetVariableByName(CopyAllVariablesList[iCounter].Name));
                                MyTask.Variables.Add(CopyAllVariablesList[iCounter]);
                                GetNodeByName(CopyAllVariablesList[iCounter].Name).Remove();
                                FillVariables();
                                continue;
                            }
                            else
                            {
                                // Example: with copied [A, B, C] and a task already holding B and
                                // C, A is added directly and B raises the dialog. Choosing the
                                // all-yes result replaces B, then replaces C without asking.
                                // Choosing Cancel leaves A added and stops before C.
                                frmReplaceVariable replaceVariable = new frmReplaceVariable(CopyAllVariablesList[iCounter].Name);
                                replaceVariable.ShowDialog();
                                replaceVariable.Dispose();
                                if (replaceVariable.DialogResult == DialogResult.OK)       //*Yes
                                {
                                    MyTask.Variables.Remove(GetVariableByName(CopyAllVariablesList[iCounter].Name));
                                    MyTask.Variables.Add(CopyAllVariablesList[iCounter]);
                                    GetNodeByName(CopyAllVariablesList[iCounter].Name).Remove();
                                    FillVariables();
                                }
                                else if (replaceVariable.DialogResult == DialogResult.Yes) //*AllYes
                                {
                                    blnAllYesFlag = true;
                                    MyTask.Variables.Remove(GetVariableByName(CopyAllVariablesList[iCounter].Name));
                                    MyTask.Variables.Add(CopyAllVariablesList[iCounter]);
                                    GetNodeByName(CopyAllVariablesList[iCounter].Name).Remove();
                                    FillVariables();
                                }
                                else if (replaceVariable.DialogResult == DialogResult.No)   //*No, continue
                                {
                                    continue;
                                }
                                else if (replaceVariable.DialogResult == DialogResult.Ignore)   //*Ignore all
                                {
                                    blnIgnoreFlag = true;
                                    continue;
                                }
                                else if (replaceVariable.DialogResult == DialogResult.Cancel)
                                {
                                    break;
                                }


                            }

                        }
                        else
                        {
                            MyTask.Variables.Add(CopyAllVariablesList[iCounter]);
                            FillVariables();
                        }

                    }
                    // Raised once after the bulk loop, even when the loop was cancelled or every
                    // clash was skipped.
                    VariableUpdated();
                }
                else
                {
                    MessageBox.Show(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84760),
                    Automation.Common.Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.VARIABLE_MANAGER,
                    Log.LogTypes.ERROR_LOG, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84818), string.Empty, ex);
                Console.WriteLine(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84848) + ex.ToString());
            }
        }

        /// <summary>
        /// Triggers external event to tell form that the varible manager has had some update.
        /// </summary>
        private void VariableUpdated()
        {
            // Listeners are notified only when at least one is attached.
            if (OnVariableManagerUpdated != null)
            {
                OnVariableManagerUpdated();
            }
        }

        /// <summary>
        /// To show variable watch list.
        /// </summary>
        /// <param name="showVariableWatch"></param>
        public void ShowVariableWatch(bool showVariableWatch)
        {
            // The watch note, list and bottom panel are shown or hidden together. The button panel
            // is always set to 90 high and placed 110 above the outer panel's bottom, then the
            // resize handler is re-run so the tree fills the space above. For a 475-high outer
            // panel, panelMain sits at 365.
            lblWatchNote.Visible = showVariableWatch;
            listView.Visible = showVariableWatch;
            panelBottom.Visible = showVariableWatch;
            panelMain.Height = 90;
            panelMain.Location = new Point(12, panelMainVariableManager.Bottom - 110);
            panelMainVariableManager_Resize(null, null);
        }

        /// <summary>
        /// Update check status for all variables in watch.
        /// </summary>
        private void CheckIfAllCheckedUnchecked()
        {
            // With no rows, the delete button and check-all box are disabled, and the box is
            // unchecked so it does not stay checked for an empty list.
            if (listView.Items.Count > 0)
            {
                btnDeleteWatch.ButtonEnabled = true;
                chkVariableManagerAll.Enabled = true;
            }
            else
            {
                btnDeleteWatch.ButtonEnabled = false;
                chkVariableManagerAll.Checked = false;
                chkVariableManagerAll.Enabled = false;
            }
        }

        /// <summary>
        /// Check whether the variable which we are trying to add in watch already exists.
        /// </summary>
        private bool CheckOldVarExists(string tempScreen)
        {
            // Case-insensitive search of the watch list for a name. A row containing the first
            // marker string past its first character is compared in full when the name contains
            // the second marker string; otherwise only its text before the third marker string is
            // compared. Rows without the marker are compared in full.
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Text.IndexOf(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84920)) > 0)
                {
                    if (tempScreen.IndexOf(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84926)) > 0)
                    {
                        if ((item.Text.ToLower() == tempScreen.ToLower()))
                        {
                            return true;
                        }
                    }
                    else if ((item.Text.Substring(0, item.Text.IndexOf(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84932))).ToLower() == tempScreen.ToLower()))
                    {
                        return true;
                    }
                }
                else if ((item.Text.ToLower() == tempScreen.ToLower()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Remove the variable which already exist but now it is set as false.
        /// </summary>
        private void RemoveExistedVar(string oldKey)
        {
            // Walks backwards so that removing a row does not shift rows still to be visited.
            // Every row whose text equals oldKey exactly, case included, is removed.
            for (int i = listView.Items.Count - 1; i >= 0; i--)
            {
                if (listView.Items[i].Text == oldKey)
                {
                    var item = listView.Items[i];
                    listView.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Replaces a renamed variable in the watch list.
        /// </summary>
        private void ReplaceOldKeyWithNewKey(string oldKey, string newKey)
        {
            // Walks backwards and removes each row that equals oldKey, or whose text before a
            // marker string equals it ignoring case. For each removed row, a plain row with newKey
            // is appended at the end. Appended rows lie past the current index, so they are not
            // revisited.
            for (int i = listView.Items.Count - 1; i >= 0; i--)
            {
                if (listView.Items[i].Text == oldKey)
                {
                    var item = listView.Items[i];
                    listView.Items.Remove(item);

                    // The new row has no value column and starts unchecked, whatever state the old
                    // row had.
                    ListViewItem ListItemValue = new ListViewItem(newKey);
                    listView.Items.Add(ListItemValue);
                }
                else if (listView.Items[i].Text.IndexOf(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84938)) > 0
                          && listView.Items[i].Text.Substring(0, listView.Items[i].Text.IndexOf(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84944))).ToLower() == oldKey.ToLower())
                {
                    var item = listView.Items[i];
                    listView.Items.Remove(item);
                    ListViewItem ListItemValue = new ListViewItem(newKey);
                    listView.Items.Add(ListItemValue);
                }
            }
        }

        /// <summary>
        /// Sort treeview nodes.
        /// </summary>
        private void SortTreeView(TreeView treView)
        {
            // Sorts the variable nodes under the root by text, using Array.Sort's default
            // culture-aware string comparison, then moves the node with each sorted text to that
            // position. For example, children Zeta, Alpha: at i = 0, Alpha is found at j = 1 and
            // moved to index 0. A tree without a root throws, and the exception is logged.
            try
            {
                if (treView.Nodes[0].Nodes.Count > 0)
                {
                    string[] nodesList = new string[treView.Nodes[0].Nodes.Count];
                    for (int i = 0; i < treView.Nodes[0].Nodes.Count; i++)
                    {
                        nodesList[i] = treView.Nodes[0].Nodes[i].Text;
                    }
                    Array.Sort(nodesList);
                    for (int i = 0; i < nodesList.Length; i++)
                    {
                        for (int j = 0; j < treView.Nodes[0].Nodes.Count; j++)
                        {
                            if (treView.Nodes[0].Nodes[j].Text.Equals(nodesList[i]))
                            {
                                TreeNode tempNode = treView.Nodes[0].Nodes[j];
                                treView.Nodes[0].Nodes.RemoveAt(j);
                                treView.Nodes[0].Nodes.Insert(i, tempNode);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.VARIABLE_MANAGER, Log.LogTypes.ERROR_LOG, eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84950), string.Empty, ex);
            }
        }

        /// <summary>
        /// Choose the relative node in the treeview.
        /// </summary>
        private void SelectNode(TreeNodeCollection nodes, string searchNode)
        {
            // Depth-first search by text, ignoring case. On a match the node is selected, the tree
            // is focused and the flag is set. Each non-matching node is expanded and its children
            // searched, then collapsed again unless the match was found beneath it, so only the
            // path to the match stays open.
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Text.ToUpper() == searchNode.ToUpper())
                {
                    treeView.SelectedNode = nodes[i];
                    treeView.Select();
                    isNodeSelected = true;
                    break;
                }
                else
                {
                    // The flag is reset before each descent, so after the recursive call it
                    // reports only on the subtree just searched.
                    isNodeSelected = false;
                    nodes[i].Expand();
                    SelectNode(nodes[i].Nodes, searchNode);
                    if (isNodeSelected == true)
                    {
                        break;
                    }
                    else
                    {
                        nodes[i].Collapse();
                    }
                }
            }
        }

        /// <summary>
        /// Enable / disable variable manager buttons.
        /// </summary>
        private void EnableDisableVariableManagerButtons(bool isEnabled)
        {
            // FillVariables calls this with false, so copy, edit and delete wait for a fresh
            // selection after every rebuild.
            btnCopy.ButtonEnabled = isEnabled;
            btnEdit.ButtonEnabled = isEnabled;
            btnDelete.ButtonEnabled = isEnabled;
        }

        /// <summary>
        /// Notifies listeners that the watch variables have changed.
        /// </summary>
        private void SetVariableValuestoFile()
        {
            // Does nothing when no one is subscribed. Otherwise every existing key is set to
            // false, each watch row's text is then set to true (adding keys that were missing),
            // and the same dictionary is handed to the event. For example, {A: true, B: true} with
            // only A left on the list becomes {A: true, B: false}.
            if (OnTViewerVariableManagerWatchUpdated != null)
            {
                // The keys are copied with ToList first, because assigning through the indexer
                // while enumerating the live Keys collection can invalidate the enumerator.
                foreach (string key in VariablesDct.Keys.ToList())
                {
                    VariablesDct[key] = false;
                }
                foreach (ListViewItem item in listView.Items)
                {
                    VariablesDct[item.Text] = true;
                }
                OnTViewerVariableManagerWatchUpdated(VariablesDct);
            }
        }

        /// <summary>
        /// Returns whether a variable with the given name exists in the task.
        /// </summary>
        public bool CheckifExists(string var)
        {
            // Compares the full stored name, delimiters included, ignoring case. MyTask must be
            // set before this is called.
            foreach (Variable variable in MyTask.Variables)
            {
                if (variable.Name.Equals(var, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Open or close variable manager window when clicking on the middle area of imageMaximizeBar.
        /// </summary>
        private void MaximizeBar_MouseClick(object sender, MouseEventArgs e)
        {
            // For self-enablement or unknown certificates the bar does nothing. Otherwise only a
            // left click in the top 170 pixels of the bar raises OnVariableViewChange with 0. The
            // bar is 344 high in the designer and 173 high after ApplyRightMarginSettings.
            if (Automation.Common.Routines.GetCertificateType() == Automation.Common.Routines.CertificateTypes.SELF_ENABLEMENT ||
                Automation.Common.Routines.GetCertificateType() == Automation.Common.Routines.CertificateTypes.Unknown)
            {
                return;
            }
            if (e != null)
                if (e.Button == MouseButtons.Left)
                    if (e.Y < 170)
                        OnVariableViewChange.Invoke(0);
        }

        /// <summary>
        /// Close open variable manager window.
        /// </summary>
        private void CloseVariableManagerWindow_MouseClick(object sender, MouseEventArgs e)
        {
            // In workflow mode the control stays visible, and only the host reacts to the view
            // change.
            if (!_fromWorkflow)
                this.Hide();

            OnVariableViewChange.Invoke(1);
        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Runs InvalidateTreeView through Invoke, which executes it synchronously on the
            // thread that owns the control's handle. Any exception, such as the one Invoke throws
            // before a handle exists, is swallowed.
            MethodInvoker mi = null;
            try
            {
                if (mi == null)
                    mi = new MethodInvoker(InvalidateTreeView);
                Invoke(mi);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// To refresh tree view in variable manager.
        /// </summary>
        private void InvalidateTreeView()
        {
            // Refresh invalidates the tree and repaints it immediately.
            treeView.Refresh();
        }

        /// <summary>
        /// Fills the variable tree with the variables of the task.
        /// </summary>
        public void FillVariables()
        {
            // Rebuilds the variable tree from scratch, in one of three states. With no task, the
            // tree and the button panel are hidden. A task without variables hides the tree but
            // keeps the buttons, with Copy All disabled. Otherwise the tree is shown and filled.
            if (myTask == null)
            {
                lblVariablesNotFound.Visible = true;
                if (_fromWorkflow)
                {
                    lblVariablesNotFound.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(84978);
                }
                treeView.Visible = false;
                panelMain.Visible = false;
                return;
            }
            panelMain.Visible = true;
            // Copy, edit and delete start disabled because clearing the nodes drops the selection.
            // treeView_AfterSelect turns them back on.
            EnableDisableVariableManagerButtons(false);
            if (myTask.Variables == null || (myTask.Variables != null && myTask.Variables.Count == 0))
            {
                lblVariablesNotFound.Visible = true;
                if (_fromWorkflow)
                {
                    lblVariablesNotFound.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85160);
                }
                treeView.Visible = false;
                btnCopyAll.ButtonEnabled = false;
                return;
            }
            lblVariablesNotFound.Visible = false;
            treeView.Visible = true;
            btnCopyAll.ButtonEnabled = true;
            if (_fromWorkflow)
            {
                btnPaste.ButtonEnabled = true;
            }
            // BeginUpdate suspends repainting until EndUpdate, so the clear and re-add do not
            // flicker. The root node added first is the parent of every variable node, which the
            // Nodes[0] lookups throughout rely on.
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            treeView.Nodes.Add(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85342));
            foreach (IVariable var in myTask.Variables)
            {
                TreeNode node = new TreeNode();
                TreeNode nodeType = new TreeNode();
                TreeNode nodeValue = new TreeNode();
                // Each variable gets three child nodes: a kind node built from its Type, a
                // value-type node and a value node, filled by Type below. For Random variables,
                // the second node holds the random kind and the third holds either the string
                // length or the from-to range.
                node = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85376) + var.Type.ToString());
                if (var.Type == Variable.Types.Value)
                {
                    if (var.ValueType == Variable.ValueTypes.Value)
                    {
                        nodeType = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85392));
                        // A null value is shown as an empty string.
                        nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85448) + (var.Value == null ? "" : Convert.ToString(var.Value)));
                    }
                    else
                    {
                        nodeType = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85466) + var.ValueType.ToString());
                        nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85486) + Convert.ToString(var.Value));
                    }
                }
                else if (var.Type == Variable.Types.List)
                {
                    if (var.ValueType == Variable.ValueTypes.Value)
                    {
                        nodeType = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85504));
                        nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85560) + var.Value.ToString());
                    }
                    else
                    {
                        nodeType = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85578) + var.ValueType.ToString());
                        if (var.Value is List<string>)
                        {
                            List<string> valueList = var.Value as List<string>;
                            string temp = string.Empty;
                            foreach (string val in valueList)
                            {
                                // Each list item is followed by the separator string, and the
                                // final character is cut off afterwards. An empty list gives an
                                // empty string and skips the cut.
                                temp = temp + val + eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85598);
                            }
                            if (temp.Length > 0)
                            {
                                temp = temp.Remove(temp.Length - 1, 1);
                            }
                            nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85604) + temp);
                        }
                        else
                        {
                            nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85622));
                        }
                    }
                }
                else if (var.Type == Variable.Types.Random)
                {
                    nodeType = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85640) + var.RandomType.ToString());
                    if (var.RandomType == Variable.RandomTypes.String)
                    {
                        nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85660) + var.RandomStringLength.ToString());
                    }
                    else
                    {
                        nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85678) + var.RandomNoRangeFrom.ToString() + eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85696) + var.RandomNoRangeTo.ToString());
                    }
                }
                else if (var.Type == Variable.Types.Array)
                {
                    if (var.ValueType == Variable.ValueTypes.Value)
                    {
                        nodeType = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85708));
                        nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85756) + var.Value.ToString());
                    }
                    else if (var.ValueType == Variable.ValueTypes.Value)
                    {
                        nodeType = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85774) + var.ValueType.ToString());
                        string array = string.Empty;

                        nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85794) + array);
                    }
                    else if (var.ValueType == Variable.ValueTypes.FromFile)
                    {
                        nodeType = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85812));
                        nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85862) + var.FilePath.ToString());
                    }
                    else if (var.ValueType == Variable.ValueTypes.ReadFromDatabase)
                    {
                        nodeType = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85880));
                        nodeValue = new TreeNode(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85936) + var.ConnString);
                    }
                }
                TreeNode[] nodes = null;
                // Array variables of the Value value type get only the kind and value-type nodes,
                // with no value node.
                if (var.Type == Variable.Types.Array && var.ValueType == Variable.ValueTypes.Value)
                {
                    nodes = new TreeNode[] { node, nodeType };
                }
                else
                {
                    nodes = new TreeNode[] { node, nodeType, nodeValue };
                }
                // The node text is the name without its first and last characters, for example
                // $Count$ shows as Count. This is the form the workers compare against when
                // resolving a selection.
                TreeNode varNode = new TreeNode(var.Name.Substring(1, var.Name.Length - 2), nodes);
                treeView.Nodes[0].Nodes.Add(varNode);
                // The root's children are re-sorted after every addition, so they are in ascending
                // text order once the loop ends.
                SortTreeView(treeView);
            }
            treeView.EndUpdate();
            // The root is expanded so the variable nodes are visible; their detail nodes start
            // collapsed.
            treeView.Nodes[0].Expand();
            if (_fromWorkflow)
            {
                ApplyRightMarginSettings();
            }
        }

        /// <summary>
        /// Add variable in watch list.
        /// </summary>
        public void AddVariableInWatch(string[] watchItems)
        {
            // Replaces the watch list with the given names. A null array clears the list without
            // refreshing the delete button and check-all box.
            listView.Items.Clear();
            if (watchItems != null)
            {
                foreach (string item in watchItems)
                {
                    listView.Items.Add(item);
                }
                CheckIfAllCheckedUnchecked();
            }
        }

        /// <summary>
        /// Add variable in watch list.
        /// </summary>
        public void AddVariableInWatch(List<string> watchItems)
        {
            // Same behaviour as the array overload, for a List argument.
            listView.Items.Clear();
            if (watchItems != null)
            {
                foreach (string item in watchItems)
                {
                    listView.Items.Add(item);
                }
                CheckIfAllCheckedUnchecked();
            }
        }

        /// <summary>
        /// Clear varaibles in watch.
        /// </summary>
        public void ClearVariablesInWatch()
        {
            // Only clears the rows; the delete button and check-all box keep their previous state.
            listView.Items.Clear();
        }

        /// <summary>
        /// Lock the tabs during running the session or playing the bot
        /// </summary>
        public void LockMenuItems(bool isEnabled)
        {
            // false locks and true unlocks. Unlocking enables every control listed here, whatever
            // its earlier state, including watch delete and check-all. Copy, Edit, Delete and
            // Paste are not touched here; the isMenuEnabled checks in their handlers block them
            // instead.
            isMenuEnabled = isEnabled;
            mnuContextVM.Enabled = isEnabled;
            btnNew.ButtonEnabled = isEnabled;
            btnCopyAll.ButtonEnabled = isEnabled;
            btnAddWatch.ButtonEnabled = isEnabled;
            btnDeleteWatch.ButtonEnabled = isEnabled;
            chkVariableManagerAll.Enabled = isEnabled;
            lnkSystemVariables.Enabled = isEnabled;
        }
        #endregion Methods

        #region Events

        /// <summary>
        /// Shows the self enablement label instead of the maximize bar where the certificate requires it.
        /// </summary>
        private void VariableManagerControl_Load(object sender, EventArgs e)
        {
            // For self-enablement or unknown certificates, the maximize bar loses its image and
            // hand cursor and is moved up, and the self-enablement image is shown over it. With
            // the designer bar height of 344, the bar's top becomes 172 - 105 = 67 and the label's
            // top 67 + (172 - 90) = 149. For other certificates the label is hidden.
            if (Automation.Common.Routines.GetCertificateType() == Automation.Common.Routines.CertificateTypes.SELF_ENABLEMENT ||
                Automation.Common.Routines.GetCertificateType() == Automation.Common.Routines.CertificateTypes.Unknown)
            {
                imgMaximizeVariableManager.BackgroundImage = null;
                imgMaximizeVariableManager.Location = new Point(imgMaximizeVariableManager.Location.X,
                                                    imgMaximizeVariableManager.Height / 2 - 105);
                imgMaximizeVariableManager.Cursor = null;
                imgMaximizeSelfEnablementLabel.Visible = true;
                imgMaximizeSelfEnablementLabel.BackgroundImage = Automation.Common.Routines.GetImage(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85954));
                imgMaximizeSelfEnablementLabel.Location = new Point(imgMaximizeVariableManager.Location.X,
                                                    imgMaximizeVariableManager.Location.Y + (imgMaximizeVariableManager.Height / 2 - 90));
            }
            else
            {
                imgMaximizeSelfEnablementLabel.Visible = false;
            }
        }

        #endregion Events

        #region IDisposable Members

        /// <summary>
        /// Disposes the components.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu, before the base class
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable Members

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: creates every child control, sets its position, colours and captions,
        /// and attaches the event handlers used above, with layout suspended until the end. The
        /// tree and button panel start hidden, and the edit, delete, copy and paste buttons and
        /// menu items start disabled, until FillVariables and the selection handlers turn them on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView = new TALRETRA.CustomControls.AATreeView();
            this.mnuContextVM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNewVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyAllVariables = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasteVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblWatchNote = new TALRETRA.CustomControls.AALabel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.chkVariableManagerAll = new TALRETRA.CustomControls.AACheckBox();
            this.btnAddWatch = new TALRETRA.CustomControls.AACommandButton();
            this.treeViewBottom = new TALRETRA.CustomControls.AATreeView();
            this.btnDeleteWatch = new TALRETRA.CustomControls.AACommandButton();
            this.listView = new TALRETRA.CustomControls.AAListView();
            this.colVariable = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.treeViewMain = new TALRETRA.CustomControls.AATreeView();
            this.btnDelete = new TALRETRA.CustomControls.AACommandButton();
            this.btnPaste = new TALRETRA.CustomControls.AACommandButton();
            this.btnEdit = new TALRETRA.CustomControls.AACommandButton();
            this.btnCopy = new TALRETRA.CustomControls.AACommandButton();
            this.btnNew = new TALRETRA.CustomControls.AACommandButton();
            this.btnCopyAll = new TALRETRA.CustomControls.AACommandButton();
            this.lnkSystemVariables = new TALRETRA.CustomControls.AALabel();
            this.panelMainVariableManager = new TALRETRA.CustomControls.AAPanel();
            this.lblVariablesNotFound = new TALRETRA.CustomControls.AALabel();
            this.imgCloseVariableManager = new System.Windows.Forms.PictureBox();
            this.imgMaximizeVariableManager = new System.Windows.Forms.PictureBox();
            this.imgMaximizeSelfEnablementLabel = new TALRETRA.EditorX.UI.ImageViewer();
            this.mnuContextVM.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMainVariableManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCloseVariableManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMaximizeVariableManager)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.ContextMenuStrip = this.mnuContextVM;
            this.treeView.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(85998), 8F);
            this.treeView.IsUnicodeSupportOn = false;
            this.treeView.Location = new System.Drawing.Point(12, 41);
            this.treeView.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86012);
            this.treeView.Size = new System.Drawing.Size(188, 150);
            this.treeView.TabIndex = 45;
            this.treeView.Visible = false;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            this.treeView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeView_KeyPress);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            // 
            // mnuContextVM
            // 
            this.mnuContextVM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewVariable,
            this.mnuEditVariable,
            this.mnuDeleteVariable,
            this.mnuCopyVariable,
            this.mnuCopyAllVariables,
            this.mnuPasteVariable});
            this.mnuContextVM.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86062);
            this.mnuContextVM.Size = new System.Drawing.Size(120, 136);
            this.mnuContextVM.Opened += new System.EventHandler(this.mnuContextVM_Opened);
            // 
            // mnuNewVariable
            // 
            this.mnuNewVariable.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86110);
            this.mnuNewVariable.Size = new System.Drawing.Size(119, 22);
            this.mnuNewVariable.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86136);
            this.mnuNewVariable.Click += new System.EventHandler(this.mnuNewVariable_Click);
            // 
            // mnuEditVariable
            // 
            this.mnuEditVariable.Enabled = false;
            this.mnuEditVariable.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86146);
            this.mnuEditVariable.Size = new System.Drawing.Size(119, 22);
            this.mnuEditVariable.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86174);
            this.mnuEditVariable.Click += new System.EventHandler(this.mnuEditVariable_Click);
            // 
            // mnuDeleteVariable
            // 
            this.mnuDeleteVariable.Enabled = false;
            this.mnuDeleteVariable.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86186);
            this.mnuDeleteVariable.Size = new System.Drawing.Size(119, 22);
            this.mnuDeleteVariable.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86218);
            this.mnuDeleteVariable.Click += new System.EventHandler(this.mnuDeleteVariable_Click);
            // 
            // mnuCopyVariable
            // 
            this.mnuCopyVariable.Enabled = false;
            this.mnuCopyVariable.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86234);
            this.mnuCopyVariable.Size = new System.Drawing.Size(119, 22);
            this.mnuCopyVariable.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86262);
            this.mnuCopyVariable.Click += new System.EventHandler(this.mnuCopyVariable_Click);
            // 
            // mnuCopyAllVariables
            // 
            this.mnuCopyAllVariables.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86274);
            this.mnuCopyAllVariables.Size = new System.Drawing.Size(119, 22);
            this.mnuCopyAllVariables.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86308);
            this.mnuCopyAllVariables.Click += new System.EventHandler(this.mnuCopyAllVariables_Click);
            // 
            // mnuPasteVariable
            // 
            this.mnuPasteVariable.Enabled = false;
            this.mnuPasteVariable.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86328);
            this.mnuPasteVariable.Size = new System.Drawing.Size(119, 22);
            this.mnuPasteVariable.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86358);
            this.mnuPasteVariable.Click += new System.EventHandler(this.mnuPasteVariable_Click);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.panelMain.Controls.Add(this.lblWatchNote);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Controls.Add(this.listView);
            this.panelMain.Controls.Add(this.treeViewMain);
            this.panelMain.Controls.Add(this.btnDelete);
            this.panelMain.Controls.Add(this.btnPaste);
            this.panelMain.Controls.Add(this.btnEdit);
            this.panelMain.Controls.Add(this.btnCopy);
            this.panelMain.Controls.Add(this.btnNew);
            this.panelMain.Controls.Add(this.btnCopyAll);
            this.panelMain.Controls.Add(this.lnkSystemVariables);
            this.panelMain.ForeColor = System.Drawing.SystemColors.WindowText;
            this.panelMain.Location = new System.Drawing.Point(12, 197);
            this.panelMain.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86372);
            this.panelMain.Size = new System.Drawing.Size(188, 264);
            this.panelMain.TabIndex = 37;
            this.panelMain.Visible = false;
            // 
            // lblWatchNote
            // 
            this.lblWatchNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWatchNote.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblWatchNote.DoNotChangeFont = false;
            this.lblWatchNote.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86398), 8F, System.Drawing.FontStyle.Bold);
            this.lblWatchNote.ForeColor = System.Drawing.Color.Black;
            this.lblWatchNote.IsUnicodeSupportOn = false;
            this.lblWatchNote.Location = new System.Drawing.Point(8, 83);
            this.lblWatchNote.Margin = new System.Windows.Forms.Padding(0);
            this.lblWatchNote.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86412);
            this.lblWatchNote.Size = new System.Drawing.Size(171, 15);
            this.lblWatchNote.TabIndex = 56;
            this.lblWatchNote.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86448);
            this.lblWatchNote.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.panelBottom.Controls.Add(this.chkVariableManagerAll);
            this.panelBottom.Controls.Add(this.btnAddWatch);
            this.panelBottom.Controls.Add(this.treeViewBottom);
            this.panelBottom.Controls.Add(this.btnDeleteWatch);
            this.panelBottom.ForeColor = System.Drawing.SystemColors.WindowText;
            this.panelBottom.Location = new System.Drawing.Point(5, 216);
            this.panelBottom.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86498);
            this.panelBottom.Size = new System.Drawing.Size(178, 48);
            this.panelBottom.TabIndex = 54;
            // 
            // chkVariableManagerAll
            // 
            this.chkVariableManagerAll.AutoSize = true;
            this.chkVariableManagerAll.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.chkVariableManagerAll.Enabled = false;
            this.chkVariableManagerAll.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86514), 8F);
            this.chkVariableManagerAll.Location = new System.Drawing.Point(3, 2);
            this.chkVariableManagerAll.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86528);
            this.chkVariableManagerAll.Size = new System.Drawing.Size(70, 18);
            this.chkVariableManagerAll.TabIndex = 57;
            this.chkVariableManagerAll.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86556);
            this.chkVariableManagerAll.UseVisualStyleBackColor = false;
            this.chkVariableManagerAll.CheckedChanged += new System.EventHandler(this.chkVariableManagerAll_CheckedChanged);
            // 
            // btnAddWatch
            // 
            this.btnAddWatch.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnAddWatch.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnAddWatch.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnAddWatch.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnAddWatch.ButtonBackGroundImage = null;
            this.btnAddWatch.ButtonDisableImage = null;
            this.btnAddWatch.ButtonEnabled = true;
            this.btnAddWatch.ButtonText = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86580);
            this.btnAddWatch.ButtonTextFont = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86590), 9F);
            this.btnAddWatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddWatch.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86604), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddWatch.IsDefault = false;
            this.btnAddWatch.Location = new System.Drawing.Point(3, 23);
            this.btnAddWatch.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnAddWatch.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86618);
            this.btnAddWatch.Size = new System.Drawing.Size(53, 23);
            this.btnAddWatch.TabIndex = 52;
            this.btnAddWatch.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86650);
            this.btnAddWatch.ToolTip = "";
            this.btnAddWatch.UseVisualStyleBackColor = false;
            // 
            // treeViewBottom
            // 
            this.treeViewBottom.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.treeViewBottom.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86660), 8F);
            this.treeViewBottom.IsUnicodeSupportOn = false;
            this.treeViewBottom.Location = new System.Drawing.Point(3, -208);
            this.treeViewBottom.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86674);
            this.treeViewBottom.Size = new System.Drawing.Size(182, 202);
            this.treeViewBottom.TabIndex = 51;
            // 
            // btnDeleteWatch
            // 
            this.btnDeleteWatch.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnDeleteWatch.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDeleteWatch.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDeleteWatch.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDeleteWatch.ButtonBackGroundImage = null;
            this.btnDeleteWatch.ButtonDisableImage = null;
            this.btnDeleteWatch.ButtonEnabled = false;
            this.btnDeleteWatch.ButtonText = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86700);
            this.btnDeleteWatch.ButtonTextFont = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86716), 9F);
            this.btnDeleteWatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteWatch.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86730), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteWatch.IsDefault = false;
            this.btnDeleteWatch.Location = new System.Drawing.Point(62, 23);
            this.btnDeleteWatch.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDeleteWatch.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86744);
            this.btnDeleteWatch.Size = new System.Drawing.Size(53, 23);
            this.btnDeleteWatch.TabIndex = 53;
            this.btnDeleteWatch.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86782);
            this.btnDeleteWatch.ToolTip = "";
            this.btnDeleteWatch.UseVisualStyleBackColor = false;
            this.btnDeleteWatch.OnButtonClick += new System.EventHandler(this.btnDeleteWatch_OnButtonClick);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.listView.CheckBoxes = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colVariable,
            this.colValue});
            this.listView.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86798), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView.GridLines = true;
            this.listView.Location = new System.Drawing.Point(6, 103);
            this.listView.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.listView.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86812);
            this.listView.Size = new System.Drawing.Size(176, 111);
            this.listView.TabIndex = 55;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // colVariable
            // 
            this.colVariable.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86856);
            this.colVariable.Width = 94;
            // 
            // colValue
            // 
            this.colValue.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86868);
            this.colValue.Width = 94;
            // 
            // treeViewMain
            // 
            this.treeViewMain.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.treeViewMain.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86882), 8F);
            this.treeViewMain.IsUnicodeSupportOn = false;
            this.treeViewMain.Location = new System.Drawing.Point(3, -208);
            this.treeViewMain.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86896);
            this.treeViewMain.Size = new System.Drawing.Size(182, 202);
            this.treeViewMain.TabIndex = 51;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnDelete.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelete.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnDelete.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnDelete.ButtonBackGroundImage = null;
            this.btnDelete.ButtonDisableImage = null;
            this.btnDelete.ButtonEnabled = false;
            this.btnDelete.ButtonText = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86934);
            this.btnDelete.ButtonTextFont = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86950), 9F);
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86964), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.IsDefault = false;
            this.btnDelete.Location = new System.Drawing.Point(126, 35);
            this.btnDelete.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnDelete.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(86978);
            this.btnDelete.Size = new System.Drawing.Size(53, 23);
            this.btnDelete.TabIndex = 49;
            this.btnDelete.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87006);
            this.btnDelete.ToolTip = "";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.OnButtonClick += new System.EventHandler(this.DeleteVariable_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnPaste.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnPaste.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnPaste.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnPaste.ButtonBackGroundImage = null;
            this.btnPaste.ButtonDisableImage = null;
            this.btnPaste.ButtonEnabled = false;
            this.btnPaste.ButtonText = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87022);
            this.btnPaste.ButtonTextFont = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87036), 9F);
            this.btnPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPaste.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87050), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPaste.IsDefault = false;
            this.btnPaste.Location = new System.Drawing.Point(126, 7);
            this.btnPaste.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnPaste.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87064);
            this.btnPaste.Size = new System.Drawing.Size(53, 23);
            this.btnPaste.TabIndex = 46;
            this.btnPaste.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87090);
            this.btnPaste.ToolTip = "";
            this.btnPaste.UseVisualStyleBackColor = false;
            this.btnPaste.OnButtonClick += new System.EventHandler(this.PasteVariable_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnEdit.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnEdit.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnEdit.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnEdit.ButtonBackGroundImage = null;
            this.btnEdit.ButtonDisableImage = null;
            this.btnEdit.ButtonEnabled = false;
            this.btnEdit.ButtonText = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87104);
            this.btnEdit.ButtonTextFont = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87116), 9F);
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87130), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.IsDefault = false;
            this.btnEdit.Location = new System.Drawing.Point(67, 35);
            this.btnEdit.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnEdit.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87144);
            this.btnEdit.Size = new System.Drawing.Size(53, 23);
            this.btnEdit.TabIndex = 48;
            this.btnEdit.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87168);
            this.btnEdit.ToolTip = "";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.OnButtonClick += new System.EventHandler(this.EditVariable_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnCopy.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCopy.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnCopy.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnCopy.ButtonBackGroundImage = null;
            this.btnCopy.ButtonDisableImage = null;
            this.btnCopy.ButtonEnabled = false;
            this.btnCopy.ButtonText = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87180);
            this.btnCopy.ButtonTextFont = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87192), 9F);
            this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopy.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87206), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.IsDefault = false;
            this.btnCopy.Location = new System.Drawing.Point(8, 7);
            this.btnCopy.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnCopy.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87220);
            this.btnCopy.Size = new System.Drawing.Size(53, 23);
            this.btnCopy.TabIndex = 44;
            this.btnCopy.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87244);
            this.btnCopy.ToolTip = "";
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.OnButtonClick += new System.EventHandler(this.CopyVariable_Click);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnNew.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNew.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnNew.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnNew.ButtonBackGroundImage = null;
            this.btnNew.ButtonDisableImage = null;
            this.btnNew.ButtonEnabled = true;
            this.btnNew.ButtonText = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87256);
            this.btnNew.ButtonTextFont = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87266), 9F);
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87280), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.IsDefault = false;
            this.btnNew.Location = new System.Drawing.Point(8, 35);
            this.btnNew.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnNew.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87294);
            this.btnNew.Size = new System.Drawing.Size(53, 23);
            this.btnNew.TabIndex = 47;
            this.btnNew.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87316);
            this.btnNew.ToolTip = "";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.OnButtonClick += new System.EventHandler(this.NewVariable_Click);
            // 
            // btnCopyAll
            // 
            this.btnCopyAll.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnCopyAll.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCopyAll.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.btnCopyAll.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.btnCopyAll.ButtonBackGroundImage = null;
            this.btnCopyAll.ButtonDisableImage = null;
            this.btnCopyAll.ButtonEnabled = true;
            this.btnCopyAll.ButtonText = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87326);
            this.btnCopyAll.ButtonTextFont = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87346), 9F);
            this.btnCopyAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopyAll.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87360), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyAll.IsDefault = false;
            this.btnCopyAll.Location = new System.Drawing.Point(67, 7);
            this.btnCopyAll.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnCopyAll.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87374);
            this.btnCopyAll.Size = new System.Drawing.Size(53, 23);
            this.btnCopyAll.TabIndex = 45;
            this.btnCopyAll.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87404);
            this.btnCopyAll.ToolTip = "";
            this.btnCopyAll.UseVisualStyleBackColor = false;
            this.btnCopyAll.OnButtonClick += new System.EventHandler(this.CopyAllVariables_Click);
            // 
            // lnkSystemVariables
            // 
            this.lnkSystemVariables.AutoSize = true;
            this.lnkSystemVariables.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lnkSystemVariables.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkSystemVariables.DoNotChangeFont = true;
            this.lnkSystemVariables.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87424), 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSystemVariables.ForeColor = System.Drawing.Color.Blue;
            this.lnkSystemVariables.IsUnicodeSupportOn = false;
            this.lnkSystemVariables.Location = new System.Drawing.Point(24, 63);
            this.lnkSystemVariables.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87438);
            this.lnkSystemVariables.Size = new System.Drawing.Size(137, 14);
            this.lnkSystemVariables.TabIndex = 50;
            this.lnkSystemVariables.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87482);
            this.lnkSystemVariables.Click += new System.EventHandler(this.lnkSystemVariables_Click);
            // 
            // panelMainVariableManager
            // 
            this.panelMainVariableManager.BackColor = System.Drawing.Color.White;
            this.panelMainVariableManager.Controls.Add(this.lblVariablesNotFound);
            this.panelMainVariableManager.Controls.Add(this.treeView);
            this.panelMainVariableManager.Controls.Add(this.panelMain);
            this.panelMainVariableManager.Controls.Add(this.imgCloseVariableManager);
            this.panelMainVariableManager.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMainVariableManager.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.panelMainVariableManager.IsFixed3D = false;
            this.panelMainVariableManager.IsRoundedPanel = true;
            this.panelMainVariableManager.Location = new System.Drawing.Point(19, 0);
            this.panelMainVariableManager.Margin = new System.Windows.Forms.Padding(0);
            this.panelMainVariableManager.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87528);
            this.panelMainVariableManager.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.panelMainVariableManager.Radius = 20;
            this.panelMainVariableManager.Size = new System.Drawing.Size(207, 475);
            this.panelMainVariableManager.TabIndex = 1;
            this.panelMainVariableManager.XPosition = 3;
            this.panelMainVariableManager.YPosition = 3;
            this.panelMainVariableManager.Resize += new System.EventHandler(this.panelMainVariableManager_Resize);
            // 
            // lblVariablesNotFound
            // 
            this.lblVariablesNotFound.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblVariablesNotFound.DoNotChangeFont = true;
            this.lblVariablesNotFound.Font = new System.Drawing.Font(eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87572), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVariablesNotFound.ForeColor = System.Drawing.Color.Black;
            this.lblVariablesNotFound.IsUnicodeSupportOn = false;
            this.lblVariablesNotFound.Location = new System.Drawing.Point(12, 41);
            this.lblVariablesNotFound.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87586);
            this.lblVariablesNotFound.Size = new System.Drawing.Size(188, 47);
            this.lblVariablesNotFound.TabIndex = 48;
            this.lblVariablesNotFound.Text = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87626);
            // 
            // imgCloseVariableManager
            // 
            this.imgCloseVariableManager.BackColor = System.Drawing.Color.Transparent;
            this.imgCloseVariableManager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgCloseVariableManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgCloseVariableManager.Location = new System.Drawing.Point(181, 9);
            this.imgCloseVariableManager.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87800);
            this.imgCloseVariableManager.Size = new System.Drawing.Size(21, 21);
            this.imgCloseVariableManager.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgCloseVariableManager.TabIndex = 54;
            this.imgCloseVariableManager.TabStop = false;
            this.imgCloseVariableManager.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CloseVariableManagerWindow_MouseClick);
            // 
            // imgMaximizeVariableManager
            // 
            this.imgMaximizeVariableManager.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.imgMaximizeVariableManager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgMaximizeVariableManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgMaximizeVariableManager.Location = new System.Drawing.Point(0, 65);
            this.imgMaximizeVariableManager.Margin = new System.Windows.Forms.Padding(0);
            this.imgMaximizeVariableManager.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87832);
            this.imgMaximizeVariableManager.Size = new System.Drawing.Size(19, 344);
            this.imgMaximizeVariableManager.TabIndex = 50;
            this.imgMaximizeVariableManager.TabStop = false;
            this.imgMaximizeVariableManager.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MaximizeBar_MouseClick);
            // 
            // imgMaximizeSelfEnablementLabel
            // 
            this.imgMaximizeSelfEnablementLabel.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.imgMaximizeSelfEnablementLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.imgMaximizeSelfEnablementLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgMaximizeSelfEnablementLabel.Image = null;
            this.imgMaximizeSelfEnablementLabel.ImageLocation = null;
            this.imgMaximizeSelfEnablementLabel.IsActive = false;
            this.imgMaximizeSelfEnablementLabel.IsThumbnail = false;
            this.imgMaximizeSelfEnablementLabel.Location = new System.Drawing.Point(0, 154);
            this.imgMaximizeSelfEnablementLabel.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87856);
            this.imgMaximizeSelfEnablementLabel.Size = new System.Drawing.Size(19, 173);
            this.imgMaximizeSelfEnablementLabel.TabIndex = 51;
            // 
            // VariableManagerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.imgMaximizeSelfEnablementLabel);
            this.Controls.Add(this.imgMaximizeVariableManager);
            this.Controls.Add(this.panelMainVariableManager);
            this.Name = eXhKIbJgwMp5rLbi4Bi.e8A0on0HkN(87898);
            this.Size = new System.Drawing.Size(226, 475);
            this.Load += new System.EventHandler(this.VariableManagerControl_Load);
            this.mnuContextVM.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelMainVariableManager.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgCloseVariableManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMaximizeVariableManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
