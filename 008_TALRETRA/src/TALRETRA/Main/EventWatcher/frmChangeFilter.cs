/*
 * Shows a modal dialog that sets which files an event watch covers: all of them, a chosen set of
 * files, or one folder. On load it reads the filter type and paths from static ScheduleMethods
 * state, taking the DateTime set or the System set according to SelectedTabScheduleType, and
 * checks the matching radio button. The radio buttons route through SetControlsState so only the
 * chosen mode's text box and "..." button are enabled. OK checks that the chosen path is filled,
 * blanks the other path, writes all three values back to the same set, and closes with
 * DialogResult.OK, while Cancel closes without writing anything.
 */
using TALRETRA.CustomControls;
using TALRETRA.EditorX.UI;
using Automation.Common;
using Automation.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace TALRETRA.Main.EventWatcher
{
    public class frmChangeFilter : AAForm
    {
        private System.Drawing.Color _enabledColor = Color.White;
        /// <summary>
        /// Starts equal to the form and outer panel background (210, 210, 190) set in
        /// InitializeComponent, so disabled text boxes blend into the form.
        /// </summary>
        private Color _disableColor = Color.FromArgb(210, 210, 190);
        private string _frmTitle = Automation.Common.Routines.GetApplicationPath() + "AAApplicationFiles\\" + Automation.Common.Routines.GetProductName(false);
        /// <summary>
        /// A new value only shows once SetControlsState runs again; text boxes already painted keep
        /// their old color until then.
        /// </summary>
        public Color DisableColor
        {
            get
            {
                return _disableColor;
            }
            set
            {
                _disableColor = value;
            }
        }
        /// <summary>
        /// A failure while centering is logged and swallowed, so the dialog is still built and can
        /// be shown.
        /// </summary>
        public frmChangeFilter()
        {
            this.InitializeComponent();
            try
            {
                this.CenterToScreen();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.AAAdmin, Automation.Common.Log.LogTypes.Error, "Scheduling >> frmChangeFilter >> frmChangeFilter()", string.Empty, ex);
            }
        }
        private void frmChangeFilter_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form receive key presses before the focused control does, so the
            // F2 help handler runs whichever control has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(Automation.Util.F2Support.ShowHelpOnKeyDown);
            this.Icon = Automation.Common.Routines.GetWindowIcon();

            ofdFilesSelector.Title = Automation.Common.MessageText.SelectFile_FileSelectBoxCaption;
            ofdFilesSelector.InitialDirectory = CommonMethods.GetInitialDirectoryPathForFileDialog(string.Empty);

            // The dialog lists the filters in the order they are appended here, and the first one
            // is selected by default.
            ofdFilesSelector.Filter = string.Format(Automation.Common.MessageText.FileFilter_Task, Automation.Common.EnvironmentVariables.EXT_TASKFILE);
            ofdFilesSelector.Filter += string.Format(Automation.Common.MessageText.FileFilter_MetaBot, Automation.Common.EnvironmentVariables.EXT_METABOTFILE);
            ofdFilesSelector.Filter += string.Format(Automation.Common.MessageText.FileFilter_Workflow, Automation.Common.MessageText.FileFilter_Workflow_Ext);
            ofdFilesSelector.Filter += string.Format(Automation.Common.MessageText.FileFilter_Report, Automation.Common.MessageText.FileFilter_Report_Ext);
            ofdFilesSelector.Filter += string.Format(Automation.Common.MessageText.FileFilter_All, Automation.Common.MessageText.FileFilter_All_Ext);

            // The mobile filter is offered only when MTPCount is above 1.
            if (Automation.Common.Routines.MTPCount > 1)
            {
                ofdFilesSelector.Filter += string.Format(Automation.Common.MessageText.FileFilter_Mobile, "*.mtp");
            }

            fbdFolderSelector.Description = Automation.Common.MessageText.SelectFolder_FolderSelectBoxCaption;

            txtFilesPath.Text = string.Empty;
            txtFolderPath.Text = string.Empty;

            string files = string.Empty;
            string folder = string.Empty;
            ScheduleMethods.TaskFilterType taskFilterType;

            // Any schedule type other than tpDateTime reads the System set, and
            // btnOK_OnButtonClick must pick the same set when saving.
            if (ScheduleMethods.SelectedTabScheduleType == ScheduleMethods.TpScheduleType.tpDateTime)
            {
                taskFilterType = ScheduleMethods.FilterTypeDateTime;
                files = ScheduleMethods.FilterFilesDateTime;
                folder = ScheduleMethods.FilterFolderDateTime;
            }
            else
            {
                taskFilterType = ScheduleMethods.FilterTypeSystem;
                files = ScheduleMethods.FilterFilesSystem;
                folder = ScheduleMethods.FilterFolderSystem;
            }

            // SetControlsState is called directly because setting Checked raises CheckedChanged
            // only when the value actually changes. Unknown types fall to All, which leaves both
            // paths blank because of the clearing just above.
            switch (taskFilterType)
            {
                case ScheduleMethods.TaskFilterType.Files:
                    rbtnFiles.Checked = true;
                    txtFilesPath.Text = files;
                    SetControlsState(true, false);
                    break;
                case ScheduleMethods.TaskFilterType.Folder:
                    rbtnFolder.Checked = true;
                    txtFolderPath.Text = folder;
                    SetControlsState(false, true);
                    break;
                case ScheduleMethods.TaskFilterType.All:
                default:
                    rbtnAll.Checked = true;
                    SetControlsState(false, false);
                    break;
            }
        }

        /// <summary>
        /// These handlers do not test Checked, so each one also runs when its button is being
        /// unchecked.
        /// </summary>
        private void rbtnAll_CheckedChanged(object sender, EventArgs e)
        {
            SetControlsState(false, false);
        }

        private void rbtnFiles_CheckedChanged(object sender, EventArgs e)
        {
            SetControlsState(true, false);
        }

        private void rbtnFolder_CheckedChanged(object sender, EventArgs e)
        {
            SetControlsState(false, true);
        }
        private void btnFileSelector_OnButtonClick(object sender, EventArgs e)
        {
            // Clearing FileName stops the previous selection from being preset in the dialog.
            ofdFilesSelector.FileName = "";
            ofdFilesSelector.InitialDirectory = CommonMethods.GetInitialDirectoryPathForFileDialog(txtFilesPath.Text);
            if (ofdFilesSelector.ShowDialog() != DialogResult.Cancel)
            {
                System.Text.StringBuilder strFiles = new System.Text.StringBuilder();
                // Multiselect is on, so the paths are joined with ';' and the trailing separator
                // is removed below, e.g. a.txt and b.txt become "a.txt;b.txt".
                foreach (string selectedFile in ofdFilesSelector.FileNames)
                {
                    strFiles.Append(selectedFile + ";");
                }
                string filesList = strFiles.ToString();
                if (filesList.Length > 0)
                {
                    filesList = filesList.Substring(0, filesList.Length - 1);
                }
                txtFilesPath.Text = filesList;
            }
            // The text box is read-only, so this dialog is the only way to set the files path;
            // focus returns to it even after Cancel.
            txtFilesPath.Focus();
        }


        private void btnFolderSelector_OnButtonClick(object sender, EventArgs e)
        {
            // The dialog opens on a folder derived from the current text, so reopening it starts
            // where the last choice was.
            fbdFolderSelector.SelectedPath = CommonMethods.GetSelectedPathForFolderDialog(txtFolderPath.Text);
            if (fbdFolderSelector.ShowDialog() != DialogResult.Cancel)
            {
                txtFolderPath.Text = fbdFolderSelector.SelectedPath;

            }
            txtFolderPath.Focus();
        }

        private void btnCancel_OnButtonClick(object sender, EventArgs e)
        {
            // btnCancel also has DialogResult.Cancel set in the designer and is the form's
            // CancelButton, so Escape ends up with the same result.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_OnButtonClick(object sender, EventArgs e)
        {
            // This initial value is overwritten by every branch below.
            ScheduleMethods.TaskFilterType taskFilterType = ScheduleMethods.TaskFilterType.Files;
            if (rbtnAll.Checked)
            {
                taskFilterType = ScheduleMethods.TaskFilterType.All;
            }
            else if (rbtnFiles.Checked)
            {
                // Returning early keeps the dialog open and leaves the shared ScheduleMethods
                // state untouched.
                if (string.IsNullOrEmpty(txtFilesPath.Text))
                {
                    MessageBox.Show(Automation.Common.MessageText.NoFilesPath_InteractionManagerSelectorMessage, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtFilesPath.Focus();
                    return;
                }
                // Blanking the folder path means only the files path is saved; with All, both
                // texts are saved as they currently are.
                txtFolderPath.Text = string.Empty;
                taskFilterType = ScheduleMethods.TaskFilterType.Files;
            }
            else
            {
                if (string.IsNullOrEmpty(txtFolderPath.Text))
                {
                    MessageBox.Show(Automation.Common.MessageText.NoFolderPath_InteractionManagerSelectorMessage, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtFolderPath.Focus();
                    return;
                }
                txtFilesPath.Text = string.Empty;
                taskFilterType = ScheduleMethods.TaskFilterType.Folder;
            }

            // This must match the set chosen in frmChangeFilter_Load, otherwise the values would
            // be saved to the other schedule tab.
            if (ScheduleMethods.SelectedTabScheduleType == ScheduleMethods.TpScheduleType.tpDateTime)
            {
                ScheduleMethods.FilterTypeDateTime = taskFilterType;
                ScheduleMethods.FilterFilesDateTime = txtFilesPath.Text;
                ScheduleMethods.FilterFolderDateTime = txtFolderPath.Text;
            }
            else
            {
                ScheduleMethods.FilterTypeSystem = taskFilterType;
                ScheduleMethods.FilterFilesSystem = txtFilesPath.Text;
                ScheduleMethods.FilterFolderSystem = txtFolderPath.Text;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Enables one text box and selector button pair and disables the other, or disables both
        /// when both flags are false. Disabled parts get _disableColor and the default pointer.
        /// </summary>
        private void SetControlsState(bool filesState, bool folderState)
        {
            txtFilesPath.Enabled = filesState;
            txtFilesPath.BackColor = filesState ? _enabledColor : _disableColor;


            txtFolderPath.Enabled = folderState;
            txtFolderPath.BackColor = folderState ? _enabledColor : _disableColor;

            btnFilesPathSelector.Enabled = filesState;
            btnFolderPathSelector.Enabled = folderState;

            btnFilesPathSelector.MousePointer = filesState ? AACommandButton.MouseSymbol.Hand : AACommandButton.MouseSymbol.Default;
            btnFolderPathSelector.MousePointer = folderState ? AACommandButton.MouseSymbol.Hand : AACommandButton.MouseSymbol.Default;
        }

        /// <summary>
        /// Releases the designer container if there is one, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        #region Windows Form Designer generated code
        private AAPanel aaPanelWhite;
        private Panel panel1;
        private AACommandButton btnOK;
        private AACommandButton btnCancel;
        private AALabel aaLabel1;
        private RadioButton rbtnAll;
        private RadioButton rbtnFiles;
        private AATextBox txtFilesPath;
        private OpenFileDialog ofdFilesSelector;
        private FolderBrowserDialog fbdFolderSelector;
        private AACommandButton btnFilesPathSelector;
        private RadioButton rbtnFolder;
        private AATextBox txtFolderPath;
        private AACommandButton btnFolderPathSelector;

        /// <summary>
        /// Multiselect on ofdFilesSelector is what allows FileNames to hold several paths. Both
        /// path boxes are ReadOnly so they change only through the selector dialogs. AcceptButton
        /// and CancelButton connect Enter to OK and Escape to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.aaPanelWhite = new TALRETRA.CustomControls.AAPanel();
            this.rbtnFolder = new System.Windows.Forms.RadioButton();
            this.txtFolderPath = new TALRETRA.CustomControls.AATextBox();
            this.btnFolderPathSelector = new TALRETRA.CustomControls.AACommandButton();
            this.btnFilesPathSelector = new TALRETRA.CustomControls.AACommandButton();
            this.txtFilesPath = new TALRETRA.CustomControls.AATextBox();
            this.rbtnFiles = new System.Windows.Forms.RadioButton();
            this.rbtnAll = new System.Windows.Forms.RadioButton();
            this.aaLabel1 = new TALRETRA.CustomControls.AALabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new TALRETRA.CustomControls.AACommandButton();
            this.btnOK = new TALRETRA.CustomControls.AACommandButton();
            this.ofdFilesSelector = new System.Windows.Forms.OpenFileDialog();
            this.fbdFolderSelector = new System.Windows.Forms.FolderBrowserDialog();
            this.aaPanelWhite.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaPanelWhite
            // 
            this.aaPanelWhite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.aaPanelWhite.Controls.Add(this.rbtnFolder);
            this.aaPanelWhite.Controls.Add(this.txtFolderPath);
            this.aaPanelWhite.Controls.Add(this.btnFolderPathSelector);
            this.aaPanelWhite.Controls.Add(this.btnFilesPathSelector);
            this.aaPanelWhite.Controls.Add(this.txtFilesPath);
            this.aaPanelWhite.Controls.Add(this.rbtnFiles);
            this.aaPanelWhite.Controls.Add(this.rbtnAll);
            this.aaPanelWhite.Controls.Add(this.aaLabel1);
            this.aaPanelWhite.Dock = System.Windows.Forms.DockStyle.Top;
            this.aaPanelWhite.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaPanelWhite.IsRoundedPanel = true;
            this.aaPanelWhite.Location = new System.Drawing.Point(5, 5);
            this.aaPanelWhite.Margin = new System.Windows.Forms.Padding(0);
            this.aaPanelWhite.Name = "aaPanelWhite";
            this.aaPanelWhite.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.aaPanelWhite.Size = new System.Drawing.Size(264, 187);
            this.aaPanelWhite.TabIndex = 0;
            this.aaPanelWhite.XPosition = 3;
            this.aaPanelWhite.YPosition = 3;
            // 
            // rbtnFolder
            // 
            this.rbtnFolder.AutoSize = true;
            this.rbtnFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.rbtnFolder.Location = new System.Drawing.Point(20, 124);
            this.rbtnFolder.Name = "rbtnFolder";
            this.rbtnFolder.Size = new System.Drawing.Size(87, 17);
            this.rbtnFolder.TabIndex = 5;
            this.rbtnFolder.TabStop = true;
            this.rbtnFolder.Text = "File(s) Folder";
            this.rbtnFolder.UseVisualStyleBackColor = false;
            this.rbtnFolder.CheckedChanged += new System.EventHandler(this.rbtnFolder_CheckedChanged);
            // 
            // txtFolderPath
            // 
            this.txtFolderPath.BackColor = System.Drawing.Color.White;
            this.txtFolderPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFolderPath.DoNotChangeFont = false;
            this.txtFolderPath.EnableF2Support = true;
            this.txtFolderPath.F2Form = null;
            this.txtFolderPath.Font = new System.Drawing.Font("Microsoft Sans Serif", Automation.Util.FontConfig.FontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFolderPath.ForeColor = System.Drawing.Color.Black;
            this.txtFolderPath.Location = new System.Drawing.Point(20, 148);
            this.txtFolderPath.Name = "txtFolderPath";
            this.txtFolderPath.ReadOnly = true;
            this.txtFolderPath.Size = new System.Drawing.Size(180, 20);
            this.txtFolderPath.TabIndex = 6;
            // 
            // btnFolderPathSelector
            // 
            this.btnFolderPathSelector.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnFolderPathSelector.ButtonBackGroundImage = null;
            this.btnFolderPathSelector.ButtonDisableImage = null;
            this.btnFolderPathSelector.ButtonEnabled = true;
            this.btnFolderPathSelector.ButtonText = "...";
            this.btnFolderPathSelector.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", Automation.Util.FontConfig.FontSize);
            this.btnFolderPathSelector.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnFolderPathSelector.Font = new System.Drawing.Font("Microsoft Sans Serif", Automation.Util.FontConfig.FontSize);
            this.btnFolderPathSelector.IsDefault = false;
            this.btnFolderPathSelector.Location = new System.Drawing.Point(210, 148);
            this.btnFolderPathSelector.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.btnFolderPathSelector.Name = "btnFolderPathSelector";
            this.btnFolderPathSelector.Size = new System.Drawing.Size(35, 20);
            this.btnFolderPathSelector.TabIndex = 7;
            this.btnFolderPathSelector.Text = "...";
            this.btnFolderPathSelector.UseVisualStyleBackColor = false;
            this.btnFolderPathSelector.OnButtonClick += new System.EventHandler(this.btnFolderSelector_OnButtonClick);
            // 
            // btnFilesPathSelector
            // 
            this.btnFilesPathSelector.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnFilesPathSelector.ButtonBackGroundImage = null;
            this.btnFilesPathSelector.ButtonDisableImage = null;
            this.btnFilesPathSelector.ButtonEnabled = true;
            this.btnFilesPathSelector.ButtonText = "...";
            this.btnFilesPathSelector.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", Automation.Util.FontConfig.FontSize);
            this.btnFilesPathSelector.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnFilesPathSelector.Font = new System.Drawing.Font("Microsoft Sans Serif", Automation.Util.FontConfig.FontSize);
            this.btnFilesPathSelector.IsDefault = false;
            this.btnFilesPathSelector.Location = new System.Drawing.Point(210, 95);
            this.btnFilesPathSelector.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.btnFilesPathSelector.Name = "btnFilesPathSelector";
            this.btnFilesPathSelector.Size = new System.Drawing.Size(35, 20);
            this.btnFilesPathSelector.TabIndex = 4;
            this.btnFilesPathSelector.Text = "...";
            this.btnFilesPathSelector.UseVisualStyleBackColor = false;
            this.btnFilesPathSelector.OnButtonClick += new System.EventHandler(this.btnFileSelector_OnButtonClick);
            // 
            // txtFilesPath
            // 
            this.txtFilesPath.BackColor = System.Drawing.Color.White;
            this.txtFilesPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilesPath.DoNotChangeFont = false;
            this.txtFilesPath.EnableF2Support = true;
            this.txtFilesPath.F2Form = null;
            this.txtFilesPath.Font = new System.Drawing.Font("Microsoft Sans Serif", Automation.Util.FontConfig.FontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilesPath.ForeColor = System.Drawing.Color.Black;
            this.txtFilesPath.Location = new System.Drawing.Point(20, 95);
            this.txtFilesPath.Name = "txtFilesPath";
            this.txtFilesPath.ReadOnly = true;
            this.txtFilesPath.Size = new System.Drawing.Size(180, 20);
            this.txtFilesPath.TabIndex = 3;
            // 
            // rbtnFiles
            // 
            this.rbtnFiles.AutoSize = true;
            this.rbtnFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.rbtnFiles.Location = new System.Drawing.Point(20, 71);
            this.rbtnFiles.Name = "rbtnFiles";
            this.rbtnFiles.Size = new System.Drawing.Size(85, 17);
            this.rbtnFiles.TabIndex = 2;
            this.rbtnFiles.TabStop = true;
            this.rbtnFiles.Text = "Single File";
            this.rbtnFiles.UseVisualStyleBackColor = false;
            this.rbtnFiles.CheckedChanged += new System.EventHandler(this.rbtnFiles_CheckedChanged);
            // 
            // rbtnAll
            // 
            this.rbtnAll.AutoSize = true;
            this.rbtnAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.rbtnAll.Location = new System.Drawing.Point(20, 46);
            this.rbtnAll.Name = "rbtnAll";
            this.rbtnAll.Size = new System.Drawing.Size(36, 17);
            this.rbtnAll.TabIndex = 1;
            this.rbtnAll.TabStop = true;
            this.rbtnAll.Text = "All";
            this.rbtnAll.UseVisualStyleBackColor = false;
            this.rbtnAll.CheckedChanged += new System.EventHandler(this.rbtnAll_CheckedChanged);
            // 
            // aaLabel1
            // 
            this.aaLabel1.AutoSize = true;
            this.aaLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel1.DoNotChangeFont = false;
            this.aaLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.aaLabel1.ForeColor = System.Drawing.Color.Black;
            this.aaLabel1.Location = new System.Drawing.Point(18, 18);
            this.aaLabel1.Name = "aaLabel1";
            this.aaLabel1.Size = new System.Drawing.Size(76, 14);
            this.aaLabel1.TabIndex = 55;
            this.aaLabel1.Text = "Watch Folder";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 193);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(264, 26);
            this.panel1.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnCancel.ButtonBackGroundImage = null;
            this.btnCancel.ButtonDisableImage = null;
            this.btnCancel.ButtonEnabled = true;
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsDefault = false;
            this.btnCancel.Location = new System.Drawing.Point(134, 3);
            this.btnCancel.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 20);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.OnButtonClick += new System.EventHandler(this.btnCancel_OnButtonClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnOK.ButtonBackGroundImage = null;
            this.btnOK.ButtonDisableImage = null;
            this.btnOK.ButtonEnabled = true;
            this.btnOK.ButtonText = "OK";
            this.btnOK.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", Automation.Util.FontConfig.FontSize);
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", Automation.Util.FontConfig.FontSize);
            this.btnOK.IsDefault = true;
            this.btnOK.Location = new System.Drawing.Point(69, 3);
            this.btnOK.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(59, 20);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.OnButtonClick += new System.EventHandler(this.btnOK_OnButtonClick);
            // 
            // ofdFilesSelector
            // 
            this.ofdFilesSelector.Multiselect = true;
            // 
            // frmChangeFilter
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(274, 222);
            this.Controls.Add(this.aaPanelWhite);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangeFilter";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Filters";
            this.Load += new System.EventHandler(this.frmChangeFilter_Load);
            this.aaPanelWhite.ResumeLayout(false);
            this.aaPanelWhite.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
