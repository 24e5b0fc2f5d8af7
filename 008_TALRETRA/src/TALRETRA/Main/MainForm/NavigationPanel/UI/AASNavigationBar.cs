/*
 * Builds a rounded side panel that holds a vertical stack of DevExpress NavBarControls, one per
 * navigation item, with a one-pixel line under each, and keeps at most one of them expanded. A
 * mouse-up on a bar header is hit-tested, collapses the other bars and expands the clicked one. It
 * then raises OnGroupClicked, and for bars with a tree it can also raise OnItemClicked, each on a
 * new thread. After each click, resize or selection made from code, AdjustExpandedItemSize
 * recomputes the heights: collapsed bars are 30 pixels tall, and the expanded bar gets either a
 * fixed height or the remaining space. Clicks inside a group's tree are passed on synchronously
 * through OnItemClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using TALRETRA.Main.MainForm.NavigationPanel.UI;
using Automation.Common;
using DevExpress.XtraNavBar;
using System.Threading;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI
{
    /// <summary>
    /// Implements INavigationBar by returning itself from CreateBar. All bars and separators live
    /// in _pnlContainer, and every lookup walks that container's Controls in insertion order.
    /// </summary>
    public class AASNavigationBar : AAPanel, INavigationBar
    {
        /// <summary>
        /// Height of a collapsed bar. It is also the unit of the fixed expanded height, for example
        /// 30 × 8 items = 240.
        /// </summary>
        private const int DEFAULT_GROUP_HEIGHT = 30;
        private const int DEFAULT_LINE_SEPARATOR = 1;
        private OnGroupClickedHandler _onGroupClicked;
        /// <summary>
        /// Occurs when one of the Main Group Buttons is selectedj
        /// </summary>
        public event OnGroupClickedHandler OnGroupClicked
        {
            add
            {
                // Lock-free add: the handler is combined onto the value last read and swapped in
                // only if the field still holds that value. If another thread changed the field
                // meanwhile, CompareExchange returns the newer value and the loop retries on it.
                OnGroupClickedHandler handler = _onGroupClicked;
                OnGroupClickedHandler prev;
                do
                {
                    prev = handler;
                    OnGroupClickedHandler updated = (OnGroupClickedHandler)Delegate.Combine(prev, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _onGroupClicked, updated, prev);
                } while (handler != prev);
            }
            remove
            {
                // Uses the same compare-and-swap retry as add, with Delegate.Remove. Removing a
                // handler that was never added leaves the list unchanged.
                OnGroupClickedHandler handler = _onGroupClicked;
                OnGroupClickedHandler prev;
                do
                {
                    prev = handler;
                    OnGroupClickedHandler updated = (OnGroupClickedHandler)Delegate.Remove(prev, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _onGroupClicked, updated, prev);
                } while (handler != prev);
            }
        }


		private OnItemClickedHandler _onItemClicked;
		
        /// <summary>
        /// Occurs when a item in the Treeview is clicked
        /// </summary>
        public event OnItemClickedHandler OnItemClicked
        {
            add
            {
                // Uses the same retry loop as the OnGroupClicked add accessor.
                OnItemClickedHandler handler = _onItemClicked;
                OnItemClickedHandler prev;
                do
                {
                    prev = handler;
                    OnItemClickedHandler updated = (OnItemClickedHandler)Delegate.Combine(prev, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _onItemClicked, updated, prev);
                } while (handler != prev);
            }
            remove
            {
                // Uses the same retry loop as the OnGroupClicked remove accessor.
                OnItemClickedHandler handler = _onItemClicked;
                OnItemClickedHandler prev;
                do
                {
                    prev = handler;
                    OnItemClickedHandler updated = (OnItemClickedHandler)Delegate.Remove(prev, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _onItemClicked, updated, prev);
                } while (handler != prev);
            }
        }

        private ContextMenuStrip context;
        private FlowLayoutPanel _pnlContainer;
        /// <summary>
        /// Items whose expanded height may come from their tree content; every other item's
        /// expanded bar fills the remaining space.
        /// </summary>
        private NavigationItems[] _navigationItems;
        /// <summary>
        /// Every item that can get a bar, in top-to-bottom order. Its length also sets the fixed
        /// expanded height.
        /// </summary>
        private NavigationItems[] _navItemsInitial;
        private System.Drawing.Color _pnlBackColor;
        private System.Drawing.Color _pnlBorderColor;
        private System.Drawing.Color _lineColor;
        private System.ComponentModel.IContainer components;
        private System.Drawing.Size _minSize;
        private System.Drawing.Size _maxSize;

        public System.Drawing.Size MinSize
        {
            get { return _minSize; }
            set { _minSize = value; }
        }

        public System.Drawing.Size MaxSize
        {
            get { return _maxSize; }
            set { _maxSize = value; }
        }

		private string _defaultDirectory;
		
        public string DefaultDirectory
        {
            get { return _defaultDirectory; }
            set { _defaultDirectory = value; }
        }

        public ContextMenuStrip TreeContextMenu
        {
            get { return context; }
            set
            {
                // The menu is stored and pushed to every tree that exists now. Bars are only built
                // in the constructor, so setting it later still reaches them.
                context = value;
                SetTreeviewContextMenu(value);
            }
        }
		
        /// <summary>
        /// The bar of the Professional product: a rounded panel with one group per item (the tree items expand)
        /// and a line under each.
        /// </summary>
        public AASNavigationBar()
        {
            _pnlBackColor = Color.FromArgb(238, 238, 230);
            _pnlBorderColor = Color.FromArgb(200, 200, 190);
            _lineColor = Color.FromArgb(200, 200, 190);
            _navItemsInitial = new NavigationItems[] { NavigationItems.Tasks, NavigationItems.Processes, NavigationItems.MultiTask,
                NavigationItems.Reports, NavigationItems.Documents, NavigationItems.Schedules, NavigationItems.Triggers, NavigationItems.Repository };
            _navigationItems = new NavigationItems[] { NavigationItems.Tasks, NavigationItems.Processes, NavigationItems.MultiTask,
                NavigationItems.Reports, NavigationItems.Documents };
            // Order matters: the container must exist before LoadNavigationItems adds bars to it.
            InitializeComponent();
            InitializeControls();
            LoadNavigationItems();
        }

        private void InitializeControls()
        {
            _pnlContainer = new FlowLayoutPanel();
            _pnlContainer.BackColor = _pnlBackColor;
            _pnlContainer.WrapContents = true;
            _pnlContainer.FlowDirection = FlowDirection.TopDown;
            _pnlContainer.Location = new System.Drawing.Point(10, 10);
            // Insets the container 10 pixels on every side of the panel's current size; the four
            // anchors keep that inset as the panel resizes.
            _pnlContainer.Size = new Size(this.Size.Width - 20, this.Size.Height - 20);
            _pnlContainer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right)); 
            this.Controls.Add(_pnlContainer);
            this.OuterBorderColor = _pnlBorderColor;
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Radius = 10;
			this.IsRoundedPanel = true;
        }

        private void LoadNavigationItems()
        {
            foreach (NavigationItems nav in _navItemsInitial)
            {
                // MultiTask gets a bar only when Routines.MTPCount exceeds 1, and every other item
                // always gets one. Each bar is followed by its separator, so the container
                // alternates bar, line, bar, line.
                if (nav != NavigationItems.MultiTask || Routines.MTPCount > 1)
                {
                    _pnlContainer.Controls.Add(NavBarWidget(nav));
                    _pnlContainer.Controls.Add(LineSeparator(nav));
                }
            }
        }

        private NavBarControl NavBarWidget(NavigationItems navigationItem)
        {
            NavBarControl navBar = null;
            navBar = new NavBarControl();
            navBar.HotTrackedGroupCursor = Cursors.Hand;
            navBar.Name = navigationItem.ToString();
            // Width is the panel's width at creation time; height starts at the collapsed 30
            // pixels.
            navBar.Size = new Size(this.Width, DEFAULT_GROUP_HEIGHT);
            navBar.LookAndFeel.UseDefaultLookAndFeel = false;
            navBar.LookAndFeel.UseWindowsXPTheme = true;
            navBar.LookAndFeel.SetFlatStyle();
            navBar.Appearance.Background.Image = null;
            navBar.Padding = new Padding(0);
            navBar.Margin = new Padding(0);
            
            navBar.Appearance.Background.BackColor = _pnlBackColor;
            navBar.Appearance.GroupBackground.BackColor2 = _pnlBackColor;
            navBar.ExplorerBarShowGroupButtons = false;
            // Header clicks are handled on mouse-up through a hit test in
            // LookAndfeel_OnItemClicked.
            navBar.MouseUp += new MouseEventHandler(NavigationItemClicked);
            navBar.Groups.Add(AddBarGroup(navBar, navigationItem));
            return navBar;
        }

        private NavBarGroup AddBarGroup(NavBarControl navBar, NavigationItems navigationItem)
        {
            // The factory's result is cast with as. A group that has a control container is
            // treated as an INavigationItemWithTree, and its tree clicks are passed on by
            // OnTreeItemClicked.
            NavBarGroup navGroup = (NavigationItem.ItemFactory.Create(navigationItem)
                as NavBarGroup);
            if (navGroup.ControlContainer != null)
            {
                navBar.Controls.Add(navGroup.ControlContainer);
                INavigationItemWithTree navItem = (navGroup as INavigationItemWithTree);
                navItem.OnTreeItemClicked += new OnItemClickedHandler(OnTreeItemClicked);
                // Tasks starts expanded, so it is the bar that AdjustExpandedItemSize enlarges
                // first.
                if (navigationItem == NavigationItems.Tasks)
                    navGroup.Expanded = true;
            }
            return navGroup;
        }

        private AALineControl LineSeparator(NavigationItems navigationItem)
        {
            AALineControl line = new AALineControl();
            // The _sep suffix is how SetVisibilityForProcessSeparator finds this line by key.
            line.Name = navigationItem.ToString() + "_sep";
            line.FillBackColor(_lineColor);
            line.Left = 25;
            line.Width = _pnlContainer.Width;
            line.Height = 1;
            return line;
        }

        private void NavigationItemClicked(object sender, MouseEventArgs e)
        {
            try
            {
				// Layout is suspended across the expand/collapse and the resize so the container
				// lays out once. The finally block resumes layout in reverse order even if a step
				// throws.
				this.SuspendLayout();
				_pnlContainer.SuspendLayout();
                LookAndfeel_OnItemClicked(sender, e);
                AdjustExpandedItemSize();
            }
            finally
            {
				_pnlContainer.ResumeLayout();
				this.ResumeLayout();
            }

            base.OnMouseUp(e);
        }

        #region INavigationBar Members

        public System.Windows.Forms.Control CreateBar()
        {
            // Refills the expanded trees before the panel is handed to the caller.
            Refresh();
            return this;
        }

        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the expanded bar filling the new height.
            AdjustExpandedItemSize();
        }

        /// <summary>
        /// Expands that NavBar control that is expand and adjusts its size according to its elements
        /// and sets the expanded element size to zero for the rest
        /// </summary>
        private void AdjustExpandedItemSize()
        {
            NavBarControl navToExtendControl = null;
            int defaultHeight = 0;
            // Sums the height of everything that does not grow: 30 per bar, expanded or not, plus
            // each separator's own height.
            foreach (Control control in _pnlContainer.Controls)
            {
                if (control.GetType().Equals(typeof(NavBarControl)))
                {
                    NavBarControl navBar = (control as NavBarControl);
                    defaultHeight += DEFAULT_GROUP_HEIGHT;
                    if (navBar.Name == NavigationItems.Processes.ToString())
                    {
                        // The line under Processes is hidden while Processes is expanded and shown
                        // otherwise.
                        SetVisibilityForProcessSeparator(navBar.Groups[0].Expanded);
                    }
                    // The first expanded bar in container order wins; any later expanded bar is
                    // collapsed back to 30 pixels.
                    if (navBar.Groups[0].Expanded && navToExtendControl == null)
                    {
                        navToExtendControl = navBar;
                    }
                    else
                    {
                        navBar.Groups[0].Expanded = false;
                        navBar.Groups[0].GroupClientHeight = DEFAULT_GROUP_HEIGHT;
                        navBar.Height = DEFAULT_GROUP_HEIGHT;
                    }
                }
                else
                    defaultHeight += control.Height;
            }
            if (navToExtendControl != null)
            {
                // Only items in _navigationItems may take a height based on their content.
                // Schedules, Triggers and Repository always fill the remaining space.
                if (this.IsExpandableNavigationItem(navToExtendControl.Name))
                {
                    int expandWidth = CalculateExpandWidth(navToExtendControl.Groups[0].ControlContainer);
                    // Example: with eight initial items CalculateExpandWidth returns 240, giving a
                    // 240-pixel bar with 210 pixels of group client area below its 30-pixel
                    // header.
                    if (expandWidth > 0)
                    {
                        navToExtendControl.Groups[0].GroupClientHeight = expandWidth - DEFAULT_GROUP_HEIGHT;
                        navToExtendControl.Height = expandWidth;
                    }
                    else
                    {
                        // -1 means the tree is large, so the bar fills the space. A 600-pixel
                        // panel with eight bars and eight 1-pixel lines has defaultHeight 248, so
                        // the bar becomes 600 − 248 − 90 = 262 high, with a client area of 232.
                        navToExtendControl.Groups[0].GroupClientHeight = this.Height - defaultHeight - 120;
                        navToExtendControl.Height = this.Height - defaultHeight - 90;
                    }
                }
                else
                {
                    navToExtendControl.Groups[0].GroupClientHeight = this.Height - defaultHeight - 120;
                    navToExtendControl.Height = this.Height - defaultHeight - 90;
                }
            }
        }

        private void SetVisibilityForProcessSeparator(bool isVisible)
        {
            // Looks up the separator by its key; if there is none, the call does nothing.
            Control _sep2 = _pnlContainer.Controls[NavigationItems.Processes.ToString() + "_sep"];
            if (_sep2 != null)
            _sep2.Visible = !isVisible;
        }

        private int CalculateExpandWidth(NavBarGroupControlContainer navControl)
        {
            foreach (Control control in navControl.Controls)
            {
                // Uses an exact type match, so subclasses of the tree are not counted.
                if (control.GetType().Equals(typeof(AAETreeView.AAETreeView)))
                {
                    AAETreeView.AAETreeView tree = (control as AAETreeView.AAETreeView);
                    // A tree whose first root has more than five children asks for the fill height
                    // (-1). In every other case, including an empty tree or no tree, the fixed
                    // height is returned.
                    if (tree.Nodes.Count > 0 && tree.Nodes[0].Nodes.Count > 5)
                    {
                        return -1;
                    }
                }
            }
            return DEFAULT_GROUP_HEIGHT * this._navItemsInitial.Length;
        }

        /// <summary>
        /// Returns the selected node of the first child that is exactly an AAETreeView, or null
        /// when there is none.
        /// </summary>
        private TreeNode GetSelectedTreeNode(NavBarGroupControlContainer navControl)
        {
            foreach (Control control in navControl.Controls)
            {
                if (control.GetType().Equals(typeof(AAETreeView.AAETreeView)))
                {
                    AAETreeView.AAETreeView tree = (control as AAETreeView.AAETreeView);
                    if (tree != null)
                    {
                        return tree.SelectedNode;
                    }
                }
            }
            return null;
        }

        private bool IsExpandableNavigationItem(string item)
        {
            // Compares against the enum names, which match the bar names set in NavBarWidget. The
            // comparison is case-sensitive.
            foreach (NavigationItems navItem in this._navigationItems)
            {
                if (item.Equals(navItem.ToString()))
                    return true;
            }
            return false;
        }

        private void LookAndfeel_OnItemClicked(object sender, MouseEventArgs e)
        {
            try
            {
                NavBarControl activeNav = (NavBarControl)sender;
                // Clicks that do not hit a group header, such as clicks inside the tree area, are
                // ignored here.
                NavBarHitInfo groupHitInfo = activeNav.CalcHitInfo(e.Location);
                if (groupHitInfo.Group == null)
                    return;
                // The group's name must equal an enum member's name; otherwise Enum.Parse throws
                // and the catch below shows the message.
                NavigationItems clickedItem = (NavigationItems)Enum.Parse(typeof(NavigationItems), groupHitInfo.Group.Name);
                // These items only raise OnGroupClicked: their bar is not expanded and the other
                // bars are not collapsed.
                if (clickedItem == NavigationItems.Repository || 
                    clickedItem == NavigationItems.Schedules ||
                    clickedItem == NavigationItems.Triggers)
                {
                    FireOnGroupClicked(clickedItem);
                    return;
                }
                for (int i = 0; i < _pnlContainer.Controls.Count; i++)
                {
                    if (_pnlContainer.Controls[i].GetType().Equals(typeof(NavBarControl)))
                    {
                        NavBarControl nav = (_pnlContainer.Controls[i] as NavBarControl);
                        if (!nav.Groups[0].Name.Equals(clickedItem.ToString()))
                        {
                            if (nav.Groups[0].Expanded)
                            {
                                nav.Groups[0].Expanded = false;
                                // DoEvents lets each collapse repaint before the next bar changes.
                                Application.DoEvents();
                            }
                        }
                        else
                        {
                            nav.Groups[0].Expanded = true;
                            if (nav.Groups[0].ControlContainer != null)
                            {
                                INavigationItemWithTree navigationItem = (nav.Groups[0] as INavigationItemWithTree);
                                TreeNode node = navigationItem.GetSelectedNode();
                                // Raises the tree's current selection again on a new thread, so
                                // subscribers run off the UI thread. When there is no selection or
                                // no subscriber, the root node is selected instead.
                                if (node != null && _onItemClicked != null)
                                {
                                    ThreadStart starter = null;
                                    starter = delegate { _onItemClicked(sender, node); };
                                    Thread t = new Thread(starter);
                                    t.Start();
                                }
                                else
                                    navigationItem.SelectRootNode();
                            }
                            Application.DoEvents();
                        }
                    }
                }
                // Raised after the expansion pass, and also on a new thread.
                FireOnGroupClicked(clickedItem);
            }
            catch (Exception ex)
            {
                // Any failure on the click path is shown to the user instead of being propagated.
                MessageBox.Show(ex.Message);
            }
        }

        private void FireOnGroupClicked(NavigationItems clickedItem)
        {
            if (this._onGroupClicked != null)
            {
                ThreadStart starter = null;
                // Each raise gets its own thread, so handlers run off the UI thread and may run at
                // the same time as an earlier raise.
                starter = delegate { _onGroupClicked(clickedItem); };
                Thread t = new Thread(starter);
                t.Start();
            }
        }

        private void OnTreeItemClicked(object sender, TreeNode e)
        {
            // Unlike the header path, tree clicks are passed on synchronously on the calling
            // thread.
            if (_onItemClicked != null)
                _onItemClicked(sender, e);

        }

        /// <summary>
        /// Sets the selected node after determining which tree node this needs to be set
        /// according to node.
        /// </summary>
        public bool SetSelectedNode(TreeNode node)
        {
            bool isSelected = false;
            // node.Tag must be non-null, because its text decides which bar to select.
            NavigationItems navigation = GetSelectedNavigationBook(node);
            foreach (Control control in _pnlContainer.Controls)
            {
                if (control.GetType().Equals(typeof(NavBarControl)))
                {
                    NavBarControl nav = (control as NavBarControl);
                    // Matches the bar name to the item, ignoring case.
                    if (nav.Name.ToLower().Equals(navigation.ToString().ToLower()))
                    {
                        // The matching bar's groups are expanded and the node is selected in its
                        // tree. Bars before it are collapsed, and the loop stops, leaving any
                        // later expanded bar for AdjustExpandedItemSize to collapse.
                        CollapseParentTreeNode(nav);
                        isSelected = SetNodeInTree(node, nav.Groups[0]);
                        break;
                    }
                    else
                        ExpandTreeNode(nav);
                }

            }
            AdjustExpandedItemSize();
            // Returns false when no bar matches, for example MultiTask when its bar was not
            // loaded, or when the tree does not select the node.
            return isSelected;
        }

        private void CollapseParentTreeNode(NavBarControl nav)
        {
            // Sets Expanded to true on every group of the bar.
            foreach (NavBarGroup group in nav.Groups)
            {
                group.Expanded = true;
            }
        }

        private void ExpandTreeNode(NavBarControl nav)
        {
            // Sets Expanded to false on every group of the bar.
            foreach (NavBarGroup group in nav.Groups)
            {
                group.Expanded = false;
            }
        }

        private NavigationItems GetSelectedNavigationBook(TreeNode node)
        {
            string nodePath = node.Tag.ToString();
            // Only paths under the application's REPOSITORY folder are mapped. The prefix test
            // itself is case-sensitive, while the folder names after it are compared ignoring
            // case.
            string nodeBasePath = Routines.GetApplicationPath() + @"\REPOSITORY\";
            if (nodePath.StartsWith(nodeBasePath))
            {
                string pathToCompare = nodePath.Substring(nodeBasePath.Length);
                // Example: <app path>\REPOSITORY\Reports\Daily gives Reports. TaskBots is tested
                // before Tasks, and both map to Tasks.
                if (pathToCompare.ToLower().StartsWith(@"TaskBots".ToLower()))
                    return NavigationItems.Tasks;
                else if (pathToCompare.ToLower().StartsWith(@"Processes".ToLower()))
                    return NavigationItems.Processes;
                else if (pathToCompare.ToLower().StartsWith(@"Tasks".ToLower()))
                    return NavigationItems.Tasks;
                else if (pathToCompare.ToLower().StartsWith(@"Reports".ToLower()))
                    return NavigationItems.Reports;
                else if (pathToCompare.ToLower().StartsWith(@"MultiTaskProcesses".ToLower()))
                    return NavigationItems.MultiTask;
            }
            // A path outside the repository, or under any other folder, falls back to Tasks.
            return NavigationItems.Tasks;
        }

        private bool SetNodeInTree(TreeNode node, NavBarGroup group)
        {
            INavigationItemWithTree tree = (group as INavigationItemWithTree);
            // The group is treated as an INavigationItemWithTree; the result is whatever its
            // SetSelectedNode reports.
            return tree.SetSelectedNode(node);
        }

        /// <summary>
        /// Refreshes the treeview contents
        /// </summary>
        public void Refresh()
        {
            // Only expanded groups whose first container control is exactly an AAETreeView are
            // refilled; collapsed trees keep their old contents.
            foreach (Control nav in this._pnlContainer.Controls)
            {
                if (nav.GetType().Equals(typeof(NavBarControl)))
                {
                    NavBarControl navBar = (NavBarControl)nav;
                    foreach (NavBarGroup group in navBar.Groups)
                    {
                        if (group.ControlContainer != null &&
                            group.ControlContainer.Controls.Count > 0 &&
                            group.Expanded &&
                            group.ControlContainer.Controls[0].GetType().Equals(typeof(AAETreeView.AAETreeView)))
                        {
                            AAETreeView.AAETreeView tree = (group.ControlContainer.Controls[0] as AAETreeView.AAETreeView);
                            tree.FillTreeView();
                        }
                    }
                }
            }
        }

        private void SetTreeviewContextMenu(ContextMenuStrip menu)
        {
            foreach (Control nav in this._pnlContainer.Controls)
            {
                if (nav.GetType().Equals(typeof(NavBarControl)))
                {
                    NavBarControl navBar = (NavBarControl)nav;
                    foreach (NavBarGroup group in navBar.Groups)
                    {
                        // Unlike Refresh, this applies to collapsed groups as well.
                        if (group.ControlContainer != null &&
                            group.ControlContainer.Controls.Count > 0 &&
                            group.ControlContainer.Controls[0].GetType().Equals(typeof(AAETreeView.AAETreeView)))
                        {
                            AAETreeView.AAETreeView tree = (group.ControlContainer.Controls[0] as AAETreeView.AAETreeView);
                            tree.ContextMenuStrip = menu;
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base panel disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
