using System;
using System.Windows.Forms;
using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
    /// <summary>
    /// Picks special keys for the auto-login keystrokes (Tools > Options > Auto Login) and inserts them into the
    /// options' keystroke box.
    /// </summary>
    public class frmAutoLoginKeystrokes : AAForm
    {
        private static readonly string[] Keys = { "[ENTER]", "[TAB]", "[ESC]", "[CTRL DOWN]", "[CTRL UP]", "[ALT DOWN]", "[ALT UP]", "[SHIFT DOWN]", "[SHIFT UP]", "[DELETE]", "[BACKSPACE]", "[WIN]" };
        private ListBox lstKeys;
        private Button btnInsert;
        private Button btnClose;

        public TextBox txtKeyStrokeObject;

        public frmAutoLoginKeystrokes()
        {
            lstKeys = new ListBox { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(180, 160), Name = "lstKeys" };
            lstKeys.Items.AddRange(Keys);
            btnInsert = new Button { Text = "Insert", Location = new System.Drawing.Point(200, 12), Size = new System.Drawing.Size(75, 23), Name = "btnInsert" };
            btnClose = new Button { Text = "Close", Location = new System.Drawing.Point(200, 41), Size = new System.Drawing.Size(75, 23) };
            btnInsert.Click += btnInsert_Click;
            lstKeys.DoubleClick += btnInsert_Click;
            btnClose.Click += (s, e) => Close();
            ClientSize = new System.Drawing.Size(287, 184);
            Controls.AddRange(new Control[] { lstKeys, btnInsert, btnClose });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Keystrokes";
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (txtKeyStrokeObject == null || lstKeys.SelectedItem == null)
                return;
            int position = txtKeyStrokeObject.SelectionStart;
            txtKeyStrokeObject.Text = txtKeyStrokeObject.Text.Insert(position, lstKeys.SelectedItem.ToString());
            txtKeyStrokeObject.SelectionStart = position + lstKeys.SelectedItem.ToString().Length;
        }
    }
}
