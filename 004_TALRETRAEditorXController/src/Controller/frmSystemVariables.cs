using System.Windows.Forms;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Lists the system variables, sized from the editor window that opens it.
    /// </summary>
    public class frmSystemVariables : Form
    {
        public frmSystemVariables(int editorHeight, int editorWidth)
        {
            Text = ControllerConstants.ElveRoTitle;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new System.Drawing.Size(editorWidth / 2, editorHeight / 2);

            ListView list = new ListView();
            list.View = View.Details;
            list.Dock = DockStyle.Fill;
            list.Columns.Add("Name", 200);
            list.Columns.Add("Description", 400);
            Controls.Add(list);
        }
    }
}
