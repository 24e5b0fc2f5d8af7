using System;
using System.Windows.Forms;
using TALRETRA.CustomControls;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Asks what to do with a pasted variable whose name is taken: Replace (OK), Replace all (Yes),
    /// Skip (No), Skip all (Ignore) or Cancel.
    /// </summary>
    public class frmReplaceVariable : Form
    {
        public frmReplaceVariable(string variableName)
        {
            Text = ControllerConstants.ElveRoTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(470, 90);

            Label message = new Label();
            message.Text = "Variable " + variableName + " already exists. Replace it?";
            message.SetBounds(10, 10, 450, 30);
            Controls.Add(message);

            AddButton("Replace", DialogResult.OK, 10);
            AddButton("Replace all", DialogResult.Yes, 100);
            AddButton("Skip", DialogResult.No, 190);
            AddButton("Skip all", DialogResult.Ignore, 280);
            AddButton("Cancel", DialogResult.Cancel, 370);
        }

        private void AddButton(string text, DialogResult result, int left)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.SetBounds(left, 50, 85, 27);
            Controls.Add(button);
        }
    }
}
