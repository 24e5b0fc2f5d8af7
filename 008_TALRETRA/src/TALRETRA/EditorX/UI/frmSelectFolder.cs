using System;
using System.IO;
using System.Windows.Forms;
using Automation.Common;
using TALRETRA.CustomControls;

namespace TALRETRA.EditorX.UI
{
    /// <summary>
    /// Picks a folder of the application folder for a save dialog; the choice goes into the dialog's SaveFile.
    /// </summary>
    public class frmSelectFolder : AAForm
    {
        private readonly TreeView tvFolders;
        private readonly Button btnOk;
        private readonly Button btnCancel;

        public string foldername;

        public SaveFile SaveFile { get; private set; }

        public frmSelectFolder(SaveFile saveFile)
        {
            SaveFile = saveFile;
            tvFolders = new TreeView { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(300, 260), Name = "tvFolders", HideSelection = false };
            btnOk = new Button { Text = "OK", Location = new System.Drawing.Point(156, 280), Size = new System.Drawing.Size(75, 23), Name = "btnOk" };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(237, 280), Size = new System.Drawing.Size(75, 23) };
            btnOk.Click += btnOk_Click;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(324, 312);
            Controls.AddRange(new Control[] { tvFolders, btnOk, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Load += (s, e) => FillFolders();
        }

        private void FillFolders()
        {
            Text = foldername;
            string root = Routines.GetApplicationPath();
            TreeNode rootNode = tvFolders.Nodes.Add(root, Path.GetFileName(root));
            rootNode.Tag = root;
            AddFolders(rootNode, root);
            rootNode.Expand();
            tvFolders.SelectedNode = Find(rootNode, SaveFile.DefaultPath) ?? rootNode;
        }

        private static void AddFolders(TreeNode node, string folder)
        {
            if (!Directory.Exists(folder))
                return;
            foreach (string sub in Directory.GetDirectories(folder))
            {
                TreeNode child = node.Nodes.Add(sub, Path.GetFileName(sub));
                child.Tag = sub;
                AddFolders(child, sub);
            }
        }

        private static TreeNode Find(TreeNode node, string folder)
        {
            if (string.Equals((string)node.Tag, folder, StringComparison.OrdinalIgnoreCase))
                return node;
            foreach (TreeNode child in node.Nodes)
            {
                TreeNode found = Find(child, folder);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (tvFolders.SelectedNode == null)
                return;
            SaveFile.DefaultPath = (string)tvFolders.SelectedNode.Tag;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
