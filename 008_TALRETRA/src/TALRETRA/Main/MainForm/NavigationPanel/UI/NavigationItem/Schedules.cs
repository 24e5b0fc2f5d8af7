using System.Drawing;
using Automation.Common;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    /// <summary>
    /// Navigation item "Schedules" without a tree: a click on it opens the schedule manager (frmMain's group handler).
    /// </summary>
    public class Schedules : GenericItem
    {
        private Color _treeViewForeColor;

        public override Image InactiveIcon
        {
            get { return Routines.GetImage("Schedule.png"); }
        }

        public override Image ActiveIcon
        {
            get { return Routines.GetImage("Schedule_Active.png"); }
        }

        public override Color TreeViewForeColor
        {
            get { return _treeViewForeColor; }
            set { _treeViewForeColor = value; }
        }

        public Schedules(string Name) : base(Name)
        {
            Appearance.ForeColor = InactiveColor;
            Appearance.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseTextOptions = true;
            this.Title = "Schedules";
            if (ShowHeaderIcon)
                SmallImage = InactiveIcon;
        }
    }
}
