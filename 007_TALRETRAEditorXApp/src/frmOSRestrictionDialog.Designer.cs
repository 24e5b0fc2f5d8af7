namespace TALRETRA.EditorX.App
{
    partial class frmOSRestrictionDialog
    {
        /// <summary>
        /// Required designer field.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TALRETRA.CustomControls.AAPanel panelDialog;
        private TALRETRA.CustomControls.AACommandButton buttonOk;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TALRETRA.CustomControls.AALabel label4;
        private System.Windows.Forms.LinkLabel linkLabelLearnMore;
        private TALRETRA.CustomControls.AALabel label1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel oslinkLabel;/// <summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOSRestrictionDialog));
            this.panelDialog = new TALRETRA.CustomControls.AAPanel();
            this.linkLabelLearnMore = new System.Windows.Forms.LinkLabel();
            this.label1 = new TALRETRA.CustomControls.AALabel();
            this.label4 = new TALRETRA.CustomControls.AALabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.buttonOk = new TALRETRA.CustomControls.AACommandButton();
            this.oslinkLabel = new System.Windows.Forms.LinkLabel();
            this.panelDialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDialog
            // 
            this.panelDialog.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.panelDialog.Controls.Add(this.oslinkLabel);
            this.panelDialog.Controls.Add(this.linkLabel1);
            this.panelDialog.Controls.Add(this.pictureBox1);
            this.panelDialog.Controls.Add(this.label4);
            this.panelDialog.Controls.Add(this.label1);
            this.panelDialog.Controls.Add(this.linkLabelLearnMore);
            this.panelDialog.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panelDialog.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.panelDialog.IsRoundedPanel = true;
            this.panelDialog.Location = new System.Drawing.Point(3, 10);
            this.panelDialog.Name = "panelDialog";
            this.panelDialog.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.panelDialog.Size = new System.Drawing.Size(705, 115);
            this.panelDialog.TabIndex = 0;
            this.panelDialog.XPosition = 3;
            this.panelDialog.YPosition = 3;
            // 
            // linkLabelLearnMore
            // 
            this.linkLabelLearnMore.ActiveLinkColor = System.Drawing.Color.Blue;
            this.linkLabelLearnMore.AutoSize = true;
            this.linkLabelLearnMore.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.linkLabelLearnMore.DisabledLinkColor = System.Drawing.Color.Blue;
            this.linkLabelLearnMore.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelLearnMore.Location = new System.Drawing.Point(53, 132);
            this.linkLabelLearnMore.Name = "linkLabelLearnMore";
            this.linkLabelLearnMore.Size = new System.Drawing.Size(345, 14);
            this.linkLabelLearnMore.TabIndex = 49;
            this.linkLabelLearnMore.TabStop = true;
            this.linkLabelLearnMore.Text = "Hardware and software requirements for installing Automation 360";
            this.linkLabelLearnMore.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelLearnMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBrowserCheck);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.label1.DoNotChangeFont = true;
            this.label1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.IsUnicodeSupportOn = false;
            this.label1.Location = new System.Drawing.Point(53, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 15);
            this.label1.TabIndex = 45;
            this.label1.Text = "For more information, see:";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.label4.DoNotChangeFont = true;
            this.label4.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.IsUnicodeSupportOn = false;
            this.label4.Location = new System.Drawing.Point(416, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 17);
            this.label4.TabIndex = 38;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pictureBox1.Location = new System.Drawing.Point(11, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Blue;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.Blue;
            this.linkLabel1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new System.Drawing.Point(544, 132);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(62, 14);
            this.linkLabel1.TabIndex = 44;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Learn more.";
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLearnMore_LinkClicked);
            this.linkLabel1.MouseLeave += new System.EventHandler(this.linkLabel1_MouseLeave);
            this.linkLabel1.Move += new System.EventHandler(this.linkLabel1_Move);
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.buttonOk.ButtonBackGroundImage = null;
            this.buttonOk.ButtonDisableImage = null;
            this.buttonOk.ButtonEnabled = true;
            this.buttonOk.ButtonText = "OK";
            this.buttonOk.ButtonTextFont = null;
            this.buttonOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonOk.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.IsDefault = false;
            this.buttonOk.Location = new System.Drawing.Point(649, 131);
            this.buttonOk.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.HAND;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(57, 22);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.ToolTip = "";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.OnButtonClick += new System.EventHandler(this.btnOK_Click);
            // 
            // oslinkLabel
            // 
            this.oslinkLabel.ActiveLinkColor = System.Drawing.Color.Blue;
            this.oslinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.oslinkLabel.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.oslinkLabel.DisabledLinkColor = System.Drawing.Color.Blue;
            this.oslinkLabel.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oslinkLabel.Location = new System.Drawing.Point(53, 16);
            this.oslinkLabel.Name = "oslinkLabel";
            this.oslinkLabel.Size = new System.Drawing.Size(649, 86);
            this.oslinkLabel.TabIndex = 53;
            this.oslinkLabel.TabStop = true;
            this.oslinkLabel.Text = "Minimum supported operating system for installing Uipath Studio, Automation Hub " +
                "and Cloud Automation 360 Robot is Windows 7 SP1 64 bit";
            this.oslinkLabel.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // frmOSRestrictionDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.ClientSize = new System.Drawing.Size(713, 159);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.panelDialog);
            this.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOSRestrictionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UiPath Studio";
            this.Load += new System.EventHandler(this.frmBrowserCheck_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBrowserCheck_KeyDown);
            this.panelDialog.ResumeLayout(false);
            this.panelDialog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
