/*
 * Provides the base for navigation items, each a NavBarGroup nested in a group's inner bar.
 * Activate and InActivate switch the item between its active and inactive looks all at once: the
 * flag, the header colour, the header icon when ShowHeaderIcon is on, and the expanded state.
 * Subclasses supply the two icons and the tree colour. Title and ShowTitleInUpperCase together
 * decide the Caption text.
 */
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraNavBar;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI.NavigationItem
{
    public abstract class GenericItem : NavBarGroup, INavigationItem
    {
        #region Data members
        /// <summary>
        /// Only Activate and InActivate set this, and IsActive exposes it.
        /// </summary>
        protected bool _isActive;
        private bool _ShowTitleInUpperCase;
        private Color _InactiveColor;
        private Color _ActiveColor;
        #endregion

        #region Constructor
        public GenericItem(string Name)
        {
            // The group's click handler parses this Name back into a NavigationItems value.
            base.Name = Name;
        }

        public GenericItem(IContainer container)
        {
            // This constructor registers the item with the container and leaves Name unset.
            container.Add(this);
        }
        #endregion

        #region Methods
        public virtual void Activate()
        {
            _isActive = true;
            // ActiveColor needs to be assigned beforehand, since an unset Color is Color.Empty.
            Appearance.ForeColor = ActiveColor;
            if (ShowHeaderIcon)
            {
                // Icons are swapped only while ShowHeaderIcon is on.
                SmallImage = ActiveIcon;
            }
            Expanded = true;
        }

        public virtual void InActivate()
        {
            _isActive = false;
            Appearance.ForeColor = InactiveColor;
            if (ShowHeaderIcon)
            {
                SmallImage = InactiveIcon;
            }
            Expanded = false;
        }

        /// <summary>
        /// Does nothing by default. Groups call it on each of their items from their own Refresh.
        /// </summary>
        public virtual void Refresh()
        {
        }
        #endregion

        #region Properties
        public abstract Image InactiveIcon
        {
            get;
        }

        /// <summary>
        /// Icon to be displayed when the item is active
        /// </summary>
        public abstract Image ActiveIcon
        {
            get;
        }

        /// <summary>
        /// Reading Title returns Caption, so it gives the upper-cased form once upper-casing has
        /// been applied.
        /// </summary>
        public string Title
        {
            get { return Caption; }
            set
            {
                if (ShowTitleInUpperCase)
                    Caption = value.ToUpper();
                else
                    Caption = value;
            }
            
        }

        /// <summary>
        /// Applied to the header on InActivate and in the subclasses' constructors.
        /// </summary>
        public Color InactiveColor
        {
            get { return _InactiveColor; }
            set { _InactiveColor = value; }
        }

        public Color ActiveColor
        {
            get { return _ActiveColor; }
            set { _ActiveColor = value; }
        }

        public abstract Color TreeViewForeColor
        {
            get;
            set;
        }

        private bool _ShowHeaderIcon;
        public bool ShowHeaderIcon
        {
            get { return _ShowHeaderIcon; }
            set { _ShowHeaderIcon = value; }
        }

        public Font HeaderFont
        {
            get { return Appearance.Font; }
            set { Appearance.Font = value; }
        }

        public Size IconSize
        {
            // Maps to the inherited small image size that the header icon uses.
            get { return SmallImageSize; }
            set { SmallImageSize = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
        }

        public bool ShowTitleInUpperCase
        {
            get{return _ShowTitleInUpperCase;}
            set
            {
                _ShowTitleInUpperCase = value;
                // Turning this on converts the current caption at once, for example Cumulus
                // becomes CUMULUS. Turning it off leaves the caption as it is.
                if (value)
                {
                    this.Caption = Title.ToUpper();
                }
            }
        }

        public Color ItemBackColor
        {
            get { return this.Appearance.BackColor; }
            set { this.Appearance.BackColor = value; }
        }
        #endregion
    }
}
