/*
 * Shows a start window listing up to five sample tasks with their last run status, plus buttons to
 * record, open the editor or start the web recorder, and a row of help links. On load it fills the
 * task slots from user configuration, sets the ROI caption, loads button images and disables the
 * three creation buttons when the server denies create permission. Clicking a task or creation
 * button closes the form and raises OnItemClicked with a file path and three flags that tell the
 * subscriber which mode to open. The event is raised only if something has subscribed to it.
 * Toggling the launch checkbox writes the intro option to product configuration.
 */
#region REFERENCE

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Automation.Common;
using Automation.Common.ROI;
using Automation.Common.Configuration;
using Automation.Core;
using Automation.Util;
using Automation.Util.Configuration;
using TALRETRA.CustomControls;

#endregion

namespace TALRETRA.Main
{
	public class frmStartPage : AAForm
	{
		// OnItemClicked event exposed by the form
		public event OnItemClickedHandler OnItemClicked;

		// Delegate for 'OnItemClicked' event
		public delegate void OnItemClickedHandler(string filePath, bool openEditor, bool startRecording, bool startWebRecording);

		public frmStartPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This handler receives Escape even when a child control has focus, because
		/// InitializeComponent sets KeyPreview to true.
		/// </summary>
		private void frmStartPage_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}

