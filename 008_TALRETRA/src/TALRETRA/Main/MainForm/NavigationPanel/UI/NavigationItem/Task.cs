using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Automation.Common;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    /// <summary>
    /// Navigation item "Tasks": the folder tree of the task files (application path/product/Tasks); a click on a
    /// folder lists its files.
    /// </summary>
    public class Task : GenericItemWithTree
    {
        private event OnItemClickedHandler _customEvent;
        private Color _treeViewForeColor = Color.Black;

        public override event OnItemClickedHandler OnTreeItemClicked
        {
            add { _customEvent += value; }
            remove { _customEvent -= value; }
        }

        public override Image InactiveIcon
        {
            get { return Routines.GetImage("Task.png"); }
        }

        public override Image ActiveIcon
        {
            get { return Routines.GetImage("Task_Active.png"); }
        }

        public override Color TreeViewForeColor
        {
            get { return _treeViewForeColor; }
            set
            {
                _treeViewForeColor = value;
                _tree.ForeColor = value;
            }
        }

        public Task(string Name) : base(Name)
        {
            string folder = Path.Combine(Path.Combine(Routines.GetApplicationPath(), Routines.GetProductName(false)), "Tasks");
            _tree = new AAETreeView.AAETreeView(folder, ActiveColor);
            this.Title = "Tasks";
            this.Appearance.ForeColor = InactiveColor;
            this.Appearance.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular);
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseTextOptions = true;
            if (ShowHeaderIcon)
                SmallImage = InactiveIcon;
            ControlContainer = new NavBarGroupControlContainer();
            ControlContainer.SuspendLayout();
            ControlContainer.ClientSize = _tree.Size;
            AddPadding();
            ControlContainer.Controls.Add(_tree);
            _tree.BringToFront();
            ControlContainer.ResumeLayout();
            HookTreeEvents();
            _tree.SelectedNode = _tree.Nodes[0];
        }

        public override void RaiseItemClickedEvent(object sender, TreeNode node)
        {
            if (_customEvent != null)
                _customEvent(sender, node);
        }
    }
}
