/*
 * Builds the task editor's toolbox and switches its debug mode on and off. LoadToolBoxData has the
 * task controller fill a temporary TreeView. Each top-level node that has children then becomes a
 * CatagoryViewControl with its own TreeView, added to flowlayoutpanel3. LoadToolBoxView clears or
 * removes fixed-name nodes in tveTaskEdit, then reorders, renames or drops entries inside the
 * category controls already in flowlayoutpanel3 and resizes them, so that pass only has effect
 * after LoadToolBoxData has run. MakeTaskEditable flips the shared debug and breakpoint flags and
 * copies them into labels, buttons, menu items and the active task viewer, and the step handlers
 * pass an action id to EditXActionId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Util;
using Automation.Common;
using Automation.Theme;
using TALRETRA.EditorX.Controller;
using System.Web.Services;
using Automation.Common.Configuration;
using System.Management;

namespace TALRETRA.EditorX.App
{
    public partial class TaskEditor : AAForm
    {
        #region ToolBox

        /// <summary>
        /// Tidies the toolbox after it is built: child lists are emptied, whole nodes are removed
        /// by key, and the category views are adjusted; any exception stops the remaining steps and
        /// is only logged.
        /// </summary>
        private void LoadToolBoxView()
        {
            try
            {
                #region Toolbox
                TreeNode toolboxNode = tveTaskEdit.Nodes["Toolbox"];
                if (toolboxNode != null)
                {
                    TreeNode recorderNodeCollection = toolboxNode.Nodes["Recorder"];
                    if (recorderNodeCollection != null)
                    {
                        // Runs from the last index down so that removing node i never shifts a
                        // node that has not been visited yet; with 3 children it removes indexes
                        // 2, 1, then 0.
                        for (int i = recorderNodeCollection.Nodes.Count - 1; i >= 0; i--)
                        {
                            recorderNodeCollection.Nodes[i].Remove();
                        }
                    }

                    TreeNode windowManagerCommandsCollection = toolboxNode.Nodes["Actions"];
                    if (windowManagerCommandsCollection != null)
                    {
                        for (int i = windowManagerCommandsCollection.Nodes.Count - 1; i >= 0; i--)
                        {
                            windowManagerCommandsCollection.Nodes[i].Remove();
                        }
                    }
                }
                toolboxNode.EnsureVisible();

                // Each of these root nodes is looked up by its Name key and removed together with
                // all of its children, and a missing key is simply skipped.
                if (tveTaskEdit.Nodes["RootNode1"] != null)
                {
                    tveTaskEdit.Nodes["RootNode1"].Remove();
                }
                if (tveTaskEdit.Nodes["RootNode2"] != null)
                {
                    tveTaskEdit.Nodes["RootNode2"].Remove();
                }
                if (tveTaskEdit.Nodes["RootNode3"] != null)
                {
                    tveTaskEdit.Nodes["RootNode3"].Remove();
                }
                if (tveTaskEdit.Nodes["RootNode4"] != null)
                {
                    tveTaskEdit.Nodes["RootNode4"].Remove();
                }
                if (tveTaskEdit.Nodes["RootNode5"] != null)
                {
                    tveTaskEdit.Nodes["RootNode5"].Remove();
                }
                if (tveTaskEdit.Nodes["RootNode6"] != null)
                {
                    tveTaskEdit.Nodes["RootNode6"].Remove();
                }

                TreeNode commandsNode = tveTaskEdit.Nodes["CommandsNode"];
                if (commandsNode != null)
                {
                    TreeNode firstCommandGroup = commandsNode.Nodes["CommandGroup1"];
                    if (firstCommandGroup != null)
                    {
                        for (int i = firstCommandGroup.Nodes.Count - 1; i >= 0; i--)
                        {
                            firstCommandGroup.Nodes[i].Remove();
                        }
                    }

                    TreeNode secondCommandGroup = commandsNode.Nodes["CommandGroup2"];
                    if (secondCommandGroup != null)
                    {
                        for (int i = secondCommandGroup.Nodes.Count - 1; i >= 0; i--)
                        {
                            secondCommandGroup.Nodes[i].Remove();
                        }
                    }

                    TreeNode thirdCommandGroup = commandsNode.Nodes["CommandGroup3"];
                    if (thirdCommandGroup != null)
                    {
                        for (int i = thirdCommandGroup.Nodes.Count - 1; i >= 0; i--)
                        {
                            thirdCommandGroup.Nodes[i].Remove();
                        }
                    }
                }
                commandsNode.EnsureVisible();

                TreeNode itemsNode = tveTaskEdit.Nodes["ItemsNode"];
                if (itemsNode != null)
                {
                    // The item list is emptied before the eight fixed entries are added, so
                    // calling this method again does not duplicate them.
                    for (int i = itemsNode.Nodes.Count - 1; i >= 0; i--)
                    {
                        itemsNode.Nodes.RemoveAt(i);
                    }
                    // Nodes.Add(key, text, imageIndex) sets the key as the node's Name, which is
                    // what the string indexer used elsewhere in this method looks up.
                    itemsNode.Nodes.Add("Item1", "Item 1", 53);
                    itemsNode.Nodes.Add("Item2", "Item 2", 53);
                    itemsNode.Nodes.Add("Item3", "Item 3", 53);
                    itemsNode.Nodes.Add("Item4", "Item 4", 53);
                    itemsNode.Nodes.Add("Item5", "Item 5", 53);
                    itemsNode.Nodes.Add("Item6", "Item 6", 53);
                    itemsNode.Nodes.Add("Item7", "Item 7", 53);
                    itemsNode.Nodes.Add("Item8", "Item 8", 53);

                    // Groups four to six are cleared only inside the ItemsNode branch, so they are
                    // left untouched when no ItemsNode exists, unlike groups one to three.
                    TreeNode fourthCommandGroup = commandsNode.Nodes["CommandGroup4"];
                    if (fourthCommandGroup != null)
                    {
                        for (int i = fourthCommandGroup.Nodes.Count - 1; i >= 0; i--)
                        {
                            fourthCommandGroup.Nodes[i].Remove();
                        }
                    }

                    TreeNode fifthCommandGroup = commandsNode.Nodes["CommandGroup5"];
                    if (fifthCommandGroup != null)
                    {
                        for (int i = fifthCommandGroup.Nodes.Count - 1; i >= 0; i--)
                        {
                            fifthCommandGroup.Nodes[i].Remove();
                        }
                    }

                    TreeNode sixthCommandGroup = commandsNode.Nodes["CommandGroup6"];
                    if (sixthCommandGroup != null)
                    {
                        for (int i = sixthCommandGroup.Nodes.Count - 1; i >= 0; i--)
                        {
                            sixthCommandGroup.Nodes[i].Remove();
                        }
                    }
                }
                commandsNode.EnsureVisible();

                // The node keeps its key but gets new display text and loses all of its children
                // before it is scrolled into view.
                TreeNode renamedNode = tveTaskEdit.Nodes["RenamedNode"];
                if (renamedNode != null)
                {
                    renamedNode.Text = "Renamed Node";
                    for (int i = renamedNode.Nodes.Count - 1; i >= 0; i--)
                    {
                        renamedNode.Nodes.RemoveAt(i);
                    }
                    renamedNode.EnsureVisible();
                }

                if (tveTaskEdit.Nodes["ObsoleteNode"] != null)
                {
                    tveTaskEdit.Nodes["ObsoleteNode"].Remove();
                }

                // Second pass: walks the category controls created by LoadToolBoxData and edits
                // the TreeView inside each one by matching its CategoryName and the display text
                // of its nodes.
                foreach (Control control in flowlayoutpanel3.Controls)
                {
                    // An exact type comparison, so a control of a type derived from
                    // CatagoryViewControl is not processed here, as it would be with an "is" test.
                    if (control.GetType() == typeof(CatagoryViewControl))
                    {
                        foreach (Control childControl in control.Controls)
                        {
                            CatagoryViewControl catagoryView = (CatagoryViewControl)control;
                            if (childControl is TreeView)
                            {
                                TreeView treeView = (TreeView)childControl;
                                if (catagoryView.CategoryName == "Logic")
                                {
                                    // Enumerates the live collection, so the break right after the
                                    // removal ends the loop before the changed collection is
                                    // enumerated again; only the first matching node is removed.
                                    foreach (TreeNode node in treeView.Nodes)
                                    {
                                        if (node.Text == "User Interface Commands")
                                        {
                                            treeView.Nodes.Remove(node);
                                            break;
                                        }
                                    }
                                }
                                if (catagoryView.CategoryName.Equals("Web Commands"))
                                {
                                    // Enumerates a snapshot copy because this loop removes and
                                    // re-adds nodes without breaking, and the live collection
                                    // changing under the loop would disturb the enumeration.
                                    foreach (TreeNode node in new System.Collections.ArrayList(treeView.Nodes))
                                    {
                                        if (node.Text == "WebForm Commands")
                                        {
                                            // Clone copies the node and its subtree, and the
                                            // remove-then-Add moves it to the end: nodes [A,
                                            // WebForm, B] become [A, B, WebForm].
                                            TreeNode webformNode = (TreeNode)node.Clone();
                                            treeView.Nodes.Remove(node);
                                            treeView.Nodes.Add(webformNode);
                                        }
                                        else if (node.Text == "SAP Commands")
                                        {
                                            // The node is kept, and renamed to runtime events,
                                            // only when the certificate type is EnterpriseClient
                                            // and the recorder flag is set; if either check fails
                                            // it is removed.
                                            if (Routines.GetCertificateType() != Routines.CertificateTypes.EnterpriseClient || !Routines.IsSMARTRecorderEnabled)
                                            {
                                                treeView.Nodes.Remove(node);
                                            }
                                            else
                                            {
                                                node.Text = "SAP Runtime Events";
                                            }
                                        }
                                    }
                                }
                                if (catagoryView.CategoryName.Equals("Actions"))
                                {
                                    foreach (TreeNode node in treeView.Nodes)
                                    {
                                        if (node.Text == "Clipboard Commands")
                                        {
                                            TreeNode clipboardNode = (TreeNode)node.Clone();
                                            treeView.Nodes.Remove(node);
                                            // Insert at index 1 makes the moved node the second
                                            // entry: [A, B, Clipboard] becomes [A, Clipboard, B].
                                            treeView.Nodes.Insert(1, clipboardNode);
                                            break;
                                        }
                                    }

                                }
                                if (catagoryView.CategoryName.Equals("Recorder"))
                                {
                                    foreach (TreeNode node in treeView.Nodes)
                                    {
                                        if (node.Text == "Adobe (PDF) Events")
                                        {
                                            TreeNode webformNode = (TreeNode)node.Clone();
                                            treeView.Nodes.Remove(node);
                                            treeView.Nodes.Insert(1, webformNode);
                                            break;

                                        }
                                    }
                                }
                                // The height is recomputed from the final node count at 20 per
                                // node plus 5, so 6 nodes give 125.
                                catagoryView.SetLength = (treeView.Nodes.Count * 20) + 5;
                                treeView.Refresh();
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged with an empty detail string and swallowed, so the caller
                // carries on with a partly adjusted toolbox.
                Log.Write(Log.Modules.TaskEditor, Log.LogTypes.Error, "Error in TaskEditor.cs ", string.Empty, ex);
            }

        }


        /// <summary>
        /// Turns the controller's category tree into one collapsible CatagoryViewControl per
        /// category. Each gets a new TreeView of copied nodes and a height that grows with the
        /// number of entries added.
        /// </summary>
        private void LoadToolBoxData()
        {
            try
            {
                #region Toolbox
                System.Windows.Forms.TreeView toolBoxView = new TreeView();
                // The temporary tree is never shown; it is the source of the nodes to copy and of
                // the ImageList shared by every category tree.
                _taskController.LoadCatagoryView(toolBoxView);
                foreach (TreeNode node in toolBoxView.Nodes)
                {
                    // Top-level nodes with no children produce no category control at all.
                    if (node.Nodes.Count > 0)
                    {
                        TreeView treeView = new TreeView();
                        CatagoryViewControl catagoryView = new CatagoryViewControl();
                        catagoryView.CategoryName = node.Text;
                        catagoryView.Height = 23;
                        catagoryView.SetLength = 4;
                        // A case-insensitive substring match on Name, not on the display text; the
                        // two checks are independent, so a name containing both words gets both
                        // launch entries.
                        if (node.Name.ToLower().Contains("recorder"))
                        {
                            TreeNode runRecorder = new TreeNode();
                            runRecorder.Text = "Run Recorder";
                            runRecorder.ImageIndex = 29;
                            runRecorder.Name = "recorder";
                            runRecorder.Tag = "ScenarioKey";
                            treeView.Nodes.Add(runRecorder);
                            // SetLength accumulates as 4, plus 16 per launch entry, plus 20 per
                            // copied child, minus 6 at the end; an actions category with 5
                            // children gives 4 + 16 + 100 - 6 = 114.
                            catagoryView.SetLength = catagoryView.SetLength + 16;
                        }
                        if (node.Name.ToLower().Contains("actions"))
                        {
                            TreeNode taskEditorNode = new TreeNode();
                            taskEditorNode.Text = "Run Task Editor";
                            taskEditorNode.ImageIndex = 30;
                            taskEditorNode.Name = "eornidentifier";
                            taskEditorNode.Tag = "EORN_TaskEditor";
                            treeView.Nodes.Add(taskEditorNode);
                            catagoryView.SetLength = catagoryView.SetLength + 16;
                        }
                        foreach (TreeNode childNode in node.Nodes)
                        {
                            TreeNode tnNode = new TreeNode();
                            // Only the display text is replaced; the Name, Tag and image still
                            // come from the source child.
                            if (childNode.Text == "Add/Remove/Edit Windows")
                            {
                                tnNode.Text = "Add Windows";
                            }
                            else
                            {
                                tnNode.Text = childNode.Text;
                            }
                            tnNode.ImageIndex = childNode.ImageIndex;
                            // A child with a Tag is copied as a command, keeping its own Name and
                            // Tag. A tagless child is treated as a group: the copy takes the Name
                            // of the group's first node and the group's Name as its Tag. Such a
                            // child is expected to have at least one child of its own.
                            if (childNode.Tag != null)
                            {
                                tnNode.Name = childNode.Name;
                                tnNode.Tag = childNode.Tag;
                            }
                            else
                            {
                                tnNode.Name = childNode.FirstNode.Name;
                                tnNode.Tag = childNode.Name;
                            }
                            treeView.Nodes.Add(tnNode);
                            catagoryView.SetLength = catagoryView.SetLength + 20;
                        }
                        catagoryView.SetLength = catagoryView.SetLength - 6;
                        // Sharing the controller's ImageList lets the ImageIndex values copied
                        // above, and the fixed indexes 29 and 30, resolve to images.
                        treeView.ImageList = toolBoxView.ImageList;

                        catagoryView.AddCategory(treeView);
                        // Every category routes double-clicks to the same
                        // OnDoubleClickCatagoryView handler.
                        catagoryView.OnDoubleClickCatagoryView += new CatagoryViewControl.DoubleClickCatagoryView(OnDoubleClickCatagoryView);
                        // Categories are added in the order the controller produced the top-level
                        // nodes.
                        flowlayoutpanel3.Controls.Add(catagoryView);
                    }
                }


                #endregion
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.TaskEditor, Log.LogTypes.Error, "Error in TaskEditor.cs ", string.Empty, ex);
            }
        }
        /// <summary>
        /// Despite its name, it only activates an existing MDI child whose first control is a
        /// TaskViewer with the given Id. Nothing is created when no child matches. A first control
        /// that is not a TaskViewer makes the cast throw, which ends the search and is logged.
        /// </summary>
        private void ShowNewTaskEditor(int Id)
        {
            try
            {
                foreach (Form frm in this.MdiChildren)
                {
                    if (frm.Controls.Count > 0)
                    {
                        TALRETRA.EditorX.Controller.TaskViewer taskViewer = (TALRETRA.EditorX.Controller.TaskViewer)frm.Controls[0];
                        if (taskViewer != null && taskViewer.Id == Id)
                        {
                            this.ActivateMdiChild(frm);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.TaskEditor, Log.LogTypes.Error, "Error in TaskEditor.cs ", string.Empty, ex);
            }
        }
        #endregion

        #region Debugmode

        /// <summary>
        /// Debug counts as enabled unless the Client setting EnableDebug is exactly "False". The
        /// default "True" applies when the setting is missing, and the comparison is
        /// case-sensitive, so "false" still enables debug. Any exception while reading returns
        /// false.
        /// </summary>
        private bool IsTaskDebugEnabled()
        {
            try
            {
                if (ProductConfiguration.GetValue(ProductComponents.Client, "Settings", "EnableDebug", "True").Equals("False"))
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.TaskEditor, Log.LogTypes.Error, "Error in TaskEditor.cs ", string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Despite its name, it only sets the playback-view link's visibility: the link is hidden
        /// for every product type other than AAE, and for AAE it is visible exactly when the
        /// argument is true.
        /// </summary>
        private void DisableRecorder(bool enableDisableRecorder)
        {
            if (Routines.ProductTypes.AAE.ToString() != Routines.GetProductType().ToString())
            {
                linkLabelSwitchToPlaybackView.Visible = false;
            }
            else
            {
                linkLabelSwitchToPlaybackView.Visible = enableDisableRecorder;
            }
        }
        /// <summary>
        /// Toggles debug mode for the editor. It does nothing except show a message while debug
        /// mode is on and the snap-point tree view is displayed.
        /// </summary>
        private void MakeTaskEditable()
        {
            try
            {
                if (_SelectToViewSnapInfoEnabled && _DisplaySnapPointTreeView)
                {
                    MessageBox.Show("You have to exit the debug mode " + "\n", AppConstants.ElveRoTitle);
                    return;
                }

                // The breakpoint flag flips on every call that gets past the guard above,
                // whichever way the debug flag goes.
                if (!_BpToggled)
                {
                    _BpToggled = true;
                }
                else
                {
                    _BpToggled = false;
                }

                // Entering debug: the playback link text depends on whether snap points were
                // toggled on the last call that found an active viewer.
                if (_SelectToViewSnapInfoEnabled == false)
                {
                    _SelectToViewSnapInfoEnabled = true;
                    DisableRecorder(true);
                    if (_SnapPointToggled)
                    {
                        linkLabelSwitchToPlaybackView.Text = AppConstants.StringPlaybackFromText;
                    }
                    else
                    {
                        linkLabelSwitchToPlaybackView.Text = AppConstants.StringPlayback_Text;
                    }
                    linkLabelEnableToggleSnapPointView.Text = AppConstants.StringExitDebug;
                    miToggleDebugPane.Text = AppConstants.StringExitDebug_Text;
                }
                else
                {
                    // On leaving debug, the current task's active references are released before
                    // the flag is cleared and the labels switch back to the enter-debug text.
                    DisposeActiveReferences(_taskViewer.Task);
                    _SelectToViewSnapInfoEnabled = false;
                    DisableRecorder(false);
                    linkLabelEnableToggleSnapPointView.Text = AppConstants.StringEnterDebug;
                    miToggleDebugPane.Text = AppConstants.StringEnterDebug_Tab;
                }

                // The step, start and remove-breakpoint controls are shown only in debug mode,
                // while step over is enabled separately by the snap-point tree view flag.
                linkLabelStepInto.Visible = _SelectToViewSnapInfoEnabled;
                btnStepInto.Visible = _SelectToViewSnapInfoEnabled;
                linkLabelStepOver.Visible = _SelectToViewSnapInfoEnabled;
                btnStepOver.Visible = _SelectToViewSnapInfoEnabled;
                linkLabelStepOver.Enabled = _DisplaySnapPointTreeView;
                btnStepOver.Enabled = _DisplaySnapPointTreeView;
                linkLabelRemoveBreakPoints.Visible = _SelectToViewSnapInfoEnabled;
                btnRemoveBreakPoints.Visible = _SelectToViewSnapInfoEnabled;
                linkLabelStart.Visible = _SelectToViewSnapInfoEnabled;
                btnStart.Visible = _SelectToViewSnapInfoEnabled;

                miRun.Enabled = _SelectToViewSnapInfoEnabled;
                miRunFromLine.Enabled = _SelectToViewSnapInfoEnabled;
                miStop.Enabled = _SelectToViewSnapInfoEnabled;
                miPause.Enabled = _SelectToViewSnapInfoEnabled;
                miStepInto.Enabled = _SelectToViewSnapInfoEnabled;

                TALRETRA.EditorX.Controller.TaskViewer taskViewer = GetActiveTaskViewer();
                if (taskViewer != null)
                {
                    taskViewer.EnableDisableNormalView(_DisplaySnapPointTreeView);
                    taskViewer.EnableDisableDebug(_SelectToViewSnapInfoEnabled);
                    // _SnapPointToggled follows the debug flag only when an active viewer exists;
                    // the next entry into debug reads it to choose the playback link text.
                    DisableRecorder(_SelectToViewSnapInfoEnabled);
                    _SnapPointToggled = _SelectToViewSnapInfoEnabled;
                    taskViewer.EnableDisableBreakPoints(_BpToggled);
                    taskViewer.RefreshList();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.TaskEditor, Log.LogTypes.Error, "Error in TaskEditor.cs ", string.Empty, ex);
            }
        }

        #endregion

        #region Execute/Step Into/Step Over/Break Point Toggle

        /// <summary>
        /// The action id is the STEP_OVER constant with eLCfrT28XJ appended, sent with true and an
        /// empty string; failures are logged and not rethrown.
        /// </summary>
        private void stepOverlinkLabel_Click(object sender, System.EventArgs e)
        {
            try
            {
                EditXActionId(AppConstants.STEP_OVER + eLCfrT28XJ, true, "");
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.TaskEditor, Log.LogTypes.Error, "Error in TaskEditor.cs ", string.Empty, ex);
            }
        }

        /// <summary>
        /// Same call as the step-over handler, but built from the STEP_INTO constant.
        /// </summary>
        private void stepIntolinkLabel_Click(object sender, System.EventArgs e)
        {
            try
            {
                EditXActionId(AppConstants.STEP_INTO + eLCfrT28XJ, true, "");
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.TaskEditor, Log.LogTypes.Error, "Error in TaskEditor.cs ", string.Empty, ex);
            }
        }

        #endregion




    }
}
