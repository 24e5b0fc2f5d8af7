using System.Windows.Forms;
using System.Drawing;

namespace TALRETRA.Main.MainForm.NavigationPanel
{
    public interface INavigationBar
    {
        ContextMenuStrip TreeContextMenu { get; set; }

        Control CreateBar();
        bool SetSelectedNode(TreeNode SelectedNoe);
        void Refresh();

        event OnGroupClickedHandler OnGroupClicked;
        event OnItemClickedHandler OnItemClicked;
    }

    /// <summary>
    /// Navigation Item
    /// </summary>
    public interface INavigationItem
    {
        /// <summary>
        /// Title
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Item Back Color
        /// </summary>
        Color ItemBackColor { get; set; }

        /// <summary>
        /// In Active Icon
        /// </summary>
        Image InactiveIcon { get; }

        /// <summary>
        /// Active Icon
        /// </summary>
        Image ActiveIcon { get; }

        /// <summary>
        /// In Active Color
        /// </summary>
        Color InactiveColor { get; set; }

        /// <summary>
        /// Act Color
        /// </summary>
        Color ActiveColor { get; set; }

        /// <summary>
        /// Tree View Fore Color
        /// </summary>
        Color TreeViewForeColor { get; set; }

        /// <summary>
        /// Show Header Icon
        /// </summary>
        bool ShowHeaderIcon { get; set; }

        /// <summary>
        /// Header Font
        /// </summary>
        Font HeaderFont { get; set; }

        /// <summary>
        /// Show Title In Upper Case
        /// </summary>
        bool ShowTitleInUpperCase { get; set; }

        /// <summary>
        /// Is currently active
        /// </summary>
        bool IsActive { get; }

        /// <summary>
        /// Activate
        /// </summary>
        void Activate();

        /// <summary>
        /// In Activate
        /// </summary>
        void InActivate();

        /// <summary>
        /// Refresh
        /// </summary>
        void Refresh();
    }

    /// <summary>
    /// Navigation Item With Tree
    /// </summary>
    public interface INavigationItemWithTree : INavigationItem
    {
        /// <summary>
        /// Tree Context Menu Strip
        /// </summary>
        ContextMenuStrip TreeContextMenu { get; set; }

        /// <summary>
        /// On Item Clicked
        /// </summary>
        event OnItemClickedHandler OnTreeItemClicked;

        /// <summary>
        /// Set Selected Node
        /// </summary>
        bool SetSelectedNode(TreeNode node);

        /// <summary>
        /// Get Selected Node
        /// </summary>
        TreeNode GetSelectedNode();

        /// <summary>
        /// Select Root Node
        /// </summary>
        void SelectRootNode();
    }
}
