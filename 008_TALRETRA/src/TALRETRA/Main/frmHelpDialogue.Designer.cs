using TALRETRA.CustomControls;
using Automation.Util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    partial class frmHelpDialogue
    {
        private System.ComponentModel.IContainer components = null;
        private AAPanel pnlMessage;
        private AACommandButton btnYes;
        private AACommandButton btnNo;
        private AACommandButton btnCancel;
        private AALabel lblUpdateAvailable;
        private PictureBox pictureBox1;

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
            this.pnlMessage = new AAPanel();
            this.lblUpdateAvailable = new AALabel();
            this.pictureBox1 = new PictureBox();
            this.btnYes = new AACommandButton();
            this.btnNo = new AACommandButton();
            this.btnCancel = new AACommandButton();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlMessage.Controls.Add(this.pictureBox1);
            this.pnlMessage.Controls.Add(this.lblUpdateAvailable);
            this.pnlMessage.InnerPanelColor = Color.FromArgb(238, 238, 230);
            this.pnlMessage.IsRoundedPanel = true;
            this.pnlMessage.Location = new Point(3, 4);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlMessage.Size = new Size(284, 65);
            this.pnlMessage.TabIndex = 0;
            this.pnlMessage.XPosition = 3;
            this.pnlMessage.YPosition = 3;
            // 
            // lblUpdateAvailable
            // 
            this.lblUpdateAvailable.BackColor = Color.FromArgb(238, 238, 230);
            this.lblUpdateAvailable.DoNotChangeFont = false;
            this.lblUpdateAvailable.Font = new Font(FontConfig.FontFamily, 8F);
            this.lblUpdateAvailable.ForeColor = Color.Black;
            this.lblUpdateAvailable.IsUnicodeSupportOn = false;
            this.lblUpdateAvailable.Location = new Point(64, 18);
            this.lblUpdateAvailable.Name = "lblUpdateAvailable";
            this.lblUpdateAvailable.Size = new Size(201, 30);
            this.lblUpdateAvailable.TabIndex = 0;
            this.lblUpdateAvailable.Text = "Help file version {0} is available. Do you want to download it?";
            this.lblUpdateAvailable.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.FromArgb(238, 238, 230);
            this.pictureBox1.Location = new Point(14, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(40, 36);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // btnYes
            // 
            this.btnYes.BackColor = Color.FromArgb(210, 210, 190);
            this.btnYes.ButtonBackGroundImage = null;
            this.btnYes.ButtonDisableImage = null;
            this.btnYes.ButtonEnabled = true;
            this.btnYes.ButtonText = "Yes";
            this.btnYes.ButtonTextFont = null;
            this.btnYes.Cursor = Cursors.Default;
            this.btnYes.IsDefault = false;
            this.btnYes.Location = new Point(68, 75);
            this.btnYes.MousePointer = default(AACommandButton.MouseSymbol);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(68, 24);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Yes";
            this.btnYes.ToolTip = "";
            this.btnYes.UseVisualStyleBackColor = false;
            this.btnYes.OnButtonClick += new EventHandler(this.btnYes_OnButtonClick);
            // 
            // btnNo
            // 
            this.btnNo.BackColor = Color.FromArgb(210, 210, 190);
            this.btnNo.ButtonBackGroundImage = null;
            this.btnNo.ButtonDisableImage = null;
            this.btnNo.ButtonEnabled = true;
            this.btnNo.ButtonText = "No";
            this.btnNo.ButtonTextFont = null;
            this.btnNo.Cursor = Cursors.Default;
            this.btnNo.IsDefault = false;
            this.btnNo.Location = new Point(143, 75);
            this.btnNo.MousePointer = default(AACommandButton.MouseSymbol);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(68, 24);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.ToolTip = "";
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnNo.OnButtonClick += new EventHandler(this.btnNo_OnButtonClick);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(210, 210, 190);
            this.btnCancel.ButtonBackGroundImage = null;
            this.btnCancel.ButtonDisableImage = null;
            this.btnCancel.ButtonEnabled = true;
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.ButtonTextFont = null;
            this.btnCancel.Cursor = Cursors.Default;
            this.btnCancel.IsDefault = false;
            this.btnCancel.Location = new Point(217, 75);
            this.btnCancel.MousePointer = default(AACommandButton.MouseSymbol);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(68, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTip = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.OnButtonClick += new EventHandler(this.btnCancel_OnButtonClick);
            // 
            // frmHelpDialogue
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(210, 210, 190);
            this.ClientSize = new Size(294, 106);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.pnlMessage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHelpDialogue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
