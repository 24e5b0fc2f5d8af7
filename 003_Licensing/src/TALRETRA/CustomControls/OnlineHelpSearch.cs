using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace TALRETRA.CustomControls
{
    /// <summary>
    /// The help search box of the main window and the editor: while inactive it shows InactiveSearchText in
    /// grey beside the inactive image; focused, it clears for typing and shows the active image. Leaving it
    /// (or Escape) makes it inactive again and raises OnFocusLost so the host can focus its own list.
    /// </summary>
    public class OnlineHelpSearch : UserControl
    {
        public delegate void FocusLost();

        public event FocusLost OnFocusLost;

        private readonly TextBox txtSearch = new TextBox();
        private readonly PictureBox picSearch = new PictureBox();
        private bool active;

        public OnlineHelpSearch()
        {
            Size = new Size(170, 28);
            picSearch.Dock = DockStyle.Right;
            picSearch.Width = 24;
            picSearch.SizeMode = PictureBoxSizeMode.CenterImage;
            txtSearch.Dock = DockStyle.Fill;
            txtSearch.BorderStyle = BorderStyle.FixedSingle;
            txtSearch.Enter += (sender, e) => Activate(true);
            txtSearch.Leave += (sender, e) => Deactivate();
            txtSearch.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) Deactivate(); };
            Controls.Add(txtSearch);
            Controls.Add(picSearch);
        }

        public string ActiveSearchImageName { get; set; }
        public string InactiveSearchImageName { get; set; }
        public string InactiveSearchText { get; set; }

        /// <summary>Shows the box in its inactive state, once the names and text above are set.</summary>
        public void Init()
        {
            Activate(false);
        }

        private void Activate(bool value)
        {
            active = value;
            picSearch.Image = CommonMethods.GetImage(value ? ActiveSearchImageName : InactiveSearchImageName);
            txtSearch.ForeColor = value ? SystemColors.WindowText : Color.Gray;
            txtSearch.Text = value ? string.Empty : InactiveSearchText;
        }

        private void Deactivate()
        {
            if (!active) return;
            Activate(false);
            if (OnFocusLost != null) OnFocusLost();
        }
    }
}
