/*
 * TableLayoutPanel with double buffering on, which reduces repaint flicker.
 */
using System.Windows.Forms;
namespace TALRETRA.Main.UserControls
{
public class DBTableLayoutPanel : TableLayoutPanel
{
    public DBTableLayoutPanel()
    {
        this.DoubleBuffered = true;
    }
}
}
