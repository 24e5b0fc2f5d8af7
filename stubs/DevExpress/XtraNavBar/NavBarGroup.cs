// Stands in for DevExpress.XtraNavBar.NavBarGroup (DevExpress WinForms, served by no registry here): a group
// of a NavBarControl with a caption, a small image, an expanded state and a container shown under it.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    [DesignTimeVisible(false)]
    public class NavBarGroup : Component
    {
        private string caption = "";
        private bool expanded;
        private int groupClientHeight = 100;
        private Image smallImage;
        private Size smallImageSize = Size.Empty;
        private NavBarGroupControlContainer controlContainer;
        private readonly AppearanceObject appearance = new AppearanceObject();

        public NavBarGroup()
        {
            appearance.Changed += (s, e) => Changed();
        }

        public NavBarGroup(string caption) : this()
        {
            this.caption = caption;
        }

        public string Name { get; set; }
        public AppearanceObject Appearance { get { return appearance; } }
        /// <summary>The NavBarControl whose Groups hold this group.</summary>
        public NavBarControl NavBar { get; internal set; }

        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public Image SmallImage { get { return smallImage; } set { smallImage = value; Changed(); } }
        public Size SmallImageSize { get { return smallImageSize; } set { smallImageSize = value; Changed(); } }
        public int GroupClientHeight { get { return groupClientHeight; } set { groupClientHeight = value; Changed(); } }

        public bool Expanded
        {
            get { return expanded; }
            set { if (expanded == value) return; expanded = value; Changed(); }
        }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return controlContainer; }
            set { controlContainer = value; Changed(); }
        }

        private void Changed()
        {
            if (NavBar != null) NavBar.LayoutGroups();
        }
    }

    /// <summary>The groups of a NavBarControl; adding one hands it its NavBar.</summary>
    public class NavBarGroupCollection : System.Collections.ObjectModel.Collection<NavBarGroup>
    {
        private readonly NavBarControl owner;

        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }

        protected override void InsertItem(int index, NavBarGroup item)
        {
            base.InsertItem(index, item);
            item.NavBar = owner;
            owner.LayoutGroups();
        }

        protected override void RemoveItem(int index)
        {
            this[index].NavBar = null;
            base.RemoveItem(index);
            owner.LayoutGroups();
        }
    }

    /// <summary>The panel that holds a group's own controls, shown under the group caption while expanded.</summary>
    [ToolboxItem(false)]
    public class NavBarGroupControlContainer : System.Windows.Forms.Panel
    {
    }
}
