/*
 * Applies a stored theme to a control and its children.
 */
using System.Windows.Forms;

namespace Automation.Theme
{
    public interface IThemeManager
    {

        void SetTheme(ITheme theme);
        void ApplyTheme(Control control);
    }
}
