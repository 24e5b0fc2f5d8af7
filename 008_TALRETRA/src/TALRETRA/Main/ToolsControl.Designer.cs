using System;
using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
    partial class ToolsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AAPanel aaPanel1;
        private AALabel lblTitle;
        private System.Windows.Forms.Panel panel1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.aaPanel1 = new AAPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new AALabel();
            this.aaPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaPanel1
            // 
            this.aaPanel1.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.aaPanel1.Controls.Add(this.panel1);
            this.aaPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aaPanel1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaPanel1.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.aaPanel1.IsRoundedPanel = true;
            this.aaPanel1.Location = new System.Drawing.Point(0, 2);
            this.aaPanel1.Name = "aaPanel1";
            this.aaPanel1.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.aaPanel1.Size = new System.Drawing.Size(259, 41);
            this.aaPanel1.TabIndex = 0;
            this.aaPanel1.XPosition = 3;
            this.aaPanel1.YPosition = 3;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Location = new System.Drawing.Point(12, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 27);
            this.panel1.TabIndex = 38;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitle.DoNotChangeFont = true;
            this.lblTitle.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(100, 50, 0);
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(54, 16);
            this.lblTitle.TabIndex = 37;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // ToolsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.Controls.Add(this.aaPanel1);
            this.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ToolsControl";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.Size = new System.Drawing.Size(259, 43);
            this.aaPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
