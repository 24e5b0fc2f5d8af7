using TALRETRA.CustomControls;
namespace TALRETRA.Main
{
    partial class frmCompare
    {
        private System.ComponentModel.IContainer components = null;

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
            this.headerPanelControl1 = new TALRETRA.CustomControls.AAHeaderPanel();
            this.txtbotID = new TALRETRA.CustomControls.AATextBox();
            this.LineControl1 = new TALRETRA.CustomControls.AALineControl();
            this.lblVersion1 = new TALRETRA.CustomControls.AALabel();
            this.AALabel3 = new TALRETRA.CustomControls.AALabel();
            this.pnlRed2 = new System.Windows.Forms.Button();
            this.AALabel9 = new TALRETRA.CustomControls.AALabel();
            this.AALabel10 = new TALRETRA.CustomControls.AALabel();
            this.pnlRed1 = new System.Windows.Forms.Button();
            this.AALabel11 = new TALRETRA.CustomControls.AALabel();
            this.pnlGreen2 = new System.Windows.Forms.Button();
            this.AAPanel3 = new TALRETRA.CustomControls.AAPanel();
            this.lblCurrentVersion = new TALRETRA.CustomControls.AALabel();
            this.lblVersion2 = new TALRETRA.CustomControls.AALabel();
            this.AAPanel5 = new TALRETRA.CustomControls.AAPanel();
            this.canOk = new TALRETRA.CustomControls.AACommandButton();
            this.AAListView1 = new CompareListView(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.AAListView2 = new CompareListView(this.components);
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.AAPanel3.SuspendLayout();
            this.AAPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanelControl1
            // 
            this.headerPanelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.headerPanelControl1.ChatContext = "SETTINGS_COMPARE";
            this.headerPanelControl1.ChatVisible = true;
            this.headerPanelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanelControl1.ExampleVisible = false;
            this.headerPanelControl1.HeaderText = "Compare";
            this.headerPanelControl1.HelpIndexExample = 0;
            this.headerPanelControl1.HelpIndexHowToUse = 0;
            this.headerPanelControl1.HelpIndexRounded = 3066;
            this.headerPanelControl1.HowToUseVisible = false;
            this.headerPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.headerPanelControl1.Name = "headerPanelControl1";
            this.headerPanelControl1.RoundedHelp = true;
            this.headerPanelControl1.Size = new System.Drawing.Size(896, 42);
            this.headerPanelControl1.TabIndex = 0;
            this.headerPanelControl1.VersionText = null;
            this.headerPanelControl1.VersionTextVisible = false;
            // 
            // txtbotID
            // 
            this.txtbotID.ApplyWaterMark = false;
            this.txtbotID.BackColor = System.Drawing.Color.White;
            this.txtbotID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtbotID.DefaultText = null;
            this.txtbotID.DoNotChangeFont = true;
            this.txtbotID.EnableF2Support = true;
            this.txtbotID.F2Form = null;
            this.txtbotID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbotID.ForeColor = System.Drawing.Color.Black;
            this.txtbotID.IsUnicodeSupportOn = false;
            this.txtbotID.Location = new System.Drawing.Point(144, 11);
            this.txtbotID.Name = "txtbotID";
            this.txtbotID.ReadOnly = true;
            this.txtbotID.Size = new System.Drawing.Size(648, 22);
            this.txtbotID.TabIndex = 1;
            this.txtbotID.ToolTip = "";
            this.txtbotID.TextChanged += new System.EventHandler(this.txtbotID_TextChanged);
            // 
            // LineControl1
            // 
            this.LineControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.LineControl1.Location = new System.Drawing.Point(7, 44);
            this.LineControl1.Name = "LineControl1";
            this.LineControl1.Size = new System.Drawing.Size(880, 2);
            this.LineControl1.TabIndex = 2;
            // 
            // lblVersion1
            // 
            this.lblVersion1.AutoSize = true;
            this.lblVersion1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.lblVersion1.DoNotChangeFont = true;
            this.lblVersion1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(50)))));
            this.lblVersion1.IsUnicodeSupportOn = false;
            this.lblVersion1.Location = new System.Drawing.Point(11, 53);
            this.lblVersion1.Name = "lblVersion1";
            this.lblVersion1.Size = new System.Drawing.Size(194, 18);
            this.lblVersion1.TabIndex = 3;
            this.lblVersion1.Text = "Current Version File :";
            // 
            // AALabel3
            // 
            this.AALabel3.AutoSize = true;
            this.AALabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.AALabel3.DoNotChangeFont = true;
            this.AALabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AALabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(50)))));
            this.AALabel3.IsUnicodeSupportOn = false;
            this.AALabel3.Location = new System.Drawing.Point(203, 53);
            this.AALabel3.Name = "AALabel3";
            this.AALabel3.Size = new System.Drawing.Size(16, 18);
            this.AALabel3.TabIndex = 4;
            this.AALabel3.Text = "vs";
            // 
            // pnlRed2
            // 
            this.pnlRed2.BackColor = System.Drawing.Color.Blue;
            this.pnlRed2.Enabled = false;
            this.pnlRed2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlRed2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pnlRed2.Location = new System.Drawing.Point(638, 57);
            this.pnlRed2.Name = "pnlRed2";
            this.pnlRed2.Size = new System.Drawing.Size(11, 11);
            this.pnlRed2.TabIndex = 60;
            this.pnlRed2.UseVisualStyleBackColor = false;
            // 
            // AALabel9
            // 
            this.AALabel9.AutoSize = true;
            this.AALabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.AALabel9.DoNotChangeFont = true;
            this.AALabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AALabel9.ForeColor = System.Drawing.Color.Black;
            this.AALabel9.IsUnicodeSupportOn = false;
            this.AALabel9.Location = new System.Drawing.Point(653, 55);
            this.AALabel9.Name = "AALabel9";
            this.AALabel9.Size = new System.Drawing.Size(58, 15);
            this.AALabel9.TabIndex = 61;
            this.AALabel9.Text = "Removed";
            // 
            // AALabel10
            // 
            this.AALabel10.AutoSize = true;
            this.AALabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.AALabel10.DoNotChangeFont = true;
            this.AALabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AALabel10.ForeColor = System.Drawing.Color.Black;
            this.AALabel10.IsUnicodeSupportOn = false;
            this.AALabel10.Location = new System.Drawing.Point(732, 55);
            this.AALabel10.Name = "AALabel10";
            this.AALabel10.Size = new System.Drawing.Size(60, 15);
            this.AALabel10.TabIndex = 63;
            this.AALabel10.Text = "Modified";
            // 
            // pnlRed1
            // 
            this.pnlRed1.BackColor = System.Drawing.Color.Red;
            this.pnlRed1.Enabled = false;
            this.pnlRed1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlRed1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pnlRed1.Location = new System.Drawing.Point(717, 57);
            this.pnlRed1.Name = "pnlRed1";
            this.pnlRed1.Size = new System.Drawing.Size(11, 11);
            this.pnlRed1.TabIndex = 62;
            this.pnlRed1.UseVisualStyleBackColor = false;
            // 
            // AALabel11
            // 
            this.AALabel11.AutoSize = true;
            this.AALabel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.AALabel11.DoNotChangeFont = true;
            this.AALabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AALabel11.ForeColor = System.Drawing.Color.Black;
            this.AALabel11.IsUnicodeSupportOn = false;
            this.AALabel11.Location = new System.Drawing.Point(813, 55);
            this.AALabel11.Name = "AALabel11";
            this.AALabel11.Size = new System.Drawing.Size(52, 15);
            this.AALabel11.TabIndex = 65;
            this.AALabel11.Text = "Added";
            // 
            // pnlGreen2
            // 
            this.pnlGreen2.BackColor = System.Drawing.Color.Green;
            this.pnlGreen2.Enabled = false;
            this.pnlGreen2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlGreen2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pnlGreen2.Location = new System.Drawing.Point(798, 57);
            this.pnlGreen2.Name = "pnlGreen2";
            this.pnlGreen2.Size = new System.Drawing.Size(11, 11);
            this.pnlGreen2.TabIndex = 64;
            this.pnlGreen2.UseVisualStyleBackColor = false;
            // 
            // AAPanel3
            // 
            this.AAPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.AAPanel3.Controls.Add(this.lblCurrentVersion);
            this.AAPanel3.Controls.Add(this.AAListView1);
            this.AAPanel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AAPanel3.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.AAPanel3.IsFixed3D = false;
            this.AAPanel3.IsRoundedPanel = true;
            this.AAPanel3.Location = new System.Drawing.Point(5, 79);
            this.AAPanel3.Name = "AAPanel3";
            this.AAPanel3.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.AAPanel3.Radius = 20;
            this.AAPanel3.Size = new System.Drawing.Size(437, 560);
            this.AAPanel3.TabIndex = 66;
            this.AAPanel3.XPosition = 3;
            this.AAPanel3.YPosition = 3;
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblCurrentVersion.DoNotChangeFont = true;
            this.lblCurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentVersion.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblCurrentVersion.IsUnicodeSupportOn = false;
            this.lblCurrentVersion.Location = new System.Drawing.Point(14, 10);
            this.lblCurrentVersion.Margin = new System.Windows.Forms.Padding(0);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(219, 19);
            this.lblCurrentVersion.TabIndex = 41;
            this.lblCurrentVersion.Text = "Current Version File :";
            this.lblCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersion2
            // 
            this.lblVersion2.AutoSize = true;
            this.lblVersion2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblVersion2.DoNotChangeFont = true;
            this.lblVersion2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(50)))));
            this.lblVersion2.IsUnicodeSupportOn = false;
            this.lblVersion2.Location = new System.Drawing.Point(15, 10);
            this.lblVersion2.Margin = new System.Windows.Forms.Padding(0);
            this.lblVersion2.Name = "lblVersion2";
            this.lblVersion2.Size = new System.Drawing.Size(212, 19);
            this.lblVersion2.TabIndex = 42;
            this.lblVersion2.Text = "Imported Version File :";
            this.lblVersion2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AAPanel5
            // 
            this.AAPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.AAPanel5.Controls.Add(this.lblVersion2);
            this.AAPanel5.Controls.Add(this.AAListView2);
            this.AAPanel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AAPanel5.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.AAPanel5.IsFixed3D = false;
            this.AAPanel5.IsRoundedPanel = true;
            this.AAPanel5.Location = new System.Drawing.Point(453, 79);
            this.AAPanel5.Name = "AAPanel5";
            this.AAPanel5.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.AAPanel5.Radius = 20;
            this.AAPanel5.Size = new System.Drawing.Size(437, 560);
            this.AAPanel5.TabIndex = 67;
            this.AAPanel5.XPosition = 3;
            this.AAPanel5.YPosition = 3;
            // 
            // canOk
            // 
            this.canOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.canOk.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.canOk.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.canOk.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.canOk.ButtonBackGroundImage = null;
            this.canOk.ButtonDisableImage = null;
            this.canOk.ButtonEnabled = true;
            this.canOk.ButtonText = "Close";
            this.canOk.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.canOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.canOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.canOk.IsDefault = false;
            this.canOk.Location = new System.Drawing.Point(827, 645);
            this.canOk.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.canOk.Name = "canOk";
            this.canOk.Size = new System.Drawing.Size(60, 22);
            this.canOk.TabIndex = 68;
            this.canOk.Text = "Close";
            this.canOk.ToolTip = "";
            this.canOk.UseVisualStyleBackColor = false;
            this.canOk.OnButtonClick += new System.EventHandler(this.canOk_OnButtonClick);
            // 
            // AAListView1
            // 
            this.AAListView1.BackColor = System.Drawing.Color.White;
            this.AAListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.AAListView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.AAListView1.FullRowSelect = true;
            this.AAListView1.HeaderBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.AAListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.AAListView1.HideSelection = false;
            this.AAListView1.IsUnicodeSupportOn = false;
            this.AAListView1.Location = new System.Drawing.Point(12, 37);
            this.AAListView1.MultiSelect = false;
            this.AAListView1.Name = "AAListView1";
            this.AAListView1.OwnerDraw = true;
            this.AAListView1.Size = new System.Drawing.Size(413, 509);
            this.AAListView1.TabIndex = 42;
            this.AAListView1.UseCompatibleStateImageBehavior = false;
            this.AAListView1.View = System.Windows.Forms.View.Details;
            this.AAListView1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.AAListView2_Scroll1);
            this.AAListView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.AAListView1_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 500;
            // 
            // columnHeader2
            // 
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 30;
            // 
            // AAListView2
            // 
            this.AAListView2.BackColor = System.Drawing.Color.White;
            this.AAListView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.AAListView2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.AAListView2.FullRowSelect = true;
            this.AAListView2.HeaderBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.AAListView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.AAListView2.HideSelection = false;
            this.AAListView2.IsUnicodeSupportOn = false;
            this.AAListView2.Location = new System.Drawing.Point(12, 37);
            this.AAListView2.MultiSelect = false;
            this.AAListView2.Name = "AAListView2";
            this.AAListView2.OwnerDraw = true;
            this.AAListView2.Size = new System.Drawing.Size(413, 509);
            this.AAListView2.TabIndex = 43;
            this.AAListView2.UseCompatibleStateImageBehavior = false;
            this.AAListView2.View = System.Windows.Forms.View.Details;
            this.AAListView2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.AAListView1_Scroll1);
            this.AAListView2.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.AAListView2_ItemSelectionChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 500;
            // 
            // columnHeader4
            // 
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 30;
            // 
            // frmCompare
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(896, 671);
            this.Controls.Add(this.canOk);
            this.Controls.Add(this.AALabel11);
            this.Controls.Add(this.pnlGreen2);
            this.Controls.Add(this.AALabel10);
            this.Controls.Add(this.pnlRed1);
            this.Controls.Add(this.AALabel9);
            this.Controls.Add(this.pnlRed2);
            this.Controls.Add(this.AALabel3);
            this.Controls.Add(this.lblVersion1);
            this.Controls.Add(this.LineControl1);
            this.Controls.Add(this.txtbotID);
            this.Controls.Add(this.headerPanelControl1);
            this.Controls.Add(this.AAPanel3);
            this.Controls.Add(this.AAPanel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "Sharp Plus";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCompare";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compare";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCompare_KeyDown);
            this.AAPanel3.ResumeLayout(false);
            this.AAPanel3.PerformLayout();
            this.AAPanel5.ResumeLayout(false);
            this.AAPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TALRETRA.CustomControls.AAHeaderPanel headerPanelControl1;
        private TALRETRA.CustomControls.AATextBox txtbotID;
        private TALRETRA.CustomControls.AALineControl LineControl1;
        private TALRETRA.CustomControls.AALabel lblVersion1;
        private TALRETRA.CustomControls.AALabel AALabel3;
        private System.Windows.Forms.Button pnlRed2;
        private TALRETRA.CustomControls.AALabel AALabel9;
        private TALRETRA.CustomControls.AALabel AALabel10;
        private System.Windows.Forms.Button pnlRed1;
        private TALRETRA.CustomControls.AALabel AALabel11;
        private System.Windows.Forms.Button pnlGreen2;
        private TALRETRA.CustomControls.AAPanel AAPanel3;
        private CompareListView AAListView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private TALRETRA.CustomControls.AAPanel AAPanel5;
        private CompareListView AAListView2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private TALRETRA.CustomControls.AALabel lblVersion2;
        private TALRETRA.CustomControls.AALabel lblCurrentVersion;
        private TALRETRA.CustomControls.AACommandButton canOk;
    }
}
