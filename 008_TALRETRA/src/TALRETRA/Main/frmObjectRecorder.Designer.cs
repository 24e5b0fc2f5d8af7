namespace TALRETRA.Main
{
	partial class frmObjectRecorder
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmObjectRecorder));
			this.cpMain = new TALRETRA.CustomControls.AACompletePanel();
			this.cbObjectAPI = new TALRETRA.CustomControls.AACombobox();
			this.lblAPIType = new TALRETRA.CustomControls.AALabel();
			this.lblIndicateKeysStrokes1 = new TALRETRA.CustomControls.AALabel();
			this.lblIndicateKeysStrokes = new TALRETRA.CustomControls.AALabel();
			this.cbxWindow = new TALRETRA.CustomControls.AAComboRefresh();
			this.SepratorLine2 = new TALRETRA.CustomControls.AALineControl();
			this.btnAddWindowLogLong = new TALRETRA.CustomControls.AAImageButton();
			this.chkIntermediateDelay = new TALRETRA.CustomControls.AACheckBox();
			this.cpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpMain
			// 
			this.cpMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
			this.cpMain.CancelTabIndex = 0;
			this.cpMain.Controls.Add(this.chkIntermediateDelay);
			this.cpMain.Controls.Add(this.lblIndicateKeysStrokes);
			this.cpMain.Controls.Add(this.btnAddWindowLogLong);
			this.cpMain.Controls.Add(this.SepratorLine2);
			this.cpMain.Controls.Add(this.cbxWindow);
			this.cpMain.Controls.Add(this.lblIndicateKeysStrokes1);
			this.cpMain.Controls.Add(this.lblAPIType);
			this.cpMain.Controls.Add(this.cbObjectAPI);
			this.cpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cpMain.ExampleVisible = true;
			this.cpMain.HeaderText = "Object Recorder";
			this.cpMain.HelpIndexExample = 3047;
			this.cpMain.HelpIndexHowToUse = 3046;
			this.cpMain.HelpIndexRounded = 0;
			this.cpMain.HowToUseVisible = true;
			this.cpMain.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.cpMain.IsRoundedPanel = true;
			this.cpMain.Location = new System.Drawing.Point(0, 0);
			this.cpMain.MousePointer = TALRETRA.CustomControls.AACompletePanel.MouseSymbol.Arrow;
			this.cpMain.Name = "cpMain";
			this.cpMain.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
			this.cpMain.RoundedHelp = false;
			this.cpMain.SaveTabIndex = 0;
			this.cpMain.Size = new System.Drawing.Size(407, 211);
			this.cpMain.TabIndex = 0;
			this.cpMain.VersionText = "ElveRo Version 4";
			this.cpMain.VersionTextVisible = false;
			this.cpMain.OnSaveClick += new System.EventHandler(this.btnSave_Click);
			this.cpMain.OnCancelClick += new System.EventHandler(this.btnCancel_Click);
			// 
			// cbObjectAPI
			// 
			this.cbObjectAPI.DoNotChangeFont = false;
			this.cbObjectAPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbObjectAPI.EnableF2Support = true;
			this.cbObjectAPI.F2Form = null;
			this.cbObjectAPI.Font = new System.Drawing.Font("Verdana", 8F);
			this.cbObjectAPI.FormattingEnabled = true;
			this.cbObjectAPI.IntegralHeight = false;
			this.cbObjectAPI.Location = new System.Drawing.Point(487, 108);
			this.cbObjectAPI.Name = "cbObjectAPI";
			this.cbObjectAPI.Size = new System.Drawing.Size(94, 23);
			this.cbObjectAPI.TabIndex = 229;
			this.cbObjectAPI.ToolTip = "";
			this.cbObjectAPI.Visible = false;			
			// 
			// lblAPIType
			// 
			this.lblAPIType.AutoSize = true;
			this.lblAPIType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.lblAPIType.DoNotChangeFont = false;
			this.lblAPIType.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
			this.lblAPIType.ForeColor = System.Drawing.Color.Black;
			this.lblAPIType.Location = new System.Drawing.Point(413, 111);
			this.lblAPIType.Name = "lblAPIType";
			this.lblAPIType.Size = new System.Drawing.Size(68, 14);
			this.lblAPIType.TabIndex = 228;
			this.lblAPIType.Text = "API Type :";
			this.lblAPIType.Visible = false;
			// 
			// lblIndicateKeysStrokes1
			// 
			this.lblIndicateKeysStrokes1.AutoSize = true;
			this.lblIndicateKeysStrokes1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.lblIndicateKeysStrokes1.DoNotChangeFont = false;
			this.lblIndicateKeysStrokes1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIndicateKeysStrokes1.ForeColor = System.Drawing.Color.Black;
			this.lblIndicateKeysStrokes1.Location = new System.Drawing.Point(25, 53);
			this.lblIndicateKeysStrokes1.Name = "lblIndicateKeysStrokes1";
			this.lblIndicateKeysStrokes1.Size = new System.Drawing.Size(91, 14);
			this.lblIndicateKeysStrokes1.TabIndex = 221;
			this.lblIndicateKeysStrokes1.Text = "Select a window";
			// 
			// cbxWindow
			// 
			this.cbxWindow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.cbxWindow.ButtonFont = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbxWindow.ButtonWidth = 65;
			this.cbxWindow.ComboStyle = TALRETRA.CustomControls.AAComboRefresh.comboboxStyle.DropDownList;
			this.cbxWindow.ContolMinWidth = 0;
			this.cbxWindow.IsButtonEnable = true;
			this.cbxWindow.IsToProvideF2 = false;
			this.cbxWindow.Location = new System.Drawing.Point(25, 80);
			this.cbxWindow.MousePointer = TALRETRA.CustomControls.AAComboRefresh.MouseSymbol.Hand;
			this.cbxWindow.Name = "cbxWindow";
			this.cbxWindow.SelectedIndex = -1;
			this.cbxWindow.SelectedText = "";
			this.cbxWindow.SelectedValue = null;
			this.cbxWindow.Size = new System.Drawing.Size(350, 26);
			this.cbxWindow.TabIndex = 0;
			this.cbxWindow.ToolTip = "";
			this.cbxWindow.OnRefreshClick += new System.EventHandler(this.RefreshClick);
			// 
			// SepratorLine2
			// 
			this.SepratorLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.SepratorLine2.Location = new System.Drawing.Point(25, 70);
			this.SepratorLine2.Name = "SepratorLine2";
			this.SepratorLine2.Size = new System.Drawing.Size(350, 2);
			this.SepratorLine2.TabIndex = 224;
			// 
			// btnAddWindowLogLong
			// 
			this.btnAddWindowLogLong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.btnAddWindowLogLong.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.btnAddWindowLogLong.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
			this.btnAddWindowLogLong.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
			this.btnAddWindowLogLong.ButtonText = "Record";
			this.btnAddWindowLogLong.ButtonTextFont = null;
			this.btnAddWindowLogLong.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddWindowLogLong.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddWindowLogLong.Location = new System.Drawing.Point(26, 117);
			this.btnAddWindowLogLong.MousePointer = TALRETRA.CustomControls.AAImageButton.MouseSymbol.Hand;
			this.btnAddWindowLogLong.Name = "btnAddWindowLogLong";
			this.btnAddWindowLogLong.Size = new System.Drawing.Size(71, 21);
			this.btnAddWindowLogLong.TabIndex = 225;
			this.btnAddWindowLogLong.Text = "Record";
			this.btnAddWindowLogLong.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAddWindowLogLong.ToolTip = "";
			this.btnAddWindowLogLong.UseVisualStyleBackColor = false;
			this.btnAddWindowLogLong.Click += new System.EventHandler(this.btnAddWindowLogLong_Click);
			// 
			// lblIndicateKeysStrokes
			// 
			this.lblIndicateKeysStrokes.AutoSize = true;
			this.lblIndicateKeysStrokes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.lblIndicateKeysStrokes.DoNotChangeFont = false;
			this.lblIndicateKeysStrokes.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIndicateKeysStrokes.ForeColor = System.Drawing.Color.Black;
			this.lblIndicateKeysStrokes.Location = new System.Drawing.Point(105, 121);
			this.lblIndicateKeysStrokes.Name = "lblRecordWindow";
			this.lblIndicateKeysStrokes.Size = new System.Drawing.Size(243, 14);
			this.lblIndicateKeysStrokes.TabIndex = 226;
			this.lblIndicateKeysStrokes.Text = "And add a window into the Editor window";
			// 
			// chkIntermediateDelay
			// 
			this.chkIntermediateDelay.AutoSize = true;
			this.chkIntermediateDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.chkIntermediateDelay.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
			this.chkIntermediateDelay.Location = new System.Drawing.Point(28, 144);
			this.chkIntermediateDelay.Name = "chkIntermediateDelay";
			this.chkIntermediateDelay.Size = new System.Drawing.Size(136, 17);
			this.chkIntermediateDelay.TabIndex = 227;
			this.chkIntermediateDelay.Text = "Include intermediate delay";
			this.chkIntermediateDelay.UseVisualStyleBackColor = false;
			// 
			// frmObjectRecorder
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(407, 211);
			this.Controls.Add(this.cpMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmObjectRecorder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Object Recorder";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmObjectRecorder_FormClosing);
			this.Load += new System.EventHandler(this.frmObjectRecorder_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmObjectRecorder_KeyDown);
			this.cpMain.ResumeLayout(false);
			this.cpMain.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
