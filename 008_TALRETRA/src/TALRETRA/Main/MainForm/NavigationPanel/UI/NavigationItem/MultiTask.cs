/*
 * Builds the multi-task group of the navigation bar: a tree read from the multi-task property-list
 * file under the application path, placed inside a padded group container and wired to the base
 * class's handlers. Subscribers to OnTreeItemClicked receive every selection, Delete press and
 * right click that the base class routes through RaiseItemClickedEvent. Header styling starts
 * neutral here and is completed by ItemFactory after construction.
 */
using System.Drawing;
using TALRETRA.Main.MainForm.NavigationPanel.UI.AAETreeView;
 
 
 
using Automation.Common;
using DevExpress.XtraNavBar;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    public class MultiTask : GenericItemWithTree
    {

        #region Events
        /// <summary>
        /// Holds the subscribed handlers; it stays null while no one is listening, which
        /// RaiseItemClickedEvent checks for.
        /// </summary>
        private event OnItemClickedHandler _customEvent;
        #endregion
        #region Public Properties
        public override event OnItemClickedHandler OnTreeItemClicked
        {
            add
            {
                // Compare-and-swap loop: the new combined delegate is written only if no other
                // thread replaced the field since it was read; otherwise the loop retries with the
                // value CompareExchange returned.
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
                // Mirrors add using delegate removal, and retries the same way.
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
                return Routines.GetImage("MultiTask.png");
            }
        }

        public override Image ActiveIcon
        {
            get
            {
                return Routines.GetImage("MultiTask_Active.png");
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
                // Forwards the colour to the tree; this works only once the constructor has
                // created _tree.
                _tree.ForeColor = value;
            }
        }
        #endregion

        #region Constructor
        public MultiTask(string Name): base(Name)
        {
            _treeViewForeColor = Color.Black;
            var appPath = Routines.GetApplicationPath();
            // The tree is created before initTask because that method sizes the container from it
            // and hooks its events.
            _tree = new AAETreeView.AAETreeView(appPath + AAConstants.MULTITASK_PLIST, ActiveColor);
            initTask();
        }
        #endregion

        #region Private Methods
        private void initTask()
        {
            Appearance.ForeColor = InactiveColor;
            Appearance.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular);
            Appearance.Options.UseForeColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseTextOptions = true;
            // The title is upper-cased only if ShowTitleInUpperCase is already on; the factory
            // turns the flag on later, which re-cases it then.
            Title = AAConstants.NAV_ITEM_MULTITASKS;
            if (ShowHeaderIcon)
                SmallImage = InactiveIcon;
            //group content control container
            ControlContainer = new NavBarGroupControlContainer();
            // Layout is suspended while the container is sized and filled, so it is computed once
            // on ResumeLayout.
            ControlContainer.SuspendLayout();
            ControlContainer.ClientSize = _tree.Size;
            AddPadding();
            ControlContainer.Controls.Add(_tree);
            _tree.BringToFront();
            ControlContainer.ResumeLayout();
            HookTreeEvents();
            // Requires at least one root node, because Nodes[0] throws on an empty tree. Since
            // this follows HookTreeEvents, the selection can reach the base AfterSelect handler,
            // but no subscriber is attached during construction.
            _tree.SelectedNode = _tree.Nodes[0];
        }
        #endregion

        #region Public Method

        /// <summary>
        /// The sender identifies what triggered the call: null for a selection or activation, and
        /// Keys.Delete or MouseButtons.Right from the key and click handlers.
        /// </summary>
        public override void RaiseItemClickedEvent(object sender,System.Windows.Forms.TreeNode node)
        {
            if(_customEvent!=null)
                _customEvent(sender, node);
        }

        #endregion
    }
}
