/*
 * Wires the task editor's tab-switching menu, window title, trial-count checks, adapter tree
 * interactions and a few toolbar buttons to the shared TrapLoaderCtrl tab strip and the active
 * TaskViewer. The tab overflow menu is built from tab indices, and each item finds its tab again
 * by comparing text and, when several tabs share a name, the file path stored in the item's
 * tooltip. The adapter tree hands a node to the task in two ways: as a drag passed to
 * AddActiontotask, or as a click on a leaf node passed to AddAdapterToTask. Most handlers return
 * at once in player mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Automation.Core.TaskModel;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.Theme;

using TALRETRA.Main;
using TALRETRA.CustomControls;
using TALRETRA.EditorX.Controller;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;


namespace TALRETRA.EditorX.App
{
    public partial class TaskEditor : AAForm
    {
        #region Internal Methods

        /// <summary>
        /// Builds one menu item per tab index in oList, adding them to objcontextTab in ascending
        /// index order; nothing is added in player mode.
        /// </summary>
        private void CreateMenuItems(List<string> oList)
        {

            if (!EditorConstants.blnPlayerMode)
            {
                List<int> lstindex = new List<int>();
                // Each entry must be an integer string, because Int32.Parse throws on anything
                // else and stops the whole menu build.
                lstindex = oList.ConvertAll<int>(delegate(string i) { return Int32.Parse(i); });
                // Sorting keeps the menu in the same order as the tabs, whatever order the indices
                // arrived in.
                lstindex.Sort();
                for (int cnt = 0; cnt < lstindex.Count; cnt++)
                {
                    // The index addresses TrapLoaderCtrl.Controls directly, so it must be in range
                    // and the control there must be a TaskTab, or the cast throws.
                    TaskTab objtab = (TaskTab)TrapLoaderCtrl.Controls[lstindex[cnt]];
                    ToolStripItem item = new ToolStripMenuItem();
                    item.Text = objtab.Text.ToString();
                    // The tooltip carries the file path when there is one; item_Click compares it
                    // with Task.FilePath to tell apart tabs that share a name.
                    if (!String.IsNullOrEmpty(objtab.Task.FilePath))
                    {
                        item.ToolTipText = objtab.Task.FilePath.ToString();
                    }
                    else
                    {
                        item.ToolTipText = objtab.Text;
                    }
                    // Case-insensitive match against the active tab's text, so the active tab is
                    // the one shown in bold.
                    if (TrapLoaderCtrl.ActiveTasklabel.Text.ToLower() == objtab.Text.ToLower())
                    {
                        item.Font = new System.Drawing.Font("Segoe UI", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    }
                    else
                    {
                        item.Font = new System.Drawing.Font("Segoe UI", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    }
                    item.Click += new System.EventHandler(item_Click);
                    objcontextTab.Items.Add(item);

                }
            }
        }

        /// <summary>
        /// Activates the tab named by the clicked menu item and scrolls it into view; it stops at
        /// the first tab that is activated.
        /// </summary>
        void item_Click(object sender, EventArgs e)
        {
            if (EditorConstants.blnPlayerMode)
                return;

            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            foreach (TaskTab objtab in TrapLoaderCtrl.Controls)
            {
                if (objtab.Text.ToLower() == s.Text.ToLower())
                {
                    // With a single tab of this name, the name alone picks it; otherwise the path
                    // in the tooltip must also match.
                    if (!CheckMultipleSameTasks(objtab.Text))
                    {
                        objtab.TabActivate();
                        TrapLoaderCtrl.EnsureVisible(objtab);
                    }
                    else if (s.ToolTipText.ToLower() == objtab.Task.FilePath.ToLower())
                    {
                        objtab.TabActivate();
                        TrapLoaderCtrl.EnsureVisible(objtab);
                    }
                    else
                    {
                        // Same name but a different path: keep searching later tabs for the one
                        // whose path matches.
                        continue;
                    }


                    break;
                }
            }
        }

        /// <summary>
        /// Counts tabs whose text equals text, ignoring case; two or more gives true, so a single
        /// match or none gives false.
        /// </summary>
        private bool CheckMultipleSameTasks(string text)
        {
            int icnt = 0;
            foreach (TaskTab objtab in TrapLoaderCtrl.Controls)
            {
                if (objtab.Text.ToLower() == text.ToLower())
                {
                    icnt++;
                }
            }
            if (icnt > 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Kills the named process found by Routines.GetProcessByName, logging rather than throwing
        /// on failure; the result is String.Empty in every case.
        /// </summary>
        private string CloseExeProcess(string processname)
        {
            try
            {
                Process objApptype = Routines.GetProcessByName(Application.StartupPath, processname, true);
                if (objApptype != null)
                {
                    objApptype.Kill();
                }

            }
            catch (Exception exc)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Exception occured in CloseExeProcess", String.Empty, exc);
            }
            return String.Empty;
        }

        /// <summary>
        /// Resets the tab strip's visible count and then scrolls the active tab back into view.
        /// </summary>
        private void tsitem_Click(object sender, EventArgs e)
        {
            TrapLoaderCtrl.ResetVisibleCount();
            TrapLoaderCtrl.EnsureVisible(TrapLoaderCtrl.ActiveTasklabel);
        }

        /// <summary>
        /// Flips blnVarWatchEnabled, sets the menu text to the action now available (show when
        /// hidden, hide when shown) and passes the new state to the active task viewer.
        /// </summary>
        private void enableDisableWatchVar_Click(object sender, EventArgs e)
        {
            if (blnVarWatchEnabled == true)
            {
                blnVarWatchEnabled = false;
                enableDisableWatchVar.Text = global::TALRETRA.EditorX.App.Properties.Resources.ShowVariableWatch;
                // The viewer is used without a null check, so an active TaskViewer must exist when
                // this menu item is clicked.
                TaskViewer objTaskviewer = GetActiveTaskViewer();
                objTaskviewer.EnableDisableVarWatch(blnVarWatchEnabled);
            }
            else
            {
                blnVarWatchEnabled = true;
                enableDisableWatchVar.Text = global::TALRETRA.EditorX.App.Properties.Resources.HideVariableWatch;
                TaskViewer objTaskviewer = GetActiveTaskViewer();
                objTaskviewer.EnableDisableVarWatch(blnVarWatchEnabled);
            }
        }

        /// <summary>
        /// Clears HasSnapPoint on every command of the task; a null task or command list leaves it
        /// untouched, and exceptions are swallowed.
        /// </summary>
        private void RemoveSnapPointRecordings(ITask iTask)
        {
            try
            {
                if (iTask != null && iTask.Commands != null)
                {
                    for (int cnt = 0; cnt < iTask.Commands.Count; cnt++)
                    {
                        iTask.Commands[cnt].HasSnapPoint = false;
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Sets the form caption from the active tab: file name or path when the task has one,
        /// otherwise the tab text; player mode and exceptions leave the caption unchanged.
        /// </summary>
        private void TaskEditor_TextChanged()
        {
            if (EditorConstants.blnPlayerMode)
                return;

            try
            {
                if (TrapLoaderCtrl.ActiveTasklabel != null)
                {
                    string title = TrapLoaderCtrl.ActiveTasklabel.Text;
                    if (!String.IsNullOrEmpty(TrapLoaderCtrl.ActiveTasklabel.Task.FilePath))
                    {
                        // Untitled tabs that already have a path get a caption whose extension is
                        // preceded by "(" and which ends in "]", with the application path and
                        // TaskCreated folder prefix removed.
                        if (TrapLoaderCtrl.ActiveTasklabel.Text.Contains("Untitled"))
                        {
                            title = AppConstants.ElveRoTitle + " - " + TrapLoaderCtrl.ActiveTasklabel.Task.FilePath.Replace(Path.GetExtension(TrapLoaderCtrl.ActiveTasklabel.Task.FilePath), "(" + Path.GetExtension(TrapLoaderCtrl.ActiveTasklabel.Task.FilePath)) + "]";
                            title = title.Replace(Routines.GetApplicationPath() + "\\" + DefaultRelativeFolderPath.TaskCreated + "\\", "");
                        }
                        else
                        {
                            // Named tasks show the full path in brackets, then have the
                            // application path prefix removed so paths under it read as relative.
                            title = AppConstants.ElveRoTitle + " -[" + TrapLoaderCtrl.ActiveTasklabel.Task.FilePath + "] ";
                            title = title.Replace(Routines.GetApplicationPath() + "\\", "");
                        }

                    }
                    else
                    {
                        // Tasks without a path use only the title constant and the tab text.
                        title = AppConstants.ElveRoTitle + " - " + title + " ";
                    }
                    this.Text = title;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// For PA and EE products in trial mode with custom enabled, it counts this editor use
        /// against a limit of 50, sends a notice at certain remaining counts and handles the case
        /// where no uses remain.
        /// </summary>
        private bool IsMaxFreeTrialCountreached()
        {
            Routines.ProductTypes type;
            type = Routines.GetProductType();
            // Every other product type, and any non-trial case, falls through to true with no
            // counting.
            if (type == Routines.ProductTypes.PA || type == Routines.ProductTypes.EE)
            {
                if (Routines.IsTrialVersion() && Routines.IsCustomEnabled())
                {
                    // counter is the number of uses left after this one; for example EditorCounter
                    // 24 gives 50 - 24 - 1 = 25.
                    int counter = 50 - Routines.EditorCounter - 1;
                    if (counter >= 0)
                    {
                        // A notice goes out only at exactly 25 or 10 remaining, so each is sent
                        // once as the counter passes it; the service is created lazily on first
                        // need and reused.
                        if (counter == 25 || counter == 10)
                        {
                            try
                            {
                                if (_notificationService == null)
                                {
                                    _notificationService = new ElveRo.Notification.NotificationService(Routines.GetApplicationPath() + "\\" + AppConstants.CommonBin, ElveRo.Notification.NotificationServiceUtil.GetProductType(Routines.GetProductType().ToString()));
                                }
                                _notificationService.Notify(TrialNotificationDetail());
                            }
                            catch (Exception ex)
                            {
                                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Exception occured in TrialNotificationDetail", String.Empty, ex);
                            }
                        }

                        // The editor counter is advanced only while uses remain.
                        Routines.SetComponentCounter(ProductComponents.Editor);
                    }

                    else
                    {
                        // When no uses remain, a tamper check decides between the license dialog,
                        // which alone yields false, and an informational message after which true
                        // is still returned.
                        if (Routines.IsMaxCountReached(ProductComponents.Editor, true))
                        {
                            LicenseValidationDialog objscreen = new LicenseValidationDialog(EditorConstants.strEditorAccessTamperError);
                            objscreen.ShowDialog();
                            return false;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Properties.Resources.EditorMaxSaveReached, 50), ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Fills a trial notification with the editor saves and player runs left; the summary,
        /// status and counts are set only outside player mode.
        /// </summary>
        private ElveRo.Notification.NotificationDetail TrialNotificationDetail()
        {
            ElveRo.Notification.NotificationDetail objNotificationDetail = null;
            int editorSavesLeft = 0, playerRunsLeft = 0;

            if (!EditorConstants.blnPlayerMode)
            {
                objNotificationDetail = new ElveRo.Notification.NotificationDetail();
                // Uses the same arithmetic as IsMaxFreeTrialCountreached, so the saves left here
                // match the counter that triggered the notice.
                editorSavesLeft = 50 - Routines.EditorCounter - 1;
                // Player runs left omit the extra minus one, since no player run is being counted
                // at this point.
                playerRunsLeft = 50 - Routines.PlayerCounter;

                objNotificationDetail.Summary = string.Format(global::TALRETRA.EditorX.App.Properties.Resources.TrialNotificationSummary_Count, System.Environment.NewLine + editorSavesLeft.ToString(), playerRunsLeft.ToString());
                objNotificationDetail.Status = ElveRo.Notification.NotificationStatus.Active.ToString();
            }
            objNotificationDetail.Type = ElveRo.Notification.NotificationType.TrialDetail.ToString();
            objNotificationDetail.ProductType = ElveRo.Notification.NotificationServiceUtil.GetProductType(Routines.GetProductType().ToString()).ToString();
            objNotificationDetail.TrialDetails = new ElveRo.Notification.TrialNotificationDetail()
            {
                RunLeft = playerRunsLeft.ToString(),
                SaveLeft = editorSavesLeft.ToString()
            };

            return objNotificationDetail;
        }

        /// <summary>
        /// Hiding Search Control in case of low resolution
        /// </summary>
        private void SearchControlResolution()
        {
            int ResolutionValue;
            ResolutionValue = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

            // Below 1280 pixels of primary screen width, the help search box and its label are
            // hidden and left uninitialised.
            if (ResolutionValue < 1280)
            {
                this.onlineHelpSearch.Visible = false;
                this.aaLblOR.Visible = false;

                return;
            }


            // Image names and placeholder text are set before Init so that initialisation can use
            // them.
            onlineHelpSearch.ActiveSearchImageName = @"Search_Active.png";
            onlineHelpSearch.InactiveSearchImageName = @"Search_InActive.png";
            onlineHelpSearch.InactiveSearchText = global::TALRETRA.EditorX.App.Properties.Resources.OnlineHelp;

            onlineHelpSearch.Init();

            // When the search box loses focus, focus goes to the task viewer.
            onlineHelpSearch.OnFocusLost += new OnlineHelpSearch.FocusLost(objTaskViewer_TaskTreeViewFocus);
        }

        void objTaskViewer_TaskTreeViewFocus()
        {
            this._taskViewer.Focus();
        }

        private void buttonChat_Click(object sender, EventArgs e)
        {
            Automation.Util.Chat.ChatViewer.StartChat(TALRETRA.EditorX.App.Properties.Resources.ChatContext_Editor);
        }

        /// <summary>
        /// Disposes any earlier tooltip before creating a new one, so repeated hovers keep a single
        /// ToolTip instance in myToolTip.
        /// </summary>
        private void buttonChat_MouseHover(object sender, EventArgs e)
        {
            if (myToolTip != null)
            {
                myToolTip.Dispose();
                myToolTip = null;
            }
            myToolTip = new System.Windows.Forms.ToolTip();
            myToolTip.SetToolTip(sender as Control, TALRETRA.EditorX.App.Properties.Resources.ToolTip_Chat);
        }

        /// <summary>
        /// Starts a left-button drag of an adapter node by passing the node and a Move effect to
        /// AddActiontotask through Invoke, then hides the floating drag label.
        /// </summary>
        private void adatpertreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (EditorConstants.blnPlayerMode)
                return;

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Selects the dragged node first, because the handler always passes
                    // SelectedNode rather than e.Item.
                    if (!e.Item.Equals(tveAdaptorEditor.SelectedNode))
                    {
                        tveAdaptorEditor.SelectedNode = (TreeNode)e.Item;
                    }

                    this.Invoke(new AddActnTreeItemtoEditor(AddActiontotask), new object[] { tveAdaptorEditor.SelectedNode, DragDropEffects.Move });
                    //Reset back the mouse position indicator after the drag drop is over
                    if (NormalViewControl.frmitemDrag != null)
                    {
                        // The drag label is hidden only after the Invoke call returns, so it stays
                        // visible for as long as that call runs.
                        NormalViewControl.frmitemDrag.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Exception occured in adatpertreeView_ItemDrag", String.Empty, ex);

            }
        }

        /// <summary>
        /// Adds the selected node to the task only when it has no children and the click lands
        /// inside its bounds, edges included.
        /// </summary>
        private void adapterTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (EditorConstants.blnPlayerMode)
                return;

            try
            {
                // A null FirstNode means a leaf; clicks on group nodes add nothing.
                if (tveAdaptorEditor.SelectedNode != null && tveAdaptorEditor.SelectedNode.FirstNode == null)
                {
                    Rectangle nodeBounds = tveAdaptorEditor.SelectedNode.Bounds;
                    // For example bounds X=10, Width=50 accept e.X from 10 to 60; clicks on the
                    // row outside the label are ignored.
                    if (e.X >= nodeBounds.X && e.Y >= nodeBounds.Y
                        && e.X <= nodeBounds.X + nodeBounds.Width
                        && e.Y <= nodeBounds.Y + nodeBounds.Height)
                    {
                        AddAdapterToTask(tveAdaptorEditor.SelectedNode);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Exception occured in adatpertreeView_NodeMouseClick", String.Empty, ex);
            }
        }

        private void clearFilterButton_Click(object sender, EventArgs e)
        {
            try
            {
                ReloadAdapterTreeView();
            }
            finally { }
        }

        /// <summary>
        /// Clears the tree before the controller reloads it, so no nodes are left over from any
        /// earlier filter.
        /// </summary>
        private void ReloadAdapterTreeView()
        {
            tveAdaptorEditor.Nodes.Clear();
            _taskController.LoadAdaptorView(tveAdaptorEditor);
        }

        private void adapterTreeView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// While dragging, it shows the selected node's text in the floating label 10 pixels to the
        /// right of the cursor; without an active viewer or a selected node it does nothing.
        /// </summary>
        void adapterTreeView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            try
            {
                if (GetActiveTaskViewer() == null)
                    return;
                if (tveAdaptorEditor.SelectedNode == null)
                    return;

                NormalViewControl.frmitemDrag.LabelText = tveAdaptorEditor.SelectedNode.Text;
                // pos is a form field, so the last drag position stays stored after the handler
                // returns.
                pos = Cursor.Position;
                pos.X = pos.X + 10;
                NormalViewControl.frmitemDrag.Location = pos;
                NormalViewControl.frmitemDrag.Visible = true;
                NormalViewControl.frmitemDrag.BringToFront();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, "Exception occured in adapterTreeView_GiveFeedback", String.Empty, ex);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container before the base form dispose, and only on an
        /// explicit dispose with a container present.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
