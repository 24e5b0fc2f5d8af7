/*
 * A collapsible category panel. A title button shows or hides a tree of items below it and swaps
 * its arrow image to match. AddCategory fills the tree with copies of another tree's top-level
 * nodes, and Filter removes a fixed set of named nodes and shrinks the tree to the rows that
 * remain. Dragging a node starts a Move drag-drop of the selected TreeNode while the shared
 * NormalViewControl.frmitemDrag label follows the cursor. A double-click or a plain Enter raises
 * OnDoubleClickCatagoryView with the selected node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Util;
using TALRETRA.EditorX.Controller;
using TALRETRA.EditorX.App;
using TALRETRA.Main;
using Automation.Common;

namespace TALRETRA.EditorX.App
{
    /// <summary>
    /// Catagory View
    /// </summary>
    public class CatagoryViewControl : AAUserControl
    {
        /// <summary>
        /// Tracks whether the tree is expanded; it starts false to match the tree being hidden by
        /// the designer code, so the first title click shows the tree.
        /// </summary>
        private bool check;
        /// <summary>
        /// Reused on every GiveFeedback call to place the floating drag label.
        /// </summary>
        private Point point = new Point(0, 0);
        public delegate void DoubleClickCatagoryView(TreeNode node);

        /// <summary>
        /// Raised with the selected node, both by a double-click and by Enter pressed with no
        /// modifier keys.
        /// </summary>
        public event DoubleClickCatagoryView OnDoubleClickCatagoryView;
        private IContainer components;
        private CategoryViewButton cmdCategoryTitle;
        private AATreeView treeCatagoryView;
        private AALabel label1;
        private AALabel label2;
        private AALabel label3;

        public CatagoryViewControl()
        {
            point = new Point(0, 0);
            InitializeComponent();
            this.cmdCategoryTitle.ImageAlign = ContentAlignment.MiddleLeft;
            // The header background image is applied only for non-Simulation product types;
            // Simulation keeps the plain transparent button.
            if (Routines.GetProductType() != Routines.ProductTypes.Simulation)
                this.cmdCategoryTitle.BackgroundImage = Routines.GetImage(ConstAppFolders.IMG + "\\" + "headBack.jpg");


            this.cmdCategoryTitle.Image = Routines.GetImage(ConstAppFolders.IMG + "//" + ConstAppFolders.DOWNARROW);
        }

        /// <summary>
        /// Height of the tree in pixels; Filter sets it from the remaining node count.
        /// </summary>
        public int SetLength
        {
            get { return this.treeCatagoryView.Height; }
            set { this.treeCatagoryView.Height = value; }
        }


        public string CategoryName
        {
            get
            { return this.cmdCategoryTitle.Text; }

            set
            { this.cmdCategoryTitle.Text = value; }
        }

        private void cmdCategoryTitle_Click(object sender, EventArgs e)
        {
            // Each click flips the state: an expanded tree is hidden with a right arrow, and a
            // hidden tree is shown with a down arrow.
            if (check)
            {
                this.treeCatagoryView.Visible = false;
                this.cmdCategoryTitle.Image = Routines.GetImage(ConstAppFolders.IMG + "//" + ConstAppFolders.RIGHTARROW);
                check = false;
            }
            else
            {
                this.treeCatagoryView.Visible = true;
                this.cmdCategoryTitle.Image = Routines.GetImage(ConstAppFolders.IMG + "//" + ConstAppFolders.DOWNARROW);
                check = true;

            }

        }

        private void treeCatagoryView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Selects the node under the mouse first, so the drag carries that node rather
                // than whatever was selected before.
                if (!e.Item.Equals(this.treeCatagoryView.SelectedNode))
                    this.treeCatagoryView.SelectedNode = (TreeNode)e.Item;
                // DoDragDrop returns only when the drag ends, so the next lines hide the floating
                // label once the drop or cancel is finished.
                this.treeCatagoryView.DoDragDrop(this.treeCatagoryView.SelectedNode, DragDropEffects.Move);
                if (NormalViewControl.frmitemDrag != null)
                    NormalViewControl.frmitemDrag.Visible = false;
            }
        }

        private void treeCatagoryView_DoubleClick(object sender, EventArgs e)
        {
            if (treeCatagoryView.SelectedNode != null)
                OnDoubleClickCatagoryView(treeCatagoryView.SelectedNode);
        }

        private void treeCatagoryView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter combined with Shift, Ctrl or Alt is ignored.
            if (treeCatagoryView.SelectedNode != null)
                if (e.KeyCode == Keys.Enter && e.Modifiers == 0)
                    OnDoubleClickCatagoryView(treeCatagoryView.SelectedNode);
        }

        /// <summary>
        /// Called repeatedly during a drag; each call moves the shared label 10 pixels right of the
        /// cursor, e.g. cursor (300,200) puts it at (310,200), and shows it on top.
        /// </summary>
        private void treeCatagoryView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            if (NormalViewControl.frmitemDrag == null)
                return;
            if (this.treeCatagoryView.SelectedNode == null)
                return;
            NormalViewControl.frmitemDrag.LabelText = this.treeCatagoryView.SelectedNode.Text;
            point = Cursor.Position;
            point.X = point.X + 10;
            NormalViewControl.frmitemDrag.Location = point;
            NormalViewControl.frmitemDrag.Visible = true;
            NormalViewControl.frmitemDrag.BringToFront();


        }

        /// <summary>
        /// Only the source's top-level nodes are copied, without their children. Tag is assigned by
        /// reference, so both trees share the same tag objects. The ImageList is shared so the
        /// copied image indices resolve. SelectedImageIndex equals ImageIndex so a node's icon does
        /// not change when it is selected.
        /// </summary>
        public void AddCategory(TreeView treeViewtobeAdded)
        {
            treeCatagoryView.ImageList = treeViewtobeAdded.ImageList;
            foreach (TreeNode nReadText in treeViewtobeAdded.Nodes)
            {
                TreeNode nVendorNode = treeCatagoryView.Nodes.Add(nReadText.Text);
                nVendorNode.Name = nReadText.Name;
                nVendorNode.ImageIndex = nReadText.ImageIndex;
                nVendorNode.SelectedImageIndex = nReadText.ImageIndex;
                nVendorNode.Tag = nReadText.Tag;


            }

        }


        /// <summary>
        /// The outer loop runs once, over this control, and the exact type check skips subclasses.
        /// Nodes[key] returns only the first top-level node with that name, so one call removes at
        /// most one node per listed name. The height is then 16 pixels per remaining node plus 8:
        /// three nodes give 56.
        /// </summary>
        public void Filter()
        {
            foreach (Control tabPage in new Control[] { this })
            {
                if (typeof(CatagoryViewControl) == tabPage.GetType())
                {
                    foreach (Control nControl in tabPage.Controls)
                    {
                        CatagoryViewControl cv = (CatagoryViewControl)tabPage;
                        if (nControl is TreeView)
                        {

                            TreeView tv = (TreeView)nControl;
                            if (tv.Nodes["Add"] != null)
                                tv.Nodes["Add"].Remove();
                            if (tv.Nodes["Edit"] != null)
                                tv.Nodes["Edit"].Remove();
                            if (tv.Nodes["Delete"] != null)
                                tv.Nodes["Delete"].Remove();
                            if (tv.Nodes["Write"] != null)
                                tv.Nodes["Write"].Remove();
                            if (tv.Nodes["Read_Write"] != null)
                                tv.Nodes["Read_Write"].Remove();
                            if (tv.Nodes["Read"] != null)
                                tv.Nodes["Read"].Remove();
                            cv.SetLength = (tv.Nodes.Count) * 16 + 8;
                            tv.Refresh();
                        }
                    }
                }
            }
        }


        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container if one was created; the base class then disposes
            // the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            treeCatagoryView = new AATreeView();
            label1 = new AALabel();
            label2 = new AALabel();
            label3 = new AALabel();
            cmdCategoryTitle = new CategoryViewButton();
            SuspendLayout();
            // 
            // treeCatagoryView
            // 
            treeCatagoryView.AllowDrop = true;
            treeCatagoryView.BorderStyle = BorderStyle.None;
            treeCatagoryView.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.5F);
            treeCatagoryView.IsUnicodeSupportOn = false;
            treeCatagoryView.ItemHeight = 20;
            treeCatagoryView.Location = new System.Drawing.Point(4, 26);

            treeCatagoryView.Margin = new Padding(0, 0, 0, 0);
            treeCatagoryView.Name = "treeCatagoryView";
            treeCatagoryView.ShowLines = false;
            treeCatagoryView.Size = new System.Drawing.Size(189, 94);
            treeCatagoryView.TabIndex = 1;
            treeCatagoryView.Visible = false;
            treeCatagoryView.ItemDrag += new ItemDragEventHandler(treeCatagoryView_ItemDrag);
            treeCatagoryView.GiveFeedback += new GiveFeedbackEventHandler(treeCatagoryView_GiveFeedback);
            treeCatagoryView.DoubleClick += new EventHandler(treeCatagoryView_DoubleClick);
            treeCatagoryView.KeyDown += new KeyEventHandler(treeCatagoryView_KeyDown);
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(190, 190, 160);
            this.label1.Dock = DockStyle.Right;
            this.label1.DoNotChangeFont = false;
            this.label1.Font = new Font(FontConfig.FontFamily, 8.0F);
            this.label1.ForeColor = Color.Black;
            this.label1.IsUnicodeSupportOn = false;
            this.label1.Location = new Point(197, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(1, 125);
            this.label1.TabIndex = 2;
            this.label1.Text = "";
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(190, 190, 160);
            this.label2.Dock = DockStyle.Left;
            this.label2.DoNotChangeFont = false;
            this.label2.Font = new Font(FontConfig.FontFamily, 8.0F);
            this.label2.ForeColor = Color.Black;
            this.label2.IsUnicodeSupportOn = false;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(1, 125);
            this.label2.TabIndex = 3;
            this.label2.Text = "";
            // 
            // label3
            // 
            this.label3.BackColor = Color.FromArgb(190, 190, 160);
            this.label3.Dock = DockStyle.Bottom;
            this.label3.DoNotChangeFont = false;
            this.label3.Font = new Font(FontConfig.FontFamily, 8.0F);
            this.label3.ForeColor = Color.Black;
            this.label3.IsUnicodeSupportOn = false;
            this.label3.Location = new Point(1, 124);
            this.label3.Name = "label3";
            this.label3.Size = new Size(196, 1);
            this.label3.TabIndex = 4;
            this.label3.Text = "";
            // 
            // cmdCategoryTitle
            // 
            cmdCategoryTitle.BackColor = System.Drawing.Color.Transparent;
            cmdCategoryTitle.BackgroundImageLayout = ImageLayout.Stretch;
            cmdCategoryTitle.Cursor = Cursors.Hand;
            cmdCategoryTitle.FlatAppearance.BorderColor = Color.White;
            cmdCategoryTitle.FlatAppearance.BorderSize = 0;
            cmdCategoryTitle.FlatAppearance.MouseDownBackColor = Color.Transparent;
            cmdCategoryTitle.FlatAppearance.MouseOverBackColor = Color.Transparent;
            cmdCategoryTitle.FlatStyle = FlatStyle.Flat;
            cmdCategoryTitle.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            cmdCategoryTitle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            cmdCategoryTitle.ImageAlign = ContentAlignment.MiddleLeft;
            cmdCategoryTitle.Location = new System.Drawing.Point(0, 1);
            cmdCategoryTitle.Margin = new Padding(0, 0, 0, 0);
            cmdCategoryTitle.Name = "cmdCategoryTitle";
            cmdCategoryTitle.Size = new System.Drawing.Size(197, 21);
            cmdCategoryTitle.TabIndex = 0;
            cmdCategoryTitle.TabStop = false;
            cmdCategoryTitle.Text = "Edit";
            cmdCategoryTitle.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdCategoryTitle.UseVisualStyleBackColor = false;


            cmdCategoryTitle.Click += new EventHandler(cmdCategoryTitle_Click);
            // 
            // CategoryView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(treeCatagoryView);
            Controls.Add(cmdCategoryTitle);
            Margin = new Padding(0, 0, 0, 0);
            Name = "CategoryView";
            Size = new System.Drawing.Size(198, 125);
            ResumeLayout(false);
        }
        #endregion


    }
    #region class CategoryViewButton
    /// <summary>
    /// A Button that never draws a focus rectangle, because ShowFocusCues always returns false.
    /// </summary>
    public class CategoryViewButton : Button
    {
        private System.ComponentModel.IContainer components;

        public CategoryViewButton()
        {
            InitializeComponent();
        }

        protected override bool ShowFocusCues
        {
            get { return false; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This function will do the initialization part
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    #endregion

}
