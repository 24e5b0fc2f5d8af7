using System;
using System.Windows.Forms;
using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
    /// <summary>
    /// Asks again for a task's repeat value when the one typed in the properties panel is not valid:
    /// a repeat count, or a repeat duration as hours:minutes:seconds.
    /// </summary>
    public class frmRepeatOptions : AAForm
    {
        private readonly bool isRepeatCount;
        private Label lblPrompt;
        private TextBox txtValue;
        private Button btnOk;
        private Button btnCancel;

        public string RepeatTimes { get; private set; }

        public frmRepeatOptions(string fileName, bool repeatCount)
        {
            isRepeatCount = repeatCount;
            InitializeComponent();
            Text = fileName;
            lblPrompt.Text = repeatCount ? "Repeat the task this many times:" : "Repeat the task for (hh:mm:ss):";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string value = txtValue.Text.Trim();
            if (!IsValid(value))
            {
                MessageBox.Show(isRepeatCount ? "Enter a number of times from 1 to 9999." : "Enter a duration as hh:mm:ss (hours 0-99, minutes and seconds 0-59).",
                    Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtValue.Focus();
                return;
            }
            RepeatTimes = value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private bool IsValid(string value)
        {
            int number;
            if (isRepeatCount)
                return int.TryParse(value, out number) && number > 0 && number <= 9999;
            string[] parts = value.Split(':');
            int hours, minutes, seconds;
            return parts.Length == 3 && int.TryParse(parts[0], out hours) && int.TryParse(parts[1], out minutes) && int.TryParse(parts[2], out seconds)
                && hours >= 0 && hours <= 99 && minutes >= 0 && minutes <= 59 && seconds >= 0 && seconds <= 59 && hours + minutes + seconds > 0;
        }

        private void InitializeComponent()
        {
            lblPrompt = new Label { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(260, 16) };
            txtValue = new TextBox { Location = new System.Drawing.Point(12, 34), Size = new System.Drawing.Size(260, 20), Name = "txtValue" };
            btnOk = new Button { Text = "OK", Location = new System.Drawing.Point(116, 66), Size = new System.Drawing.Size(75, 23), Name = "btnOk" };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(197, 66), Size = new System.Drawing.Size(75, 23) };
            btnOk.Click += btnOk_Click;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(284, 100);
            Controls.AddRange(new Control[] { lblPrompt, txtValue, btnOk, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
