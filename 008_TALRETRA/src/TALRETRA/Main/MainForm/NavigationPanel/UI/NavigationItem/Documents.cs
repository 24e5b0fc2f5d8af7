/*
 * Builds the Documents entry of a DevExpress navigation bar: a collapsible group whose body is a
 * tree loaded from a property-list file under the application path. The constructor creates the
 * tree, styles the header, wraps the tree in a group container with a padding strip and wires the
 * base class's tree handlers. Those handlers forward selections, right clicks and Delete presses
 * to subscribers of OnTreeItemClicked through RaiseItemClickedEvent. Colours, fonts and icon
 * visibility are applied afterwards by ItemFactory, so TreeViewForeColor relies on the tree
 * already existing.
 */
using System;
using System.Drawing;
using TALRETRA.Main.MainForm.NavigationPanel.UI.AAETreeView;
 
 
 
using Automation.Common;
using DevExpress.XtraNavBar;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    public class Documents : GenericItemWithTree
    {

        #region Events
        /// <summary>
        /// Backing delegate for OnTreeItemClicked; it is null until the first handler is added and
        /// again after the last one is removed.
        /// </summary>
        private event OnItemClickedHandler _customEvent;
        #endregion

        #region Public Properties

        public override event OnItemClickedHandler OnTreeItemClicked
        {
            add
            {
                // Lock-free add: read the current delegate, build the combined one, and swap it in
                // only if the field still holds what was read. If another thread changed it in
                // between, CompareExchange returns the newer value and the loop retries with it.
                OnItemClickedHandler handler = _customEvent;
                OnItemClickedHandler exchangedHandler;
                do
                {
                    exchangedHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref _customEvent, exchangedHandler + value, exchangedHandler);
                } while (handler != exchangedHandler);
            }
            remove
            {
                // Same retry loop as add, using delegate removal; removing a handler that was
                // never added leaves the list unchanged.
                OnItemClickedHandler handler = _customEvent;
                OnItemClickedHandler exchangedHandler;
                do
                {
                    exchangedHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref _customEvent, exchangedHandler - value, exchangedHandler);
                } while (handler != exchangedHandler);
            }
        }

        public override Image InactiveIcon
        {
            get
            {
                return Routines.GetImage("Documents.png");
            }
        }

        public override Image ActiveIcon
        {
            get
            {
                return Routines.GetImage("Documents_Active.png");
            }
        }
        private Color _treeViewForeColor;
        public override Color TreeViewForeColor
        {
            get
            {
                return _treeViewForeColor;
            }
            set
            {
                _treeViewForeColor = value;
                // Pushed straight to the tree so the factory's later styling recolours the node
                // text; this needs _tree, which the constructor sets before any caller can reach
                // the setter.
                _tree.ForeColor = value;
            }
        }
        #endregion
         
        #region Constructor
        public Documents(String Name) : base(Name)
        {
            _treeViewForeColor = Color.Black;
            var appPath = Routines.GetApplicationPath();
            // The tree must exist before InitDocuments, which sizes the container from it and
            // hooks its events.
            _tree = new AAETreeView.AAETreeView(appPath + AAConstants.DOCUMENTS_PLIST,ActiveColor);
            InitDocuments();
        }
        #endregion
        #region Public Members
        /// <summary>
        /// Declared with new, so it runs only when called through a Documents reference; a call
        /// through a GenericItemWithTree reference goes straight to the base Activate.
        /// </summary>
        public new void Activate()
        {
            _isActive = true;
            base.Activate();
            //if the none selected then select the first node 
            if (_tree.SelectedNode == null)
                _tree.SelectedNode = _tree.Nodes[0];
            

        }
        #endregion

        #region Private Members
        private void InitDocuments()
        {
            this.Title = AAConstants.NAV_ITEM_DOCUMENTS;
            this.Appearance.ForeColor = InactiveColor;
            this.Appearance.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular);
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseTextOptions = true;
            if (ShowHeaderIcon)
                SmallImage = InactiveIcon;

            //group content control container
            ControlContainer = new NavBarGroupControlContainer();
            // Layout is held while the container is sized to the tree and the padding strip and
            // tree are added, then applied once.
            ControlContainer.SuspendLayout();
            ControlContainer.ClientSize = _tree.Size;
            // The padding is added before the tree; BringToFront then moves the tree to the front
            // of the container's z-order.
            AddPadding();
            ControlContainer.Controls.Add(_tree);
            _tree.BringToFront();
            ControlContainer.ResumeLayout();
            HookTreeEvents();
            // Assumes the loaded tree has at least one root node, because Nodes[0] throws on an
            // empty collection. The selection is made after HookTreeEvents, so it can pass through
            // the base AfterSelect handler, but no subscriber can be attached yet during
            // construction.
            _tree.SelectedNode = _tree.Nodes[0];
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Invokes subscribers directly. The sender tells them what caused the call: null for a
        /// selection or activation, Keys.Delete for the Delete key, and MouseButtons.Right for a
        /// right click.
        /// </summary>
        public override void RaiseItemClickedEvent(object sender,System.Windows.Forms.TreeNode node)
        {
            if(_customEvent!=null)
                _customEvent(sender, node);
        }

        #endregion
    }
}
