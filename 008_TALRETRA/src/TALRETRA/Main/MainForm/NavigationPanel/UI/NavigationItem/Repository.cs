using System.Drawing;
using Automation.Common;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    /// <summary>
    /// Navigation item "Repository" without a tree: a click on it opens the control-room repository (server communication) (frmMain's group handler).
    /// </summary>
    public class Repository : GenericItem
    {
        private Color _treeViewForeColor;

        public override Image InactiveIcon
        {
            get { return Routines.GetImage("Repository.png"); }
        }

        public override Image ActiveIcon
        {
            get { return Routines.GetImage("Repository_Active.png"); }
        }

        public override Color TreeViewForeColor
        {
            get { return _treeViewForeColor; }
            set { _treeViewForeColor = value; }
        }

        public Repository(string Name) : base(Name)
        {
            Appearance.ForeColor = InactiveColor;
            Appearance.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseTextOptions = true;
            this.Title = "Repository";
            if (ShowHeaderIcon)
                SmallImage = InactiveIcon;
        }
    }
}
