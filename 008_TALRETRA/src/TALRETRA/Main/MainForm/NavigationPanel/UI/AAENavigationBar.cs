using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI
{
    /// <summary>
    /// The Enterprise product's navigation: one folder tree from the given top node's folder; a click on a
    /// folder is handed on as OnItemClicked.
    /// </summary>
    public class AAENavigationBar : Panel, INavigationBar
    {
        private readonly AAETreeView.AAETreeView tree;

        public event OnGroupClickedHandler OnGroupClicked;
        public event OnItemClickedHandler OnItemClicked;

        public AAENavigationBar(TreeNode topNode)
        {
            tree = new AAETreeView.AAETreeView(topNode.Tag.ToString(), Color.Black);
            tree.Dock = DockStyle.Fill;
            tree.AfterSelect += (sender, e) =>
            {
                if (OnItemClicked != null)
                    OnItemClicked(this, e.Node);
            };
            Controls.Add(tree);
            Dock = DockStyle.Fill;
        }

        public ContextMenuStrip TreeContextMenu
        {
            get { return tree.ContextMenuStrip; }
            set { tree.ContextMenuStrip = value; }
        }

        public Control CreateBar()
        {
            return this;
        }

        public bool SetSelectedNode(TreeNode node)
        {
            return tree.SetSelectedNode(node);
        }

        public new void Refresh()
        {
            tree.FillTreeView();
        }
    }
}
