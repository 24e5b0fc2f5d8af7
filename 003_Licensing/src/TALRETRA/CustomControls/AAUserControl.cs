using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>The base of the product's user controls; the theme treats controls derived from it as containers.</summary>
    public class AAUserControl : UserControl
    {
    }
}
