/*
 * Lays out TaskTab controls in a flow panel and scrolls through them by hiding and showing tabs,
 * so that a fixed-size window of them stays on screen. The window is kept as inclusive child
 * indices startPage..endPage. Its size is the panel width divided by the 120-pixel tab width,
 * computed on the first EnsureVisible after construction or after ResetVisibleCount. EnsureVisible
 * finds the requested tab, slides the window toward it and calls MaintainDisplayTask when the
 * number of shown tabs drifts from the window size. ResetVisibleTabs re-shows the last tabs. Every
 * child is cast to TaskTab, so any other control type causes an exception.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TALRETRA.EditorX.App
{
    public class MultiTaskViewControl : FlowLayoutPanel

    {

        /// <summary>
        /// Window size in tabs; 0 means not yet computed, which makes the next EnsureVisible
        /// recalculate it from Width and reset the window to start at index 0.
        /// </summary>
        int visiblePageCount = 0;
        /// <summary>
        /// Inclusive child indices of the first and last tab in the scrolled window; EnsureVisible
        /// shifts both together so the span stays visiblePageCount wide, while MaintainDisplayTask
        /// decrements each only down to 0.
        /// </summary>
        int startPage = 0;
        int endPage = 0;
        /// <summary>
        /// Child index of the tab last matched by EnsureVisible; if a call finds no match, the
        /// previous value is reused.
        /// </summary>
        int currentActiveTaskLabelIndex = 0;
        /// <summary>
        /// Read by TaskTab.RaiseBeforeTabChanged and reassigned by TaskTab.UpdateTaskLabelIndexes
        /// when the active tab is being closed.
        /// </summary>
        TaskTab activeTasklabel;
        /// <summary>
        /// When true, TaskTab refuses to switch tabs and shows a message instead of closing one.
        /// </summary>
        private bool isDebugStarted = false;

        private IContainer components = null;

        /// <summary>
        /// Setter and getter for active tab object
        /// </summary>
        public TaskTab ActiveTasklabel
        {
            get { return activeTasklabel; }
            set { activeTasklabel = value; }
        }


        public bool IsDebugStarted
        {
            get { return isDebugStarted; }
            set { isDebugStarted = value; }
        }

        public MultiTaskViewControl()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Hides the close button of the first tab while it is the only tab, so the last open task
        /// cannot be closed from its button, and shows it again once a second tab is added.
        /// </summary>
        private void TabScrollerNew_ControlAdded(object sender, ControlEventArgs e)
        {
            if (this.Controls.Count == 1)
            {
                ((TaskTab)(this.Controls[0])).pctClose.Visible = false;

            }
            else
            {
                ((TaskTab)(this.Controls[0])).pctClose.Visible = true;
            }
        }

        /// <summary>
        /// Applies the same one-tab rule after a removal; with zero children neither branch runs,
        /// so Controls[0] is never read on an empty collection.
        /// </summary>
        private void TabScrollerNew_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (this.Controls.Count == 1)
            {
                ((TaskTab)(this.Controls[0])).pctClose.Visible = false;

            }
            else if (this.Controls.Count > 1)
            {
                ((TaskTab)(this.Controls[0])).pctClose.Visible = true;
            }

        }
        /// <summary>
        /// Number of whole 120-pixel tabs that fit after reserving 15 pixels, rounded down by
        /// integer division; for the designer width of 461 this is (461 - 15) / 120 = 3, and any
        /// width below 135 gives 0.
        /// </summary>
        public int GetVisibleTabCount
        {
            get
            {
                int visibleTabCount = 0;
                visibleTabCount = (this.Width - 15) / 120;
                return visibleTabCount;
            }
        }

        /// <summary>
        /// Reset the count of visible tabs.
        /// </summary>
        public void ResetVisibleCount()
        {
            visiblePageCount = 0;
        }

        /// <summary>
        /// This method ensures if the required tab is visible or not also maintains visible tab count.
        /// </summary>
        /// <param name="tt">Task tab to be made visible</param>
        public void EnsureVisible(TaskTab tt)
        {
            try
            {
                // The computed size is kept until ResetVisibleCount, so later width changes have
                // no effect until then.
                if (visiblePageCount == 0)
                {
                    visiblePageCount = (this.Width - 15) / 120;
                    startPage = 0;
                    endPage = visiblePageCount - 1;
                }

                int temp;
                TaskTab t;
                // Finds the child whose Text matches case-insensitively; when both tabs have a
                // task the file paths must also match, otherwise text alone decides. Top margins
                // are reset to 4 only for tabs up to the match, because the loop breaks there.
                for (temp = 0; temp < this.Controls.Count; temp++)
                {
                    t = (TaskTab)this.Controls[temp];
                    t.Margin = new Padding(0, 4, 0, 0);
                    if (t.Text.ToLower() == tt.Text.ToLower())
                    {
                        if (t.Task != null && tt.Task != null )
                        {
                            if (t.Task.FilePath.ToLower() == tt.Task.FilePath.ToLower())
                            {
                            currentActiveTaskLabelIndex = temp;
                            break;
                            }
                        }
                        else
                        {
                            currentActiveTaskLabelIndex = temp;
                            break;
                        }
                       
                    }
                }

                // When all tabs fit, the window is pinned back to the start.
                if (this.Controls.Count <= visiblePageCount)
                {
                    startPage = 0;
                    endPage = visiblePageCount - 1;
                }

                // Copies of the window bounds are used for indexing because startPage and endPage
                // change inside the shift loops.
                int tempStartPage = startPage;
                int tempEndPage = endPage;

                int diff;
                TaskTab t1;
                // Scroll right: each step hides the leftmost shown tab and shows the next one
                // after the window. With a window of 3 at 0..2 and the match at index 4, diff is
                // 2, tabs 0 and 1 are hidden, 3 and 4 shown, and the window becomes 2..4. Steps
                // that would index past the last child are skipped, leaving the window short of
                // the target.
                if (currentActiveTaskLabelIndex > endPage)
                {
                    diff = currentActiveTaskLabelIndex - endPage;
                    for (int i = 0; i < diff; i++)
                    {
                        if ((i + tempStartPage) < this.Controls.Count && (tempEndPage + i + 1) < this.Controls.Count)
                        {

                            t1 = (TaskTab)this.Controls[i + tempStartPage];
                            t1.Visible = false;
                            t1 = (TaskTab)this.Controls[tempEndPage + i + 1];
                            t1.Visible = true;
                            startPage++;
                            endPage++;
                        }
                    }
                }
                else if (currentActiveTaskLabelIndex < startPage)
                {
                    diff = startPage - currentActiveTaskLabelIndex;
                    for (int i = 0; i < diff; i++)
                    {
                        if ((tempStartPage - i - 1) < this.Controls.Count && (tempEndPage - i) < this.Controls.Count)
                        {
                            t = (TaskTab)this.Controls[tempStartPage - i - 1];
                            t.Visible = true;
                            t = (TaskTab)this.Controls[tempEndPage - i];
                            t.Visible = false;
                            startPage--;
                            endPage--;
                        }

                    }
                }
                // Removals or partial shifts can leave a different number of tabs shown than the
                // window holds; when enough tabs exist, MaintainDisplayTask reveals one more
                // hidden tab next to the requested one.
                int numVisibleTabs = 0;
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    TaskTab tTab = (TaskTab)this.Controls[i];
                    if (tTab.Visible)
                    {
                        numVisibleTabs++;
                    }
                }
                if (numVisibleTabs != visiblePageCount && (this.Controls.Count >= visiblePageCount))
                {
                    MaintainDisplayTask(tt);
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported to the user with the routine name rather than
                // propagated.
                MessageBox.Show("In routine - EnsureVisible \n\n" + ex.Message);
            }
        }

        /// <summary>
        /// This method maintains Display of tab to be closed by scrolling tabs to left or right.
        /// </summary>
        /// <param name="tTabClosing">Task tab to be displayed</param>
        public void MaintainDisplayTask(TaskTab tTabClosing)
        {
            try
            {
                // Nothing to scroll when all tabs fit in the current width.
                if (this.Controls.Count < GetVisibleTabCount)
                {
                    return;
                }

                int index = 0;

                // Uses the same match rule as EnsureVisible; if no tab matches, index ends at
                // Controls.Count and the leftward search covers every tab.
                for (; index < this.Controls.Count; index++)
                {
                    TaskTab tt1 = (TaskTab)this.Controls[index];
                    if (tt1.Text.ToLower() == tTabClosing.Text.ToLower())
                    {
                        if (tt1.Task == null || tTabClosing.Task == null || tt1.Task.FilePath.ToLower() == tTabClosing.Task.FilePath.ToLower())
                        {
                            break;
                        }
                    }
                }

                bool flag = false;
                // Prefers revealing the nearest hidden tab to the left, moving both window bounds
                // back by one but not below 0.
                for (int i = index - 1; i >= 0; i--)
                {
                    TaskTab t = (TaskTab)this.Controls[i];
                    if (!t.Visible)
                    {
                        flag = true;
                        t.Visible = true;
                        if (startPage > 0)
                            startPage--;
                        if (endPage > 0)
                            endPage--;
                        break;
                    }

                }
                // Only when nothing to the left is hidden does it reveal the nearest hidden tab to
                // the right; the window bounds stay unchanged in that case.
                if (!flag)
                {
                    for (int i = index + 1; i < this.Controls.Count; i++)
                    {

                        TaskTab t = (TaskTab)this.Controls[i];
                        if (!t.Visible)
                        {
                            t.Visible = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// This method should be used only when number of controls has reduced to number visible.
        /// </summary>
        public void ResetVisibleTabs()
        {
            try
            {
                TaskTab ttlb = null;
                int tempPageCounter = 0;
                int temp = GetVisibleTabCount;
                // Makes the last GetVisibleTabCount children visible, counting back from the end;
                // earlier tabs keep their current visibility, and startPage, endPage and
                // visiblePageCount are not touched.
                for (int index = this.Controls.Count - 1; index >= 0; index--)
                {
                    if (tempPageCounter < temp)
                    {
                        ttlb = (TaskTab)this.Controls[index];
                        if (!ttlb.Visible)
                        {
                            ttlb.Visible = true;
                        }
                        tempPageCounter++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("In routine - ResetVisibleTabs \n\n" + ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then the base panel, which also
        /// disposes its child tabs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer height of 30 matches the fixed TaskTab height; the add and remove handlers
        /// keep the close-button rule in step with the child list.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.FromArgb(209, 167, 119);
            this.Size = new Size(461, 30);
            this.ControlAdded += new ControlEventHandler(this.TabScrollerNew_ControlAdded);
            this.ControlRemoved += new ControlEventHandler(this.TabScrollerNew_ControlRemoved);
            this.ResumeLayout(false);
        }
    }
}
