/*
 * Defines the ControlRoom navigation item, a GenericItem that uses the settings images as icons
 * and "ControlRoom" as its title.
 */
using System.Drawing;
using Automation.Common;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    public class ControlRoom : GenericItem
    {
        public override Image InactiveIcon
        {
            // Each access calls Routines.GetImage again, and nothing is cached here.
            get { return Routines.GetImage("AAOneNavBarGroup.Images.settings.png"); }
        }

       
        public override Image ActiveIcon
        {
            get { return Routines.GetImage("AAOneNavBarGroup.Images.settings_a.png"); }
        }
        #region Constructor
        public ControlRoom(string Name) : base(Name)
        {
            iniItem();
        } 
        #endregion

        #region Configuration Methods
        private void iniItem()
        {
            // The colour and font take effect only because the matching Use options are switched
            // on.
            Appearance.ForeColor = InactiveColor;
            Appearance.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseTextOptions = true;
            // Title is set after the appearance. It is upper-cased only if ShowTitleInUpperCase is
            // already on.
            this.Title = "ControlRoom";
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
