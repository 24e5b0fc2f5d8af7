using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>The product's list box; the theme styles it by this name.</summary>
    public class AAListBox : ListBox
    {
    }
}
