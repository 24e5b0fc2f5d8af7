/*
 * Shows a fixed "Getting Started" dialog whose link labels open web pages picked by product type.
 * Each label click goes to one of three link methods, which map the product type to a link name,
 * resolve it through WebLinksConfiguration and hand the URL to Process.Start. The checkbox writes
 * the inverse of its state to the ShowWelcomePage setting. WndProc watches for WM_COPYDATA
 * login-cookie messages, copies the cookie session token into the REST user session and then
 * raises the public SendSignalForSSOLogin flag.
 */
namespace TALRETRA.Main
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Data;

	using DevExpress.XtraNavBar;
	using Automation.Common;
	using Automation.Common.Configuration;
	using Automation.Common.Trace;
	using Automation.Util;
	using Automation.Util.Configuration;

	using Automation.DataAccess.OObjects;

	public class frmGettingStarted : TALRETRA.CustomControls.AAForm
	{		
		#region Variable Declarartion

		/// <summary>
		/// Set to true when a login-cookie message arrives; nothing in this class resets it.
		/// </summary>
		public bool SendSignalForSSOLogin = false;
		private System.ComponentModel.IContainer components;
		private TALRETRA.CustomControls.AAHeaderPanel headerPanel;
		private TALRETRA.CustomControls.AALabel lblNotShowAtStartup;
		private TALRETRA.CustomControls.AACheckBox chkDoNotShowAtStartup;
		private TALRETRA.CustomControls.AACommandButton CloseButton;
		private System.Windows.Forms.Panel AAWeb;
		private TALRETRA.CustomControls.AALabel lblDownloadTrial;
		private TALRETRA.CustomControls.AALabel lblSubscribeUpdates;
		private TALRETRA.CustomControls.AALabel lblSubscribeTraining;
		private TALRETRA.CustomControls.AALabel lblBlueprint;
		private TALRETRA.CustomControls.AALabel lblOnlineCommunity;
		private TALRETRA.CustomControls.AALabel lblLearnMoreAboutAA;
		private TALRETRA.CustomControls.AALabel lblWitgetCenter;
		private TALRETRA.CustomControls.AALabel lblBotStore;
		private TALRETRA.CustomControls.AALabel lblCredteBots;
		#endregion 

		#region Events
		/// <summary>
		/// Attached to the form's KeyDown. KeyPreview is true, so the form sees keys before the
		/// focused control does; only Escape closes it.
		/// </summary>
		private void btnClose_Click(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)
				this.Close();
		}

        private void CloseButton_OnButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkDoNotShowAatStartup_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is the inverse of the box. Convert.ToString gives "True" or "False",
            // which is then lowercased, so checking the box stores "false" and clearing it stores
            // "true".
            ProductConfiguration.SetValue(ProductComponents.Main, MainConfiguration.Section, MainConfiguration.ShowWelcomePage,Convert.ToString(!chkDoNotShowAtStartup.Checked).ToLower());
        }

        /// <summary>
        /// Labels share targets in pairs: "Create Bots" and "Labs" open the learn-more link,
        /// "Online Documentation" and "Widget Center" open the subscribe link, and "Online
        /// Community" and "Bot Store" open the community link.
        /// </summary>
        private void lblCreateBots_Click(object sender, EventArgs e)
        {
            OpenLearnMoreLink();
        }

        private void lblBlueprint_Click(object sender, EventArgs e)
        {
            OpenSubscribeAndUpdateLink();
        }

        private void lblOnlineCommunity_Click(object sender, EventArgs e)
        {
            OpenOnlineCommunityLink();
        }

        private void lblGetOnsiteTraining_Click(object sender, EventArgs e)
        {
            OpenLearnMoreLink();
        }

        private void lblSubscribeBlueprintLibrary_Click(object sender, EventArgs e)
        {
            OpenSubscribeAndUpdateLink();
        }

        private void lblSubscribeSupportRenewals_Click(object sender, EventArgs e)
        {
            OpenOnlineCommunityLink();
        }

        /// <summary>
        /// Enterprise and CommunityEdition each get their own link name. CommercialTrial and any
        /// other type fall through to the default link.
        /// </summary>
        private void OpenLearnMoreLink()
        {
            Routines.ProductTypes type = Routines.GetProductType();
            switch (type)
            {
                case Routines.ProductTypes.Enterprise:
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Main, WebLinksConfiguration.LinkName.LearnMoreAboutAABotInsight));
                    break;
                case Routines.ProductTypes.CommunityEdition:
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Main, WebLinksConfiguration.LinkName.LearnMoreAboutAACommercial));
                    break;
                case Routines.ProductTypes.CommercialTrial:
                default:
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Main, WebLinksConfiguration.LinkName.LearnMoreAboutAA));
                    break;
            }
        }

        private void OpenSubscribeAndUpdateLink()
        {
            Routines.ProductTypes type = Routines.GetProductType();
            switch (type)
            {
                case Routines.ProductTypes.Enterprise:
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Main, WebLinksConfiguration.LinkName.SubscribeAndUpdateDocumentation));
                    break;
                case Routines.ProductTypes.CommunityEdition:
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Main, WebLinksConfiguration.LinkName.SubscribeAndUpdateDevelopment));
                    break;
                case Routines.ProductTypes.CommercialTrial:
                default:
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Main, WebLinksConfiguration.LinkName.SubscribeAndUpdateProduct));
                    break;
            }
        }

        private void OpenOnlineCommunityLink()
        {
            Routines.ProductTypes type = Routines.GetProductType();
            switch (type)
            {
                case Routines.ProductTypes.Enterprise:
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Main, WebLinksConfiguration.LinkName.OnlineCommunityBotInsight));
                    break;
                case Routines.ProductTypes.CommunityEdition:
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Main, WebLinksConfiguration.LinkName.OnlineCommunityCommercial));
                    break;
                case Routines.ProductTypes.CommercialTrial:
                default:
                    System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Main, WebLinksConfiguration.LinkName.OnlineCommunity));
                    break;
            }
        }

        #endregion 

		#region Window Procedure

		/// <summary>
		/// Any exception from marshaling or reading the message is swallowed here. base.WndProc
		/// still runs afterwards, so every message, including WM_COPYDATA, gets default handling.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			try
			{
				if(m.Msg == NativeMethods.WM_COPYDATA)
				{
					// LParam points to a COPYDATASTRUCT, and lpData is read as a null-terminated
					// UTF-16 string.
					NativeMethods.COPYDATASTRUCT cds = (NativeMethods.COPYDATASTRUCT)System.Runtime.InteropServices.Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.COPYDATASTRUCT));
					string strDataReceived = System.Runtime.InteropServices.Marshal.PtrToStringUni(cds.lpData);
					// This is a prefix match, so a payload with extra text after the indicator
					// still counts as a login signal.
					if (strDataReceived.StartsWith(BOTLoginInfo.LOGIN_COOKIE_SENT_INDICATION.ToString()))
					{
                        // The token is copied before the flag is raised, so a reader of the flag
                        // finds the session already updated.
                        SyncSessionToken();
						SendSignalForSSOLogin = true;
					}
				}
			}
			catch(Exception){;}
			
			base.WndProc(ref m);
		}

        /// <summary>
        /// Compares the cookie session token with the one held in the user session and assigns it
        /// only when they differ. GetSessionToken is called again for the assignment.
        /// </summary>
        private void SyncSessionToken()
        {
            if (ElveRo.RestService.AARestService.UserSession.SSO_Token != Automation.SSO.CookieUtil.GetSessionToken())
            {
                ElveRo.RestService.AARestService.UserSession.SSO_Token = Automation.SSO.CookieUtil.GetSessionToken();
            }
        }


		#endregion 

		#region Constructor

		public frmGettingStarted()
		{
			AutomationTraceSource.TraceSource.TraceInformation(this.Name,"Constructor ");
			InitializeComponent();
        }

		#endregion 

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check is what keeps
				// Dispose from touching a null container.
				if(components != null)
				{
					components.Dispose();
				}

			}
			base.Dispose( disposing );
		}

		#endregion
        #region InitializeComponent

        /// <summary>
        /// Everything is built only when EnableATM is true. Otherwise the form has no controls and
        /// every control field stays null. The three white multi-line labels have no Click handler,
        /// so they are plain text; the six clickable labels sit inside the AAWeb panel.
        /// </summary>
        private void InitializeComponent()
        {
            if (ProductConfigurationConstants.EnableATM)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGettingStarted));
                this.headerPanel = new TALRETRA.CustomControls.AAHeaderPanel();
                this.lblNotShowAtStartup = new TALRETRA.CustomControls.AALabel();
                this.chkDoNotShowAtStartup = new TALRETRA.CustomControls.AACheckBox();
                this.CloseButton = new TALRETRA.CustomControls.AACommandButton();
                this.AAWeb = new System.Windows.Forms.Panel();
                this.lblBotStore = new TALRETRA.CustomControls.AALabel();
                this.lblWitgetCenter = new TALRETRA.CustomControls.AALabel();
                this.lblLearnMoreAboutAA = new TALRETRA.CustomControls.AALabel();
                this.lblOnlineCommunity = new TALRETRA.CustomControls.AALabel();
                this.lblBlueprint = new TALRETRA.CustomControls.AALabel();
                this.lblSubscribeTraining = new TALRETRA.CustomControls.AALabel();
                this.lblSubscribeUpdates = new TALRETRA.CustomControls.AALabel();
                this.lblDownloadTrial = new TALRETRA.CustomControls.AALabel();
                this.lblCredteBots = new TALRETRA.CustomControls.AALabel();
                this.AAWeb.SuspendLayout();
                this.SuspendLayout();
                // 
                // headerPanel
                // 
                this.headerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
                this.headerPanel.ChatContext = null;
                this.headerPanel.ChatVisible = true;
                this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
                this.headerPanel.ExampleVisible = false;
                this.headerPanel.HeaderText = "Getting Started";
                this.headerPanel.HelpIndexExample = 0;
                this.headerPanel.HelpIndexHowToUse = 0;
                this.headerPanel.HelpIndexRounded = 0;
                this.headerPanel.HowToUseVisible = false;
                this.headerPanel.Location = new System.Drawing.Point(0, 0);
                this.headerPanel.Name = "haKUgevgh";
                this.headerPanel.RoundedHelp = false;
                this.headerPanel.Size = new System.Drawing.Size(751, 57);
                this.headerPanel.TabIndex = 0;
                this.headerPanel.VersionText = null;
                this.headerPanel.VersionTextVisible = false;
                // 
                // lblNotShowAtStartup
                // 
                this.lblNotShowAtStartup.AutoSize = true;
                this.lblNotShowAtStartup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
                this.lblNotShowAtStartup.DoNotChangeFont = true;
                this.lblNotShowAtStartup.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F);
                this.lblNotShowAtStartup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(78)))));
                this.lblNotShowAtStartup.IsUnicodeSupportOn = false;
                this.lblNotShowAtStartup.Location = new System.Drawing.Point(14, 38);
                this.lblNotShowAtStartup.Name = "lblNotShowAtStartup";
                this.lblNotShowAtStartup.Size = new System.Drawing.Size(513, 15);
                this.lblNotShowAtStartup.TabIndex = 1;
                this.lblNotShowAtStartup.Text = "To take a guided tour of the features in Automation 360, click any of the following" +
                    " links.";
                // 
                // chkDoNotShowAtStartup
                // 
                this.chkDoNotShowAtStartup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.chkDoNotShowAtStartup.AutoSize = true;
                this.chkDoNotShowAtStartup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
                this.chkDoNotShowAtStartup.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
                this.chkDoNotShowAtStartup.Location = new System.Drawing.Point(17, 322);
                this.chkDoNotShowAtStartup.Name = "chkDoNotShowAtStartup";
                this.chkDoNotShowAtStartup.Size = new System.Drawing.Size(127, 17);
                this.chkDoNotShowAtStartup.TabIndex = 3;
                this.chkDoNotShowAtStartup.Text = "Do not show at startup";
                this.chkDoNotShowAtStartup.UseVisualStyleBackColor = false;
                this.chkDoNotShowAtStartup.CheckedChanged += new System.EventHandler(this.chkDoNotShowAatStartup_CheckedChanged);
                // 
                // CloseButton
                // 
                this.CloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
                this.CloseButton.ButtonBackGroundImage = null;
                this.CloseButton.ButtonDisableImage = null;
                this.CloseButton.ButtonEnabled = true;
                this.CloseButton.ButtonText = "Close";
                this.CloseButton.ButtonTextFont = null;
                this.CloseButton.Cursor = System.Windows.Forms.Cursors.Hand;
                this.CloseButton.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
                this.CloseButton.IsDefault = false;
                this.CloseButton.Location = new System.Drawing.Point(667, 318);
                this.CloseButton.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
                this.CloseButton.Name = "CloseButton";
                this.CloseButton.Size = new System.Drawing.Size(69, 21);
                this.CloseButton.TabIndex = 4;
                this.CloseButton.Text = "Close";
                this.CloseButton.ToolTip = "";
                this.CloseButton.UseVisualStyleBackColor = false;
                this.CloseButton.OnButtonClick += new System.EventHandler(this.CloseButton_OnButtonClick);
                // 
                // AAWeb
                // 
                this.AAWeb.Controls.Add(this.lblBotStore);
                this.AAWeb.Controls.Add(this.lblWitgetCenter);
                this.AAWeb.Controls.Add(this.lblLearnMoreAboutAA);
                this.AAWeb.Controls.Add(this.lblOnlineCommunity);
                this.AAWeb.Controls.Add(this.lblBlueprint);
                this.AAWeb.Controls.Add(this.lblCredteBots);
                this.AAWeb.Location = new System.Drawing.Point(12, 63);
                this.AAWeb.Name = "AAWeb";
                this.AAWeb.Size = new System.Drawing.Size(727, 250);
                this.AAWeb.TabIndex = 5;
                // 
                // lblBotStore
                // 
                this.lblBotStore.BackColor = System.Drawing.Color.Transparent;
                this.lblBotStore.DoNotChangeFont = false;
                this.lblBotStore.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
                this.lblBotStore.ForeColor = System.Drawing.Color.Black;
                this.lblBotStore.IsUnicodeSupportOn = false;
                this.lblBotStore.Location = new System.Drawing.Point(622, 208);
                this.lblBotStore.Name = "lblBotStore";
                this.lblBotStore.Size = new System.Drawing.Size(81, 17);
                this.lblBotStore.TabIndex = 5;
                this.lblBotStore.Text = "Bot Store";
                this.lblBotStore.Click += new System.EventHandler(this.lblSubscribeSupportRenewals_Click);
                // 
                // lblWitgetCenter
                // 
                this.lblWitgetCenter.BackColor = System.Drawing.Color.Transparent;
                this.lblWitgetCenter.DoNotChangeFont = false;
                this.lblWitgetCenter.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
                this.lblWitgetCenter.ForeColor = System.Drawing.Color.Black;
                this.lblWitgetCenter.IsUnicodeSupportOn = false;
                this.lblWitgetCenter.Location = new System.Drawing.Point(354, 208);
                this.lblWitgetCenter.Name = "lblWitgetCenter";
                this.lblWitgetCenter.Size = new System.Drawing.Size(81, 17);
                this.lblWitgetCenter.TabIndex = 4;
                this.lblWitgetCenter.Text = "Widget Center";
                this.lblWitgetCenter.Click += new System.EventHandler(this.lblSubscribeBlueprintLibrary_Click);
                // 
                // lblLearnMoreAboutAA
                // 
                this.lblLearnMoreAboutAA.BackColor = System.Drawing.Color.Transparent;
                this.lblLearnMoreAboutAA.DoNotChangeFont = false;
                this.lblLearnMoreAboutAA.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
                this.lblLearnMoreAboutAA.ForeColor = System.Drawing.Color.Black;
                this.lblLearnMoreAboutAA.IsUnicodeSupportOn = false;
                this.lblLearnMoreAboutAA.Location = new System.Drawing.Point(90, 208);
                this.lblLearnMoreAboutAA.Name = "lblLearnMoreAboutAA";
                this.lblLearnMoreAboutAA.Size = new System.Drawing.Size(81, 17);
                this.lblLearnMoreAboutAA.TabIndex = 3;
                this.lblLearnMoreAboutAA.Text = "Labs";
                this.lblLearnMoreAboutAA.Click += new System.EventHandler(this.lblGetOnsiteTraining_Click);
                // 
                // lblOnlineCommunity
                // 
                this.lblOnlineCommunity.BackColor = System.Drawing.Color.Transparent;
                this.lblOnlineCommunity.DoNotChangeFont = false;
                this.lblOnlineCommunity.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
                this.lblOnlineCommunity.ForeColor = System.Drawing.Color.Black;
                this.lblOnlineCommunity.IsUnicodeSupportOn = false;
                this.lblOnlineCommunity.Location = new System.Drawing.Point(470, 25);
                this.lblOnlineCommunity.Name = "lblOnlineCommunity";
                this.lblOnlineCommunity.Size = new System.Drawing.Size(224, 45);
                this.lblOnlineCommunity.TabIndex = 2;
                this.lblOnlineCommunity.Text = "Online Community";
                this.lblOnlineCommunity.Click += new System.EventHandler(this.lblOnlineCommunity_Click);
                // 
                // lblBlueprint
                // 
                this.lblBlueprint.BackColor = System.Drawing.Color.Transparent;
                this.lblBlueprint.DoNotChangeFont = false;
                this.lblBlueprint.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
                this.lblBlueprint.ForeColor = System.Drawing.Color.Black;
                this.lblBlueprint.IsUnicodeSupportOn = false;
                this.lblBlueprint.Location = new System.Drawing.Point(206, 25);
                this.lblBlueprint.Name = "lblBlueprint";
                this.lblBlueprint.Size = new System.Drawing.Size(224, 45);
                this.lblBlueprint.TabIndex = 1;
                this.lblBlueprint.Text = "Online Documentation";
                this.lblBlueprint.Click += new System.EventHandler(this.lblBlueprint_Click);
                // 
                // lblSubscribeTraining
                // 
                this.lblSubscribeTraining.AutoSize = true;
                this.lblSubscribeTraining.BackColor = System.Drawing.Color.White;
                this.lblSubscribeTraining.DoNotChangeFont = false;
                this.lblSubscribeTraining.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F);
                this.lblSubscribeTraining.ForeColor = System.Drawing.Color.Black;
                this.lblSubscribeTraining.IsUnicodeSupportOn = false;
                this.lblSubscribeTraining.Location = new System.Drawing.Point(19, 139);
                this.lblSubscribeTraining.MaximumSize = new System.Drawing.Size(170, 0);
                this.lblSubscribeTraining.Name = "lblSubscribeTraining";
                this.lblSubscribeTraining.Size = new System.Drawing.Size(170, 30);
                this.lblSubscribeTraining.TabIndex = 8;
                this.lblSubscribeTraining.Text = "Get Started\r\nOnline Community\r\nDocumentation";
                // 
                // lblSubscribeUpdates
                // 
                this.lblSubscribeUpdates.AutoSize = true;
                this.lblSubscribeUpdates.BackColor = System.Drawing.Color.White;
                this.lblSubscribeUpdates.DoNotChangeFont = false;
                this.lblSubscribeUpdates.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F);
                this.lblSubscribeUpdates.ForeColor = System.Drawing.Color.Black;
                this.lblSubscribeUpdates.IsUnicodeSupportOn = false;
                this.lblSubscribeUpdates.Location = new System.Drawing.Point(207, 139);
                this.lblSubscribeUpdates.MaximumSize = new System.Drawing.Size(240, 0);
                this.lblSubscribeUpdates.Name = "lblSubscribeUpdates";
                this.lblSubscribeUpdates.Size = new System.Drawing.Size(238, 75);
                this.lblSubscribeUpdates.TabIndex = 9;
                this.lblSubscribeUpdates.Text = "Online Documentation\r\nLabs\r\nOnline Community\r\nBot Store\r\nWidget Center";
                // 
                // lblDownloadTrial
                // 
                this.lblDownloadTrial.AutoSize = true;
                this.lblDownloadTrial.BackColor = System.Drawing.Color.White;
                this.lblDownloadTrial.DoNotChangeFont = false;
                this.lblDownloadTrial.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F);
                this.lblDownloadTrial.ForeColor = System.Drawing.Color.Black;
                this.lblDownloadTrial.IsUnicodeSupportOn = false;
                this.lblDownloadTrial.Location = new System.Drawing.Point(473, 139);
                this.lblDownloadTrial.MaximumSize = new System.Drawing.Size(240, 0);
                this.lblDownloadTrial.Name = "lblDownloadTrial";
                this.lblDownloadTrial.Size = new System.Drawing.Size(234, 120);
                this.lblDownloadTrial.TabIndex = 10;
                this.lblDownloadTrial.Text = resources.GetString("lblDownloadTrial.Text");
                // 
                // lblCredteBots
                // 
                this.lblCredteBots.BackColor = System.Drawing.Color.Transparent;
                this.lblCredteBots.DoNotChangeFont = false;
                this.lblCredteBots.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
                this.lblCredteBots.ForeColor = System.Drawing.Color.Black;
                this.lblCredteBots.IsUnicodeSupportOn = false;
                this.lblCredteBots.Location = new System.Drawing.Point(19, 25);
                this.lblCredteBots.Name = "lblCredteBots";
                this.lblCredteBots.Size = new System.Drawing.Size(148, 45);
                this.lblCredteBots.TabIndex = 0;
                this.lblCredteBots.Text = "Create Bots";
                this.lblCredteBots.Click += new System.EventHandler(this.lblCreateBots_Click);
                // 
                // frmGettingStarted
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
                this.ClientSize = new System.Drawing.Size(751, 347);
                this.Controls.Add(this.lblDownloadTrial);
                this.Controls.Add(this.lblSubscribeUpdates);
                 this.Controls.Add(this.lblSubscribeTraining);
                 this.Controls.Add(this.AAWeb);
                this.Controls.Add(this.CloseButton);
                this.Controls.Add(this.chkDoNotShowAtStartup);
                this.Controls.Add(this.lblNotShowAtStartup);
                this.Controls.Add(this.headerPanel);
                this.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.KeyPreview = true;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmGettingStarted";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_Click);
                this.AAWeb.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }
        }

		#endregion 
	}
}
