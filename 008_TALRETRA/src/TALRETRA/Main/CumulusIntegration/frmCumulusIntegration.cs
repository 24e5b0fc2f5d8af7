/*
 * A Windows Forms dialog fills itself with a WebBrowser control and, on Load, navigates it to a
 * link URL read from environment configuration. Each navigation passes through a handler that
 * checks the target URL against two resource strings. A matching link is opened in the system's
 * default browser and cancelled in the embedded control. Closing stops the control before the form
 * drops its reference.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Automation.Common;
using Automation.Util.Configuration;

namespace TALRETRA.Main.CumulusIntegration
{
    public class frmCumulusIntegration : TALRETRA.CustomControls.AAForm
    {
        private const string CumulusSiteUrl = "https://cumulus.example";
        private const string YammerSiteUrl  = "https://www.yammer.com";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser cumulusWebBrowser;

        public frmCumulusIntegration()
        {
            InitializeComponent();
        }

        private void This_Load(object sender, System.EventArgs e)
        {
            this.Icon = Routines.GetWindowIcon();
            LoadPage(EnvironmentConfiguration.GetLinkURL(EnvironmentConfiguration.LinkName.CumulusIntegration));
        }

        private void LoadPage(string pageUrl)
        {
            // new Uri throws if the configured string is null or not an absolute URI, and nothing
            // here catches it.
            cumulusWebBrowser.Navigate(new Uri(pageUrl));
        }

        private void Cumulus_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string navigateUrl = e.Url.ToString();

            // Contains is a case-sensitive substring test, so a match anywhere in the URL,
            // including its query, counts.
            if (navigateUrl.Contains(Resources2.StringTable.GetString(35870)) || navigateUrl.Contains(Resources2.StringTable.GetString(35950)))
            {
                LaunchWebPageInDefaultBrowser(e.Url.OriginalString);
                // Cancelling keeps the embedded control on its current page, so the link opens
                // only externally.
                e.Cancel = true;
            }
        }

        private void LaunchWebPageInDefaultBrowser(string url)
        {
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception err)
            {
                // A failed launch is logged and swallowed, and the navigation stays cancelled.
                Log.Write(Log.Modules.Main, Log.LogTypes.Exception, Resources2.StringTable.GetString(35998), string.Empty, err);
            }    
        }

        private void This_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.cumulusWebBrowser = null;
        }

        private void This_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing fires before FormClosed, so the control is still assigned here; it is
            // nulled only in This_FormClosed.
            cumulusWebBrowser.AllowNavigation = false;
            cumulusWebBrowser.Refresh(WebBrowserRefreshOption.Completely);
            cumulusWebBrowser.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cumulusWebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // cumulusWebBrowser
            // 
            this.cumulusWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cumulusWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.cumulusWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.cumulusWebBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.cumulusWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.cumulusWebBrowser.Name = Resources2.StringTable.GetString(36044);
            this.cumulusWebBrowser.ScriptErrorsSuppressed = true;
            this.cumulusWebBrowser.ScrollBarsEnabled = false;
            this.cumulusWebBrowser.Size = new System.Drawing.Size(950, 436);
            this.cumulusWebBrowser.TabIndex = 0;
            this.cumulusWebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.Cumulus_Navigating);
            // 
            // frmCumulusIntegration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 436);
            this.Controls.Add(this.cumulusWebBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Resources2.StringTable.GetString(36068);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resources2.StringTable.GetString(36114);
            this.Load += new System.EventHandler(this.This_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.This_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.This_FormClosing);
            this.ResumeLayout(false);
        }

    }
}
