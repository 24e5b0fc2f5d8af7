/*
 * A strip of OrchestraFile tiles laid out left to right that mirrors an Orchestra model given
 * through SetOrchestra. CreateTemplate fills it with MTPCount empty slots. A task enters the first
 * free slot either through Set or by dropping a ListViewItem whose Tag holds the task path, and in
 * both cases it can also be added to the model. Closing a tile removes that tile and the model
 * entry at the same index, renumbers the rest through Refresh and appends a new empty slot, so the
 * number of slots does not change. Most methods cast every child directly to OrchestraFile, so the
 * panel must hold only tiles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.OrchestraModel;

namespace TALRETRA.Main.Orchestra
{
    public class OrchestraPanel : UserControl
    {
        public delegate void OnOrchestraModifiedHandler();
        public event OnOrchestraModifiedHandler OnOrchestraModified;

        /// <summary>
        /// Sets the gap before the first tile and between neighbours, and the top offset of each
        /// tile. It is set to 5 in the constructor.
        /// </summary>
        private int GapSize;

        private Image m_blankImage;
        private Image m_taskImage;
        private Automation.Core.OrchestraModel.Orchestra m_Orchestra;

        private System.ComponentModel.IContainer components;
        public OrchestraPanel()
        {
            this.GapSize = 5;
            this.Initialize();
            this.AllowDrop = true;
        }

        public Image BlankImage
        {
            get
            {
                return this.m_blankImage;
            }
            set
            {
                this.m_blankImage = value;
            }
        }

        public Image TaskImage
        {
            get
            {
                return this.m_taskImage;
            }
            set
            {
                this.m_taskImage = value;
            }
        }

        /// <summary>
        /// Converts the screen point to client coordinates. A point between tiles yields null.
        /// </summary>
        public OrchestraFile GetActiveOrchestraFile(Point point)
        {
            Point ptl = this.PointToClient(point);
            Control childAtPoint = this.GetChildAtPoint(ptl);
            if (childAtPoint != null)
            {
                return (OrchestraFile)childAtPoint;
            }
            return null;
        }

        /// <summary>
        /// After Refresh the Controls order matches the left-to-right order, so this returns the
        /// leftmost free slot. For example, with paths [A, "", ""] it returns the second tile.
        /// </summary>
        public OrchestraFile GetEmptySlot()
        {
            foreach (Control control in this.Controls)
            {
                OrchestraFile orchestraFile = control as OrchestraFile;
                if (orchestraFile.ATMXFilePath.Equals(string.Empty))
                {
                    return orchestraFile;
                }
            }
            return null;
        }

        /// <summary>
        /// Disposes every existing tile, then adds empty slots with Ids 0 to MTPCount-1. The model
        /// is left untouched.
        /// </summary>
        public void CreateTemplate()
        {
            this.New();
            for (int i = 0; i < Automation.Common.Routines.MTPCount; i++)
            {
                this.Add(string.Empty, i);
            }
        }

        /// <summary>
        /// Removes and disposes the first tile whose Id matches, then Refresh closes the gap and
        /// renumbers the Ids to match positions. This keeps tile Ids aligned with model indices.
        /// </summary>
        public void Remove(int Id)
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                OrchestraFile orchestraFile = this.Controls[i] as OrchestraFile;
                if (orchestraFile != null)
                {
                    if (orchestraFile.Id.Equals(Id))
                    {
                        this.Controls.RemoveAt(i);
                        orchestraFile.Dispose();
                        break;
                    }
                    else
                    {
                        continue;
                    }

                }
            }
            this.Refresh();
            if (this.OnOrchestraModified != null)
            {
                this.OnOrchestraModified();
            }
        }

        /// <summary>
        /// This hides Control.Refresh, so only calls made through an OrchestraPanel reference run
        /// this layout. Three 52-pixel tiles, for example, land at x=5, 62 and 119 with Ids 0, 1
        /// and 2.
        /// </summary>
        public new void Refresh()
        {
            try
            {
                this.SuspendLayout();
                int num = this.GapSize;
                int num2 = 0;
                // Child positions are relative to the scrolled view, so scrolling back to the
                // origin first keeps the computed Left values from being offset by the current
                // scroll.
                this.AutoScrollPosition = new Point(0, 0);
                foreach (Control control in this.Controls)
                {
                    control.Left = num;
                    num += control.Width + this.GapSize;
                    OrchestraFile orchestraFile = control as OrchestraFile;
                    orchestraFile.Id = num2;
                    num2++;
                }
            }
            finally
            {
                this.ResumeLayout();
                this.PerformLayout();
            }
        }

        /// <summary>
        /// The children are copied out and the collection is cleared before disposing them, so
        /// disposal does not change the collection while it is being enumerated.
        /// </summary>
        public void New()
        {
            Control[] oldControls = new Control[this.Controls.Count];
            this.Controls.CopyTo(oldControls, 0);
            this.Controls.Clear();
            foreach (Control control in oldControls)
            {
                control.Dispose();
            }
        }

        /// <summary>
        /// Returns the right edge of the rightmost tile plus GapSize, at y=GapSize. With no tiles
        /// the result is (5,5).
        /// </summary>
        private Point GetNextSlotLocation()
        {
            int num = 0;
            foreach (Control i in this.Controls)
            {
                if (i.Left + i.Width > num)
                {
                    num = i.Left + i.Width;
                }
            }
            num += this.GapSize;
            return new Point(num, this.GapSize);
        }

        /// <summary>
        /// Tile Ids equal model indices, so the model entry goes at the same index. The new empty
        /// slot gets Id equal to the new count, which is the last position. Remove has already
        /// raised OnOrchestraModified before the model entry is removed.
        /// </summary>
        private void OrchestraFile_OnClose(int id)
        {
            try
            {

                this.Remove(id);
                this.m_Orchestra.RemoveAt(id);
                this.Add(string.Empty, this.Controls.Count);
            }
            catch (Exception exception)
            {
                Automation.Common.Log.Write(
                    Automation.Common.Log.Modules.Unknown,
                    Automation.Common.Log.LogTypes.Exception,
                    "Error while removing task from Orchestra", "", exception);
            }
        }

        /// <summary>
        /// A full panel or a path that is already present stops the call; the duplicate case shows
        /// a message. This duplicate check is case-sensitive, unlike CheckList. With addInOrchestra
        /// false, only the tile is filled and the model is left as is.
        /// </summary>
        public void Set(string taskFilePath, bool addInOrchestra = true)
        {
            OrchestraFile emptySlot = this.GetEmptySlot();
            if (emptySlot == null)
            {
                return;
            }

            foreach (object obj in this.Controls)
            {
                OrchestraFile orchestraFile = (OrchestraFile)obj;
                if (orchestraFile.ATMXFilePath.Equals(taskFilePath))
                {
                    MessageBox.Show(Common.TaskUpdateAndReplace, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // The slot keeps its Id and position. Only its image, path, close button and tooltips
            // change.
            emptySlot.Set(this.TaskImage, taskFilePath);
            if (addInOrchestra)
            {
                this.m_Orchestra.AddTaskEntry(taskFilePath);
            }
            if (this.OnOrchestraModified != null)
            {
                this.OnOrchestraModified();
            }
        }

        /// <summary>
        /// The tile goes after the rightmost one. Its width is BlankImage's width plus 20, and its
        /// height is the panel height minus two gaps and 15. For example, a 32-wide image in the
        /// default 79-high panel gives a 52x54 tile. BlankImage must be set first.
        /// </summary>
        public void Add(string taskFilePath, int index)
        {
            Point point = this.GetNextSlotLocation();
            OrchestraFile orchestraFile = new OrchestraFile();
            orchestraFile.Id = index;
            orchestraFile.ATMXImage = this.m_blankImage;
            orchestraFile.ATMXFilePath = taskFilePath;
            orchestraFile.Left = point.X;
            orchestraFile.Top = point.Y;
            orchestraFile.Width = this.m_blankImage.Width + 20;
            orchestraFile.Height = this.Height - this.GapSize * 2 - 15;
            orchestraFile.OnClose += this.OrchestraFile_OnClose;
            orchestraFile.Visible = true;
            this.Controls.Add(orchestraFile);
        }

        /// <summary>
        /// Only ListViewItem data is accepted, as a move. Other data keeps the default effect, so
        /// it is never dropped.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(typeof(ListViewItem)))
            {
                drgevent.Effect = DragDropEffects.Move;
            }
            base.OnDragEnter(drgevent);
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(typeof(ListViewItem)))
            {
                ListViewItem draggedListViewItem = (ListViewItem)drgevent.Data.GetData(typeof(ListViewItem));
                // Every pass that finds a free slot ends the loop, either by returning on a
                // duplicate or by breaking after filling the slot. So at most one task is added
                // per drop, and none when every slot is taken.
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    OrchestraFile emptySlot = this.GetEmptySlot();
                    if (emptySlot != null)
                    {
                        // The comparison ignores case, so C:\A.atmx and c:\a.atmx count as the
                        // same task.
                        if (this.CheckList(draggedListViewItem.Tag.ToString()))
                        {
                            MessageBox.Show(Common.TaskUpdateAndReplace, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        else if (string.IsNullOrEmpty(emptySlot.ATMXFilePath))
                        {
                            emptySlot.Set(this.TaskImage, draggedListViewItem.Tag.ToString());
                            this.m_Orchestra.AddTaskEntry(draggedListViewItem.Tag.ToString());
                            if (this.OnOrchestraModified == null)
                            {
                                break;
                            }
                            this.OnOrchestraModified();
                            break;
                        }
                    }
                }
            }
            base.OnDragDrop(drgevent);
        }

        /// <summary>
        /// Returns true when no tile holds a path, including when there are no tiles.
        /// </summary>
        public bool IsEmpty()
        {
            foreach (Control control in this.Controls)
            {
                OrchestraFile orchestraFile = control as OrchestraFile;
                if (!string.IsNullOrEmpty(orchestraFile.ATMXFilePath))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Lowercases both paths before comparing, so the match ignores case.
        /// </summary>
        public bool CheckList(string List)
        {
            foreach (Control control in this.Controls)
            {
                OrchestraFile orchestraFile = control as OrchestraFile;
                if (orchestraFile.ATMXFilePath.ToLower().Equals(List.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScroll lets tiles beyond the panel width be scrolled into view.
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Name = "OrchestraPanel";
            this.Size = new System.Drawing.Size(371, 79);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set, a drop and a tile close all write to this model, so SetOrchestra must run before
        /// any of them.
        /// </summary>
        internal Automation.Core.OrchestraModel.Orchestra GetOrchestra()
        {
            return this.m_Orchestra;
        }

        internal void SetOrchestra(Automation.Core.OrchestraModel.Orchestra value)
        {
            this.m_Orchestra = value;
        }
    }
}
