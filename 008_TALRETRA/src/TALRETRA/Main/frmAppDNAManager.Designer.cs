namespace TALRETRA.Main {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Diagnostics;
	using System.Windows.Forms;
	using TALRETRA.CustomControls;
	using DevExpress.XtraEditors;
	using Automation.Common;
	using Automation.Resources;
	using TALRETRA.Main.ServerCommunication;

	public class frmAppDNAManager: AAForm
	{
		private int selectedAdaptorCount;
		private IContainer components;
		private AAHeaderPanel headerPanel;
		private AAPanel treePanel;
		private AACommandButton AAButtonOk;
		private AACommandButton AAButtonCancel;
		private TreeView tvAdaptors;
		private BackgroundWorker loadWorker;

		public  frmAppDNAManager()
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
		}

		private void CloseWithOk(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void AAButtonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void frmAttachFile_Load(object sender, EventArgs e)
		{
			this.Icon = Routines.GetWindowIcon();
		}

		private void frmAppDNAManager_Activated(object sender, EventArgs e)
		{
			System.Windows.Forms.Application.DoEvents();
			loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
			loadWorker.RunWorkerAsync();
			
			System.Windows.Forms.Application.DoEvents();
		}

		private void loadWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(LoadAdaptorsOnUiThread));
		}

		private void LoadAdaptorTree()
		{
			Global.commType = CommunicationType.Download;
			Global.svrCommunication.IsFromSynchronizeAdaptors = true;
			try
			{
				tvAdaptors.Nodes.Clear();


				TreeNode rootNode = tvAdaptors.Nodes.Add("TaskBot");
				Global.svrCommunication.StartCommunicationWindow();
				Global.svrCommunication.LoadAdaptors("SyncAdaptors", rootNode);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Actions could not be loaded.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Log.Write(Log.Modules.General, Log.LogTypes.Error, new StackFrame(0).GetMethod().Name, string.Empty, ex);
			}
			finally
			{
				Global.svrCommunication.StopCommunicationScreen();
				Global.svrCommunication.IsFromSynchronizeAdaptors = false;
			}
		}

		private void DownloadCheckedAdaptors(TreeNode node)
		{
			foreach (TreeNode nd in node.Nodes)
			{
				if (nd.Nodes.Count > 0)
					DownloadCheckedAdaptors(nd);
				else
				{
					if (nd.Checked)
					{
                        string[] tagParts = nd.Tag.ToString().Split('|');
						if (tagParts.Length > 2)
							Global.svrCommunication.DownloadFile(tagParts[0], tagParts[1], tagParts[2]);
					}
				}
			}
		}

		private void SynchronizeAdaptors()
		{
			Global.commType = CommunicationType.Download;
			Global.svrCommunication.IsFromSynchronizeAdaptors = true;
			try
			{
				if (!Global.svrCommunication.IsValidClient("SyncAdaptors", TALRETRA.Main.ServerCommunication.CommunicationOperartion.Download, true))
					return; 
  
				Global.svrCommunication.StartCommunicationWindow();

				try
				{
					DownloadCheckedAdaptors(tvAdaptors.Nodes[0]);
				}
				finally
				{
					Global.svrCommunication.StopCommunicationScreen();
				}

				Process pr = Automation.Common.Routines.GetProcessByName(Application.StartupPath, @"\TaskBot.exe", false);

				if (pr != null)
				{
					Global.OpenEditor("TaskBot.exe");
				}
				System.Windows.Forms.MessageBox.Show("All selected Adaptors has been synchronized.", UiStrings.ProductTitle);
			}

			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Synchonization failed due to some internal error.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Log.Write(Log.Modules.General, Log.LogTypes.Error, new StackFrame(0).GetMethod().Name, string.Empty, ex);
			}
			finally
			{
				Global.svrCommunication.IsFromSynchronizeAdaptors = false;
			}
		}

		private void AAButtonOk_Click(object sender, EventArgs e)
		{
			CountSelectedAdaptors();

			if (selectedAdaptorCount > 0)
			{
				SynchronizeAdaptors();
			}
			else
				System.Windows.Forms.MessageBox.Show("Please select atleast one adaptor to synchronize", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void tvAdaptors_AfterCheck(object sender, TreeViewEventArgs e)
		{
			tvAdaptors.AfterCheck -= new TreeViewEventHandler(tvAdaptors_AfterCheck);
			SetCheckedRecursive(e.Node, e.Node.Checked);
			tvAdaptors.AfterCheck += new TreeViewEventHandler(tvAdaptors_AfterCheck);
		}

		private void SetCheckedRecursive(TreeNode node, bool check)
		{
			node.Checked = check;
			for (int i = 0; i < node.Nodes.Count; i++)
			{
				SetCheckedRecursive(node.Nodes[i], check);
			}
		}

		private void CountSelectedAdaptors()
		{
			selectedAdaptorCount = 0;
			CountSelectedAdaptors(tvAdaptors.Nodes[0]);
		}

		private void CountSelectedAdaptors(TreeNode node)
		{
			if (node.Tag != null)
			{
				string tag = node.Tag.ToString().ToLower();
				if (tag.Contains("11") || tag.Contains("31"))
				{
					if (node.Checked)
                    { selectedAdaptorCount++; }
				}
			}
			
			for (int i = 0; i < node.Nodes.Count; i++)
			{
				CountSelectedAdaptors(node.Nodes[i]);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("TaskBot");
            this.headerPanel = new TALRETRA.CustomControls.AAHeaderPanel();
            this.treePanel = new TALRETRA.CustomControls.AAPanel();
            this.tvAdaptors = new System.Windows.Forms.TreeView();
            this.AAButtonOk = new TALRETRA.CustomControls.AACommandButton();
            this.AAButtonCancel = new TALRETRA.CustomControls.AACommandButton();
            this.loadWorker = new System.ComponentModel.BackgroundWorker();
            this.treePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerPanel.ChatContext = null;
            this.headerPanel.ChatVisible = true;
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.ExampleVisible = false;
            this.headerPanel.ForeColor = System.Drawing.Color.White;
            this.headerPanel.HeaderText = "RemoteSync";
            this.headerPanel.HelpIndexExample = 0;
            this.headerPanel.HelpIndexHowToUse = 0;
            this.headerPanel.HelpIndexRounded = 8010;
            this.headerPanel.HowToUseVisible = false;
            this.headerPanel.Location = new System.Drawing.Point(5, 5);
            this.headerPanel.Name = "eJGSbXdeaU";
            this.headerPanel.RoundedHelp = true;
            this.headerPanel.Size = new System.Drawing.Size(454, 40);
            this.headerPanel.TabIndex = 0;
            this.headerPanel.VersionText = null;
            this.headerPanel.VersionTextVisible = false;
            // 
            // treePanel
            // 
            this.treePanel.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.treePanel.Controls.Add(this.tvAdaptors);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePanel.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.treePanel.IsFixed3D = false;
            this.treePanel.IsRoundedPanel = false;
            this.treePanel.Location = new System.Drawing.Point(5, 45);
            this.treePanel.Margin = new System.Windows.Forms.Padding(0);
            this.treePanel.Name = "eLQSf7gYaq";
            this.treePanel.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.treePanel.Radius = 0;
            this.treePanel.Size = new System.Drawing.Size(454, 405);
            this.treePanel.TabIndex = 1;
            this.treePanel.XPosition = 3;
            this.treePanel.YPosition = 3;
            // 
            // tvAdaptors
            // 
            this.tvAdaptors.CheckBoxes = true;
            this.tvAdaptors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvAdaptors.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvAdaptors.Location = new System.Drawing.Point(0, 0);
            this.tvAdaptors.Name = "eTvSYiBoKn";
            treeNode1.Name = "TBActions";
            treeNode1.Text = "TaskBot";
            this.tvAdaptors.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvAdaptors.Size = new System.Drawing.Size(454, 405);
            this.tvAdaptors.TabIndex = 0;
            this.tvAdaptors.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvAdaptors_AfterCheck);
            // 
            // AAButtonOk
            // 
            this.AAButtonOk.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.AAButtonOk.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.AAButtonOk.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.AAButtonOk.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.AAButtonOk.ButtonBackGroundImage = null;
            this.AAButtonOk.ButtonDisableImage = null;
            this.AAButtonOk.ButtonEnabled = true;
            this.AAButtonOk.ButtonText = "OK";
            this.AAButtonOk.ButtonTextFont = null;
            this.AAButtonOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AAButtonOk.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.AAButtonOk.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.AAButtonOk.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.AAButtonOk.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.AAButtonOk.IsDefault = false;
            this.AAButtonOk.Location = new System.Drawing.Point(298, 459);
            this.AAButtonOk.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.AAButtonOk.Name = "AAButtonOk";
            this.AAButtonOk.Size = new System.Drawing.Size(75, 25);
            this.AAButtonOk.TabIndex = 2;
            this.AAButtonOk.Text = "&Ok";
            this.AAButtonOk.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.AAButtonOk.ToolTip = "";
            this.AAButtonOk.UseVisualStyleBackColor = false;
            this.AAButtonOk.OnButtonClick += new System.EventHandler(this.AAButtonOk_Click);
            // 
            // AAButtonCancel
            // 
            this.AAButtonCancel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.AAButtonCancel.BackColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.AAButtonCancel.BackColor2 = System.Drawing.Color.FromArgb(205, 205, 182);
            this.AAButtonCancel.BorderColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.AAButtonCancel.ButtonBackGroundImage = null;
            this.AAButtonCancel.ButtonDisableImage = null;
            this.AAButtonCancel.ButtonEnabled = true;
            this.AAButtonCancel.ButtonText = "&Cancel";
            this.AAButtonCancel.ButtonTextFont = null;
            this.AAButtonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AAButtonCancel.DisableBackColor1 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.AAButtonCancel.DisableBackColor2 = System.Drawing.Color.FromArgb(210, 210, 190);
            this.AAButtonCancel.DisableBorderColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.AAButtonCancel.DisableForeColor = System.Drawing.SystemColors.GrayText;
            this.AAButtonCancel.IsDefault = false;
            this.AAButtonCancel.Location = new System.Drawing.Point(382, 459);
            this.AAButtonCancel.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.AAButtonCancel.Name = "eFOSm38CaS";
            this.AAButtonCancel.Size = new System.Drawing.Size(75, 25);
            this.AAButtonCancel.TabIndex = 3;
            this.AAButtonCancel.Text = "&Cancel";
            this.AAButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.AAButtonCancel.ToolTip = "";
            this.AAButtonCancel.UseVisualStyleBackColor = false;
            this.AAButtonCancel.OnButtonClick += new System.EventHandler(this.AAButtonCancel_Click);
            // 
            // frmAppDNAManager
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 495);
            this.Controls.Add(this.AAButtonCancel);
            this.Controls.Add(this.AAButtonOk);
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.headerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "Black";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAppDNAManager";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 45);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remote Sync";
            this.Load += new System.EventHandler(this.frmAttachFile_Load);
            this.Shown += new System.EventHandler(this.frmAppDNAManager_Activated);
            this.treePanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private void LoadAdaptorsOnUiThread()
		{
			LoadAdaptorTree();
		}
	}
}
