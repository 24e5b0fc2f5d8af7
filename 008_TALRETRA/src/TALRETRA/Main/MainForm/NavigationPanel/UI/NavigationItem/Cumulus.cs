/*
 * Defines the Cumulus navigation item, a GenericItem that uses the cumulus images as icons and
 * "Cumulus" as its title.
 */
using System.Drawing;
using Automation.Common;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    public class Cumulus : GenericItem
    {
        public override Image InactiveIcon
        {
            // Each access calls Routines.GetImage again, and nothing is cached here.
            get { return Routines.GetImage("AAOneNavBarGroup.Images.cumulus.png"); }
        }


        public override Image ActiveIcon
        {
            get { return Routines.GetImage("AAOneNavBarGroup.Images.cumulus_a.png"); }
        }
        #region Constructor
        public Cumulus(string Name) : base(Name)
        {
            configureItem();
        } 
        #endregion

        #region Configuration Methods
        private void configureItem()
        {
            // Title is upper-cased only if ShowTitleInUpperCase is already on, which would give
            // CUMULUS.
            this.Title = "Cumulus";
            // The colour and font take effect only because the matching Use options are switched
            // on.
            Appearance.ForeColor = InactiveColor;
            Appearance.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseTextOptions = true;
            // The icon is set only if ShowHeaderIcon is on during construction.
            if (ShowHeaderIcon)
            {
                SmallImage = InactiveIcon;
            }
        } 
        #endregion

        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        private Color _TreeviewForeColor;
        public override Color TreeViewForeColor
        {
            get
            {
                return _TreeviewForeColor;
            }
            set
            {
                _TreeviewForeColor = value;
            }
        }
    }
}
