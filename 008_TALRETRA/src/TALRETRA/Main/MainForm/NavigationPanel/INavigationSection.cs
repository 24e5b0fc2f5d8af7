/*
 * Declares the contract for a sizable navigation section that builds its control, selects tree
 * nodes and reports group, item and active-group changes, plus the list of navigation items.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraNavBar;


namespace TALRETRA.Main.MainForm.NavigationPanel
{
    public interface INavigationSection
    {
        string Name { get; set; }

        Size MinSize { get; set; }
        Size MaxSize { get; set; }
        Size DefaultSize { get; set; }

        int Width { get; set; }
        float HeightPercentage { get; set; }


        Control CreateSection();
        bool SetSelectedNode(TreeNode SelectedNoe);

        event OnGroupClickedHandler OnGroupClicked;
        event OnItemClickedHandler OnItemClicked;

        event OnActiveGroupChangedHandler OnActiveGroupChanged;

    }

    /// <summary>
    /// Values are implicit, from Tasks = 0 to AppDNA = 11.
    /// </summary>
    public enum NavigationItems
    {
        Tasks,
        Processes,
        ControlRoom,
        Cumulus,
        Documents,
        MultiTask,
        ProcessInVision,
        Reports,
        Repository,
        Schedules,
        Triggers,
        AppDNA
    }
}
