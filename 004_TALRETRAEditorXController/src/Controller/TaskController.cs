using System.Windows.Forms;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Fills the editor's command, category and adaptor trees. Node names carry a 4-character
    /// prefix before the command key ("cmd_" + key), which the editor strips when it adds a command.
    /// </summary>
    public class TaskController
    {
        private const string NodePrefix = "cmd_";
        private string[] _categories;

        public void IntializeController()
        {
            _categories = new string[] { Automation.Core.Shared.Constants.TASK_COMMANDS };
        }

        public void LoadAllCommandView(TreeView tree)
        {
            FillTree(tree, _categories);
        }

        public void LoadCatagoryView(TreeView tree)
        {
            FillTree(tree, _categories);
        }

        public void LoadAdaptorView(TreeView tree)
        {
            tree.Nodes.Clear();
        }

        private static void FillTree(TreeView tree, string[] categories)
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (string category in categories)
            {
                tree.Nodes.Add(NodePrefix + category, category);
            }
            tree.EndUpdate();
        }
    }
}
