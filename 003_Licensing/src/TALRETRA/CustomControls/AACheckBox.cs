using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>The product's check box; the theme styles it by this name.</summary>
    public class AACheckBox : CheckBox
    {
    }
}
