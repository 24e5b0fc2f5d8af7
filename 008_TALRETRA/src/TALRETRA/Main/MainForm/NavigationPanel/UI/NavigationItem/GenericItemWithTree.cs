/*
 * Shared base for navigation-bar groups that show a tree. It holds the tree each subclass creates,
 * maps header properties such as title, font, icon size and back colour onto the DevExpress group
 * appearance, and switches the group between active and inactive looks. A subclass must assign
 * _tree in its constructor, place it in ControlContainer with AddPadding, and then call
 * HookTreeEvents. From then on, selection changes, right clicks and the Delete key go into the
 * abstract RaiseItemClickedEvent, which each subclass forwards to its own event. Callers use
 * Activate and InActivate as a pair to move focus between groups.
 */
using System.Windows.Forms;

using TALRETRA.Main.MainForm.NavigationPanel.UI.AAETreeView;
 

using DevExpress.XtraNavBar;
using System.ComponentModel;
using System;
using System.Drawing;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    public abstract class GenericItemWithTree : NavBarGroup, INavigationItemWithTree
    {

        #region Protected Members
        /// <summary>
        /// Created by each subclass constructor. Every member here that uses it assumes it is
        /// already set, except OnDestroy, which checks for null.
        /// </summary>
        protected AAETreeView.AAETreeView _tree;
        protected bool _isActive;

        #endregion

        #region Public properties

        public string Title
        {
            get
            {
                return Caption;
            }
            // The caption is the only place the title is stored, so while ShowTitleInUpperCase is
            // on the mixed-case text is lost: setting "Documents" stores and returns "DOCUMENTS".
            set
            {
                if(ShowTitleInUpperCase)
                    Caption = value.ToUpper();
                else
                    Caption = value;
            }
        }

        public ContextMenuStrip TreeContextMenu
        {
            get
            {
                return _tree.ContextMenuStrip;
            }
            set
            {
                _tree.ContextMenuStrip = value;
            }
        }

        public abstract event OnItemClickedHandler OnTreeItemClicked;
        public abstract void RaiseItemClickedEvent(object sender,TreeNode node);

        private Color _inactiveColor;

        public Color InactiveColor
        {
            get
            {
                return _inactiveColor;
            }
            set
            {
                _inactiveColor = value;
            }
        }
        #region INavigationItem Implemention

        private Color _activeColor;

        public Color ActiveColor
        {
            get
            {
                return _activeColor;
            }
            set
            {
                _activeColor = value;
            }
        }

        private bool _showHeaderIcon;

        public bool ShowHeaderIcon
        {
            get
            {
                return _showHeaderIcon;
            }
            set
            {
                _showHeaderIcon = value;
            }
        }

        public abstract Image InactiveIcon
        {
            get;
        }

        public abstract Image ActiveIcon
        {
            get;
        }

        public Font HeaderFont
        {
            get
            {
                return this.Appearance.Font;
            }
            set
            {
                this.Appearance.Font = value;
            }
        }

        public Size IconSize
        {
            get
            {
                return this.SmallImageSize;
            }
            set
            {
                this.SmallImageSize = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
        }

        private bool _showTitleInUpperCase;

        public bool ShowTitleInUpperCase
        {
            get
            {
                return _showTitleInUpperCase;
            }
            // Turning the flag on re-cases the current caption at once. Turning it off leaves the
            // caption as it is, so "DOCUMENTS" stays upper case until Title is set again.
            set
            {
                _showTitleInUpperCase = value;
                if(value)
                    this.Caption = Title.ToUpper(); 
            }
        }

        public abstract Color TreeViewForeColor
        {
            get;
            set;
        }
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the name passed by ItemFactory, which is the enum member's name; creating the
        /// tree is left to the subclass.
        /// </summary>
        public GenericItemWithTree(string Name)
        {
            this.Name = Name;
        }

        public GenericItemWithTree(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Runs when the group is collected and detaches the tree handlers through OnDestroy.
        /// </summary>
        ~GenericItemWithTree()
        {
            OnDestroy();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Switches to the active look and makes sure a node is selected; if none is, this needs at
        /// least one root node. It then notifies subscribers with a null sender so they receive the
        /// current node, and expands the group.
        /// </summary>
        public virtual void Activate()
        {
            _isActive = true;
            Appearance.ForeColor = ActiveColor;
            if (ShowHeaderIcon)
                SmallImage = ActiveIcon;

            //if the none selected then select the first node 
            if (_tree.SelectedNode == null)
                _tree.SelectedNode = _tree.Nodes[0];
            RaiseItemClickedEvent(null, _tree.SelectedNode);
            Expanded = true;
           
        }
        /// <summary>
        /// Reverses Activate for the header look and expansion. The tree selection is kept, so a
        /// later Activate reports the same node again.
        /// </summary>
        public virtual void InActivate()
        {
            _isActive = false;
            Appearance.ForeColor = InactiveColor;
            if (ShowHeaderIcon)
                SmallImage = InactiveIcon;
            Expanded = false;
            
        }
        
        public void Refresh()
        {
            _tree.FillTreeView();
        }
        public Color ItemBackColor
        {
            get
            {
                return Appearance.BackColor;
            }
            set
            {
                Appearance.BackColor = value;
            }
        }

        public bool SetSelectedNode(TreeNode node)
        {
            return _tree.SetSelectedNode(node);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Call once, after _tree is placed in the container; each call adds another subscription,
        /// so a second call would raise the click event twice per action.
        /// </summary>
        protected void HookTreeEvents()
        {
            _tree.AfterSelect += _tree_AfterSelect;
            _tree.AfterExpand += _tree_AfterExpandOrCollapse;
            _tree.AfterCollapse += _tree_AfterExpandOrCollapse;
            _tree.KeyDown += _tree_KeyDown;
            _tree.MouseClick += _tree_MouseClick;
        }
        private void _tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Repaints the tree before notifying subscribers; the null sender marks a plain
            // selection.
            _tree.Invalidate();
            RaiseItemClickedEvent(null, _tree.SelectedNode);
        }
        private void _tree_AfterExpandOrCollapse(object sender, TreeViewEventArgs e)
        {
            // Only repaints; expanding or collapsing a node does not notify subscribers.
            _tree.Invalidate();
        }
        
        private void _tree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The key code is passed as the sender so subscribers can tell a delete request
                // from a selection; the node is the current selection.
                RaiseItemClickedEvent(e.KeyCode, _tree.SelectedNode);
            }
        }
        private void _tree_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click first makes the node reported by GetNodeAt under the pointer the
                // selection, then passes it on with MouseButtons.Right as the sender.
                _tree.SelectedNode = _tree.GetNodeAt(e.X, e.Y); 
                RaiseItemClickedEvent(e.Button, _tree.SelectedNode);
            }
        }

        /// <summary>
        /// Detaches the selection, key and mouse handlers, but only when a tree exists.
        /// </summary>
        private void OnDestroy()
        {
            if (_tree != null)
            {
                _tree.AfterSelect -= _tree_AfterSelect;
                _tree.KeyDown -= _tree_KeyDown;
                _tree.MouseClick -= _tree_MouseClick;
            }
        }
        
        public TreeNode GetSelectedNode()
        {
            return _tree.SelectedNode;
        }

        /// <summary>
        /// Unlike Activate and the subclass constructors, this checks for an empty tree, and in
        /// that case does nothing.
        /// </summary>
        public void SelectRootNode()
        {
            if (_tree.Nodes.Count>0)
            {
                _tree.SelectedNode = _tree.Nodes[0];
            }
        }


        /// <summary>
        /// Adds a 5-pixel strip docked to the top in the tree's back colour, so the gap above the
        /// nodes blends with the tree; both _tree and ControlContainer must already exist.
        /// </summary>
        protected void AddPadding()
        {
            var panel = new Panel();
            panel.Dock = DockStyle.Top;
            panel.BackColor = _tree.BackColor;
            panel.Height = 5; 
            panel.BorderStyle = BorderStyle.None;
            ControlContainer.Controls.Add(panel);
        }
        #endregion
    }
}
