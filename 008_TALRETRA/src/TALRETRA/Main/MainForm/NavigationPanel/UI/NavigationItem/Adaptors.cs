/*
 * Defines the Adaptors navigation item, a GenericItem that uses the create images as icons and
 * "Adaptors" as its title.
 */
using System.Drawing;
using Automation.Common;
using DevExpress.Utils;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    public class Adaptors : GenericItem
    {
        /// <summary>
        /// Each access calls Routines.GetImage again, and nothing is cached here.
        /// </summary>
        public override Image InactiveIcon
        {
            get { return Routines.GetImage("AAOneNavBarGroup.Images.create.png"); }
        }

       
        public override Image ActiveIcon
        {
            get {return Routines.GetImage("AAOneNavBarGroup.Images.create_a.png");}
        }

        #region Constructor
        public Adaptors(string Name) : base(Name)
        {
            // allocate important properties
            iniItem();
        }
        #endregion

        #region Configuration Methods
        private void iniItem()
        {
            // Title goes through GenericItem, so it is upper-cased only if ShowTitleInUpperCase is
            // already on.
            this.Title = "Adaptors";

            // The colour and font below take effect only because the matching Use options are
            // switched on.
            Appearance.ForeColor = InactiveColor ;
            Appearance.Font = new Font("Segoe UI", 10, FontStyle.Regular); ;
            this.Appearance.Options.UseForeColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseBackColor = true; ;
            this.Appearance.Options.UseTextOptions = true;
            // ShowHeaderIcon is read during construction, so its value at that moment decides
            // whether an initial icon is set.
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
