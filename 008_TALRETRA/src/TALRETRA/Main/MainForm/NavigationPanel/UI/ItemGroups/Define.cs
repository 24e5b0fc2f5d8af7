/*
 * Builds a navigation group with the single ProcessInVision item. The item is created by
 * NavigationItem.ItemFactory and placed in the inner NavBarControl by the inherited
 * additemToGroup, once configureGroup has filled the dictionary. Activation here only expands or
 * collapses the group itself: no item is activated or sized, SetSelectedNode always returns false
 * and Refresh does nothing. The resize handler still stretches any expanded item to the group's
 * client height minus StaticSize.
 */
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using System;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.ItemGroups
{
    public class Define : GenericGroup
    {
        #region Constructor
        public Define(string Name) : base(Name)
        {
            Caption = Name;
            // The enum name replaces the constructor argument as Name, and the argument remains
            // only in Caption.
            base.Name = NavigationGroups.Define.ToString();

            configureGroup();
            additemToGroup();
        }
        #endregion

        #region Configuration Methods
        private void configureGroup()
        {
            // This key must match the one the inherited click handler parses back from the item's
            // Name.
            _groupItems.Add(NavigationItems.ProcessInVision.ToString(), NavigationItem.ItemFactory.Create(NavigationItems.ProcessInVision));
            ControlContainer.Resize += new EventHandler(Automate_Resize);
        }
        #endregion

        #region INaivagtionGropu Members
        /// <summary>
        /// activates the group with the given item selected.
        /// </summary>
        /// <param name="ActivateItem">Item that needs to be activated</param>
        public override void Active(NavigationItems ActivateItem)
        {
            // ActivateItem is ignored, and no item's Activate is called.
            Expanded = true;
        }

        public override bool SetSelectedNode(TreeNode SelectedNoe)
        {
            // Tree selection is never routed into this group.
            return false;
        }

        /// <summary>
        /// inactivates the given group
        /// </summary>
        public override void InActive()
        {
            Expanded = false;
        }

        public override void Refresh()
        {
        }
        #endregion

        #region Configuration Methods   
        private void Automate_Resize(object sender, EventArgs e)
        {
            // The height set is the group's client height minus StaticSize, for example 400 - 150
            // = 250, and the width is kept.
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
