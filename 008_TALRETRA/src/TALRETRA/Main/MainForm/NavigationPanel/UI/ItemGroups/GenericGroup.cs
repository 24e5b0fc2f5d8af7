/*
 * Supplies the shared base for the navigation groups. Each group is a NavBarGroup whose panel
 * holds an inner NavBarControl, and each of its items is a nested NavBarGroup in that control.
 * Subclasses fill _groupItems in their constructor and then call additemToGroup, which places each
 * item in the inner control and forwards its tree clicks as OnItemClicked. A mouse-up on an item
 * header either just raises OnGroupClicked or, for an item with a panel, first collapses the items
 * through InActive and expands the clicked one through Active. getNavBarItemFromTreeNote turns a
 * tree node's path into the item that owns it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Common;
using DevExpress.XtraNavBar;

#endregion

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.ItemGroups
{
    public abstract class GenericGroup : NavBarGroup, INavigationGroups
    {
        #region Events 
        public event OnGroupClickedHandler OnGroupClicked;
        public event OnItemClickedHandler OnItemClicked;
        #endregion

        #region Data Members
        /// <summary>
        /// Inner bar that shows the items; additemToGroup fills it.
        /// </summary>
        protected NavBarControl _GroupitemContainer;
        /// <summary>
        /// Items are keyed by their NavigationItems name, and subclasses use the same key in Active
        /// and SetSelectedNode.
        /// </summary>
        protected Dictionary<string, INavigationItem> _groupItems;
        protected AALineControl spliter;
        /// <summary>
        /// Height in pixels left free when an item panel is stretched to the group's client height;
        /// the constructor sets it to 150.
        /// </summary>
        protected int StaticSize;
        private System.Windows.Forms.ContextMenuStrip _TreeItemContextMenu;

        #endregion

        #region Constructor
        public GenericGroup(string GroupName)
        {
            StaticSize = 150;
            Name = GroupName;
            // The panel, inner bar and dictionary are created before the setup calls below, which
            // use them.
            ControlContainer = new NavBarGroupControlContainer();
            _GroupitemContainer = new NavBarControl();
            _groupItems = new Dictionary<string, INavigationItem>();
            iniControl();
            iniGroupContainer();
            ControlContainer.Controls.Add(_GroupitemContainer);
        }
        #endregion

        #region Abstract Methods
        public abstract void Active(NavigationItems ActivateItem);

        public abstract void InActive();

        public abstract bool SetSelectedNode(TreeNode SelectedNoe);

        public abstract void Refresh();
        #endregion

        #region Propeties
        public Dictionary<string, INavigationItem> GroupItems
        {
            get { return _groupItems; }
        }

        /// <summary>
        /// context menu for the treeview item
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip TreeItemContextMenu
        {
            get { return _TreeItemContextMenu; }
            set { _TreeItemContextMenu = value; }
        } 
        #endregion

        #region Configuration Methods
        private void iniGroupContainer()
        {
            // The skin comes from the shared configuration, and the default and XP looks are
            // turned off so that skin is the one applied.
            _GroupitemContainer.LookAndFeel.SkinName = Configurations.NavigationSkin;
            _GroupitemContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            _GroupitemContainer.LookAndFeel.UseWindowsXPTheme = false;
            _GroupitemContainer.Dock = DockStyle.Fill;
            _GroupitemContainer.ExplorerBarShowGroupButtons = false;
            // Header clicks in the inner bar go to GroupContainer_MouseUp.
            _GroupitemContainer.MouseUp += (GroupContainer_MouseUp);
            _GroupitemContainer.HotTrackedGroupCursor = Cursors.Hand;
        }

        private void iniControl()
        {
            // This is only the starting size; the subclasses' Active and resize handlers later
            // size the item panels.
            ControlContainer.ClientSize = new System.Drawing.Size(215, 200);            
        } 
        #endregion

        #region Support Methods
        /// <summary>
        /// adds items to the navigation group
        /// </summary>
        protected void additemToGroup()
        {
            // Must run after the subclass has filled _groupItems, because items added afterwards
            // are never placed in the inner bar.
            foreach (KeyValuePair<string, INavigationItem> Itr in _groupItems)
            {
                // Only items with their own panel have it added and their tree clicks forwarded,
                // and such items are cast to INavigationItemWithTree.
                if (((NavBarGroup)Itr.Value).ControlContainer != null)
                {
                    _GroupitemContainer.Controls.Add(((NavBarGroup)Itr.Value).ControlContainer);
                    ((INavigationItemWithTree)Itr.Value).OnTreeItemClicked += (ProcessingTree_TreeNodeMouseDoubleClick);
                }

                // Every item, with or without a panel, becomes a group of the inner bar.
                _GroupitemContainer.Groups.Add((NavBarGroup)Itr.Value);
            }

            ControlContainer.Controls.Add(_GroupitemContainer);
        }

        /// <summary>
        /// hanldes the mouse up event in navigation bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupContainer_MouseUp(object sender, MouseEventArgs e)
        {
            // The hit test finds which item header, if any, lies under the pointer.
            NavBarHitInfo hitInfo = _GroupitemContainer.CalcHitInfo(e.Location);

            if (hitInfo.Group == null)
                return;

            // The item's Name must be a NavigationItems member name, or Enum.Parse throws
            // ArgumentException.
            NavigationItems Activate_item = (NavigationItems)Enum.Parse(typeof(NavigationItems), hitInfo.Group.Name);

            // An item without a panel does not change which item is expanded: listeners are told
            // and the method ends.
            if (hitInfo.Group.ControlContainer == null)
            {
                if (OnGroupClicked != null)
                    OnGroupClicked(Activate_item);
                
                return;
            }
            
            // InActive runs first so every item collapses before Active expands the clicked one.
            InActive();
            Active(Activate_item);

            if (OnGroupClicked != null)
               OnGroupClicked(Activate_item);
            
        }

        /// <summary>
        /// Relays a tree click from any item as OnItemClicked, keeping the original sender.
        /// </summary>
        private void ProcessingTree_TreeNodeMouseDoubleClick(object sender, TreeNode node)
        {
            if (OnItemClicked != null)
                OnItemClicked(sender, node);
        }

        protected NavigationItems getNavBarItemFromTreeNote(TreeNode node)
        {
            // Requires a node with a non-null Tag that holds its path.
            string nodePath = node.Tag.ToString();
            // The prefix is the application path, a backslash, the product name and then _AUDIT
            // with a trailing backslash.
            string strFolderPath = Routines.GetApplicationPath() + @"\" + Routines.GetProductName(false) + @"_AUDIT\";
            if (nodePath.StartsWith(strFolderPath))
            {
                // For example, a Tag of prefix plus AuditProc\x leaves AuditProc\x, which maps to
                // Processes. The tests ignore case.
                string strNodeTag = nodePath.Substring(strFolderPath.Length);

                if (strNodeTag.ToLower().StartsWith("TaskList".ToLower()) || strNodeTag.ToLower().StartsWith("AA_Tasks".ToLower()))
                    return NavigationItems.Tasks;
                if (strNodeTag.ToLower().StartsWith("AuditProc".ToLower()))
                    return NavigationItems.Processes;
                if (strNodeTag.ToLower().StartsWith("documents".ToLower()))
                    return NavigationItems.Documents;
                if (strNodeTag.ToLower().StartsWith("ReportPath".ToLower()))
                    return NavigationItems.Reports;
                if (strNodeTag.ToLower().StartsWith("AA_Scheduler".ToLower()))
                    return NavigationItems.MultiTask;
            }
            // A path outside the prefix, or one matching none of the names, maps to Tasks.
            return NavigationItems.Tasks;
        } 
        #endregion

    }
}
