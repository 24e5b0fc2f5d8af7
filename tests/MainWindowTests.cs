using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Common;
using DevExpress.XtraNavBar;
using TALRETRA.Main.MainForm.NavigationPanel;
using TALRETRA.Main.MainForm.NavigationPanel.UI;
using Xunit;

namespace Tests
{
    // The client's main window (008) and its navigation bar.
    [Collection("ProductConfiguration")]
    public class MainWindowTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        // The Standard product's bar shows its groups; Tasks opens with the tree of the task folder, and a
        // click on a folder in it is handed on as the bar's OnItemClicked (what lists that folder's files).
        [Fact]
        public void NavigationBarShowsTheTaskFolderTreeAndHandsOnAFolderClick()
        {
            string tasks = Path.Combine(Routines.GetApplicationPath(), Routines.GetProductName(false), "Tasks");
            string folderName = "mw" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Path.Combine(tasks, folderName));
            try
            {
                using (Form form = new Form())
                {
                    AASPNavigationBar bar = new AASPNavigationBar();
                    form.Controls.Add(bar);
                    form.Show();
                    FlowLayoutPanel panel = Field<FlowLayoutPanel>(bar, "flowPanel");
                    string[] groups = panel.Controls.OfType<NavBarControl>().Select(n => n.Name).ToArray();
                    Assert.Equal(new[] { "Tasks", "Processes", "Reports", "Schedules", "Triggers" }, groups);

                    NavBarGroup taskGroup = panel.Controls.OfType<NavBarControl>().First().Groups[0];
                    Assert.True(taskGroup.Expanded);
                    TreeView tree = taskGroup.ControlContainer.Controls.OfType<TreeView>().Single();
                    Assert.Equal(tasks, tree.Nodes[0].Tag);
                    TreeNode folder = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == folderName);

                    TreeNode clicked = null;
                    bar.OnItemClicked += (sender, node) => clicked = node;
                    tree.SelectedNode = folder;
                    Assert.Same(folder, clicked);
                }
            }
            finally
            {
                Directory.Delete(Path.Combine(tasks, folderName));
            }
        }
    }
}
