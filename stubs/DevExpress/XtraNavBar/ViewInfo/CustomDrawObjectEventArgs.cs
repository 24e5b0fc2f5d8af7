// Stands in for DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventArgs (DevExpress WinForms, served by no
// registry here): what a custom painter of a NavBarControl's background receives; Handled skips the default.
using System;
using System.Drawing;

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs(Graphics graphics, Rectangle realBounds)
        {
            Graphics = graphics;
            RealBounds = realBounds;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle RealBounds { get; private set; }
        public bool Handled { get; set; }
    }
}
