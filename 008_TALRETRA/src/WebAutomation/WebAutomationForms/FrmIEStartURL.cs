/*
 * Dialog that asks for the start URL of a web recording. On load it fills the combo box from the
 * values of a current-user registry key and routes WRLogger messages into the form's list view. OK
 * stores the URL in WRLogger with recording option 1 and closes with DialogResult.OK. Cancel
 * resets WRLogger's recording variables and closes. The favorites button opens a picker whose
 * result replaces the combo text.
 */
#pragma warning disable
namespace WebAutomation.WebAutomationForms
{
	using TALRETRA.CustomControls;
	using TALRETRA.EditorX.UI;
	using TALRETRA.EditorX.UI.WebAutomation.CommonFiles;
	using TALRETRA.EditorX.UI.WebAutomation.WebRecorder;
	using TALRETRA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass;
	using TALRETRA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationForms;
	using TALRETRA.Main;
	using Automation.Common;
	using Automation.Util;
	using Resources2;
	using Microsoft.Win32;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

    /// <summary>
    /// This form takes the Input to start the IE Web Automation Recording. 
    /// </summary>
    public class FrmIEStartURL : AAForm
	{
		private IContainer components;
		private AAHeaderPanel headerPanel;
		private AACommandButton favoritesButton;
		private AALabel urlLabel;
		private ComboBox urlComboBox;
		private AACommandButton okButton;
		private AACommandButton cancelButton;
		private AAPanel mainPanel;
		private AALabel noteTitleLabel;
		private AALabel noteLabel;
		private ListView logListView;
		private ColumnHeader logColumnHeader;
		private AALineControl separatorLine;

		public delegate void UpdateListViewHandler(string strMessage);

		/// <summary>
		/// Initializes the form.
		/// </summary>
		public FrmIEStartURL()
		{			
			this.InitializeComponent();

			this.Icon = Routines.GetWindowIcon();
			// With these set, Enter triggers OK and Esc triggers Cancel. F2 opens help; KeyPreview
			// set in InitializeComponent lets the form see keys before its controls do.
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;

			this.KeyDown += new KeyEventHandler(F2Support.ShowHelpOnKeyDown);
		}

		/// <summary>
		/// Event handler for the form's Load event.
		/// </summary>
		/// <param name="sender">sender.</param>
		/// <param name="e">e.</param>
		private void FrmIEStartURL_Load(object sender, EventArgs e)
		{			
			FillURLComboBox();

			// From here on, WRLogger writes its messages into this form's list view.
			WRLogger.LogInView = this.logListView;

			// Brings the dialog to the foreground by its window handle.
			TALRETRA.Main.CommonMethods.ActivateWindowByHandle(this.Handle);
		}

