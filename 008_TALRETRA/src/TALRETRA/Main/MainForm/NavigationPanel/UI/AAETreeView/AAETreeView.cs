/*
 * Shows a folder tree rooted at a directory that is created if it does not exist yet, drawing
 * every node itself with expand/collapse and folder images. The constructor sets colours and
 * drawing options, loads the images and then fills the tree, adding three extra root folders when
 * the directory path contains "EventWatcher". SetSelectedNode maps a file path to its folder and
 * finds the first node, in tree order, whose Tag equals that path. A left click selects the
 * clicked node this way and then toggles its expansion. OnDrawNode places each row's icons and
 * text by the node's depth.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TALRETRA.CustomControls;
using Automation.Common;
namespace TALRETRA.Main.MainForm.NavigationPanel.UI.AAETreeView
{
    public class AAETreeView : AADirectoryView
    {
        public string _defaultDirectory;
        Color backColor;
        private Image nodeIconMinus;
        private Image nodeIconPlus;
        private Image fileIcon;
        private Image selectedIcon;

       
        /// <summary>
        /// A folder tree of directory (created when it is not there yet), drawn with the product's folder icons in
        /// the given colour.
        /// </summary>
        public AAETreeView(string directory, Color activeColor)
        {
            Directory.CreateDirectory(directory);
            _defaultDirectory = directory;
            DefaultDirectory = directory;
            // The colour is kept in a field as well as assigned to BackColor.
            backColor = GetBackColor();
            BackColor = backColor;
            ForeColor = activeColor;
            BorderStyle = BorderStyle.None;
            // With OwnerDrawAll the control draws nothing itself, so OnDrawNode must paint the
            // icons, the selection state and the text. With HideSelection off, a node keeps its
            // Selected state when focus leaves, so the selected folder image stays visible.
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            ShowLines = false;
            HideSelection = false;
            nodeIconPlus = Routines.GetImage("TreePlus.png");
            nodeIconMinus = Routines.GetImage("TreeMinus.png");
            fileIcon = Routines.GetImage("TreeFolder.png");
            selectedIcon = Routines.GetImage("TreeFolderSelected.png");
            FillTreeView();
        }

        private Color GetBackColor()
        {
            // Only IQBot gets the dark grey; Studio, StudioSDK and any other product all get the
            // same light colour.
            if (Routines.GetProductType() == Routines.ProductTypes.Studio)
            {                
                return Color.FromArgb(238, 238, 230);
            }
            else if (Routines.GetProductType() == Routines.ProductTypes.StudioSDK)
            {
                return Color.FromArgb(238, 238, 230);
            }
            else if (Routines.GetProductType() == Routines.ProductTypes.IQBot)
            {
                return Color.FromArgb(75, 75, 75);
            }
            else
            {
                return Color.FromArgb(238, 238, 230);
            }
        }

        public void AddRootNode(string DirectoryPath)
        {
            TreeNode personItem = AADirectoryView.GetSubItems(new DirectoryInfo(DirectoryPath));
            Nodes.Add(personItem);
        }

        /// <summary>
        /// Returns false for a null node or a null Tag. A Tag naming an existing file is turned
        /// into its containing directory first, so the folder holding the file gets selected.
        /// Matching uses Tag.Equals against that string, and each node reached by the search needs
        /// a non-null Tag.
        /// </summary>
        public bool SetSelectedNode(TreeNode selectedNode)
        {
            if (selectedNode == null)
                return false;
            if (selectedNode.Tag == null)
                return false;
            string tag = selectedNode.Tag.ToString();

            if (File.Exists(tag))
            {
                tag = Path.GetDirectoryName(tag);
            }

            TreeNode subNode = null;
            foreach (TreeNode rootNodes in Nodes)
            {
                // A root match is selected at once. Otherwise the root's whole subtree is searched
                // before the next root is tried.
                if (rootNodes.Tag.Equals(tag))
                {
                    SelectedNode = rootNodes;
                    SelectedNode.EnsureVisible();
                    return true;
                }
                subNode = GetChildNode(tag, rootNodes);
                if (subNode != null)
                {
                    break;
                }
            }
            if (subNode != null)
            {
                SelectedNode = subNode;
                SelectedNode.EnsureVisible();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Depth-first search in child order. A child is tested before its own children, and the
        /// first hit ends every level of the loop. Returns null when nothing matches.
        /// </summary>
        private TreeNode GetChildNode(string tag, TreeNode rootNodes)
        {
            TreeNode resultNode = null;
            foreach (TreeNode childNode in rootNodes.Nodes)
            {
                if (childNode.Tag.Equals(tag))
                {
                    resultNode = childNode;
                    break;
                }
                if (childNode.Nodes.Count > 0)
                {
                    TreeNode temp = GetChildNode(tag, childNode);
                    if (temp != null)
                    {
                        resultNode = temp;
                        break;
                    }
                }
            }
            return resultNode;

        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if(true)
            {
                Rectangle nodeBounds = e.Bounds;
                // An empty bounds rectangle leaves nothing to draw, so nothing is painted.
                if (nodeBounds.Equals(new Rectangle(0, 0, 0, 0)))
                {
                    return;
                }

                int margin = 4;
                // Each level shifts the row by one expand-icon width. For example, a 16-pixel-wide
                // plus image at Level 2 gives an indent of 2*16+4 = 36 pixels.
                int indent = e.Node.Level * nodeIconPlus.Width + margin;

                // In some scenario, expand/collapse icons and folder icons can have 
                // different size, in such case, individual icon will be drawn separately 
                // so that icon size will not affect node text drawing.
                int extraMargin = nodeIconPlus.Height < fileIcon.Height ? (fileIcon.Height - nodeIconPlus.Height) / 2 : 0;

                // First we draw Collapse icon - plus, minus or nothing.
                // First we have to calculate absolute pixel location of individual icon.     
                // Icon for expand/collpase         
                Rectangle expandCollapseBounds = new Rectangle(
                        new Point(nodeBounds.X + indent,
                                  e.Bounds.Y + extraMargin),
                        new Size(nodeIconPlus.Width, nodeIconPlus.Height));

                // Selection boundary for default tree icon
                Rectangle selectionBounds = new Rectangle(
                        new Point(expandCollapseBounds.X + expandCollapseBounds.Width + margin, e.Bounds.Y),
                        new Size(fileIcon.Width, fileIcon.Height));

                // The actual node boundary
                Rectangle textBounds = new Rectangle(
                        new Point(selectionBounds.X + selectionBounds.Width + margin, e.Bounds.Y),
                        new Size(e.Bounds.Width, e.Bounds.Height));

                // Draw expand/collapse image
                if (e.Node.Nodes.Count > 0)
                {
                    // Show expand or collapse image
                    e.Graphics.DrawImageUnscaled(e.Node.IsExpanded ? nodeIconMinus : nodeIconPlus, expandCollapseBounds);                    
                }

                // Draw default tree image for folder and it's selection status
                e.Graphics.DrawImage((e.State & TreeNodeStates.Selected) != 0 ? selectedIcon : fileIcon, selectionBounds.X, selectionBounds.Y);

                // Finally draw the node text
                Font font = e.Node.NodeFont != null ? e.Node.NodeFont : Font;
                // The brush is created for each node and disposed right after the text is drawn.
                using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.DrawString(e.Node.Text, font, textBrush, textBounds);
                }

            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The base call raises MouseClick first, so its handlers see the selection and
            // expansion as they were before this click.
            base.OnMouseClick(e);
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    TreeNode treeNode = this.GetNodeAt(e.X, e.Y);

                    if (treeNode != null)
                    {
                        // The clicked node is selected through the Tag search, so the first node
                        // in tree order with an equal Tag is the one selected.
                        SetSelectedNode(treeNode);
                        if (treeNode.IsExpanded)
                        {
                            treeNode.Collapse();
                        }
                        else
                        {
                            treeNode.Expand();
                        }
                    }
                }
            }
            catch
            {
                //Do not add logic in MouseClick event of TreeView 
            }
        }

        public void FillTreeView()
        {
            // The check is case-sensitive. Any path containing "EventWatcher" also gets the
            // Directory, File and SAP watcher folders as extra roots, after the base fill.
            if (DefaultDirectory.Contains("EventWatcher"))
            {
                base.FillTreeView();
                // The relative part is appended with no separator, so the application path must
                // already end with one.
                string eWatchersPath = Routines.GetApplicationPath() + @"AAProcessManager\eWatchers";
                AddRootNode(eWatchersPath + @"\Directory");
                AddRootNode(eWatchersPath + @"\File");
                AddRootNode(eWatchersPath + @"\SAP");
            }
            else
            {
                base.FillTreeView();
            }
           
        }
    }

}
