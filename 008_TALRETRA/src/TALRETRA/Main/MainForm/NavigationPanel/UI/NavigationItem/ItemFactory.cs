/*
 * Turns a NavigationItems value into its navigation-bar group and then styles it for the running
 * product type. Create picks the class, passes the enum member's name as the group name, and hands
 * the result to applyFormating. That method sets colours, fonts, icon visibility and title casing
 * through INavigationItem. Styling happens only after each constructor has built its tree, so
 * setters such as TreeViewForeColor can reach the tree.
 */
using System.Drawing;
using Automation.Common;
using DevExpress.XtraNavBar;
namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    public class ItemFactory
    {
        #region Public Methods

        /// <summary>
        /// Example: NavigationItems.Documents builds Documents("Documents"), AppDNA maps to
        /// Adaptors, and Tasks maps to Task. A value with no case here yields null.
        /// </summary>
        public static INavigationItem Create(NavigationItems getItemType)
        {
            INavigationItem item = null;
            switch (getItemType)
            {
                case NavigationItems.Reports:
                    item = new Reports(getItemType.ToString());
                    break;
                case NavigationItems.Tasks:
                    item = new Task(getItemType.ToString());
                    break;
                case NavigationItems.Processes:
                    item = new Processes(getItemType.ToString());
                    break;
                case NavigationItems.Schedules:
                    item = new Schedules(getItemType.ToString());
                    break;
                case NavigationItems.Triggers:
                    item = new Triggers(getItemType.ToString());
                    break;
                case NavigationItems.Repository:
                    item = new Repository(getItemType.ToString());
                    break;
                case NavigationItems.Documents:
                    item = new Documents(getItemType.ToString());
                    break;
                case NavigationItems.MultiTask:
                    item = new MultiTask(getItemType.ToString());
                    break;
                case NavigationItems.ControlRoom:
                    item = new ControlRoom(getItemType.ToString());
                    break;

                case NavigationItems.ProcessInVision:
                    item = new ProcessInVision(getItemType.ToString());
                    break;
                case NavigationItems.Cumulus:
                    item = new Cumulus(getItemType.ToString());
                    break;
                case NavigationItems.AppDNA:
                    item = new Adaptors(getItemType.ToString());
                    break;
                default:
                    item = null;
                    break;
            }
            // Formatting comes after construction, so constructor code saw unset colours and
            // ShowHeaderIcon as false.
            applyFormating(item);
            return item;
        }

        #endregion

        #region Implementation Methods

        /// <summary>
        /// Applies a style for each product type. Any other type returns without changes, leaving
        /// the items as their constructors set them.
        /// </summary>
        public static void applyFormating(INavigationItem item)
        {
            switch (Routines.GetProductType())
            {

                // Both product types share one flat style: the same dark grey for active and
                // inactive headers, so the header colour does not change on activation. They also
                // use no header icons and upper-case titles.
                case Routines.ProductTypes.Commercial:
                case Routines.ProductTypes.SmallBusiness:
                    item.ActiveColor = Color.FromArgb(51, 51, 51);
                    item.InactiveColor = Color.FromArgb(51, 51, 51);
                    item.ShowHeaderIcon = false;
                    item.HeaderFont = new Font("Segoe UI", 9F, FontStyle.Bold);
                    // Setting this re-cases the caption that the constructor already set.
                    item.ShowTitleInUpperCase = true;
                    item.ItemBackColor = Color.FromArgb(238, 238, 230);
                    item.TreeViewForeColor = Color.FromArgb(51,51,51);
                    break;
                case Routines.ProductTypes.MyBot:
                    // White headers when active, grey when inactive, with 15-pixel header icons.
                    item.ActiveColor = ColorTranslator.FromHtml("#FFFFFF");
                    item.InactiveColor = ColorTranslator.FromHtml("#ABABAB");
                    item.ShowHeaderIcon = true;
                    item.HeaderFont = new Font("Segoe UI", 10F, FontStyle.Regular);
                    ((NavBarGroup)item).Appearance.ForeColor = item.InactiveColor;
                    ((NavBarGroup)item).SmallImageSize = new Size(15, 15);
                    ((NavBarGroup)item).SmallImage = item.InactiveIcon;
                    item.TreeViewForeColor = Color.White;
                    break;
                default:
                    return;
            }
        }
        #endregion
    }
}
