/*
 * Builds and updates a folder tree from the file system, with a closed-folder and an open-folder
 * image at list positions 0 and 1. FillClientDirectory replaces the whole tree, while
 * FillServerDirectory adds one more root after any existing ones. Both walk the disk through the
 * static GetSubItems builders, which descend further only into subfolders named like the requested
 * folder. FillDoubleClickedNodeofDirectory rebuilds one folder and grafts its children onto the
 * matching node, found by a recursive search that reports success through the isFound field.
 * RemoveImageNode afterwards prunes fixed entries under the first root.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    /// <summary>
    /// Shows directory
    /// </summary>
    public class DirectoryViewControl : TALRETRA.CustomControls.AADirectoryView 
    {

        #region [Variable_Declaration]

        /// <summary>
        /// Set by FindMyNodeAndReplaceChild, so that after each recursive call the caller can tell
        /// whether the match was found deeper down and stop searching.
        /// </summary>
        bool isFound=false;
        private IContainer components;

        #endregion

        #region [Constructor]

        /// <summary>
        /// Loads the two folder images right after designer setup, so image indices 0 and 1 are
        /// valid before any node is added.
        /// </summary>
        public DirectoryViewControl()
        {
            InitializeComponent();
            setImageList();
        }

        private void setImageList()
        {
            // Clears first, so calling this again still leaves exactly two images: index 0 is the
            // closed folder and index 1 the open folder.
            imgLi.Images.Clear();
            imgLi.ImageSize = new System.Drawing.Size(18, 14);
            imgLi.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imgLi.Images.Add(Automation.Common.Routines.GetImage("bot_folder_close.gif"));
            imgLi.Images.Add(Automation.Common.Routines.GetImage("bot_folder_open.gif"));
        }

        #endregion

        #region [Constructor]

        public DirectoryViewControl(IContainer container)
        {
            InitializeComponent();
            setImageList();
            // Registers the control with the container so that it is disposed together with it.
            container.Add(this);
        }
         #endregion

        #region [User Defined Methods]
        /// <summary>
        /// Depth-first search for the node whose text equals folderName and whose Tag path equals
        /// directoryPath, both compared without regard to case. The matched node's children are
        /// replaced with the nodes of result. Each node is expanded before its branch is searched
        /// and collapsed again if the match was not below it, so only the path to the match stays
        /// open. Every visited node must carry a Tag, because Tag.ToString() is called on it.
        /// </summary>
        void FindMyNodeAndReplaceChild(TreeNodeCollection inTreeNodes, string folderName, string directoryPath, TreeNode result)
        {
           
            for (int i = 0; i < inTreeNodes.Count; i++)
            {
                if (inTreeNodes[i].Text.ToUpper() == folderName.ToUpper() && inTreeNodes[i].Tag.ToString().ToUpper() == directoryPath.ToUpper())
                {
                    // Selecting and focusing the match also makes it the node that SelectedNode
                    // refers to in the next lines.
                    this.SelectedNode = inTreeNodes[i];
                    this.Select();
                    this.SelectedNode.Nodes.Clear();
                    foreach (TreeNode tn in result.Nodes)
                    {
                        this.SelectedNode.Nodes.Add(tn);
                    }
                    // Tells the caller one level up to stop its loop instead of searching sibling
                    // branches.
                    isFound = true;
                    inTreeNodes[i].Expand();
                    return;
                }
                else
                {
                    // Reset before each recursive call, so a failed search in an earlier sibling
                    // cannot leak a stale value.
                    isFound = false;
                    inTreeNodes[i].Expand();
                    FindMyNodeAndReplaceChild(inTreeNodes[i].Nodes, folderName, directoryPath, result);
                    if (isFound)
                    {
                        return;
                    }
                    else
                    {
                        // Undoes the expand from the step above, because the match was not inside
                        // this branch.
                        inTreeNodes[i].Collapse();
                    }
                }
            }


        }
        /// <summary>
        /// Removes the image node.
        /// </summary>
        public void RemoveImageNode()
        {
            // Prunes fixed entries from the second level, under the first root, and from the third
            // level. For example, with children "Template Images", "Steps" and "MTPBots", and
            // MTPCount equal to 1, only "Steps" is left. Any exception, including an empty tree
            // where Nodes[0] does not exist, is logged and stops the pruning.
            try
            {
                for (int i = 0; i < Nodes[0].Nodes.Count; i++)
                {
                    foreach (TreeNode n in Nodes[0].Nodes[i].Nodes)
                    {
                        // n.Parent is the second-level node at index i, so a "Full Machine Inputs"
                        // entry is kept only under second-level nodes named "ClientCallBack" or
                        // "Actions".
                        if (n.Text == "Full Machine Inputs" && n.Parent.Text != "ClientCallBack" && n.Parent.Text != "Actions")
                        {
                            Nodes[0].Nodes[i].Nodes.Remove(n);

                        }
                    }
                    if (Nodes[0].Nodes[i].Text.ToUpper().Equals("TEMPLATE IMAGES") || Nodes[0].Nodes[i].Text.ToUpper().Equals("TEMPLATE TEXTS"))
                    {
                        Nodes[0].Nodes.RemoveAt(i);
                        // Steps back after RemoveAt, because the next sibling has shifted into
                        // index i and would otherwise be skipped.
                        i--;
                        continue;
                    }
                    // The MTPBOTS branch is removed only when Routines.MTPCount is 1 or less.
                    if (Nodes[0].Nodes[i].Text.ToUpper().Equals("MTPBOTS".ToUpper()) && Automation.Common.Routines.MTPCount <= 1)
                    {
                        Nodes[0].Nodes.RemoveAt(i);
                        i--;
                        continue;
                    }
                    if (Nodes[0].Nodes[i].Text.ToUpper().Equals("STEP POST EXECUTION ACTIONS".ToUpper()))
                    {
                        Nodes[0].Nodes.RemoveAt(i);
                        i--;
                        continue;
                    }
                }
            }
            catch (Exception e)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Assembler, Automation.Common.Log.LogTypes.Error, "Unable to remove blank node ", string.Empty, e);
            }
        }
        /// <summary>
        /// Fills the client directory.
        /// </summary>
        /// <param name="directoryPath">The directory path.</param>
        /// <param name="folderName">Name of the folder.</param>
        public void FillClientDirectory(string directoryPath, string folderName)
        {
            // Clearing first makes this a full replacement of the tree, not an addition to it.
            this.Nodes.Clear();
            DirectoryInfo dir = new DirectoryInfo(directoryPath);

            TreeNode root = GetSubItemsForClient(dir, folderName);
            // The root uses the closed-folder image (index 0) in both its normal and selected
            // states.
            root.ImageIndex = 0;
            root.SelectedImageIndex = 0;
            root.Expand();

            this.Nodes.Add(root);
        }

        /// <summary>
        /// Gets the sub items for client.
        /// </summary>
        /// <param name="Dir">The dir.</param>
        /// <param name="folderName">Name of the folder.</param>
        /// <returns></returns>
        public static TreeNode GetSubItemsForClient(DirectoryInfo Dir, String folderName)
        {
            // Builds a node for Dir with its immediate subfolders as children, each Tag holding
            // the full path. A subfolder recurses only when its name equals folderName exactly
            // (case-sensitive) and it has subfolders of its own. For example, with folderName
            // "Bots", a child "Bots" that has children gets its own subtree, while "Logs" becomes
            // a leaf. GetDirectories exceptions, such as for a missing path, reach the caller.
            DirectoryInfo[] subDirs;
            TreeNode MyTreeNode = new TreeNode();
            MyTreeNode.Text = Dir.Name;
            MyTreeNode.Tag = Dir.FullName;

            subDirs = Dir.GetDirectories();

            for (int i = 0; i < subDirs.Length; i++)
            {
                DirectoryInfo subDir = subDirs[i];
                TreeNode SubNode = new TreeNode();
                if (subDir.Name.Equals(folderName) && subDir.GetDirectories().Length > 0)
                {
                    SubNode = GetSubItemsForClient(subDir,folderName);
                }
                else
                {
                    SubNode.Text = subDir.Name;
                    SubNode.Tag = subDir.FullName;

                }

                 // Applied after any recursion, so a recursed child also shows the open-folder
                 // image (index 1) and switches to the closed one (index 0) when selected.
                 SubNode.ImageIndex = 1;
                 SubNode.SelectedImageIndex = 0;
                MyTreeNode.Nodes.Add(SubNode);
            }

            return MyTreeNode;
        }

        /// <summary>
        /// Fills the server directory.
        /// </summary>
        /// <param name="directoryPath">The directory path.</param>
        /// <param name="folderName">Name of the folder.</param>
        public void FillServerDirectory(string directoryPath, string folderName)
        {
            // Unlike FillClientDirectory, this does not clear the tree, so each call appends
            // another root.
            DirectoryInfo dir = new DirectoryInfo(directoryPath);

            TreeNode root = GetSubItemsForServer(dir,folderName);
            root.ImageIndex = 0;
            root.SelectedImageIndex = 0;
            root.Expand();

            this.Nodes.Add(root);
        }

        /// <summary>
        /// Gets the sub items for server.
        /// </summary>
        /// <param name="Dir">The dir.</param>
        /// <param name="folderName">Name of the folder.</param>
        /// <returns></returns>
        public static TreeNode GetSubItemsForServer(DirectoryInfo Dir, String folderName)
        {
            // Matches GetSubItemsForClient step for step: recursion happens only into subfolders
            // named folderName that have children.
            DirectoryInfo[] subDirs;
            TreeNode MyTreeNode = new TreeNode();
            MyTreeNode.Text = Dir.Name;
            MyTreeNode.Tag = Dir.FullName;

            subDirs = Dir.GetDirectories();

            for (int i = 0; i < subDirs.Length; i++)
            {
                DirectoryInfo subDir = subDirs[i];
                TreeNode SubNode = new TreeNode();
                if (subDir.Name.Equals(folderName) && subDir.GetDirectories().Length > 0)
                {
                    SubNode = GetSubItemsForServer(subDir, folderName);
                }
                else
                {
                    SubNode.Text = subDir.Name;
                    SubNode.Tag = subDir.FullName;

                }

                 SubNode.ImageIndex = 1;
                 SubNode.SelectedImageIndex = 0;
                MyTreeNode.Nodes.Add(SubNode);
            }

            return MyTreeNode;
        }

        /// <summary>
        /// Fills the double clicked node of directory.
        /// </summary>
        /// <param name="directoryPath">The directory path.</param>
        /// <param name="folderName">Name of the folder.</param>
        public void FillDoubleClickedNodeofDirectory(string directoryPath, string folderName)
        {
            // Reads directoryPath from disk again, so the grafted children reflect the current
            // folders. Nothing changes if no node matches both folderName and directoryPath.
            DirectoryInfo dir = new DirectoryInfo(directoryPath);
            TreeNode result = GetSubItemsForClient(dir, folderName);
            result.ImageIndex = 0;
            result.SelectedImageIndex = 0;
            result.Expand();
            FindMyNodeAndReplaceChild(Nodes, folderName, directoryPath, result);

        }
        #region Designer Code Added

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DirectoryViewControl
            // 
            this.ResumeLayout(false);

        }

        #endregion
        

        #endregion
    }
}
