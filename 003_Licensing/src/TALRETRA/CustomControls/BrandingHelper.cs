using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>The product's name as its message boxes show it: the running program's product name.</summary>
    public static class BrandingHelper
    {
        public static string ProductName
        {
            get { return Application.ProductName; }
        }
    }
}
