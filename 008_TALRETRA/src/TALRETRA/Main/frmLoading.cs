using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    /// <summary>
    /// Small "please wait" window shown while the client starts or talks to the server (after 007's frmLoading).
    /// </summary>
    public class frmLoading : Form
    {
        private Label lblText;
        private Timer timer;

        public frmLoading() : this("Loading wait signal...")
        {
        }

        public frmLoading(string text)
        {
            this.lblText = new Label();
            this.timer = new Timer();
            this.lblText.AutoSize = true;
            this.lblText.Location = new Point(35, 17);
            this.lblText.Text = text;
            this.timer.Interval = 100;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.timer.Enabled = true;
            this.ClientSize = new Size(220, 48);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
