/*
 * Builds the navigation group with the Repository, Reports and ControlRoom items. AppDNA is added
 * when the SMART adaptor flag is on, and MultiTask when MTPCount exceeds one. configureGroup must
 * fill _groupItems before the inherited additemToGroup places the items in the inner
 * NavBarControl. Active expands one item and sizes its panel to the group's client height minus
 * StaticSize, and InActive collapses all items. SetSelectedNode activates the item that owns a
 * tree node when that item accepts the node, and Manage_Resize keeps expanded panels at that
 * height.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Automation.Common;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.ItemGroups
{
    public class Manage : GenericGroup
    {
        #region Constructor
        public Manage(string Name) : base(Name)
        {
            Caption = Name;
            // The enum name replaces the constructor argument as Name, and the argument remains
            // only in Caption.
            base.Name = NavigationGroups.Manage.ToString();

            configureGroup();
            additemToGroup();
        }
        #endregion

        #region Configuration Methods
        private void configureGroup()
        {
            _groupItems.Add(NavigationItems.Repository.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.Repository));
            // The flag is read once, during construction, so a later change neither adds nor
            // removes AppDNA.
            if (Routines.IsSMARTAdaptorEnabled)
            {
                _groupItems.Add(NavigationItems.AppDNA.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.AppDNA));
            }
            _groupItems.Add(NavigationItems.Reports.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.Reports));
            _groupItems.Add(NavigationItems.ControlRoom.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.ControlRoom));
            // With an MTPCount of 1 or less there is no MultiTask item, so a node under
            // AA_Scheduler is not selected by this group.
            if (Routines.MTPCount > 1)
            {
                _groupItems.Add(NavigationItems.MultiTask.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.MultiTask));
            }

            ControlContainer.Resize += new EventHandler(Manage_Resize);
        } 
        #endregion

        #region INaivagtionGropu Members
        /// <summary>
        /// activates the group with the given item selected.
        /// </summary>
        /// <param name="ActivateItem">Item that needs to be activated</param>
        public override void Active(NavigationItems ActivateItem)
        {
            // Throws KeyNotFoundException for an item this group does not hold, for example AppDNA
            // when the adaptor flag was off.
            INavigationItemWithTree item = (INavigationItemWithTree)_groupItems[ActivateItem.ToString()];

            ((NavBarGroup)item).ControlContainer.SuspendLayout(); 
            // Only the item's panel is resized here, for example 700 - 150 = 550 high. The NavBar
            // is then repainted with Update rather than resized.
            item.Activate();
            ((NavBarGroup)item).ControlContainer.Size = new System.Drawing.Size(((NavBarGroup)item).ControlContainer.Size.Width, ControlContainer.ClientSize.Height - StaticSize);

            ((NavBarGroup)item).ControlContainer.ResumeLayout();
            ((NavBarGroup)item).NavBar.Update(); 
            Expanded = true;
        }

        /// <summary>
        /// inactivates the given group
        /// </summary>
        public override void InActive()
        {
            // Collapses every item, so the next Active call leaves only the chosen one expanded.
            foreach (KeyValuePair<string, INavigationItem> Itr in _groupItems)
            {
                Itr.Value.InActivate();
            }

            Expanded = false;
        }


        public override bool SetSelectedNode(TreeNode SelectedNoe)
        {
            // A node whose path matches no known folder maps to Tasks, which this group does not
            // hold, so false is returned.
            NavigationItems item = getNavBarItemFromTreeNote(SelectedNoe);
            if (_groupItems.ContainsKey(item.ToString()))
            {
                try
                {
                    // Any exception from the cast or from the item is caught, and false is
                    // returned.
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

        public override void Refresh()
        {
            foreach (KeyValuePair<string, INavigationItem> Itr in _groupItems)
            {
                Itr.Value.Refresh();
            }
        }
        #endregion

        #region Configuration Methods
        private void Manage_Resize(object sender, EventArgs e)
        {
            // For a client height of 500, each expanded panel gets 500 - 150 = 350, with the width
            // unchanged.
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
