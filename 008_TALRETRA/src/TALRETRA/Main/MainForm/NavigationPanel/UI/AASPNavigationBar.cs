/*
 * Builds a vertical stack of DevExpress NavBarControls inside a FlowLayoutPanel, one single-group
 * bar per navigation item, each followed by a thin separator panel. Mouse-up on a bar goes through
 * myNavBar_MouseUp to OnNavBar_SelectedLinkChanged, which expands the clicked bar, collapses the
 * rest and raises OnGroupClicked on a new thread. Tree clicks inside a group's container are
 * forwarded as OnItemClicked. SyncLayout reruns after every selection change and on resize, so one
 * expanded bar takes the height the other bars leave free. Bars and separators are later found
 * again by control name, which is the item's enum name.
 */
using DevExpress.XtraNavBar;
using System;
using System.Windows.Forms;
using Automation.Common;
using DevExpress.XtraNavBar.ViewInfo;
using TALRETRA.Main.MainForm.NavigationPanel.UI.AAETreeView;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI
{
    public class AASPNavigationBar : System.Windows.Forms.Panel, INavigationBar
    {
        #region Events
        /// <summary>
        /// Raised by ExecuteAction on a freshly started thread, so handlers run off the thread that
        /// handled the click.
        /// </summary>
        public event OnGroupClickedHandler OnGroupClicked;
        /// <summary>
        /// Raised synchronously when a tree item is clicked (BubbleUpTreeViewItemMouseUp). It is
        /// raised on a new thread when SetSelected reopens a group whose tree already has a
        /// selected node.
        /// </summary>
        public event OnItemClickedHandler OnItemClicked;
        #endregion Events

        #region Properties

        /// <summary>
        /// Height in pixels of a collapsed bar. SyncLayout adds 3 px of spacing per visible bar,
        /// and GetTreeHeight multiplies this value by the item count.
        /// </summary>
        private const int itemHeight = 30;
        /// <summary>
        /// Used three ways: as the x offset of flowPanel, as the separator height, and as the
        /// amount subtracted once from the summed height in SyncLayout.
        /// </summary>
        private const int controlSpacing = 2;
        private Size minSize;
        public Size MinSize
        {
            get { return minSize; }
            set { minSize = value; }
        }

        private Size maxSize;
        public Size MaxSize
        {
            get { return maxSize; }
            set { maxSize = value; }
        }

        //NAVIGATION-ITEM SECTION
        NavigationItems[] enabledItems;
        /// <summary>
        /// The order of allItems sets the top-down order of the bars. enabledItems lists the bars
        /// whose expanded height may come from their tree size (see IsDefaultItem and SyncLayout).
        /// </summary>
        NavigationItems[] allItems;

        /// <summary>
        /// Holds bar and separator controls in alternation. Lookups by name expect each bar to be
        /// named after its item and each separator to be named item + "Seperator".
        /// </summary>
        private FlowLayoutPanel flowPanel;


        /// <summary>
        /// Color for navigation bar background
        /// </summary>
        private Color navigationBarBackColor;
        /// <summary>
        /// Background of flowPanel and of the separators, so the gaps between bars show this
        /// colour.
        /// </summary>
        private Color miscColor;

        private string defaultDirectory;
        public string DefaultDirectory
        {
            get { return defaultDirectory; }
            set { defaultDirectory = value; }
        }

        private ContextMenuStrip treeControlMnu;
        public ContextMenuStrip TreeContextMenu
        {
            get { return treeControlMnu; }
            set 
            {
                treeControlMnu = value;
                // The bars are built in the constructor, before this setter can run, so their
                // trees received no menu then. This call assigns the menu to each tree already
                // present.
                InitializeContextMenu(value);
            }
        }
        #endregion Properties

        /// <summary>
        /// The bar of the Standard product: one group per item (Tasks open with its folder tree), a separator under
        /// each, in the product's colours.
        /// </summary>
        public AASPNavigationBar()
        {
            navigationBarBackColor = Color.FromArgb(238, 238, 230);
            miscColor = Color.White;
            allItems = new NavigationItems[] { NavigationItems.Tasks, NavigationItems.Processes, NavigationItems.MultiTask,
                NavigationItems.Reports, NavigationItems.Schedules, NavigationItems.Triggers };
            enabledItems = new NavigationItems[] { NavigationItems.Tasks, NavigationItems.Processes, NavigationItems.MultiTask,
                NavigationItems.Reports };
            InitializeComponent();
            // CreatePanel must come first, because SetupControls fills flowPanel and then looks up
            // bars in it by name through UpdateNavigationGroups.
            CreatePanel();
            SetupControls();
        }

        #region Internal Methods
        /// <summary>
        /// A None or Trial certificate hides the Schedules, Processes and Reports bars and their
        /// separators; any other certificate type shows them. SyncLayout then recomputes heights
        /// because the count of visible bars may have changed.
        /// </summary>
        public void UpdateNavigationGroups(Routines.CertificateTypes Cert)
        {
            this.SuspendLayout();
            // These strings must equal the bar names set in DefineBarForFlowLayout; the separators
            // are found by the same name with "Seperator" appended.
            string[] enableItems = new string[] { NavigationItems.Schedules.ToString(), NavigationItems.Processes.ToString(), NavigationItems.Reports.ToString() };
            if (Cert == Routines.CertificateTypes.None || Cert == Routines.CertificateTypes.Trial)
            {
                EnableOrDisableNavigationItemsForDesigner(enableItems, false);
            }
            else
            {
                EnableOrDisableNavigationItemsForDesigner(enableItems, true);
            }
            SyncLayout();
            this.ResumeLayout();
        }

        /// <summary>
        /// Expands Tasks and collapses every other bar, resizes the stack, then raises
        /// OnGroupClicked(Tasks) on a new thread.
        /// </summary>
        public void SetDefaultSelection()
        {
            this.SuspendLayout();
            SetSelected(NavigationItems.Tasks);
            SyncLayout();
            ExecuteAction(NavigationItems.Tasks);
            this.ResumeLayout();
        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// flowPanel sits 2 px from the left and 3 px from the top, is sized to this panel minus
        /// those offsets, and is anchored on all sides so it follows this panel. This panel itself
        /// fills its parent.
        /// </summary>
        private void CreatePanel()
        {
            flowPanel = new FlowLayoutPanel();
            flowPanel.Margin = new Padding(0);
            flowPanel.Padding = new Padding(0);
            flowPanel.BackColor = miscColor;
            flowPanel.WrapContents = true;
            // Controls stack top to bottom; WrapContents lets them continue in a new column if
            // they exceed the panel's height.
            flowPanel.FlowDirection = FlowDirection.TopDown;
            flowPanel.Location = new Point(controlSpacing, 3);
            flowPanel.Size =
                new Size(this.Size.Width - controlSpacing, this.Size.Height - 3);
            flowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(flowPanel);
            this.Dock = DockStyle.Fill;
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Rebuilds the whole stack. MultiTask is added only when Routines.MTPCount is above 1, and
        /// every bar is immediately followed by its separator. Certificate visibility is applied
        /// only after all bars exist, because the name lookups find nothing before that.
        /// </summary>
        private void SetupControls()
        {
            this.SuspendLayout();
            flowPanel.Controls.Clear();

            foreach (NavigationItems item in allItems)
            {
                if (item != NavigationItems.MultiTask ||
                    Routines.MTPCount > 1)
                {
                    flowPanel.Controls.Add(DefineBarForFlowLayout(item));
                    flowPanel.Controls.Add(AddSeperator(item));
                }
            }
            this.UpdateNavigationGroups(Routines.GetCertificateType());
            this.ResumeLayout();
        }

        /// <summary>
        /// The bar is named after the item so that later name lookups find it. It is made 10 px
        /// wider than this panel and starts at the collapsed height.
        /// </summary>
        private NavBarControl DefineBarForFlowLayout(NavigationItems item)
        {
            NavBarControl navBar;

            #region navBar definition

            navBar = new NavBarControl();

            // The background is painted by nav_CustomPaintBackground instead of the look-and-feel
            // default.
            navBar.CustomDrawBackground +=
                new CustomDrawObjectEventHandler(nav_CustomPaintBackground);

            navBar.HotTrackedGroupCursor = Cursors.Hand;
            navBar.Name = item.ToString();
            navBar.Width = this.Width + 10;
            navBar.Height = itemHeight;
            navBar.LookAndFeel.UseDefaultLookAndFeel = false;
            navBar.LookAndFeel.UseWindowsXPTheme = true;
            navBar.LookAndFeel.SetFlatStyle();
            navBar.Appearance.Background.Image = null;

            #endregion navBar definition

            #region style and events

            navBar.Padding = new Padding(0);
            navBar.Margin = new Padding(0);
            navBar.Appearance.Background.BackColor = navigationBarBackColor;
            navBar.Appearance.GroupBackground.BackColor2 = navigationBarBackColor;

            navBar.ExplorerBarShowGroupButtons = false;

            // All bars share this handler; the sender tells which bar was clicked.
            navBar.MouseUp += new MouseEventHandler(myNavBar_MouseUp);
            #endregion style and events

            #region Group

            // Each bar holds exactly one group. SyncLayout and SetSelected rely on this when they
            // read Groups[0].
            navBar.Groups.Add(CreateGroup(navBar, item));

            #endregion Group

            return navBar;
        }

        /// <summary>
        /// Fill and outline use the same colour, so the bar shows as a plain rounded shape with no
        /// visible border.
        /// </summary>
        void nav_CustomPaintBackground(object sender, CustomDrawObjectEventArgs e)
        {
            using (SolidBrush penBrush = new SolidBrush(navigationBarBackColor))
            using (Pen pen = new Pen(penBrush))
            {
                DrawRoundRectRegion
                    (
                    e.Graphics,
                    e.RealBounds,
                    10,
                    pen
                    );
            }
            // Handled stops the control from drawing its own background over this one.
            e.Handled = true;
        }

        /// <summary>
        /// The radius argument is used as the size of each arc's bounding box, so it acts as a
        /// diameter. Example: radius 10 on (0,0,100,30) puts arcs in 10x10 boxes at (0,0), (90,0),
        /// (90,20) and (0,20), giving 5 px corners. The closing line runs from (0,20) up to (0,5).
        /// A radius of 0 draws a plain rectangle.
        /// </summary>
        private void DrawRoundRectRegion(Graphics graphics, Rectangle rectangle, int radius, Pen borderPen)
        {
            SolidBrush brush = new SolidBrush(navigationBarBackColor);
            int cornerDiameter = radius;
            if (cornerDiameter != 0)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddArc(rectangle.X, rectangle.Y, cornerDiameter, cornerDiameter, 180, 90);
                path.AddArc(rectangle.X + rectangle.Width - cornerDiameter, rectangle.Y, cornerDiameter,
                    cornerDiameter, 270, 90);
                path.AddArc(rectangle.X + rectangle.Width - cornerDiameter, rectangle.Y
                    + rectangle.Height - cornerDiameter, cornerDiameter, cornerDiameter, 0, 90);
                path.AddArc(rectangle.X, rectangle.Y + rectangle.Height - cornerDiameter,
                    cornerDiameter, cornerDiameter, 90, 90);
                path.AddLine(rectangle.X, rectangle.Y + rectangle.Height - cornerDiameter,
                    rectangle.X, rectangle.Y + cornerDiameter / 2);
                // Converts the arcs to line segments so the fill and the outline use the same
                // polygon.
                path.Flatten();
                graphics.FillPath(brush, path);
                graphics.DrawPath(borderPen, path);
                path.Dispose();
            }
            else
            {
                graphics.FillRectangle(brush, rectangle);
                graphics.DrawRectangle(borderPen, rectangle);
            }
            brush.Dispose();
        }

        /// <summary>
        /// The group comes from NavigationItem.ItemFactory. Only groups with a ControlContainer are
        /// treated as tree groups: the container is added to the bar, tree clicks are wired up and
        /// the menu is copied. Such groups must implement INavigationItemWithTree or the cast
        /// throws. Tasks starts expanded, which makes it the bar SyncLayout keeps open.
        /// </summary>
        private NavBarGroup CreateGroup(NavBarControl navBar, NavigationItems item)
        {
            NavBarGroup group = (NavBarGroup)(NavigationItem.ItemFactory.Create(item));
             if(group.ControlContainer!=null)
             {
               navBar.Controls.Add(group.ControlContainer);
               INavigationItemWithTree temp = (INavigationItemWithTree)group;
               temp.OnTreeItemClicked +=
                   new OnItemClickedHandler(BubbleUpTreeViewItemMouseUp);
               // At construction time no menu has been assigned yet; later menus reach the trees
               // through InitializeContextMenu.
               temp.TreeContextMenu = this.TreeContextMenu;
               if(item == NavigationItems.Tasks)
               {
                   group.Expanded = true;
               }
             }
             
            return group;
        }

        private Panel AddSeperator(NavigationItems item)
        {
            Panel seperator = new Panel();
            // This name, spelling included, is what EnableOrDisableNavigationItemsForDesigner
            // looks up.
            seperator.Name = item.ToString() + "Seperator";
            seperator.Height = controlSpacing;
            seperator.Width = this.Width;
            seperator.BackColor = miscColor;

            return seperator;
        }

        /// <summary>
        /// Layout stays suspended on both panels while the selection and the heights change, so the
        /// controls are laid out once. The finally block resumes layout even if a step throws.
        /// base.OnMouseUp then raises this panel's MouseUp with the bar-relative coordinates in e.
        /// </summary>
        private void myNavBar_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.SuspendLayout();
                flowPanel.SuspendLayout();
                OnNavBar_SelectedLinkChanged(sender, e);
                SyncLayout();
            }
            finally
            {
                flowPanel.ResumeLayout();
                this.ResumeLayout();
            }
            base.OnMouseUp(e);
        }
        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// Reloads the trees of expanded groups and returns this panel as the control to host.
        /// </summary>
        public System.Windows.Forms.Control CreateBar()
        {
            Refresh();
            return this;
        }

        /// <summary>
        /// Rerunning SyncLayout makes the expanded bar fill the new height.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e){
            base.OnSizeChanged(e);
            SyncLayout();
        }

        /// <summary>
        /// Makes one pass over the stack. It sums 33 px per visible bar and height+3 per other
        /// visible control. The first bar in order whose group is expanded is kept; every later bar
        /// is collapsed to itemHeight. Example: 4 visible bars and 4 visible separators give 4*33 +
        /// 4*5 = 152, minus 2 = 150. In a 400 px panel, a filling bar then gets a client height of
        /// 250 and a total height of 280.
        /// </summary>
        private void SyncLayout()
        {
            NavBarControl expandedControl = null;
            int heightOfAllItems = 0;
            int itemSpacing = 3;
            foreach (Control control in flowPanel.Controls)
            {
                if (control.GetType().Equals((typeof(NavBarControl))))
                {
                    NavBarControl navBar = (NavBarControl)control;
                    if (navBar.Visible)
                    {
                        heightOfAllItems += itemHeight + itemSpacing;
                    }
                    if (navBar.Groups[0].Expanded == true && expandedControl == null)
                    {
                        expandedControl = navBar;
                    }
                    else
                    {
                        navBar.Groups[0].Expanded = false;
                        navBar.Groups[0].GroupClientHeight = itemHeight;
                        navBar.Height = itemHeight;
                    }
                }
                else if (control.Visible == true)
                {
                    heightOfAllItems += control.Height + itemSpacing;
                }
            }
            heightOfAllItems = heightOfAllItems - controlSpacing;

            if (expandedControl != null)
            {
                // For items in enabledItems, GetTreeHeight decides the height: a result of -1
                // means fill the remaining space. Otherwise the bar takes that fixed height: 180
                // gives a client height of 150 and a bar height of 180. Schedules and Triggers
                // always fill.
                if (IsDefaultItem(expandedControl.Name))
                {
                    int treeHeight = GetTreeHeight(expandedControl.Groups[0].ControlContainer);
                    if (treeHeight <= 0)
                    {
                        expandedControl.Groups[0].GroupClientHeight = this.Height - heightOfAllItems;
                        expandedControl.Height = expandedControl.Groups[0].GroupClientHeight + itemHeight;
                    }
                    else
                    {
                        expandedControl.Groups[0].GroupClientHeight = treeHeight - itemHeight;
                        expandedControl.Height = treeHeight;
                    }
                }
                else
                {
                    expandedControl.Groups[0].GroupClientHeight = this.Height - heightOfAllItems;
                    expandedControl.Height = expandedControl.Groups[0].GroupClientHeight + itemHeight;
                }
            }
        }

        /// <summary>
        /// Returns -1 when an AAETreeView's first root node has more than five children, which
        /// tells SyncLayout to fill the space. Otherwise it returns 30 * 6 = 180 px, based on
        /// allItems and not on how many bars are visible.
        /// </summary>
        private int GetTreeHeight(NavBarGroupControlContainer group)
        {
            foreach (Control control in group.Controls)
            {
                if (control.GetType().Equals((typeof(AAETreeView.AAETreeView))))
                {
                    AAETreeView.AAETreeView view = (AAETreeView.AAETreeView)control;
                    if (view.Nodes.Count > 0 && view.Nodes[0].Nodes.Count > 5)
                        return -1;
                }
            }
            return itemHeight * allItems.Length;
        }

        /// <summary>
        /// Returns the selected node of the first AAETreeView in the container, or null when there
        /// is no such tree.
        /// </summary>
        private TreeNode GetSelectedNode(NavBarGroupControlContainer group)
        {
            foreach (Control control in group.Controls)
            {
                if (control.GetType().Equals((typeof(AAETreeView.AAETreeView))))
                {
                    AAETreeView.AAETreeView view = (AAETreeView.AAETreeView)control;
                    if (view != null)
                    {
                        return view.SelectedNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Compares exactly and case-sensitively against the enum names in enabledItems.
        /// </summary>
        private bool IsDefaultItem(string itemName)
        {
            foreach (NavigationItems item in enabledItems)
            {
                if (itemName.Equals(item.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clicks that hit no group are ignored. The group name is parsed as a NavigationItems
        /// value, so group names must equal enum names. A name that fails to parse, or any other
        /// exception here, ends in a message box showing the exception text.
        /// </summary>
        private void OnNavBar_SelectedLinkChanged(object sender, MouseEventArgs e)
        {
            try
            {
                NavBarControl navBarControl = (NavBarControl)sender;
                NavBarHitInfo navBarHit = navBarControl.CalcHitInfo(e.Location);
                if (navBarHit.Group == null)
                {
                    return;
                }
                NavigationItems clickedItem =
                    (NavigationItems)Enum.Parse
                    (
                    typeof(NavigationItems),
                    navBarHit.Group.Name
                    );

                // These items raise OnGroupClicked without changing which bar is expanded.
                if (clickedItem == NavigationItems.Repository ||
                    clickedItem == NavigationItems.Schedules ||
                    clickedItem == NavigationItems.Triggers)
                {
                    ExecuteAction(clickedItem);
                    return;
                }
                SetSelected(clickedItem);
                ExecuteAction(clickedItem);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Expands the bar whose group name matches and collapses the others. For a tree group that
        /// already has a selected node and a listener, OnItemClicked is raised again for that node
        /// on a new thread. Otherwise the group's root node is selected.
        /// </summary>
        private void SetSelected(NavigationItems clickedItem)
        {
            for (int i = 0; i < flowPanel.Controls.Count; i++)
            {
                if (flowPanel.Controls[i].GetType().Equals((typeof(NavBarControl))))
                {
                    NavBarControl control = (NavBarControl)flowPanel.Controls[i];
                    if (!control.Groups[0].Name.Equals(clickedItem.ToString()))
                        control.Groups[0].Expanded = false;
                    else
                    {
                        control.Groups[0].Expanded = true;
                        if (control.Groups[0].ControlContainer != null)
                        {
                            INavigationItemWithTree item = (INavigationItemWithTree)control.Groups[0];
                            TreeNode node = item.GetSelectedNode();
                            if (node != null && OnItemClicked != null)
                            {
                                Thread thread = new System.Threading.Thread(() => this.OnItemClicked(this, node));
                                thread.Start();
                            }
                            else
                            {
                                item.SelectRootNode();
                            }
                        }

                    }
                }
            }

        }

        /// <summary>
        /// The parameter hides the field of the same name, so the field plays no part here. Names
        /// that match no control are skipped.
        /// </summary>
        private void EnableOrDisableNavigationItemsForDesigner(string[] enabledItems, bool visible)
        {
            foreach (string item in enabledItems)
            {
                try
                {
                    // The string indexer of a control collection returns null when no control has
                    // that name.
                    Control control = flowPanel.Controls[item];
                    if (control != null)
                        control.Visible = visible;
                    Control control2 = flowPanel.Controls[item + "Seperator"];
                    if (control2 != null)
                        control2.Visible = visible;
                }
                catch
                {
                    //Ignore error
                }
            }

        }

        /// <summary>
        /// Starts a new thread for each call, and nothing waits for it. Nothing is raised when
        /// there are no subscribers.
        /// </summary>
        private void ExecuteAction(NavigationItems clickedItem)
        {
            Thread thread;
            if (OnGroupClicked != null)
            {
                thread = new System.Threading.Thread(() => this.OnGroupClicked(clickedItem));
                thread.Start();
            }
        }

        /// <summary>
        /// Forwards the tree click synchronously on the calling thread and keeps the tree's sender.
        /// </summary>
        private void BubbleUpTreeViewItemMouseUp(object sender, TreeNode node)
        {
            if (OnItemClicked != null)
            {
                OnItemClicked(sender, node);
            }
        }

        /// <summary>
        /// Maps the node to an item. Visible bars before the match are collapsed; the match is
        /// expanded and asked to select the node. Bars after the match are left alone until
        /// SyncLayout collapses them. Returns false when no visible bar matches, for example
        /// Processes when it is hidden under a Trial certificate.
        /// </summary>
        public bool SetSelectedNode(TreeNode node)
        {
            bool success = false;
            NavigationItems clickedItem = GetClickedItem(node);
            foreach (Control control in flowPanel.Controls)
            {
                if (control.Visible && control.GetType().Equals((typeof(NavBarControl))))
                {
                    NavBarControl navBar = (NavBarControl)control;
                    if (navBar.Name.ToLower().Equals(clickedItem.ToString().ToLower()))
                    {
                        ExpandNavBar(navBar);
                        success = SetSelected(node, navBar.Groups[0]);
                        break;
                    }
                    else
                    {
                        CollapseNavBar(navBar);
                    }
                }
            }
            SyncLayout();
            return success;
        }

        private void ExpandNavBar(NavBarControl navBarControl)
        {
            foreach (NavBarGroup grp in navBarControl.Groups)
            {
                grp.Expanded = true;
            }
        }

        private void CollapseNavBar(NavBarControl navBarControl)
        {
            foreach (NavBarGroup grp in navBarControl.Groups)
            {
                grp.Expanded = false;
            }
        }

        /// <summary>
        /// Checks node.Tag against the application path plus "Bots\"; a null Tag throws. The rest
        /// of the path is compared case-insensitively: taskbots, mtpbots and schedules map to
        /// Tasks, processbots to Processes, reports to Reports and combined to MultiTask. Example:
        /// "&lt;app&gt;Bots\ProcessBots\x" gives Processes. Any other tag gives Tasks.
        /// </summary>
        private NavigationItems GetClickedItem(TreeNode node)
        {
            string tag = node.Tag.ToString();
            string appPath = Routines.GetApplicationPath() + "Bots" + "\\";
            if (tag.StartsWith(appPath))
            {
                string projLocation = tag.Substring(appPath.Length);
                if (projLocation.ToLower().StartsWith("taskbots".ToLower()))
                {
                    return NavigationItems.Tasks;
                }
                else if (projLocation.ToLower().StartsWith("mtpbots".ToLower()))
                {
                    return NavigationItems.Tasks;
                }
                else if (projLocation.ToLower().StartsWith("processbots".ToLower()))
                {
                    return NavigationItems.Processes;
                }
                else if (projLocation.ToLower().StartsWith("schedules".ToLower()))
                {
                    return NavigationItems.Tasks;
                }
                else if (projLocation.ToLower().StartsWith("reports".ToLower()))
                {
                    return NavigationItems.Reports;
                }
                else if (projLocation.ToLower().StartsWith("Combined".ToLower()))
                {
                    return NavigationItems.MultiTask;
                }
            }
            return NavigationItems.Tasks;
        }

        /// <summary>
        /// The group must implement INavigationItemWithTree; the result is that group's own success
        /// flag.
        /// </summary>
        private bool SetSelected(TreeNode node, NavBarGroup item)
        {
            INavigationItemWithTree i = (INavigationItemWithTree)item;
            return i.SetSelectedNode(node);
        }

        /// <summary>
        /// Reloads a tree only when its group is expanded and the first control in its container is
        /// an AAETreeView, so collapsed trees keep their old contents. This method hides
        /// Control.Refresh, so a call through a Control reference reaches the base method instead.
        /// </summary>
        public void Refresh()
        {
            foreach (Control control in flowPanel.Controls)
            {
                if (control.GetType().Equals((typeof(NavBarControl))))
                {
                    NavBarControl navBar = (NavBarControl)control;
                    foreach (NavBarGroup grp in navBar.Groups)
                    {
                        if (grp.ControlContainer != null &&
                            grp.ControlContainer.Controls.Count > 0 &&
                            grp.Expanded &&
                            grp.ControlContainer.Controls[0].GetType().Equals((typeof(AAETreeView.AAETreeView))))
                            ((AAETreeView.AAETreeView)grp.ControlContainer.Controls[0]).FillTreeView();
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the first control of each container, whether the group is expanded or not.
        /// </summary>
        private void InitializeContextMenu(ContextMenuStrip contextMenu)
        {
            foreach (Control control in flowPanel.Controls)
            {
                if (control.GetType().Equals((typeof(NavBarControl))))
                {
                    NavBarControl navBar = (NavBarControl)control;
                    foreach (NavBarGroup grp in navBar.Groups)
                    {
                        if (grp.ControlContainer != null &&
                            grp.ControlContainer.Controls.Count > 0 &&
                            grp.ControlContainer.Controls[0].GetType().Equals((typeof(AAETreeView.AAETreeView))))
                            ((AAETreeView.AAETreeView)grp.ControlContainer.Controls[0]).ContextMenuStrip = contextMenu;
                    }
                }
            }
        }
        #endregion Public Methods

        #region IDisposable Members

        /// <summary>
        /// Releases the container created in InitializeComponent; the base call disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
