/*
 * Shows a topmost popup in the bottom-right corner of the screen's working area. It has a header
 * logo, a message, a clickable chat image, and a footer with a checkbox and an OK label. The
 * checkbox saves the opposite of its own state to product configuration as a lowercase "true" or
 * "false". Clicking the chat image starts a chat with the idle-popup context and then closes the
 * form; the OK label only closes it.
 */
using System;
using System.Windows.Forms;
using Automation;
using Automation.Common;
using Automation.Common.Configuration;
using System.Drawing;
using Automation.Util;
using Automation.Util.Configuration;
using Automation.Util.Chat;

namespace TALRETRA.Main
{
	public class frmIdleTimeOutPopup : TALRETRA.CustomControls.AAForm
	{
		private System.ComponentModel.IContainer components = null;
		private PictureBox pictureBoxLogo;
		private Label lblTitle;
		private Panel panelHeader;
		private TALRETRA.CustomControls.AACheckBox checkBoxShowPopupNextTime;
		private Label lblOk;
		private Panel panelFooter;
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer;
		private Microsoft.VisualBasic.PowerPacks.LineShape lineShape;
		private Label lblMessage;
		private PictureBox pictureBoxChat;
		private Panel panelBody;

		#region Constructor
		public frmIdleTimeOutPopup()
		{
			InitializeComponent();
			// This runs after InitializeComponent so that Size already includes the 343x245 client
			// area, which puts the form's bottom-right corner on the working area's bottom-right
			// corner.
			Rectangle r = Screen.GetWorkingArea(this);
			Location = new Point(r.Right - this.Size.Width, r.Bottom - this.Size.Height);
			this.Icon = Routines.GetWindowIcon();
			pictureBoxLogo.Image=Routines.GetImage(ResourceConstants.EDITOR_LOGO_PATH);
			pictureBoxChat.Image = Routines.GetImage(ResourceConstants.TASKBOT_LIVECHAT);
		}

		private void checkBoxShowPopupNextTime_CheckedChanged(object sender, EventArgs e)
		{
			// The value is saved on every toggle rather than on close, so checking the box stores
			// "false" and unchecking it again stores "true".
			ProductConfiguration.SetValue(ProductComponents.License, ProductConstants.ProductKey_Common, ConfigKeyConstants.IdleTimeRemainderPopupKey, Convert.ToString(!checkBoxShowPopupNextTime.Checked).ToLower());
		}

		#endregion