		/// <summary>
		/// Fills the URL combo box.
		/// </summary>
		public void FillURLComboBox()
		{			
			// When this string-table flag is false, the combo box is left as it is.
			if (!Resources2.StringTable.etbGwzCsr0j(2376))
			{
				return;
			}

			try
			{				
				RegistryKey currentUser = Registry.CurrentUser;				
				// The key is opened read-only. If it is missing, OpenSubKey returns null, the next
				// call throws, and the exception is caught and logged.
				using (RegistryKey registryKey = currentUser.OpenSubKey(Resources2.StringTable.e1tGXC4dm57(267612), false))
				{
				registryKey.GetSubKeyNames().ToString();				
				string[] valueNames = registryKey.GetValueNames();				
				// Items are cleared only when the key holds at least one value, so an empty key
				// keeps the current list. Each value's data is then added in the order
				// GetValueNames returns.
				if (valueNames.Length > 0)
				{					
					urlComboBox.Items.Clear();					
					for (int i = 0; i < valueNames.Length; i++)
					{						
						urlComboBox.Items.Add(registryKey.GetValue(valueNames[i]));
					}
				}
				}
			}
			catch (Exception ex)
			{				
				Log.Write(Log.Modules.EditorLog, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(267708), string.Empty, ex);
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{			
			// An empty URL shows an error through WRLogger and keeps the dialog open; text made
			// only of spaces still passes.
			if (this.urlComboBox.Text != "")
			{				
				WRLogger.WebRecorderStartURL = (urlComboBox.Text);				
				WRLogger.RecordingOption = 1;				
				this.Visible = false;				
				// Setting DialogResult closes a modal dialog and passes OK back to the caller of
				// ShowDialog.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;				
				return;
			}

			WRLogger.ThrowMessage(WebStringEnum.GetStringValue((Enum)WebRecorderErrorMessages.Err_UrlEmpty));
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{			
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;			
			// Resets WRLogger so a cancelled start leaves no recording settings behind.
			WRLogger.ResetRecordingVariables();			
			this.Close();
		}

		private void favoritesButton_Click(object sender, EventArgs e)
		{			
			FrmIEFavorites frmIEFavorites = new FrmIEFavorites();			
			frmIEFavorites.TopLevel = true;			
			frmIEFavorites.TopMost = true;			
			frmIEFavorites.StartPosition = FormStartPosition.CenterScreen;			
			// A null result from the favorites picker keeps the URL already typed.
			urlComboBox.Text = frmIEFavorites.ShowDialog() ?? (urlComboBox.Text);
			frmIEFavorites.Dispose();
		}

		private void FrmIEStartURL_FormClosed(object sender, FormClosedEventArgs e)
		{	
		}

		protected override void Dispose(bool disposing)
		{			
			if (disposing && (this.components != null))
			{				
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// All controls are built only when this string-table flag is true; otherwise every control
		/// field stays null.
		/// </summary>
		private void InitializeComponent()
		{			
			if (Resources2.StringTable.etbGwzCsr0j(2380))
			{				
				this.headerPanel = new AAHeaderPanel();
				this.favoritesButton = new AACommandButton();
				this.urlLabel = new AALabel();
				this.urlComboBox = new ComboBox();
				this.okButton = new AACommandButton();
				this.cancelButton = new AACommandButton();
				this.mainPanel = new AAPanel();
				this.noteLabel = new AALabel();
				this.noteTitleLabel = new AALabel();
				this.separatorLine = new AALineControl();
				this.logListView = new ListView();
				this.logColumnHeader = new ColumnHeader();
				this.mainPanel.SuspendLayout();
				this.SuspendLayout();
				this.headerPanel.BackColor = Color.FromArgb(210, 210, 190);
				this.headerPanel.ExampleVisible = true;
				this.headerPanel.ChatVisible = true;
				this.headerPanel.HeaderText = Resources2.StringTable.e1tGXC4dm57(267742);
				this.headerPanel.HelpIndexExample = 3070;
				this.headerPanel.HelpIndexHowToUse = 3069;
				this.headerPanel.HelpIndexRounded = 0;
				this.headerPanel.HowToUseVisible = true;
				this.headerPanel.Location = new Point(1, 1);
				this.headerPanel.Name = Resources2.StringTable.e1tGXC4dm57(267770);
				this.headerPanel.RoundedHelp = false;
				this.headerPanel.Size = new Size(506, 50);
				this.headerPanel.TabIndex = 42;
				this.headerPanel.VersionText = null;
				this.headerPanel.VersionTextVisible = false;
				this.favoritesButton.BackColor = Color.FromArgb(238, 238, 230);
				this.favoritesButton.ButtonBackGroundImage = null;
				this.favoritesButton.ButtonDisableImage = null;
				this.favoritesButton.ButtonEnabled = true;
				this.favoritesButton.ButtonText = Resources2.StringTable.e1tGXC4dm57(267802);
				this.favoritesButton.ButtonTextFont = null;
				this.favoritesButton.Cursor = Cursors.Hand;
				this.favoritesButton.IsDefault = false;
				this.favoritesButton.Location = new Point(420, 17);
				this.favoritesButton.MousePointer = AACommandButton.MouseSymbol.Hand;
				this.favoritesButton.Name = Resources2.StringTable.e1tGXC4dm57(267824);
				this.favoritesButton.Size = new Size(63, 21);
				this.favoritesButton.TabIndex = 39;
				this.favoritesButton.Text = Resources2.StringTable.e1tGXC4dm57(267852);
				this.favoritesButton.ToolTip = "";
				this.favoritesButton.UseVisualStyleBackColor = false;
				this.favoritesButton.OnButtonClick += this.favoritesButton_Click;
				this.urlLabel.AutoSize = true;
				this.urlLabel.BackColor = Color.FromArgb(238, 238, 230);
				this.urlLabel.DoNotChangeFont = false;
				this.urlLabel.Font = new Font(FontConfig.FontFamily, 8f);
				this.urlLabel.ForeColor = Color.Black;
				this.urlLabel.Location = new Point(16, 20);
				this.urlLabel.Name = Resources2.StringTable.e1tGXC4dm57(267874);
				this.urlLabel.Size = new Size(30, 14);
				this.urlLabel.TabIndex = 38;
				this.urlLabel.Text = Resources2.StringTable.e1tGXC4dm57(267894);
				this.urlComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
				this.urlComboBox.AutoCompleteSource = AutoCompleteSource.HistoryList;
				this.urlComboBox.Font = new Font(Resources2.StringTable.e1tGXC4dm57(267906), 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.urlComboBox.FormattingEnabled = true;
				this.urlComboBox.Location = new Point(52, 17);
				this.urlComboBox.Name = Resources2.StringTable.e1tGXC4dm57(267942);
				this.urlComboBox.Size = new Size(364, 23);
				this.urlComboBox.TabIndex = 37;
				this.okButton.BackColor = Color.FromArgb(238, 238, 230);
				this.okButton.ButtonBackGroundImage = null;
				this.okButton.ButtonDisableImage = null;
				this.okButton.ButtonEnabled = true;
				this.okButton.ButtonText = Resources2.StringTable.e1tGXC4dm57(267958);
				this.okButton.ButtonTextFont = null;
				this.okButton.Cursor = Cursors.Hand;
				this.okButton.IsDefault = false;
				this.okButton.Location = new Point(187, 47);
				this.okButton.MousePointer = AACommandButton.MouseSymbol.Hand;
				this.okButton.Name = Resources2.StringTable.e1tGXC4dm57(267972);
				this.okButton.Size = new Size(61, 21);
				this.okButton.TabIndex = 40;
				this.okButton.Text = Resources2.StringTable.e1tGXC4dm57(267992);
				this.okButton.ToolTip = "";
				this.okButton.UseVisualStyleBackColor = false;
				this.okButton.OnButtonClick += this.okButton_Click;
				this.cancelButton.BackColor = Color.FromArgb(238, 238, 230);
				this.cancelButton.ButtonBackGroundImage = null;
				this.cancelButton.ButtonDisableImage = null;
				this.cancelButton.ButtonEnabled = true;
				this.cancelButton.ButtonText = Resources2.StringTable.e1tGXC4dm57(268006);
				this.cancelButton.ButtonTextFont = null;
				this.cancelButton.Cursor = Cursors.Hand;
				this.cancelButton.IsDefault = false;
				this.cancelButton.Location = new Point(261, 47);
				this.cancelButton.MousePointer = AACommandButton.MouseSymbol.Hand;
				this.cancelButton.Name = Resources2.StringTable.e1tGXC4dm57(268022);
				this.cancelButton.Size = new Size(61, 21);
				this.cancelButton.TabIndex = 41;
				this.cancelButton.Text = Resources2.StringTable.e1tGXC4dm57(268044);
				this.cancelButton.ToolTip = "";
				this.cancelButton.UseVisualStyleBackColor = false;
				this.cancelButton.OnButtonClick += this.cancelButton_Click;
				this.mainPanel.BackColor = Color.FromArgb(210, 210, 190);
				this.mainPanel.Controls.Add(this.separatorLine);
				this.mainPanel.Controls.Add(this.noteTitleLabel);
				this.mainPanel.Controls.Add(this.cancelButton);
				this.mainPanel.Controls.Add(this.okButton);
				this.mainPanel.Controls.Add(this.urlComboBox);
				this.mainPanel.Controls.Add(this.urlLabel);
				this.mainPanel.Controls.Add(this.favoritesButton);
				this.mainPanel.Controls.Add(this.noteLabel);
				this.mainPanel.InnerPanelColor = Color.FromArgb(238, 238, 230);
				this.mainPanel.IsRoundedPanel = true;
				this.mainPanel.Location = new Point(1, 40);
				this.mainPanel.Name = Resources2.StringTable.e1tGXC4dm57(268060);
				this.mainPanel.OuterBorderColor = Color.FromArgb(190, 190, 160);
				this.mainPanel.Size = new Size(499, 135);
				this.mainPanel.TabIndex = 36;
				this.mainPanel.XPosition = 3;
				this.mainPanel.YPosition = 3;
				this.noteLabel.BackColor = Color.FromArgb(238, 238, 230);
				this.noteLabel.DoNotChangeFont = false;
				this.noteLabel.Font = new Font(FontConfig.FontFamily, 8f);
				this.noteLabel.ForeColor = Color.Black;
				this.noteLabel.Location = new Point(14, 99);
				this.noteLabel.Name = Resources2.StringTable.e1tGXC4dm57(268080);
				this.noteLabel.Size = new Size(471, 31);
				this.noteLabel.TabIndex = 45;
				this.noteLabel.Text = Resources2.StringTable.e1tGXC4dm57(268100);
				this.noteTitleLabel.AutoSize = true;
				this.noteTitleLabel.BackColor = Color.FromArgb(238, 238, 230);
				this.noteTitleLabel.DoNotChangeFont = false;
				this.noteTitleLabel.Font = new Font(FontConfig.FontFamily, 8f, FontStyle.Underline);
				this.noteTitleLabel.ForeColor = Color.Black;
				this.noteTitleLabel.Location = new Point(13, 84);
				this.noteTitleLabel.Name = Resources2.StringTable.e1tGXC4dm57(268404);
				this.noteTitleLabel.Size = new Size(40, 14);
				this.noteTitleLabel.TabIndex = 44;
				this.noteTitleLabel.Text = Resources2.StringTable.e1tGXC4dm57(268424);
				this.separatorLine.BackColor = Color.FromArgb(238, 238, 230);
				this.separatorLine.Location = new Point(16, 73);
				this.separatorLine.Name = Resources2.StringTable.e1tGXC4dm57(268440);
				this.separatorLine.Size = new Size(472, 2);
				this.separatorLine.TabIndex = 44;
				this.logListView.Columns.AddRange(new ColumnHeader[]
				{
					this.logColumnHeader
				});
				Point location = new Point(12, 184);
				this.logListView.Location = location;
				this.logListView.Name = Resources2.StringTable.e1tGXC4dm57(268472);
				this.logListView.Size = new Size(480, 118);
				this.logListView.TabIndex = 43;
				this.logListView.UseCompatibleStateImageBehavior = false;
				this.logListView.View = View.Details;
				this.logColumnHeader.Text = Resources2.StringTable.e1tGXC4dm57(268494);
				this.logColumnHeader.Width = 463;
				this.AutoScaleMode = AutoScaleMode.None;
				this.BackColor = Color.FromArgb(210, 210, 190);
				this.ClientSize = new Size(503, 179);
				this.Controls.Add(this.mainPanel);
				this.Controls.Add(this.logListView);
				this.Controls.Add(this.headerPanel);
				this.FormBorderStyle = FormBorderStyle.FixedSingle;
				this.KeyPreview = true;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = Resources2.StringTable.e1tGXC4dm57(268528);
				this.ShowInTaskbar = false;
				this.StartPosition = FormStartPosition.CenterScreen;
				this.Text = Resources2.StringTable.e1tGXC4dm57(268558);
				this.FormClosed += this.FrmIEStartURL_FormClosed;
				this.Load += this.FrmIEStartURL_Load;
				this.mainPanel.ResumeLayout(false);
				this.mainPanel.PerformLayout();
				this.ResumeLayout(false);
				return;
			}
			return;
		}
	}
}
