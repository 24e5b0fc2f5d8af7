/*
 * Builds the navigation group that holds the Tasks, Processes, Schedules and Triggers items. Each
 * item is created by NavigationItem.ItemFactory and keyed by its enum name. The constructor fills
 * _groupItems first and only then calls the inherited additemToGroup, so each item can be placed
 * in the inner NavBarControl. Activating an item expands this group and sizes the item's panel to
 * the group's client height minus StaticSize, and the resize handler keeps expanded items at that
 * height. SetSelectedNode maps a tree node to one of these items by its path and activates that
 * item when the item accepts the node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Automation.Common;
using DevExpress.XtraNavBar;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.ItemGroups
{
    public class Automate : GenericGroup
    {
        #region Constructor
        public Automate(string Name) : base(Name)
        {
            Caption = Name;
            // Name is replaced by the enum name, so the constructor argument remains only as the
            // Caption.
            base.Name = NavigationGroups.Automate.ToString();

            configureGroup();
            additemToGroup();
        }
        #endregion

        #region Configuration Methods
        private void configureGroup()
        {
            // Keys must be distinct, because Dictionary.Add throws on a repeated key.
            _groupItems.Add(NavigationItems.Tasks.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.Tasks));
            _groupItems.Add(NavigationItems.Processes.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.Processes));
            _groupItems.Add(NavigationItems.Schedules.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.Schedules));
            _groupItems.Add(NavigationItems.Triggers.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.Triggers));
            // Keeps expanded item panels sized to this group whenever its container changes size.
            ControlContainer .Resize += new EventHandler(Automate_Resize);
        } 
        #endregion

        #region INaivagtionGropu Members
        /// <summary>
        /// activates the group with the given item selected.
        /// </summary>
        /// <param name="ActivateItem">Item that needs to be activated</param>
        public override void  Active(NavigationItems ActivateItem)
        {
            // Throws KeyNotFoundException for an item this group does not hold, and
            // InvalidCastException if the item lacks tree support.
            INavigationItemWithTree item = (INavigationItemWithTree)_groupItems[ActivateItem.ToString()];
            ((NavBarGroup)item).NavBar.SuspendLayout();
            ((NavBarGroup)item).ControlContainer.SuspendLayout();
            // Activation and both size changes happen while layout is suspended. The new height is
            // the group's client height minus StaticSize, for example 600 - 150 = 450, and the
            // width is kept. Layout then resumes in reverse order.
            item.Activate();
            ((NavBarGroup)item).ControlContainer.Size = new System.Drawing.Size(((NavBarGroup)item).ControlContainer.Size.Width, ControlContainer.ClientSize.Height - StaticSize);
            ((NavBarGroup)item).NavBar.Size = new System.Drawing.Size(((NavBarGroup)item).ControlContainer.Size.Width, ControlContainer.ClientSize.Height - StaticSize);
            ((NavBarGroup)item).ControlContainer.ResumeLayout();
            ((NavBarGroup)item).NavBar.ResumeLayout();
            Expanded = true;
        }
        
        /// <summary>
        /// inactivates the given group
        /// </summary>
        public override void InActive()
        {
            // Collapses every item, so a following Active call leaves only the chosen one
            // expanded.
            foreach (KeyValuePair<string, INavigationItem> Itr in _groupItems)
            {
                Itr.Value.InActivate();
            }
            Expanded = false ;
        }

        public override void Refresh()
        {
            foreach (KeyValuePair<string, INavigationItem> Itr in _groupItems)
            {
                Itr.Value.Refresh();
            }
        }

        public override bool SetSelectedNode(TreeNode SelectedNoe)
        {
            // The node is mapped through its Tag path, and a path that matches nothing maps to
            // Tasks.
            NavigationItems item = getNavBarItemFromTreeNote(SelectedNoe);
            if (_groupItems.ContainsKey(item.ToString()))
            {
                try
                {
                    // The owning item decides whether it holds the node. Any exception from the
                    // item or from the cast is caught, and the method then returns false.
                    if (((INavigationItemWithTree)_groupItems[item.ToString()]).SetSelectedNode(SelectedNoe))
                    {
                        Active(item);
                        return true;
                    }
                }
                catch { }
            }
            return false;
        } 
        #endregion
        #region Configuration Methods
        private void Automate_Resize(object sender, EventArgs e)
        {
            // Only expanded items are resized. Their width is kept and their height becomes this
            // group's client height minus StaticSize.
            foreach (NavBarGroup Itr in _GroupitemContainer.Groups)
            {
                if (Itr.Expanded)
                {
                    Itr.ControlContainer.SuspendLayout();
                    Itr.ControlContainer.ClientSize = new System.Drawing.Size(Itr.ControlContainer.ClientSize.Width, ControlContainer.ClientSize.Height - StaticSize);
                    Itr.ControlContainer.ResumeLayout();
                }
            }
        } 
        #endregion 
    }
}
