/*
 * Defines the Process-in-Vision navigation group, which sets up only its header: title, font,
 * appearance options and the icon pair. It derives from GenericItem rather than the tree-based
 * base, and its TreeViewForeColor only records the value ItemFactory assigns.
 */
using System.Drawing;

using Automation.Common;




namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    public class ProcessInVision : GenericItem
    
    {
        #region Public Properties
        public override Image InactiveIcon
        {
            get
            {
                return Routines.GetImage("Process_In_Vision.png");
            }
        }

        public override Image ActiveIcon
        {
            get
            {
                return Routines.GetImage("Process_In_Vision_Active.png");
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
                // The value is only stored; in this class, nothing but the getter reads it.
                _treeViewForeColor = value; 
            }
        }
        #endregion

        #region Constructor
        public ProcessInVision(string Name)
            : base(Name)
        {
            Setup();
        }

        #endregion
         
        /// <summary>
        /// The header icon is applied here only if ShowHeaderIcon is already true. For items styled
        /// by ItemFactory, the MyBot branch sets the inactive icon after construction.
        /// </summary>
        private void Setup()
        {
            this.Appearance.ForeColor = InactiveColor;
            this.Appearance.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Regular);
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseTextOptions = true;
            Title = AAConstants.NAV_ITEM_PIV;
            if (ShowHeaderIcon)
                SmallImage = InactiveIcon;
        }
    }
}
