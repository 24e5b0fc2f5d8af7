/*
 * Shows a fixed dialog warning that the operating system is below the supported minimum, closing
 * on OK or Escape. On load it replaces the message text with one from Routines, sets the image and
 * window icon, then turns known phrases in that message into clickable links that start the
 * matching programs. The second link label swaps between bold and regular fonts, each new font
 * replacing and disposing the last.
 */
using System;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Util;
using Automation.Common;

namespace TALRETRA.EditorX.App
{
    /// <summary>
    /// Dialog shown when the operating system is below the minimum supported version.
    /// </summary>
    public partial class frmOSRestrictionDialog : AAForm
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public frmOSRestrictionDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmBrowserCheck_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void frmBrowserCheck_Load(object sender, EventArgs e)
        {
            // The message must be set before IdentifyLink, because link ranges are computed from
            // this text.
            oslinkLabel.Text = Routines.GetOSRestrictionMessage();
            pictureBox1.Image = Routines.GetImage("Automation.Resources.tips.ico");
            Icon = Routines.GetWindowIcon();
            IdentifyLink();
        }

        private void lnkLearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Routines.ShowHelp(5350, false, Routines.HelpSourceFile.NO_SOURCE, "platformrequirements");
        }

        private System.Drawing.Font linkFont;

        private void SetLinkFont(System.Drawing.FontStyle style)
        {
            // The old font is disposed only after the label holds the new one; on the first call
            // there is none, so the designer font is left alone.
            System.Drawing.Font previous = linkFont;
            linkFont = new System.Drawing.Font(linkLabel1.Font, style);
            linkLabel1.Font = linkFont;
            if (previous != null)
            {
                previous.Dispose();
            }
        }

        private void linkLabel1_MouseLeave(object sender, EventArgs e)
        {
            SetLinkFont(System.Drawing.FontStyle.Regular);
        }

        private void linkLabel1_Move(object sender, EventArgs e)
        {
            SetLinkFont(System.Drawing.FontStyle.Bold);
        }

        private void lnkBrowserCheck(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string target = "https://docs.uipath.com/studio/docs/modern-design-and-compatibility";
            // Open the link location.
            System.Diagnostics.Process.Start(target);
        }

        private void IdentifyLink()
        {
            // Subscribed here rather than in the designer, once per Load.
            oslinkLabel.LinkClicked += OnOSRestrictionLinkClick;

            string[] hyperlinks = { "control panel", "features and programs", "turn windows features" };
            string[] targetlinks = { "control.exe", "appwiz.cpl", "optionalfeatures.exe" };
            for (int i = 0; i < hyperlinks.Length; i++)
            {
                // Guards against empty phrases, for which IndexOf would return 0 and link the text
                // start.
                if (hyperlinks[i].Length > 0)
                {
                    // Lowercasing makes the match case-insensitive and only the first occurrence
                    // is linked; for example "Open Control Panel" gives index 5, length 13, data
                    // "control.exe".
                    int index = oslinkLabel.Text.ToLower().IndexOf(hyperlinks[i]);
                    if (index >= 0)
                    {
                        oslinkLabel.Links.Add(index, hyperlinks[i].Length, targetlinks[i]);
                    }
                }
            }
        }
        private void OnOSRestrictionLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            oslinkLabel.Links[oslinkLabel.Links.IndexOf(e.Link)].Visited = true;
            // Only string link data is started; other links do nothing beyond being marked
            // visited.
            string target = e.Link.LinkData as string;
            if (target != null)
            {
                // Open the link location.
                System.Diagnostics.Process.Start(target);
            }
        }
    }
}
