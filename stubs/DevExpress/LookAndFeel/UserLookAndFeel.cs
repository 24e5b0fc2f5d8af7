// Stands in for DevExpress.LookAndFeel (DevExpress WinForms, served by no registry here): the skin name
// and flags a control or form carries; a control that uses the default look takes DefaultLookAndFeel's skin.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();
        private string skinName = "DevExpress Style";
        private bool flat;

        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }

        public string SkinName
        {
            get { return UseDefaultLookAndFeel && this != defaultLookAndFeel ? defaultLookAndFeel.SkinName : skinName; }
            set { skinName = value ?? ""; }
        }

        /// <summary>Flat style: no skin, no XP theme.</summary>
        public void SetFlatStyle()
        {
            flat = true;
            UseWindowsXPTheme = false;
            UseDefaultLookAndFeel = false;
        }

        public bool IsFlat { get { return flat; } }
    }

    /// <summary>The component whose LookAndFeel is the application-wide default.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }

        public DefaultLookAndFeel(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}
