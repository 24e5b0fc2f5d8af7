using System.Collections.Generic;
using System.Windows.Forms;
using Automation.Core.Shared;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Fills the editor's command, category and adaptor trees. Node names carry a 4-character
    /// prefix before the command key ("cmd_" + key), which the editor strips when it adds a command.
    /// A command is a leaf under its category: its name holds the command, its tag the group, both
    /// as the command catalogue (009's XMLMap) lists them for the installed certificate.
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
                TreeNode categoryNode = tree.Nodes.Add(NodePrefix + category, category);
                foreach (string group in Common.MyXmlMap.GetNewCollection("").Keys)
                    foreach (KeyValuePair<string, int> command in Common.MyXmlMap.GetNewCollection(group))
                        categoryNode.Nodes.Add(NodePrefix + command.Key, command.Key, command.Value).Tag = NodePrefix + group;
            }
            tree.EndUpdate();
        }
    }
}
