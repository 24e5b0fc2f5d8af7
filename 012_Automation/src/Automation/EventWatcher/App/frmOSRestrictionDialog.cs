using System;
using System.Diagnostics;
using System.Windows.Forms;

using Automation.Common;

namespace Automation.EventWatcher.App
{
	/// <summary>
	/// Window for showing OS Restriction dialog
	/// </summary>
	public partial class frmOSRestrictionDialog : Form
	{
		/// <summary>
		/// Initiaize the window
		/// </summary>
		public frmOSRestrictionDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handle window load event
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event argument</param>
		private void frmOSRestrictionDialog_Load(object sender, EventArgs e)
		{
			lnkMessage.Text = Routines.GetOSRestrictionMessage();
			pctLogo.Image = Routines.GetImage("AutomationLogo.jpg");
			Icon = Routines.GetWindowIcon();

			InitializeEvent();
		}

		/// <summary>
		/// Handle Window Key down event
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Argument</param>
		private void frmOSRestrictionDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				Close();
			}
		}

		/// <summary>
		/// Handle Help link's move event
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Argument</param>
		private void lnkHelp_Move(object sender, EventArgs e)
		{
			lnkHelp.Font = new System.Drawing.Font(lnkHelp.Font, System.Drawing.FontStyle.Bold);
		}

		/// <summary>
		/// Handle Help link's mouse leave event
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Argument</param>
		private void lnkHelp_MouseLeave(object sender, EventArgs e)
		{
			lnkHelp.Font = new System.Drawing.Font(lnkHelp.Font, System.Drawing.FontStyle.Regular);
		}

		/// <summary>
		/// Handle Help link's click event
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Argument</param>
		private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Routines.ShowHelp(5350, false, Routines.HelpSourceFile.DownloadClient, "OSRestrictionDialog.htm");
		}

		/// <summary>
		/// Handle Close button's click event
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Argument</param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Handle Feedback link's click event
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Argument</param>
		private void lnkFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.surveymonkey.com/s/G3H7D5P");
		}

		#region Link Enablement
		/// <summary>
		/// Initialize the linking event
		/// </summary>
		private void InitializeEvent()
		{
			if (Routines.GetUsageMode() == UsageMode.Enterprise.GetHashCode())
			{
				return;
			}

			lnkMessage.LinkClicked += Link_Clicked;

			// Define APIs to link
			string[] links = { "http://dir.vendor-site.example", "http://www.vendor-site.example/site/partners-2/find-a-partner/",
							  "http://www.partner-site.example" };
			string[] linkData = { "http://www.vendor-site.example/blog/how-to-run-enterprise-using-a-generic-non-default-port",
								 "http://www.vendor-site.example/blog/how-to-update-scheduler-host-name-and-port-in-enterprise",
								 "http://www.vendor-site.example/blog/how-to-update-enterprise-licenses-mapped-to-the-scheduler"};

			for (int i = 0; i < links.Length; i++)
			{
				if (links[i].Length > 0)
				{
					int start = lnkMessage.Text.ToLower().IndexOf(links[i]);
					if (start >= 0)
					{
						lnkMessage.Links.Add(start, links[i].Length, linkData[i]);
					}
				}
			}
		}

		/// <summary>
		/// Handle click events for links in the message
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Argument</param>
		private void Link_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			lnkMessage.Links[lnkMessage.Links.IndexOf(e.Link)].Visited = true;

			if (e.Link.LinkData is string)
			{
				Process.Start((string)e.Link.LinkData);
			}
		}
		#endregion
	}
}
