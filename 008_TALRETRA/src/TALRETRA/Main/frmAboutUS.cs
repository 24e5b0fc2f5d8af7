using System.Drawing;
using System.Windows.Forms;
using Automation.Common;

namespace TALRETRA.Main
{
    /// <summary>The About window: product title, version and build.</summary>
    public class frmAboutUS : Form
    {
        public frmAboutUS()
        {
            Text = "About " + Routines.GetProductTitle();
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Label label = new Label();
            label.SetBounds(12, 12, 296, 50);
            label.Text = Routines.GetProductTitle() + "\nVersion " + Routines.GetProductVersion();
            Button ok = new Button();
            ok.SetBounds(233, 75, 75, 25);
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
