/*
 * Shows a directory and all its subdirectories as a tree, built recursively from DefaultDirectory
 * when FillTreeView is called. The directory view keeps the selected node painted light gray by
 * hand. It colours the node before selection, restores the previous node afterwards, and
 * re-applies the highlight when focus is lost. RemoveImageNode then prunes particular folders, by
 * name, from the second and third tree levels. It must only be called after the tree has been
 * filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    [LicenseProvider(typeof(Licensing.CipherLicenseProvider))]
    public class AADirectoryView : TreeView
    {
        static AADirectoryView()
        {
            // Runs once per type before the first instance. A LicenseException thrown here makes
            // the type unusable for the rest of the process.
            LicenseManager.Validate(typeof(AADirectoryView));
        }
        private string m_DefaultDirectory;
        private bool m_UnicodeOn;
        private System.ComponentModel.IContainer components;

        public AADirectoryView()
        {
            // When Unicode support is on, the constructor uses Calibri at the designer's size and
            // style. Otherwise it uses the shared font family. OnCreateControl later replaces the
            // non-Unicode font with an 8-point one.
            m_UnicodeOn = CustomControlCommon.TURN_ON_UNICODE_SUPPORT;
            this.InitializeComponent();
            this.BackColor = Color.FromArgb(238, 238, 230);
            ItemHeight = 17;
            string font = (IsUnicodeSupportOn) ? "Calibri" : Automation.Util.FontConfig.FontFamily;
            this.Font = new Font(font, this.Font.Size, this.Font.Style);
        }

        /// <summary>
        /// The node last selected. OnAfterSelect uses it to restore the old node's colours, and
        /// OnLostFocus uses it to re-apply the highlight.
        /// </summary>
        TreeNode curSelect = null;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (curSelect != null)
            {
                curSelect.BackColor = this.BackColor;
                curSelect.ForeColor = this.ForeColor;
            }
            curSelect = e.Node;
            base.OnAfterSelect(e);
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // The colours are set before selection completes. OnAfterSelect then resets the
            // previously selected node to the tree's own colours, so only one node stays
            // highlighted.
            e.Node.BackColor = System.Drawing.Color.LightGray;
            e.Node.ForeColor = System.Drawing.Color.Black;
            base.OnBeforeSelect(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Keeps the selected node highlighted in light gray when focus is lost.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            if (curSelect != null)
            {
                curSelect.BackColor = System.Drawing.Color.LightGray;
                curSelect.ForeColor = System.Drawing.Color.Black;
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        protected System.Windows.Forms.ImageList imgLi;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AADirectoryView));
            this.imgLi = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imgLi
            // 
            this.imgLi.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLi.ImageStream")));
            this.imgLi.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLi.Images.SetKeyName(0, "");
            this.imgLi.Images.SetKeyName(1, "");
            // 
            // AADirectoryView
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LineColor = System.Drawing.Color.Black;
            this.ResumeLayout(false);

        }

        [Description("Set Default directory path..")]
        [Category("Fabrikam Properties")]
        public string DefaultDirectory
        {
            set { m_DefaultDirectory = value; }
            get { return m_DefaultDirectory; }
        }
        /// <summary>
        /// Fills the directory view's tree view with the default directory information.
        /// This method should be called after setting the DefaultDirectory property.
        /// </summary>
        public void FillTreeView()
        {
            if (!string.IsNullOrEmpty(m_DefaultDirectory))
            {
                LoadDefaultDirectory(this.m_DefaultDirectory);
            }
        }

        public bool IsUnicodeSupportOn
        {
            set { m_UnicodeOn = value; }
            get { return m_UnicodeOn; }
        }

        protected override void OnCreateControl()
        {
            if (!IsUnicodeSupportOn)
                this.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }

        private void LoadDefaultDirectory(string defaultDirectory)
        {
            // Clearing first means each call replaces the tree instead of adding a second root.
            // The root's Name is then overwritten with the path exactly as given, not the
            // normalised FullName.
            Nodes.Clear();
            ImageList = imgLi;
            System.IO.DirectoryInfo dirInfoRoot = new System.IO.DirectoryInfo(defaultDirectory);
            TreeNode root = GetSubItems(dirInfoRoot);
            root.Name = defaultDirectory;
            root.Expand();
            Nodes.Add(root);

        }


        /// <summary>
        /// Each node carries the full path in both Name and Tag. The method recurses only into
        /// children that have subdirectories of their own; leaf folders are built directly. Child
        /// nodes get image 1, and image 0 when selected. An UnauthorizedAccessException on one
        /// child drops just that child. The same exception while listing this directory returns the
        /// node with whatever children were added before it. Other IO exceptions propagate to the
        /// caller.
        /// </summary>
        protected static TreeNode GetSubItems(System.IO.DirectoryInfo Dir)
        {
            TreeNode root = new TreeNode();
            root.Name = Dir.FullName;
            root.Text = Dir.Name;
            root.Tag = Dir.FullName;
            try
            {
                foreach (System.IO.DirectoryInfo d in Dir.GetDirectories())
                {
                    try
                    {
                        TreeNode subNode = new TreeNode();
                        if (d.GetDirectories().Length > 0)
                        {
                            subNode = GetSubItems(d);
                        }
                        else
                        {
                            subNode.Text = d.Name;
                            subNode.Tag = d.FullName;
                        }
                        subNode.Name = d.FullName;
                        subNode.ImageIndex = 1;
                        subNode.SelectedImageIndex = 0;
                        root.Nodes.Add(subNode);
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                    }
                }
            }
            catch (System.UnauthorizedAccessException)
            {
            }

            return root;
        }

        public void RemoveImageNode(int mtpcount = 0)
        {
            // Requires at least one root node, because Nodes[0] is read without a check. Children
            // of the root are walked forward with i-- after each removal, so the node that shifts
            // into slot i is not skipped.
            for (int i = 0; i < Nodes[0].Nodes.Count; i++)
            {
                // Grandchildren are walked backwards so that removing one does not shift the ones
                // still to be visited. The "Images" and parent-name checks are case-sensitive.
                for (int j = Nodes[0].Nodes[i].Nodes.Count - 1; j >= 0; j--)
                {
                    TreeNode tn = Nodes[0].Nodes[i].Nodes[j];
                    if (tn.Text == "Images" && tn.Parent.Text != "MyRecordedActions" && tn.Parent.Text != "MyMetaBots")
                    {
                        Nodes[0].Nodes[i].Nodes.Remove(tn);
                    }
                }
                // These names are compared after ToUpper, so any letter case matches. A matching
                // node is removed after its Images children have already been pruned.
                if (Nodes[0].Nodes[i].Text.ToUpper().Equals("MYPROJECT") || Nodes[0].Nodes[i].Text.ToUpper().Equals("MYCOMPILEDBOTS"))
                {
                    Nodes[0].Nodes.RemoveAt(i);
                    i--;
                    continue;
                }
                // With the default mtpcount of 0, or with 1, the MyMetaBots folder is removed.
                // Only values of 2 or more keep it.
                if (Nodes[0].Nodes[i].Text.ToUpper().Equals("MYMETABOTS") && mtpcount <= 1)
                {
                    Nodes[0].Nodes.RemoveAt(i);
                    i--;
                }
            }
        }
    }
}
