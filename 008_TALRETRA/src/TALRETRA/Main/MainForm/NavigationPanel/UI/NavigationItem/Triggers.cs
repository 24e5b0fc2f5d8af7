using System.Drawing;
using Automation.Common;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    /// <summary>
    /// Navigation item "Triggers" without a tree: a click on it opens the trigger manager (frmMain's group handler).
    /// </summary>
    public class Triggers : GenericItem
    {
        private Color _treeViewForeColor;

        public override Image InactiveIcon
        {
            get { return Routines.GetImage("Trigger.png"); }
        }

        public override Image ActiveIcon
        {
            get { return Routines.GetImage("Trigger_Active.png"); }
        }

        public override Color TreeViewForeColor
        {
            get { return _treeViewForeColor; }
            set { _treeViewForeColor = value; }
        }

        public Triggers(string Name) : base(Name)
        {
            Appearance.ForeColor = InactiveColor;
            Appearance.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseTextOptions = true;
            this.Title = "Triggers";
            if (ShowHeaderIcon)
                SmallImage = InactiveIcon;
        }
    }
}