		private void chkShowOnLaunch_CheckedChanged(object sender, EventArgs e)
		{
			// The confirmation message box is shown only when the option is turned on; turning it
			// off just writes the other value.
			if (chkShowOnLaunch.Checked)
			{
				ProductConfiguration.SetValue(ProductComponents.Client, "<options-section>", AAOptionEnums.ShowIntro.ToString(), "<show-intro-enabled>");
				MessageBox.Show("<show-intro-message>", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			ProductConfiguration.SetValue(ProductComponents.Client, "<options-section>", AAOptionEnums.ShowIntro.ToString(), "<show-intro-disabled>");
		}

		// Fills the sample task list with the configured tasks and their last run status
		private void LoadSampleTasks()
		{
			try
			{
				pnlSampleTasks.BackgroundImage = Global.GetImage("<sample-tasks-background>");
				// Each entry is a path relative to the application folder, and its file name
				// becomes the label text. The panel has five task and status pairs. With a sixth
				// entry, the label lookup returns null, and the exception stops the loop in the
				// catch below.
				string[] sampleTasks = UserConfiguration.GetValue(ProductComponents.Editor, "<sample-tasks-key>");

				int index = 0;
				for (; index < sampleTasks.Length; index++)
				{
					// Labels are found by name, so the designer names lblTask1 to lblTask5 and
					// lblStatus1 to lblStatus5 must not change.
					AALabel taskLabel = (AALabel)pnlSampleTasks.Controls["lblTask" + (index + 1)];
					AALabel statusLabel = (AALabel)pnlSampleTasks.Controls["lblStatus" + (index + 1)];

					taskLabel.Text = Path.GetFileName(sampleTasks[index]);
					string taskPath = Path.Combine(Routines.GetApplicationPath(), sampleTasks[index]);
					// The full path is kept in Tag, where the lblTaskN_Click handlers read it back
					// for OnItemClicked.
					taskLabel.Tag = taskPath;

					// The task is opened in play mode only to read its stored status, and it is
					// closed again once the label is set.
					Automation.Core.TaskModel.Task task = new Automation.Core.TaskModel.Task(taskPath, Automation.Core.Shared.Enums.TaskOpenModes.Play);
					string status = task.Properties.Status;
					if (status != null)
					{
						statusLabel.Text = status;
						// The status is lowercased before matching, so any casing of the success
						// or failure text picks green or red; any other status is shown in amber.
						if (status.ToLower() == "<status-success>")
							statusLabel.ForeColor = Color.FromArgb(5, 159, 13);
						else if (status.ToLower() == "<status-failure>")
							statusLabel.ForeColor = Color.FromArgb(252, 0, 0);
						else
							statusLabel.ForeColor = Color.FromArgb(202, 103, 9);
					}
					else
					{
						statusLabel.Text = string.Empty;
					}
					task.Close();
				}

				// The index carries on from the first loop. For example, with three configured
				// entries, slots 4 and 5 get empty text and a default cursor.
				for (; index < 5; index++)
				{
					AALabel taskLabel = (AALabel)pnlSampleTasks.Controls["lblTask" + (index + 1)];
					taskLabel.Text = string.Empty;
					((AALabel)pnlSampleTasks.Controls["lblStatus" + (index + 1)]).Text = string.Empty;
					taskLabel.Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged and the form still opens, keeping whatever slots were
				// filled before the error.
				Log.Write(Log.Modules.Client, Log.LogTypes.Error, "<load-sample-tasks-error>", string.Empty, ex);
			}
		}

		/// <summary>
		/// If the link cannot be looked up or launched, the exception is ignored and the form stays
		/// open.
		/// </summary>
		private void lblForums_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.StartPage, WebLinksConfiguration.LinkName.Forums));
			}
			catch
			{
			}
		}

		private void lblAskExperts_Click(object sender, EventArgs e)
		{
			CommonMethods.OpenAskExpertLink();
		}

		private void lblLicensing_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.StartPage, WebLinksConfiguration.LinkName.UserLicensing));
			}
			catch
			{
			}
		}

		/// <summary>
		/// The form closes before the event is raised. All three flags are false, so the subscriber
		/// gets just the task path from Tag.
		/// </summary>
		private void lblTask1_Click(object sender, EventArgs e)
		{
			Close();
			if (OnItemClicked != null)
				OnItemClicked(lblTask1.Tag.ToString(), false, false, false);
		}

		private void lblTask2_Click(object sender, EventArgs e)
		{
			Close();
			if (OnItemClicked != null)
				OnItemClicked(lblTask2.Tag.ToString(), false, false, false);
		}

		private void lblTask3_Click(object sender, EventArgs e)
		{
			Close();
			if (OnItemClicked != null)
				OnItemClicked(lblTask3.Tag.ToString(), false, false, false);
		}

		private void lblTask4_Click(object sender, EventArgs e)
		{
			Close();
			if (OnItemClicked != null)
				OnItemClicked(lblTask4.Tag.ToString(), false, false, false);
		}

		private void lblTask5_Click(object sender, EventArgs e)
		{
			Close();
			if (OnItemClicked != null)
				OnItemClicked(lblTask5.Tag.ToString(), false, false, false);
		}

		private void lblWhatsNew_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Passing an empty path with only the recording flag set selects the recorder.
		/// </summary>
		private void btnRecord_Click(object sender, EventArgs e)
		{
			Close();
			if (OnItemClicked != null)
				OnItemClicked(string.Empty, false, true, false);
		}

		private void btnEditor_Click(object sender, EventArgs e)
		{
			// When online without create permission, the method returns without closing the form
			// or raising the event, even though Load may already have disabled the button.
			if (Global.IsOnline && !Global.svrCommunication.GetCreatePermission())
				return;

			Close();
			if (OnItemClicked != null)
				OnItemClicked(string.Empty, true, false, false);
		}

		private void btnWebRecorder_Click(object sender, EventArgs e)
		{
			// The form is hidden before closing, so it is gone from view before the subscriber
			// starts the web recorder.
			Hide();
			Close();
			if (OnItemClicked != null)
				OnItemClicked(string.Empty, false, false, true);
		}

		private void lblRoi_Click(object sender, EventArgs e)
		{
			// This sets the installer's upgrade flag and closes the form without raising
			// OnItemClicked.
			ApplicationSetup.ApplicationInstaller.IsUpgradeInstall = true;
			Close();
		}

		private void frmStartPage_Load(object sender, EventArgs e)
		{
			try
			{
				LoadSampleTasks();

				ROILogClass roiLog = new ROILogClass();
				string roiValue = roiLog.GetROIValueFromSettings();
				// An empty stored ROI value shows the plain caption; otherwise the value is placed
				// between a prefix and a suffix.
				if (roiValue == string.Empty)
					lblRoi.Text = "<roi-caption>";
				else
					lblRoi.Text = "<roi-prefix>" + roiValue + "<roi-suffix>";

				// Image loading failures are ignored here, so the permission and license checks
				// below still run.
				try
				{
					btnRecord.ButtonBackGroundImage = Routines.GetImage("<record-image>");
					btnRecord.ButtonDisableImage = Routines.GetImage("<record-disabled-image>");
					btnWebRecorder.ButtonBackGroundImage = Routines.GetImage("<web-recorder-image>");
					btnWebRecorder.ButtonDisableImage = Routines.GetImage("<web-recorder-disabled-image>");
					btnEditor.ButtonBackGroundImage = Routines.GetImage("<editor-image>");
					btnEditor.ButtonDisableImage = Routines.GetImage("<editor-disabled-image>");
					btnWhatsNewIcon.BackgroundImage = Routines.GetImage("<whats-new-image>");
				}
				catch
				{
				}

				// Unlike btnEditor_Click, this check does not depend on Global.IsOnline.
				if (!Global.svrCommunication.GetCreatePermission())
				{
					btnRecord.ButtonEnabled = false;
					btnEditor.ButtonEnabled = false;
					btnWebRecorder.ButtonEnabled = false;
				}

				// The ROI link and its bullet are shown only for a valid license whose certificate
				// type is neither None nor Runtime.
				if (!Routines.IsLicenseFileValid(false) || Routines.GetCertificateType() == Routines.CertificateTypes.None || Routines.GetCertificateType() == Routines.CertificateTypes.Runtime)
				{
					lblRoi.Visible = false;
					btnRoiBullet.Visible = false;
				}
				else
				{
					lblRoi.Visible = true;
					btnRoiBullet.Visible = true;
				}
			}
			catch
			{
			}
		}

        #region Component Designer generated code

		/// <summary>
		/// Builds the fixed layout and wires every click, load and key handler. The task and status
		/// labels start with placeholder text that LoadSampleTasks overwrites.
		/// </summary>
		private void InitializeComponent()
		{
            headerPanel = new AAHeaderPanel();
			btnRecord = new AACommandButton();
			btnEditor = new AACommandButton();
			btnWebRecorder = new AACommandButton();
			pnlSampleTasks = new System.Windows.Forms.Panel();
			lblStatus5 = new AALabel();
			lblStatus4 = new AALabel();
			lblStatus3 = new AALabel();
			lblStatus2 = new AALabel();
			lblStatus1 = new AALabel();
			lblTask5 = new AALabel();
			lblTask4 = new AALabel();
			lblTask3 = new AALabel();
			lblTask2 = new AALabel();
			lblTask1 = new AALabel();
			lblSeparator4 = new AALabel();
			lblSeparator3 = new AALabel();
			lblSeparator2 = new AALabel();
			lblSeparator1 = new AALabel();
			lblWhatsNew = new AALabel();
			lblAskExperts = new AALabel();
			lblForums = new AALabel();
			lblRoi = new AALabel();
			lblLicensing = new AALabel();
			btnAskExpertsBullet = new System.Windows.Forms.Button();
			btnForumsBullet = new System.Windows.Forms.Button();
			btnRoiBullet = new System.Windows.Forms.Button();
			btnLicensingBullet = new System.Windows.Forms.Button();
			chkShowOnLaunch = new AACheckBox();
			btnWhatsNewIcon = new System.Windows.Forms.Button();
			btnBanner = new AACommandButton();
			pnlSampleTasksBorder = new System.Windows.Forms.Panel();
			pnlLinks = new System.Windows.Forms.Panel();
			pnlSampleTasks.SuspendLayout();
			pnlSampleTasksBorder.SuspendLayout();
			pnlLinks.SuspendLayout();
			SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.headerPanel.ChatVisible = true;
			this.headerPanel.ExampleVisible = false;
			this.headerPanel.HeaderText = "Welcome to ElveRo 7.0";
			this.headerPanel.ChatContext = "StartPage";
			this.headerPanel.HelpIndexExample = 0;
			this.headerPanel.HelpIndexHowToUse = 0;
			this.headerPanel.HelpIndexRounded = 5009;
			this.headerPanel.HowToUseVisible = false;
			this.headerPanel.Location = new System.Drawing.Point(12, 94);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.RoundedHelp = true;
			this.headerPanel.Size = new System.Drawing.Size(499, 48);
			this.headerPanel.TabIndex = 0;
			this.headerPanel.VersionText = null;
			this.headerPanel.VersionTextVisible = false;
            // 
			// btnRecord
			// 
            this.btnRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnRecord.ButtonBackGroundImage = null;
            this.btnRecord.ButtonDisableImage = null;
            this.btnRecord.ButtonEnabled = true;
            this.btnRecord.ButtonText = "";
            this.btnRecord.ButtonTextFont = null;
            this.btnRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecord.IsDefault = false;
            this.btnRecord.Location = new System.Drawing.Point(15, 155);
            this.btnRecord.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(160, 36);
            this.btnRecord.TabIndex = 1;
            this.btnRecord.ToolTip = "";
            this.btnRecord.UseVisualStyleBackColor = false;
            this.btnRecord.OnButtonClick += new System.EventHandler(this.btnRecord_Click);
            // 
			// btnEditor
			// 
            this.btnEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnEditor.ButtonBackGroundImage = null;
            this.btnEditor.ButtonDisableImage = null;
            this.btnEditor.ButtonEnabled = true;
            this.btnEditor.ButtonText = "";
            this.btnEditor.ButtonTextFont = null;
            this.btnEditor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditor.IsDefault = false;
            this.btnEditor.Location = new System.Drawing.Point(15, 205);
            this.btnEditor.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnEditor.Name = "btnEditor";
            this.btnEditor.Size = new System.Drawing.Size(160, 36);
            this.btnEditor.TabIndex = 2;
            this.btnEditor.ToolTip = "";
            this.btnEditor.UseVisualStyleBackColor = false;
            this.btnEditor.OnButtonClick += new System.EventHandler(this.btnEditor_Click);
            // 
			// btnWebRecorder
			// 
            this.btnWebRecorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnWebRecorder.ButtonBackGroundImage = null;
            this.btnWebRecorder.ButtonDisableImage = null;
            this.btnWebRecorder.ButtonEnabled = true;
            this.btnWebRecorder.ButtonText = "";
            this.btnWebRecorder.ButtonTextFont = null;
            this.btnWebRecorder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWebRecorder.IsDefault = false;
            this.btnWebRecorder.Location = new System.Drawing.Point(15, 255);
            this.btnWebRecorder.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnWebRecorder.Name = "btnWebRecorder";
            this.btnWebRecorder.Size = new System.Drawing.Size(160, 36);
            this.btnWebRecorder.TabIndex = 3;
            this.btnWebRecorder.ToolTip = "";
            this.btnWebRecorder.UseVisualStyleBackColor = false;
            this.btnWebRecorder.OnButtonClick += new System.EventHandler(this.btnWebRecorder_Click);
            // 
			// pnlSampleTasks
			// 
			this.pnlSampleTasks.BackColor = System.Drawing.Color.White;
			this.pnlSampleTasks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlSampleTasks.Controls.Add(this.lblStatus5);
			this.pnlSampleTasks.Controls.Add(this.lblStatus4);
			this.pnlSampleTasks.Controls.Add(this.lblStatus3);
			this.pnlSampleTasks.Controls.Add(this.lblStatus2);
			this.pnlSampleTasks.Controls.Add(this.lblStatus1);
			this.pnlSampleTasks.Controls.Add(this.lblTask5);
			this.pnlSampleTasks.Controls.Add(this.lblTask4);
			this.pnlSampleTasks.Controls.Add(this.lblTask3);
			this.pnlSampleTasks.Controls.Add(this.lblTask2);
			this.pnlSampleTasks.Controls.Add(this.lblTask1);
			this.pnlSampleTasks.Controls.Add(this.lblSeparator4);
			this.pnlSampleTasks.Controls.Add(this.lblSeparator3);
			this.pnlSampleTasks.Controls.Add(this.lblSeparator2);
			this.pnlSampleTasks.Controls.Add(this.lblSeparator1);
			this.pnlSampleTasks.Location = new System.Drawing.Point(1, 1);
			this.pnlSampleTasks.Name = "pnlSampleTasks";
			this.pnlSampleTasks.Size = new System.Drawing.Size(267, 175);
			this.pnlSampleTasks.TabIndex = 10;
			// 
			// lblStatus5
			// 
			this.lblStatus5.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus5.DoNotChangeFont = true;
			this.lblStatus5.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus5.ForeColor = System.Drawing.Color.Black;
			this.lblStatus5.IsUnicodeSupportOn = false;
			this.lblStatus5.Location = new System.Drawing.Point(142, 148);
			this.lblStatus5.Name = "lblStatus5";
			this.lblStatus5.Size = new System.Drawing.Size(119, 14);
			this.lblStatus5.TabIndex = 13;
			this.lblStatus5.Tag = "";
			this.lblStatus5.Text = "ReadWriteFileTest.atmx";
			// 
			// lblStatus4
			// 
			this.lblStatus4.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus4.DoNotChangeFont = true;
			this.lblStatus4.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus4.ForeColor = System.Drawing.Color.Black;
			this.lblStatus4.IsUnicodeSupportOn = false;
			this.lblStatus4.Location = new System.Drawing.Point(142, 114);
			this.lblStatus4.Name = "lblStatus4";
			this.lblStatus4.Size = new System.Drawing.Size(119, 14);
			this.lblStatus4.TabIndex = 12;
			this.lblStatus4.Tag = "";
			this.lblStatus4.Text = "ExcelTest.atmx";
			// 
			// lblStatus3
			// 
			this.lblStatus3.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus3.DoNotChangeFont = true;
			this.lblStatus3.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus3.ForeColor = System.Drawing.Color.Black;
			this.lblStatus3.IsUnicodeSupportOn = false;
			this.lblStatus3.Location = new System.Drawing.Point(142, 79);
			this.lblStatus3.Name = "lblStatus3";
			this.lblStatus3.Size = new System.Drawing.Size(119, 14);
			this.lblStatus3.TabIndex = 11;
			this.lblStatus3.Tag = "";
			this.lblStatus3.Text = "WindowAppTest.atmx";
			// 
			// lblStatus2
			// 
			this.lblStatus2.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus2.DoNotChangeFont = true;
			this.lblStatus2.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus2.ForeColor = System.Drawing.Color.Black;
			this.lblStatus2.IsUnicodeSupportOn = false;
			this.lblStatus2.Location = new System.Drawing.Point(142, 44);
			this.lblStatus2.Name = "lblStatus2";
			this.lblStatus2.Size = new System.Drawing.Size(119, 14);
			this.lblStatus2.TabIndex = 10;
			this.lblStatus2.Tag = "";
			this.lblStatus2.Text = "WebAppTest.atmx";
			// 
			// lblStatus1
			// 
			this.lblStatus1.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus1.DoNotChangeFont = true;
			this.lblStatus1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus1.ForeColor = System.Drawing.Color.Black;
			this.lblStatus1.IsUnicodeSupportOn = false;
			this.lblStatus1.Location = new System.Drawing.Point(142, 9);
			this.lblStatus1.Name = "lblStatus1";
			this.lblStatus1.Size = new System.Drawing.Size(119, 14);
			this.lblStatus1.TabIndex = 9;
			this.lblStatus1.Tag = "";
			this.lblStatus1.Text = "BasicBotTest.atmx";
			// 
			// lblTask5
			// 
			this.lblTask5.BackColor = System.Drawing.Color.Transparent;
			this.lblTask5.DoNotChangeFont = true;
			this.lblTask5.Font = new System.Drawing.Font(Font.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTask5.ForeColor = System.Drawing.Color.Black;
			this.lblTask5.IsUnicodeSupportOn = false;
			this.lblTask5.Location = new System.Drawing.Point(8, 148);
			this.lblTask5.Name = "lblTask5";
			this.lblTask5.Size = new System.Drawing.Size(120, 14);
			this.lblTask5.TabIndex = 8;
			this.lblTask5.Tag = "";
			this.lblTask5.Text = "ReadWriteFileTest";
			this.lblTask5.Click += new System.EventHandler(this.lblTask5_Click);
			// 
			// lblTask4
			// 
			this.lblTask4.BackColor = System.Drawing.Color.Transparent;
			this.lblTask4.DoNotChangeFont = true;
			this.lblTask4.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTask4.ForeColor = System.Drawing.Color.Black;
			this.lblTask4.IsUnicodeSupportOn = false;
			this.lblTask4.Location = new System.Drawing.Point(8, 114);
			this.lblTask4.Name = "lblTask4";
			this.lblTask4.Size = new System.Drawing.Size(120, 14);
			this.lblTask4.TabIndex = 7;
			this.lblTask4.Tag = "";
			this.lblTask4.Text = "ExcelTest";
			this.lblTask4.Click += new System.EventHandler(this.lblTask4_Click);
			// 
			// lblTask3
			// 
			this.lblTask3.BackColor = System.Drawing.Color.Transparent;
			this.lblTask3.DoNotChangeFont = true;
			this.lblTask3.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTask3.ForeColor = System.Drawing.Color.Black;
			this.lblTask3.IsUnicodeSupportOn = false;
			this.lblTask3.Location = new System.Drawing.Point(8, 79);
			this.lblTask3.Name = "lblTask3";
			this.lblTask3.Size = new System.Drawing.Size(120, 14);
			this.lblTask3.TabIndex = 6;
			this.lblTask3.Tag = "";
			this.lblTask3.Text = "WindowAppTest";
			this.lblTask3.Click += new System.EventHandler(this.lblTask3_Click);
			// 
			// lblTask2
			// 
			this.lblTask2.BackColor = System.Drawing.Color.Transparent;
			this.lblTask2.DoNotChangeFont = true;
			this.lblTask2.Font = new System.Drawing.Font(Font.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTask2.ForeColor = System.Drawing.Color.Black;
			this.lblTask2.IsUnicodeSupportOn = false;
			this.lblTask2.Location = new System.Drawing.Point(8, 44);
			this.lblTask2.Name = "lblTask2";
			this.lblTask2.Size = new System.Drawing.Size(120, 14);
			this.lblTask2.TabIndex = 5;
			this.lblTask2.Tag = "";
			this.lblTask2.Text = "WebAppTest";
			this.lblTask2.Click += new System.EventHandler(this.lblTask2_Click);
			// 
			// lblTask1
			// 
			this.lblTask1.BackColor = System.Drawing.Color.Transparent;
			this.lblTask1.DoNotChangeFont = true;
			this.lblTask1.Font = new System.Drawing.Font(Font.FontFamily, 8.25F);
			this.lblTask1.ForeColor = System.Drawing.Color.Black;
			this.lblTask1.IsUnicodeSupportOn = false;
			this.lblTask1.Location = new System.Drawing.Point(8, 9);
			this.lblTask1.Name = "lblTask1";
			this.lblTask1.Size = new System.Drawing.Size(120, 14);
			this.lblTask1.TabIndex = 4;
			this.lblTask1.Tag = "";
			this.lblTask1.Text = "BasicBotTest";
			this.lblTask1.Click += new System.EventHandler(this.lblTask1_Click);
			// 
			// lblSeparator4
			// 
			this.lblSeparator4.BackColor = System.Drawing.Color.Transparent;
			this.lblSeparator4.DoNotChangeFont = true;
			this.lblSeparator4.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSeparator4.ForeColor = System.Drawing.Color.DarkGray;
			this.lblSeparator4.IsUnicodeSupportOn = false;
			this.lblSeparator4.Location = new System.Drawing.Point(-3, 131);
			this.lblSeparator4.Name = "lblSeparator4";
			this.lblSeparator4.Size = new System.Drawing.Size(272, 9);
			this.lblSeparator4.TabIndex = 3;
			this.lblSeparator4.Text = "IQBot\temails\treports\temail\tclaims";
			this.lblSeparator4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSeparator3
			// 
			this.lblSeparator3.BackColor = System.Drawing.Color.Transparent;
			this.lblSeparator3.DoNotChangeFont = true;
			this.lblSeparator3.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSeparator3.ForeColor = System.Drawing.Color.DarkGray;
			this.lblSeparator3.IsUnicodeSupportOn = false;
			this.lblSeparator3.Location = new System.Drawing.Point(-3, 96);
			this.lblSeparator3.Name = "lblSeparator3";
			this.lblSeparator3.Size = new System.Drawing.Size(272, 9);
			this.lblSeparator3.TabIndex = 2;
			this.lblSeparator3.Text = "Projects\tExcel Automation\tDemo";
			this.lblSeparator3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSeparator2
			// 
			this.lblSeparator2.BackColor = System.Drawing.Color.Transparent;
			this.lblSeparator2.DoNotChangeFont = true;
			this.lblSeparator2.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSeparator2.ForeColor = System.Drawing.Color.DarkGray;
			this.lblSeparator2.IsUnicodeSupportOn = false;
			this.lblSeparator2.Location = new System.Drawing.Point(-3, 61);
			this.lblSeparator2.Name = "lblSeparator2";
			this.lblSeparator2.Size = new System.Drawing.Size(272, 9);
			this.lblSeparator2.TabIndex = 1;
			this.lblSeparator2.Text = "Projects\tExtractData\tWindow Automation";
			this.lblSeparator2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSeparator1
			// 
			this.lblSeparator1.BackColor = System.Drawing.Color.Transparent;
			this.lblSeparator1.DoNotChangeFont = true;
			this.lblSeparator1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSeparator1.ForeColor = System.Drawing.Color.DarkGray;
			this.lblSeparator1.IsUnicodeSupportOn = false;
			this.lblSeparator1.Location = new System.Drawing.Point(-3, 25);
			this.lblSeparator1.Name = "lblSeparator1";
			this.lblSeparator1.Size = new System.Drawing.Size(272, 9);
			this.lblSeparator1.TabIndex = 0;
			this.lblSeparator1.Text = "Projects\tExtractData\tWeb Automation";
			this.lblSeparator1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblWhatsNew
			// 
			this.lblWhatsNew.AutoSize = true;
			this.lblWhatsNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.lblWhatsNew.DoNotChangeFont = true;
			this.lblWhatsNew.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Bold);
			this.lblWhatsNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(106)))), ((int)(((byte)(146)))));
			this.lblWhatsNew.IsUnicodeSupportOn = false;
			this.lblWhatsNew.Location = new System.Drawing.Point(273, 331);
			this.lblWhatsNew.Name = "lblWhatsNew";
			this.lblWhatsNew.Size = new System.Drawing.Size(89, 15);
			this.lblWhatsNew.TabIndex = 12;
			this.lblWhatsNew.TabStop = true;
			this.lblWhatsNew.Text = "See what\'s new...";
			this.lblWhatsNew.Click += new System.EventHandler(this.lblWhatsNew_Click);
			// 
			// lblAskExperts
			// 
			this.lblAskExperts.AutoSize = true;
			this.lblAskExperts.BackColor = System.Drawing.Color.White;
			this.lblAskExperts.DoNotChangeFont = true;
			this.lblAskExperts.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 7.75F);
			this.lblAskExperts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(106)))), ((int)(((byte)(146)))));
			this.lblAskExperts.IsUnicodeSupportOn = false;
			this.lblAskExperts.Location = new System.Drawing.Point(123, 16);
			this.lblAskExperts.Name = "lblAskExperts";
			this.lblAskExperts.Size = new System.Drawing.Size(76, 13);
			this.lblAskExperts.TabIndex = 16;
			this.lblAskExperts.TabStop = true;
			this.lblAskExperts.Text = "Ask the experts";
			this.lblAskExperts.Click += new System.EventHandler(this.lblAskExperts_Click);
			// 
			// lblForums
			// 
			this.lblForums.AutoSize = true;
			this.lblForums.BackColor = System.Drawing.Color.White;
			this.lblForums.DoNotChangeFont = true;
			this.lblForums.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 7.75F);
			this.lblForums.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(106)))), ((int)(((byte)(146)))));
			this.lblForums.IsUnicodeSupportOn = false;
			this.lblForums.Location = new System.Drawing.Point(23, 16);
			this.lblForums.Name = "lblForums";
			this.lblForums.Size = new System.Drawing.Size(63, 13);
			this.lblForums.TabIndex = 15;
			this.lblForums.TabStop = true;
			this.lblForums.Text = "Join forums";
			this.lblForums.Click += new System.EventHandler(this.lblForums_Click);
			// 
			// lblRoi
			// 
			this.lblRoi.AutoSize = true;
			this.lblRoi.BackColor = System.Drawing.Color.White;
			this.lblRoi.DoNotChangeFont = true;
			this.lblRoi.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 7.75F);
			this.lblRoi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(106)))), ((int)(((byte)(146)))));
			this.lblRoi.IsUnicodeSupportOn = false;
			this.lblRoi.Location = new System.Drawing.Point(361, 16);
			this.lblRoi.Name = "lblRoi";
			this.lblRoi.Size = new System.Drawing.Size(29, 13);
			this.lblRoi.TabIndex = 18;
			this.lblRoi.TabStop = true;
			this.lblRoi.Text = "ROI";
			this.lblRoi.Click += new System.EventHandler(this.lblRoi_Click);
			// 
			// lblLicensing
			// 
			this.lblLicensing.AutoSize = true;
			this.lblLicensing.BackColor = System.Drawing.Color.White;
			this.lblLicensing.DoNotChangeFont = true;
			this.lblLicensing.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 7.75F);
			this.lblLicensing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(106)))), ((int)(((byte)(146)))));
			this.lblLicensing.IsUnicodeSupportOn = false;
			this.lblLicensing.Location = new System.Drawing.Point(238, 16);
			this.lblLicensing.Name = "lblLicensing";
			this.lblLicensing.Size = new System.Drawing.Size(85, 13);
			this.lblLicensing.TabIndex = 17;
			this.lblLicensing.TabStop = true;
			this.lblLicensing.Text = "User Licensing";
			this.lblLicensing.Click += new System.EventHandler(this.lblLicensing_Click);
			// 
			// btnAskExpertsBullet
			// 
			this.btnAskExpertsBullet.BackColor = System.Drawing.Color.Gray;
			this.btnAskExpertsBullet.Enabled = false;
			this.btnAskExpertsBullet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
			this.btnAskExpertsBullet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAskExpertsBullet.Location = new System.Drawing.Point(112, 21);
			this.btnAskExpertsBullet.Name = "btnAskExpertsBullet";
			this.btnAskExpertsBullet.Size = new System.Drawing.Size(6, 6);
			this.btnAskExpertsBullet.TabIndex = 62;
			this.btnAskExpertsBullet.UseVisualStyleBackColor = false;
			// 
			// btnForumsBullet
			// 
			this.btnForumsBullet.BackColor = System.Drawing.Color.Gray;
			this.btnForumsBullet.Enabled = false;
			this.btnForumsBullet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
			this.btnForumsBullet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnForumsBullet.Location = new System.Drawing.Point(12, 21);
			this.btnForumsBullet.Name = "btnForumsBullet";
			this.btnForumsBullet.Size = new System.Drawing.Size(6, 6);
			this.btnForumsBullet.TabIndex = 61;
			this.btnForumsBullet.UseVisualStyleBackColor = false;
			// 
			// btnRoiBullet
			// 
			this.btnRoiBullet.BackColor = System.Drawing.Color.Gray;
			this.btnRoiBullet.Enabled = false;
			this.btnRoiBullet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
			this.btnRoiBullet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRoiBullet.Location = new System.Drawing.Point(350, 21);
			this.btnRoiBullet.Name = "btnRoiBullet";
			this.btnRoiBullet.Size = new System.Drawing.Size(6, 6);
			this.btnRoiBullet.TabIndex = 64;
			this.btnRoiBullet.UseVisualStyleBackColor = false;
			// 
			// btnLicensingBullet
			// 
			this.btnLicensingBullet.BackColor = System.Drawing.Color.Gray;
			this.btnLicensingBullet.Enabled = false;
			this.btnLicensingBullet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
			this.btnLicensingBullet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLicensingBullet.Location = new System.Drawing.Point(227, 21);
			this.btnLicensingBullet.Name = "btnLicensingBullet";
			this.btnLicensingBullet.Size = new System.Drawing.Size(6, 6);
			this.btnLicensingBullet.TabIndex = 63;
			this.btnLicensingBullet.UseVisualStyleBackColor = false;
			// 
			// chkShowOnLaunch
			// 
            this.chkShowOnLaunch.AutoSize = true;
            this.chkShowOnLaunch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.chkShowOnLaunch.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.chkShowOnLaunch.Location = new System.Drawing.Point(22, 417);
            this.chkShowOnLaunch.Name = "chkShowOnLaunch";
            this.chkShowOnLaunch.Size = new System.Drawing.Size(184, 17);
            this.chkShowOnLaunch.TabIndex = 66;
            this.chkShowOnLaunch.Text = "Show this window on launch";
            this.chkShowOnLaunch.UseVisualStyleBackColor = false;
            this.chkShowOnLaunch.CheckedChanged += new System.EventHandler(this.chkShowOnLaunch_CheckedChanged);
            // 
			// btnWhatsNewIcon
			// 
			this.btnWhatsNewIcon.BackColor = System.Drawing.Color.Transparent;
			this.btnWhatsNewIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnWhatsNewIcon.Enabled = false;
			this.btnWhatsNewIcon.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
			this.btnWhatsNewIcon.FlatAppearance.BorderSize = 0;
			this.btnWhatsNewIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnWhatsNewIcon.Location = new System.Drawing.Point(242, 328);
			this.btnWhatsNewIcon.Name = "btnWhatsNewIcon";
			this.btnWhatsNewIcon.Size = new System.Drawing.Size(22, 23);
			this.btnWhatsNewIcon.TabIndex = 67;
			this.btnWhatsNewIcon.UseVisualStyleBackColor = false;
			// 
			// btnBanner
			// 
			this.btnBanner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
			this.btnBanner.ButtonBackGroundImage = null;
			this.btnBanner.ButtonDisableImage = null;
			this.btnBanner.ButtonEnabled = false;
			this.btnBanner.ButtonText = "";
			this.btnBanner.ButtonTextFont = null;
			this.btnBanner.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnBanner.IsDefault = false;
			this.btnBanner.Location = new System.Drawing.Point(5, 10);
			this.btnBanner.MousePointer = AACommandButton.MouseSymbol.Normal;
			this.btnBanner.Name = "btnBanner";
			this.btnBanner.Size = new System.Drawing.Size(509, 68);
			this.btnBanner.TabIndex = 68;
			this.btnBanner.ToolTip = "";
			this.btnBanner.UseVisualStyleBackColor = false;
			// 
			// pnlSampleTasksBorder
			// 
			this.pnlSampleTasksBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
			this.pnlSampleTasksBorder.Controls.Add(this.pnlSampleTasks);
			this.pnlSampleTasksBorder.Location = new System.Drawing.Point(241, 145);
			this.pnlSampleTasksBorder.Name = "pnlSampleTasksBorder";
			this.pnlSampleTasksBorder.Size = new System.Drawing.Size(269, 177);
			this.pnlSampleTasksBorder.TabIndex = 69;
			// 
			// pnlLinks
			// 
			this.pnlLinks.BackColor = System.Drawing.Color.White;
			this.pnlLinks.Controls.Add(this.lblForums);
			this.pnlLinks.Controls.Add(this.lblAskExperts);
			this.pnlLinks.Controls.Add(this.lblLicensing);
			this.pnlLinks.Controls.Add(this.lblRoi);
			this.pnlLinks.Controls.Add(this.btnForumsBullet);
			this.pnlLinks.Controls.Add(this.btnAskExpertsBullet);
			this.pnlLinks.Controls.Add(this.btnLicensingBullet);
			this.pnlLinks.Controls.Add(this.btnRoiBullet);
			this.pnlLinks.Location = new System.Drawing.Point(7, 354);
			this.pnlLinks.Name = "pnlLinks";
			this.pnlLinks.Size = new System.Drawing.Size(508, 45);
			this.pnlLinks.TabIndex = 70;
			// 
			// StartPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
			this.ClientSize = new System.Drawing.Size(521, 440);
			this.Controls.Add(this.pnlLinks);
			this.Controls.Add(this.pnlSampleTasksBorder);
			this.Controls.Add(this.btnBanner);
			this.Controls.Add(this.btnWhatsNewIcon);
			this.Controls.Add(this.chkShowOnLaunch);
			this.Controls.Add(this.lblWhatsNew);
			this.Controls.Add(this.btnWebRecorder);
			this.Controls.Add(this.btnEditor);
			this.Controls.Add(this.btnRecord);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
	
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StartPage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmStartPage_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStartPage_KeyDown);
			this.pnlSampleTasks.ResumeLayout(false);
			this.pnlSampleTasksBorder.ResumeLayout(false);
			this.pnlLinks.ResumeLayout(false);
			this.pnlLinks.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
		#region Designer generated Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so this null check is what keeps
			// disposal from failing.
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private AAHeaderPanel headerPanel;
		private IContainer components;
		private AACommandButton btnRecord;
		private AACommandButton btnEditor;
		private AACommandButton btnWebRecorder;
		private AACommandButton btnBanner;
		private System.Windows.Forms.Panel pnlSampleTasksBorder;
		private System.Windows.Forms.Panel pnlSampleTasks;
		private AALabel lblSeparator3;
		private AALabel lblSeparator2;
		private AALabel lblSeparator1;
		private AALabel lblSeparator4;
		private AALabel lblTask2;
		private AALabel lblTask1;
		private AALabel lblTask3;
		private AALabel lblTask5;
		private AALabel lblTask4;
		private AACheckBox chkShowOnLaunch;
		private System.Windows.Forms.Button btnAskExpertsBullet;
		private System.Windows.Forms.Button btnForumsBullet;
		private System.Windows.Forms.Button btnRoiBullet;
		private System.Windows.Forms.Button btnLicensingBullet;
		private AALabel lblStatus5;
		private AALabel lblStatus4;
		private AALabel lblStatus3;
		private AALabel lblStatus2;
		private AALabel lblStatus1;
		private AALabel lblWhatsNew;
		private AALabel lblAskExperts;
		private AALabel lblForums;
		private AALabel lblRoi;
		private AALabel lblLicensing;
		private System.Windows.Forms.Button btnWhatsNewIcon;
		private System.Windows.Forms.Panel pnlLinks;
		#endregion
	}
}