		private void OkButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnStartChat_Click(object sender, EventArgs e)
		{
			ChatViewer.StartChat(Properties.Resources.ChatContext_IdlePopup);
			this.Close();
			
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pictureBoxLogo = new PictureBox();
			this.lblTitle = new Label();
			this.panelHeader = new Panel();
			this.checkBoxShowPopupNextTime = new TALRETRA.CustomControls.AACheckBox();
			this.lblOk = new Label();
			this.panelFooter = new Panel();
			this.shapeContainer = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.lineShape = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.lblMessage = new Label();
			this.pictureBoxChat = new PictureBox();
			this.panelBody = new Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.panelFooter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxChat)).BeginInit();
			this.panelBody.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.Location = new Point(7, 9);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new Size(52, 50);
			this.pictureBoxLogo.TabIndex = 2;
			this.pictureBoxLogo.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font(FontConfig.FontFamily, 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = Color.White;
			this.lblTitle.Location = new Point(62, 23);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(81, 22);
			this.lblTitle.TabIndex = 3;
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = Color.FromArgb(51, 49, 50);
			this.panelHeader.Controls.Add(this.lblTitle);
			this.panelHeader.Controls.Add(this.pictureBoxLogo);
			this.panelHeader.Dock = DockStyle.Top;
			this.panelHeader.Location = new Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new Size(343, 63);
			this.panelHeader.TabIndex = 18;
			// 
			// checkBoxShowPopupNextTime
			// 
			this.checkBoxShowPopupNextTime.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.checkBoxShowPopupNextTime.AutoSize = true;
			this.checkBoxShowPopupNextTime.BackColor = Color.White;
			this.checkBoxShowPopupNextTime.Cursor = Cursors.Default;
			this.checkBoxShowPopupNextTime.Font = new Font(FontConfig.FontFamily, 8F);
			this.checkBoxShowPopupNextTime.Location = new Point(20, 11);
			this.checkBoxShowPopupNextTime.Name = "checkBoxShowPopupNextTime";
			this.checkBoxShowPopupNextTime.Size = new Size(127, 17);
			this.checkBoxShowPopupNextTime.TabIndex = 3;
			this.checkBoxShowPopupNextTime.UseVisualStyleBackColor = false;
			this.checkBoxShowPopupNextTime.CheckedChanged += new EventHandler(this.checkBoxShowPopupNextTime_CheckedChanged);
			// 
			// lblOk
			// 
			this.lblOk.AutoSize = true;
			this.lblOk.Cursor = Cursors.Hand;
			this.lblOk.Font = new Font(FontConfig.FontFamily, 9F);
			this.lblOk.Location = new Point(290, 11);
			this.lblOk.Name = "lblOk";
			this.lblOk.Size = new Size(40, 15);
			this.lblOk.TabIndex = 4;
			this.lblOk.TextAlign = ContentAlignment.BottomRight;
			this.lblOk.Click += new EventHandler(this.OkButton_Click);
			// 
			// panelFooter
			// 
			this.panelFooter.BackColor = Color.White;
			this.panelFooter.Controls.Add(this.lblOk);
			this.panelFooter.Controls.Add(this.checkBoxShowPopupNextTime);
			this.panelFooter.Controls.Add(this.shapeContainer);
			this.panelFooter.Dock = DockStyle.Bottom;
			this.panelFooter.Location = new Point(0, 208);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new Size(343, 37);
			this.panelFooter.TabIndex = 19;
			// 
			// shapeContainer
			// 
			this.shapeContainer.Location = new Point(0, 0);
			this.shapeContainer.Margin = new Padding(0);
			this.shapeContainer.Name = "shapeContainer";
			this.shapeContainer.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
			this.lineShape});
			this.shapeContainer.Size = new Size(343, 37);
			this.shapeContainer.TabIndex = 5;
			this.shapeContainer.TabStop = false;
			// 
			// lineShape
			// 
			this.lineShape.BorderColor = Color.FromArgb(198, 198, 198);
			this.lineShape.Name = "lineShape";
			this.lineShape.SelectionColor = Color.FromArgb(198, 198, 198);
			this.lineShape.X1 = -1;
			this.lineShape.X2 = 368;
			this.lineShape.Y1 = 1;
			this.lineShape.Y2 = 1;
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new Font(FontConfig.FontFamily, 10F);
			this.lblMessage.Location = new Point(37, 30);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new Size(277, 22);
			this.lblMessage.TabIndex = 1;
			// 
			// pictureBoxChat
			// 
			this.pictureBoxChat.Cursor = Cursors.Hand;
			this.pictureBoxChat.Location = new Point(110, 72);
			this.pictureBoxChat.Name = "pictureBoxChat";
			this.pictureBoxChat.Size = new Size(143, 39);
			this.pictureBoxChat.TabIndex = 4;
			this.pictureBoxChat.TabStop = false;
			this.pictureBoxChat.Click += new EventHandler(this.btnStartChat_Click);
			// 
			// panelBody
			// 
			this.panelBody.BackColor = Color.White;
			this.panelBody.Controls.Add(this.pictureBoxChat);
			this.panelBody.Controls.Add(this.lblMessage);
			this.panelBody.Dock = DockStyle.Fill;
			this.panelBody.Location = new Point(0, 63);
			this.panelBody.Name = "panelBody";
			this.panelBody.Size = new Size(343, 182);
			this.panelBody.TabIndex = 17;
			// 
			// frmIdleTimeOutPopup
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(343, 245);
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.panelBody);
			this.Controls.Add(this.panelHeader);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmIdleTimeOutPopup";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.panelFooter.ResumeLayout(false);
			this.panelFooter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxChat)).EndInit();
			this.panelBody.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
