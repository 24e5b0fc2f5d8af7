using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.Common;
using Automation.Util;

namespace TALRETRA.CustomControls
{
    /// <summary>
    /// The band at the top of a dialog: its title, the product version, and the help entries (how to use,
    /// example, the round help button open their help topics; chat opens the ask-an-expert page).
    /// </summary>
    public class AAHeaderPanel : UserControl
    {
        private readonly Label lblHeader = new Label();
        private readonly Label lblVersion = new Label();
        private readonly FlowLayoutPanel helpPanel = new FlowLayoutPanel();
        private readonly LinkLabel lnkHowToUse = new LinkLabel();
        private readonly LinkLabel lnkExample = new LinkLabel();
        private readonly LinkLabel lnkChat = new LinkLabel();
        private readonly PictureBox picHelp = new PictureBox();

        public AAHeaderPanel()
        {
            Height = 40;
            BackColor = Color.FromArgb(238, 238, 230);
            lblHeader.AutoSize = true;
            lblHeader.Location = new Point(8, 10);
            lblHeader.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Bold);
            lblVersion.AutoSize = true;
            lblVersion.Visible = false;
            lnkHowToUse.Text = "How to use";
            lnkExample.Text = "Example";
            lnkChat.Text = "Chat";
            foreach (LinkLabel link in new[] { lnkHowToUse, lnkExample, lnkChat })
            {
                link.AutoSize = true;
                link.Visible = false;
            }
            picHelp.Image = Properties.Resources.help_24;
            picHelp.Size = new Size(24, 24);
            picHelp.Visible = false;
            lnkHowToUse.Click += (sender, e) => ShowHelp(HelpIndexHowToUse);
            lnkExample.Click += (sender, e) => ShowHelp(HelpIndexExample);
            picHelp.Click += (sender, e) => ShowHelp(HelpIndexRounded);
            lnkChat.Click += (sender, e) => Routines.NavigateToAskExpertLink();
            helpPanel.Dock = DockStyle.Right;
            helpPanel.AutoSize = true;
            helpPanel.WrapContents = false;
            helpPanel.Controls.AddRange(new Control[] { lblVersion, lnkHowToUse, lnkExample, lnkChat, picHelp });
            Controls.Add(helpPanel);
            Controls.Add(lblHeader);
        }

        private void ShowHelp(uint topicId)
        {
            Routines.ShowHelp((int)topicId, isHelpTopMost, Routines.HelpSourceFile.PrimaryHelp, null);
        }

        [Category("Fabrikam Properties")]
        public string HeaderText { get { return lblHeader.Text; } set { lblHeader.Text = value; } }
        public string VersionText { get { return lblVersion.Text; } set { lblVersion.Text = value; } }
        public bool VersionTextVisible { get { return lblVersion.Visible; } set { lblVersion.Visible = value; } }
        public bool HowToUseVisible { get { return lnkHowToUse.Visible; } set { lnkHowToUse.Visible = value; } }
        public bool ExampleVisible { get { return lnkExample.Visible; } set { lnkExample.Visible = value; } }
        public bool ChatVisible { get { return lnkChat.Visible; } set { lnkChat.Visible = value; } }
        public bool RoundedHelp { get { return picHelp.Visible; } set { picHelp.Visible = value; } }
        /// <summary>The page the chat entry opens the chat for (e.g. "StartPage").</summary>
        public string ChatContext { get; set; }
        public uint HelpIndexHowToUse { get; set; }
        public uint HelpIndexExample { get; set; }
        public uint HelpIndexRounded { get; set; }
        /// <summary>True when the help window opened from here stays above the dialog.</summary>
        public bool isHelpTopMost { get; set; }
    }
}
