using TALRETRA.CustomControls;
using Automation.Util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    partial class FrmDownloadHelpFile
    {
        private System.ComponentModel.IContainer components = null;
        private AAHeaderPanel headerPanel;
        private AAPanel pnlDownload;
        private ProgressBar progressDownloadHelp;
        private AALabel lblDownloading;
        private AALabel lblPercentage;
        private AACommandButton btnCancel;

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
            this.headerPanel = new AAHeaderPanel();
            this.pnlDownload = new AAPanel();
            this.lblDownloading = new AALabel();
            this.lblPercentage = new AALabel();
            this.progressDownloadHelp = new ProgressBar();
            this.btnCancel = new AACommandButton();
            this.pnlDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = Color.FromArgb(210, 210, 190);
            this.headerPanel.ExampleVisible = false;
            this.headerPanel.Font = new Font(FontConfig.FontFamily, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.headerPanel.HeaderText = "Downloading Help File - Version {0}";
            this.headerPanel.HelpIndexExample = 0;
            this.headerPanel.HelpIndexHowToUse = 0;
            this.headerPanel.HelpIndexRounded = 0;
            this.headerPanel.HowToUseVisible = false;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.RoundedHelp = false;
            this.headerPanel.Size = new Size(416, 45);
            this.headerPanel.TabIndex = 0;
            this.headerPanel.VersionText = null;
            this.headerPanel.VersionTextVisible = false;
            // 
            // pnlDownload
            // 
            this.pnlDownload.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlDownload.Controls.Add(this.progressDownloadHelp);
            this.pnlDownload.Controls.Add(this.lblPercentage);
            this.pnlDownload.Controls.Add(this.lblDownloading);
            this.pnlDownload.InnerPanelColor = Color.FromArgb(238, 238, 230);
            this.pnlDownload.IsRoundedPanel = true;
            this.pnlDownload.Location = new Point(7, 38);
            this.pnlDownload.Name = "pnlDownload";
            this.pnlDownload.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlDownload.Size = new Size(409, 69);
            this.pnlDownload.TabIndex = 1;
            this.pnlDownload.XPosition = 3;
            this.pnlDownload.YPosition = 3;
            // 
            // lblDownloading
            // 
            this.lblDownloading.AutoSize = true;
            this.lblDownloading.BackColor = Color.FromArgb(238, 238, 230);
            this.lblDownloading.DoNotChangeFont = false;
            this.lblDownloading.Font = new Font(FontConfig.FontFamily, 9F);
            this.lblDownloading.ForeColor = Color.Black;
            this.lblDownloading.IsUnicodeSupportOn = false;
            this.lblDownloading.Location = new Point(15, 14);
            this.lblDownloading.Name = "lblDownloading";
            this.lblDownloading.Size = new Size(222, 15);
            this.lblDownloading.TabIndex = 3;
            this.lblDownloading.Text = "Downloading help file version {0}...";
            this.lblDownloading.Visible = false;
            // 
            // lblPercentage
            // 
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.BackColor = Color.FromArgb(238, 238, 230);
            this.lblPercentage.DoNotChangeFont = false;
            this.lblPercentage.Font = new Font(FontConfig.FontFamily, 9F);
            this.lblPercentage.ForeColor = Color.Black;
            this.lblPercentage.IsUnicodeSupportOn = false;
            this.lblPercentage.Location = new Point(307, 42);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new Size(90, 15);
            this.lblPercentage.TabIndex = 4;
            this.lblPercentage.Text = "0%";
            // 
            // progressDownloadHelp
            // 
            this.progressDownloadHelp.Location = new Point(18, 17);
            this.progressDownloadHelp.Name = "progressDownloadHelp";
            this.progressDownloadHelp.Size = new Size(374, 23);
            this.progressDownloadHelp.TabIndex = 2;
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
            this.btnCancel.Location = new Point(346, 112);
            this.btnCancel.MousePointer = default(AACommandButton.MouseSymbol);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(68, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTip = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.OnButtonClick += new EventHandler(this.BtnCancel_OnButtonClick);
            // 
            // FrmDownloadHelpFile
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(210, 210, 190);
            this.ClientSize = new Size(426, 140);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlDownload);
            this.Controls.Add(this.headerPanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDownloadHelpFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Download Help File";
            this.TopMost = true;
            this.Load += new EventHandler(this.FrmDownloadHelpFile_Load);
            this.pnlDownload.ResumeLayout(false);
            this.pnlDownload.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
