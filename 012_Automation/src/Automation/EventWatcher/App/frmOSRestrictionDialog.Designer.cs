using Automation.Common;
using FontConfig = Automation.Util.FontConfig;

namespace Automation.EventWatcher.App
{
	partial class frmOSRestrictionDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlMessage;
		private System.Windows.Forms.Label lblFeedback;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.PictureBox pctLogo;
		private System.Windows.Forms.LinkLabel lnkHelp;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.LinkLabel lnkFeedback;
		private System.Windows.Forms.LinkLabel lnkMessage;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOSRestrictionDialog));
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlMessage = new System.Windows.Forms.Panel();
			this.lnkFeedback = new System.Windows.Forms.LinkLabel();
			this.lblFeedback = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.pctLogo = new System.Windows.Forms.PictureBox();
			this.lnkHelp = new System.Windows.Forms.LinkLabel();
			this.btnClose = new System.Windows.Forms.Button();
			this.lnkMessage = new System.Windows.Forms.LinkLabel();
			this.pnlMain.SuspendLayout();
			this.pnlMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
			this.pnlMain.Controls.Add(this.pnlMessage);
			this.pnlMain.Location = new System.Drawing.Point(3, 10);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(705, 117);
			this.pnlMain.TabIndex = 15;
			// 
			// pnlMessage
			// 
			this.pnlMessage.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
			this.pnlMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMessage.Controls.Add(this.lnkMessage);
			this.pnlMessage.Controls.Add(this.lnkFeedback);
			this.pnlMessage.Controls.Add(this.lblFeedback);
			this.pnlMessage.Controls.Add(this.lblInfo);
			this.pnlMessage.Controls.Add(this.pctLogo);
			this.pnlMessage.Controls.Add(this.lnkHelp);
			this.pnlMessage.Location = new System.Drawing.Point(5, 7);
			this.pnlMessage.Name = "pnlMessage";
			this.pnlMessage.Size = new System.Drawing.Size(694, 105);
			this.pnlMessage.TabIndex = 6;
			// 
			// lnkFeedback
			// 
			this.lnkFeedback.ActiveLinkColor = System.Drawing.Color.Blue;
			this.lnkFeedback.AutoSize = true;
			this.lnkFeedback.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
			this.lnkFeedback.DisabledLinkColor = System.Drawing.Color.Blue;
			this.lnkFeedback.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lnkFeedback.Location = new System.Drawing.Point(47, 123);
			this.lnkFeedback.Name = "lnkFeedback";
			this.lnkFeedback.Size = new System.Drawing.Size(345, 14);
			this.lnkFeedback.TabIndex = 49;
			this.lnkFeedback.TabStop = true;
			this.lnkFeedback.Text = "";
			this.lnkFeedback.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFeedback_LinkClicked);
			// 
			// lblFeedback
			// 
			this.lblFeedback.AutoSize = true;
			this.lblFeedback.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFeedback.Location = new System.Drawing.Point(47, 107);
			this.lblFeedback.Name = "lblFeedback";
			this.lblFeedback.Size = new System.Drawing.Size(250, 15);
			this.lblFeedback.TabIndex = 48;
			this.lblFeedback.Text = "";
			// 
			// lblInfo
			// 
			this.lblInfo.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo.Location = new System.Drawing.Point(409, 122);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(99, 17);
			this.lblInfo.TabIndex = 47;
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			// 
			// pctLogo
			// 
			this.pctLogo.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
			this.pctLogo.Location = new System.Drawing.Point(5, 8);
			this.pctLogo.Name = "pctLogo";
			this.pctLogo.Size = new System.Drawing.Size(32, 32);
			this.pctLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pctLogo.TabIndex = 45;
			this.pctLogo.TabStop = false;
			// 
			// lnkHelp
			// 
			this.lnkHelp.ActiveLinkColor = System.Drawing.Color.Blue;
			this.lnkHelp.AutoSize = true;
			this.lnkHelp.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
			this.lnkHelp.DisabledLinkColor = System.Drawing.Color.Blue;
			this.lnkHelp.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lnkHelp.Location = new System.Drawing.Point(537, 125);
			this.lnkHelp.Name = "lnkHelp";
			this.lnkHelp.Size = new System.Drawing.Size(62, 14);
			this.lnkHelp.TabIndex = 46;
			this.lnkHelp.TabStop = true;
			this.lnkHelp.Text = "";
			this.lnkHelp.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
			this.lnkHelp.MouseLeave += new System.EventHandler(this.lnkHelp_MouseLeave);
			this.lnkHelp.Move += new System.EventHandler(this.lnkHelp_Move);
			// 
			// btnClose
			// 
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
			this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(210, 210, 190);
			this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(210, 210, 190);
			this.btnClose.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnClose.Location = new System.Drawing.Point(649, 131);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(61, 24);
			this.btnClose.TabIndex = 16;
			this.btnClose.Text = "";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lnkMessage
			// 
			this.lnkMessage.ActiveLinkColor = System.Drawing.Color.Blue;
			this.lnkMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lnkMessage.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
			this.lnkMessage.DisabledLinkColor = System.Drawing.Color.Blue;
			this.lnkMessage.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lnkMessage.Location = new System.Drawing.Point(47, 8);
			this.lnkMessage.Name = "lnkMessage";
			this.lnkMessage.Size = new System.Drawing.Size(649, 90);
			this.lnkMessage.TabIndex = 55;
			this.lnkMessage.TabStop = true;
			this.lnkMessage.Text = "";
			this.lnkMessage.VisitedLinkColor = System.Drawing.Color.Blue;
			// 
			// frmOSRestrictionDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
			this.ClientSize = new System.Drawing.Size(713, 159);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOSRestrictionDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.Load += new System.EventHandler(this.frmOSRestrictionDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOSRestrictionDialog_KeyDown);
			this.pnlMain.ResumeLayout(false);
			this.pnlMessage.ResumeLayout(false);
			this.pnlMessage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
