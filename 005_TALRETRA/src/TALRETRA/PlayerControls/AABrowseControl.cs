/*
 * Wraps a text box and a browse button into one WinForms control for picking a path. A button
 * click opens a file-open, folder or save dialog, chosen by DialogType. The result is recorded for
 * GetDialogResult, and the chosen path or paths are written into SelectedPath. SelectedPath and
 * the text box mirror each other: setting the property writes the box's text, and the box's
 * TextChanged handler writes the property back. The Resize handler enforces a minimum width and
 * keeps the button to the right of the box with a 4-pixel gap. Text box events are re-raised as
 * the control's own events, and licensing is checked once by the static constructor before any
 * instance exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace TALRETRA.PlayerControls
{
    /// <summary>
    /// Names the provider that LicenseManager uses when the static constructor validates this type.
    /// </summary>
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ActivatingLicenseProvider))]
    public class AABrowseControl : System.Windows.Forms.UserControl
    {
        // Allow the control to manage their own licensing



        #region.. Define Variable...
        // Pass the Type of your class to get the LicenseManager to validate your class.
        static AABrowseControl()
        {
            // A static constructor runs once, before the first instance is created, so every
            // instance depends on this check. If Validate throws, the type cannot be initialised
            // at all.
            LicenseManager.Validate(typeof(AABrowseControl));
        }

        #region Private Variables

        /// <summary>
        /// Stays null until TextFont is assigned, because the constructor never sets it.
        /// </summary>
        private Font fntTextFont;

        private string strButtonText;

        /// <summary>
        /// Stays null until ButtonFont is assigned; the button's own font comes from
        /// InitializeComponent.
        /// </summary>
        private Font fntButtonFont;

        /// <summary>
        /// Defaults to Enable, the first enum member, so the text box is editable unless told
        /// otherwise.
        /// </summary>
        private ManualEntry AllowManualEntry;

        /// <summary>
        /// Defaults to FileBrowser, the first enum member.
        /// </summary>
        private BrowseOption adtDialogType;

        private string strFileFilter;

        private string strDefaultDirectory;

        /// <summary>
        /// Zero means the Resize handler falls back to a 250-pixel minimum.
        /// </summary>
        private int intMinimumWidth;

        private bool blnMultiSelect;

        /// <summary>
        /// Kept in step with the text box text in both directions.
        /// </summary>
        private string strSelectedPath;        

        /// <summary>
        /// Holds DialogResult.None until the first dialog closes, then OK or Cancel.
        /// </summary>
        private DialogResult dlgResult;

        private MouseSymbol enmMouseSymbol;

        private bool blnButtonEnable;

        /// <summary>
        /// Reads 0 until ButtonWidth is set, even though the button starts 68 pixels wide.
        /// </summary>
        private int intButtonWidth;
        private bool blnToAllowNonExistFile;

        /// <summary>
        /// Created in the constructor before InitializeComponent, so the ToolTip setter always has
        /// an instance to use.
        /// </summary>
        private ToolTip tltpForControl;

        private string strToolTip;

        private System.ComponentModel.IContainer components;

        private AACommandButton btnBrowse;

        /// <summary>
        /// Public, so callers can reach the inner text box directly without going through
        /// SelectedPath.
        /// </summary>
        public AATextBox txtAABrowsePath;
        #endregion

        #region Events

        #region Browse Events
        /// <summary>
        /// Will Fired when leaving the textbox..
        /// </summary>
        [Category("Player Events"), Description("Textbox Leave event..")]
        public event EventHandler OnLeaveTextBox;
        /// <summary>
        /// Will Fired when key down on textbox..
        /// </summary>
        [Category("Player Events"), Description("Textbox KeyDown event..")]
        public event KeyEventHandler OnTextBoxKeyDown;
        /// <summary>
        /// Will Fired when click on browse button..
        /// </summary>
        [Description("When Dialog Result set to ok event fired.."), Category("Player Events")]
        public event EventHandler OnBrowseButtonClick;

        /// <summary>
        /// Raised after SelectedPath has already been updated from the new text.
        /// </summary>
        public event EventHandler OnTextChange;

        #endregion
        #endregion

        #region Control Properties

        #region Dialog Properties

        /// <summary>
        /// Gets the property value set to OK or Cancel based on the button clicked..
        /// </summary>
        [Description("Set whent dialog result open and close.."), Category("Player Properties")]
        private DialogResult DialogResult
        {
            // Private, so outside code reads it only through GetDialogResult.
            get { return dlgResult; }
            set { dlgResult = value; }
        }

        #endregion
        /// <summary>
        /// Gets and sets the button caption..
        /// </summary>
        [Category("Player Properties"), Description("Set button caption..")]
        public string ButtonText
        {
            get { return strButtonText; }
            set
            {
                strButtonText = value;
                // Pushed to the button at once. The getter returns the cached field, so a change
                // made directly on btnBrowse is not reflected here.
                btnBrowse.ButtonText = strButtonText;
            }
        }
        /// <summary>
        /// Button font value to set any specify font..
        /// </summary>
        [Category("Player Properties"), Description("Set button font..")]
        public Font ButtonFont
        {
            get { return fntButtonFont; }
            set
            {
                // A null value falls back to the button's current font, so the cache is never left
                // null once this setter has run.
                if (value != null)
                    fntButtonFont = value;
                else
                    fntButtonFont = this.btnBrowse.ButtonTextFont;              
                btnBrowse.ButtonTextFont = fntButtonFont;
            }
        }
        /// <summary>
        /// Gets or sets the Property value for the button to be enable or disable..
        /// </summary>
        [Description("Set True if button is enable else set false.."), Category("Player Properties")]
        public bool IsButtonEnable
        {
            get { return blnButtonEnable; }
            set
            {
                blnButtonEnable = value;
                // The cached flag and the button's state change together.
                btnBrowse.ButtonEnabled = blnButtonEnable;
            }
        }
        /// <summary>
        /// Get or set the mouse pointer property when mouse over on the session..
        /// </summary>
        [Description("Set Mouse Over symbol.."), Category("Player Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public MouseSymbol MousePointer
        {
            get { return enmMouseSymbol; }
            set
            {
                enmMouseSymbol = value;
                // Maps this control's enum onto the button's enum. Arrow shares Normal's value and
                // lands in the first case. Any other cast value leaves the button unchanged.
                switch (enmMouseSymbol)
                {
                    case MouseSymbol.Normal:
                        this.btnBrowse.MousePointer = AACommandButton.MouseSymbol.Normal;
                        break;
                    case MouseSymbol.Hand:
                        this.btnBrowse.MousePointer = AACommandButton.MouseSymbol.Hand;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Gets or sets the property value for the textbox SelectedPath..
        /// </summary>
        [Category("Player Properties"), Description("Set Selected Path..")]
        public string SelectedPath
        {
            get { return strSelectedPath; }
            set
            {
                // The field is set before the text box is written. The box's TextChanged handler
                // then writes the same text back here, so a change made in code also reaches
                // OnTextChange subscribers.
                strSelectedPath = value;

                // InvokeRequired is true when the caller is on a thread other than the one that
                // created the text box's handle. Invoke runs SetTextFinal on the UI thread and
                // blocks until it finishes.
                if (this.txtAABrowsePath.InvokeRequired)
                {
                    this.txtAABrowsePath.Invoke(new SetTextFinalHandler(SetTextFinal), new object[] { strSelectedPath });
                }
                else
                    SetTextFinal(strSelectedPath);
            }
        }

        /// <summary>
        /// Delegate shape needed to pass SetTextFinal through Control.Invoke.
        /// </summary>
        private delegate void SetTextFinalHandler(String text);

        private void SetTextFinal(String text)
        {
            this.txtAABrowsePath.Text = text; 
        }

        /// <summary>
        /// Gets and Set the text font..
        /// </summary>
        [Description("Set textbox font.."), Category("Player Properties")]
        public Font TextFont
        {
            get { return fntTextFont; }
            set
            {
                fntTextFont = value;
                // Applied to the text box straight away, with no null check.
                txtAABrowsePath.Font = fntTextFont;
            }
        }
        /// <summary>
        /// Gets or sets the property value for the textbox to be enable or disable manually entry..
        /// </summary>
        [Category("Player Properties"), Description("Set enable for editable textbox or set disable for non editable textbox..")]
        public ManualEntry IsTextBoxEnable
        {
            get { return AllowManualEntry; }
            set
            {
                AllowManualEntry = value;
                // Re-applies read-only state immediately, so the new value takes effect without
                // waiting for any other event.
                EnableDisableTextBox();
            }
        }
        /// <summary>
        /// Gets and sets the dialog type..
        /// </summary>
        [Description("Select one of the browse option to open appropriate dialog.."), Category("Player Properties")]
        public BrowseOption DialogType
        {
            get { return adtDialogType; }
            // Read only when the button is clicked, so a change applies to the next click.
            set { adtDialogType = value; }
        }
        /// <summary>
        /// Gets or sets the property value for the dialog then filter.
        /// </summary>
        [Description("Enter the filter like Micorosoft Word File|*.doc.."), Category("Player Properties")]
        public string FileFilter
        {
            get { return strFileFilter; }
            // Uses pipe-separated label and pattern pairs. If left empty, it is filled with "All
            // Files|*.*" when a file or save dialog opens, and that value stays in the property
            // afterwards.
            set { strFileFilter = value; }
        }
        /// <summary>
        /// Gets or sets the property value for the default browse directory path..
        /// </summary>
        [Description("Set the default directory path.."), Category("Player Properties")]
        public string DefaultDirectory
        {
            get { return strDefaultDirectory; }
            set { strDefaultDirectory = value; }
        }
        /// <summary>
        /// Gets or sets the property value for the multiselect to be enable or disable..
        /// </summary>
        [Category("Player Properties"),Description("Set True if multifile selection else false..")]
        public bool MultiSelect
        {
            get { return blnMultiSelect; }
            // Only BrowseFile reads this; the folder and save dialogs ignore it.
            set { blnMultiSelect = value; }
        }
        /// <summary>
        /// Gets or sets the minimum width of the user control..
        /// </summary>
        [Description("Set the control's minimum width.."), Category("Player Properties")]
        private int MinimumWidth
        {
            get { return intMinimumWidth; }
            // When the width is zero, internal_SizeChanged enforces 250 pixels instead.
            set { intMinimumWidth = value; }
        }
        /// <summary>
        /// Gets or sets the property value for the file to be open non existing file or not..
        /// </summary>
        [Description("Allow to select non-existing file to open."), Category("Player Properties")]
        public bool IsToAllowNonExistFile
        {
            get { return blnToAllowNonExistFile; }
            // Matters only in single-select mode, where true turns off both the file and path
            // existence checks. With MultiSelect both checks are always off.
            set { blnToAllowNonExistFile = value; }
        }
        /// <summary>
        /// Gets or sets the minimum width of the button..
        /// </summary>
        [Description("Set the button's width.."), Category("Player Properties")]
        public int ButtonWidth
        {
            get { return intButtonWidth; }
            set
            {
                // Example: a control 312 wide with ButtonWidth 80 gives a text box 312-80-4=228
                // wide and a button at x 232. The button keeps its current Y.
                intButtonWidth = value;
                btnBrowse.Width = intButtonWidth;
                txtAABrowsePath.Width = this.Width - btnBrowse.Width - 4;
                btnBrowse.Location = new Point(txtAABrowsePath.Width + 4, btnBrowse.Location.Y);                    
            }
        }
        /// <summary>
        /// Gets or sets the tool tip text..
        /// </summary>
        [Category("Player Properties"), Description("Set control's Tool Tip Text.")]
        public string ToolTip
        {
            get { return strToolTip; }
            set
            {
                strToolTip = value;
                // A null value is stored but not applied, so the previously set tooltip stays
                // visible while the property reads null.
                if (strToolTip != null)
                {
                    this.tltpForControl.SetToolTip(this.txtAABrowsePath, strToolTip);
                    this.tltpForControl.SetToolTip(this, strToolTip);
                }
            }
        }
        
        #endregion  

        #endregion

        #region Constructor

        public AABrowseControl()
        {
            // Matches the "..." caption InitializeComponent gives the button, so ButtonText reads
            // correctly before it is ever set.
            strButtonText           = "...";

            strSelectedPath         = string.Empty;

            blnButtonEnable         = true;

            this.tltpForControl     = new ToolTip();

            strToolTip              = string.Empty;

            // Runs after the fields above are set. Designer property assignments on an instance
            // come later, so their setters find btnBrowse and txtAABrowsePath already created.
            InitializeComponent();
        }

        #endregion

        #region Browse Function

        /// <summary>
        /// Access the property dialog result with this method..
        /// </summary>
        /// <returns>OK/Cancel</returns>
        public DialogResult GetDialogResult()
        {
            // Returns None before any dialog has been shown, otherwise the outcome of the most
            // recent one.
            return DialogResult;
        }
        /// <summary>
        /// Folder Browse function..
        /// </summary>
        private void BrowseFolder()
        {
            // The using block disposes the dialog whichever way it closes.
            using(FolderBrowserDialog objFolder = new FolderBrowserDialog())
            {
                objFolder.Description = "Select the directory to open";

                // An empty default is replaced by the desktop path and stored in DefaultDirectory.
                // Later dialogs therefore keep starting there, not at the last folder picked.
                if (string.IsNullOrEmpty(this.DefaultDirectory))
                    DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                objFolder.SelectedPath = this.DefaultDirectory;

                if (objFolder.ShowDialog() == DialogResult.OK)
                {
                    DialogResult = DialogResult.OK;
                    // Clearing first means that picking the same folder again still changes the
                    // text twice, so TextChanged and OnTextChange still fire.
                    this.txtAABrowsePath.Text = "";
                    SelectedPath = objFolder.SelectedPath;
                }
                else
                    DialogResult = DialogResult.Cancel;
            }
           
        }
        /// <summary>
        /// File Browse function..
        /// </summary>
        private void BrowseFile()
        {
            // Not in a using block; it is disposed explicitly at the end of the method.
            OpenFileDialog objFile      = new OpenFileDialog();
            objFile.AddExtension        = true;
            objFile.Multiselect         = MultiSelect;

            if (!MultiSelect)
            {
                // Single-select honours IsToAllowNonExistFile: false means both the file and its
                // folder must exist.
                objFile.CheckFileExists = objFile.CheckPathExists = !IsToAllowNonExistFile;
            }
            else
            {
                // With multi-select the existence checks are turned off regardless of
                // IsToAllowNonExistFile.
                objFile.CheckFileExists = objFile.CheckPathExists = false;
            }

            // Defaults written back into the properties persist for later clicks.
            if (string.IsNullOrEmpty(this.FileFilter))
                FileFilter  = "All Files|*.*";
            if (string.IsNullOrEmpty(this.DefaultDirectory))
                DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            objFile.InitialDirectory = DefaultDirectory;
            objFile.Filter = FileFilter;
            if (objFile.ShowDialog() == DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
                // Clears the box first, so reselecting the same files still raises the text-change
                // events.
                SelectedPath = "";
                String strPaths = "";
                // Example: picking C:\x\a.txt and C:\x\b.txt builds "C:\x\a.txt;C:\x\b.txt;" and
                // the trailing ';' is then removed. A single selection yields just the one path.
                foreach (String file in objFile.FileNames)
                {
                    strPaths += file + ";";
                }
                // The guard avoids calling Remove(-1) when no names came back.
                if (!string.IsNullOrEmpty(strPaths))
                    strPaths = strPaths.Remove(strPaths.Length - 1);
                SelectedPath = strPaths;
            }
            else
                DialogResult = DialogResult.Cancel;
            objFile.Dispose();
        }
        /// <summary>
        /// Save as function..
        /// </summary>
        private void SaveFile()
        {
            // No InitialDirectory is set, so DefaultDirectory does not affect where this dialog
            // opens.
            SaveFileDialog objSave = new SaveFileDialog();

            if (string.IsNullOrEmpty(this.FileFilter))
                FileFilter = "All Files|*.*";

            objSave.Filter = FileFilter;
            if (objSave.ShowDialog() == DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
                // As in BrowseFolder, clearing first forces a text change even if the same name is
                // chosen again.
                this.txtAABrowsePath.Text = "";
                SelectedPath = objSave.FileName;
            }
            else
                DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Events Fired

        /// <summary>
        /// Setting Width inside Resize raises Resize again; the second pass meets the minimum and
        /// only re-lays out. Example: resizing to 200 with no MinimumWidth snaps to 250, giving a
        /// text box 250-68-4=178 wide and the button at x 182.
        /// </summary>
        private void internal_SizeChanged(object sender, EventArgs e)
        {
            if (MinimumWidth != 0)
            {
                if (this.Size.Width < MinimumWidth) this.Width = MinimumWidth;
            }
            else
            {
                if (this.Size.Width < 250) this.Width = 250;
            }
            txtAABrowsePath.Width       = this.Size.Width - btnBrowse.Width - 4;
            // Forces the button's Y to 1, whereas the ButtonWidth setter keeps the current Y.
            btnBrowse.Location          = new Point(txtAABrowsePath.Width + 4, 1);
        }

        /// <summary>
        /// Unknown DialogType values open nothing. Focus returns to the text box, then
        /// OnBrowseButtonClick is raised after every click, whether the dialog returned OK or
        /// Cancel, so subscribers should check GetDialogResult.
        /// </summary>
        private void btnBrowse_OnButtonClick(object sender, EventArgs e)
        {
            if (DialogType == BrowseOption.FileBrowser)
            {
                BrowseFile();
            }
            else if (DialogType == BrowseOption.FolderBrowser)
            {
                BrowseFolder();
            }
            else if (DialogType == BrowseOption.SaveFile)
            {
                SaveFile();
            }
            this.txtAABrowsePath.Focus();
            if (OnBrowseButtonClick != null)
                OnBrowseButtonClick(sender, e);
        }

        /// <summary>
        /// Fires for typed edits and for writes made through SelectedPath. The property is updated
        /// before subscribers are told.
        /// </summary>
        private void txtImportPath_TextChanged(object sender, EventArgs e)
        {
            SelectedPath = txtAABrowsePath.Text;
            if (OnTextChange != null)
                OnTextChange(sender, e);
        }
        /// <summary>
        /// Passes the inner text box as sender, not this control.
        /// </summary>
        private void txtAABrowsePath_Leave(object sender, EventArgs e)
        {
            if (OnLeaveTextBox != null)
                OnLeaveTextBox(sender, e);
        }

        /// <summary>
        /// Subscribers receive the same KeyEventArgs, so setting Handled or SuppressKeyPress there
        /// affects the text box.
        /// </summary>
        private void txtAABrowsePath_KeyDown(object sender, KeyEventArgs e)
        {
            if (OnTextBoxKeyDown != null)
                OnTextBoxKeyDown(sender, e);
        }
        #endregion

        #region Dispose Code

        protected override void Dispose(bool disposing)
        {
            // Disposes only what the components container owns.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Enable Disable Textbox

        /// <summary>
        /// Function for disable enable textbox..
        /// </summary>
        public void EnableDisableTextBox()
        {
            // Any value other than Enable, including a cast value, makes the box read-only.
            if (IsTextBoxEnable == ManualEntry.Enable)
            {
                txtAABrowsePath.ReadOnly = false;
            }
            else
            {
                // The colour is saved before ReadOnly is set and restored afterwards, so the box
                // keeps its current background instead of switching to the read-only look.
                Color bckcolour     = txtAABrowsePath.BackColor;
                txtAABrowsePath.ReadOnly = true;
                txtAABrowsePath.BackColor = bckcolour;
            }
        }

        #endregion

        #region Variable Declaration

        /// <summary>
        /// The designer layout puts a 239-wide box at x 0 and a 68-wide button at x 242, for 312x23
        /// overall. internal_SizeChanged recomputes these whenever the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBrowse = new AACommandButton();
            this.txtAABrowsePath = new AATextBox();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBrowse.ButtonBackGroundImage = null;
            this.btnBrowse.ButtonDisableImage = null;
            this.btnBrowse.ButtonEnabled = true;
            this.btnBrowse.ButtonText = "...";
            this.btnBrowse.ButtonTextFont = new System.Drawing.Font(TALRETRA.PlayerControls.FontConfig.FontFamily, 8.25F);
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBrowse.Font = new System.Drawing.Font(TALRETRA.PlayerControls.FontConfig.FontFamily, 8.25F);
            this.btnBrowse.IsDefault = false;
            this.btnBrowse.Location = new System.Drawing.Point(242, 1);
            this.btnBrowse.MousePointer = TALRETRA.PlayerControls.AACommandButton.MouseSymbol.Normal;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(68, 21);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.ToolTip = "";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.OnButtonClick += new System.EventHandler(this.btnBrowse_OnButtonClick);
            // 
            // txtfilepath
            // 
            this.txtAABrowsePath.BackColor = System.Drawing.Color.White;
            this.txtAABrowsePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAABrowsePath.DoNotChangeFont = false;
            this.txtAABrowsePath.EnableF2Support = true;
            this.txtAABrowsePath.F2Form = null;
            this.txtAABrowsePath.Font = new System.Drawing.Font(TALRETRA.PlayerControls.FontConfig.FontFamily, 8F);
            this.txtAABrowsePath.ForeColor = System.Drawing.Color.Black;
            this.txtAABrowsePath.Location = new System.Drawing.Point(0, 1);
            this.txtAABrowsePath.Name = "txtfilepath";
            this.txtAABrowsePath.Size = new System.Drawing.Size(239, 22);
            this.txtAABrowsePath.TabIndex = 0;
            this.txtAABrowsePath.ToolTip = "";
            this.txtAABrowsePath.TextChanged += new System.EventHandler(this.txtImportPath_TextChanged);
            this.txtAABrowsePath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAABrowsePath_KeyDown);
            this.txtAABrowsePath.Leave += new System.EventHandler(this.txtAABrowsePath_Leave);
            // 
            // AABrowseControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtAABrowsePath);
            this.Name = "AAExportControl";
            this.Size = new System.Drawing.Size(312, 23);
            this.Resize += new System.EventHandler(this.internal_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Enums

        /// <summary>
        /// Yes has the same value as Enable, so the two compare equal everywhere.
        /// </summary>
        public enum ManualEntry
        {
            Enable,Disable,
            Yes = Enable
        }

        /// <summary>
        /// File and AnyFileType share FileBrowser's value, so they open the file-open dialog.
        /// </summary>
        public enum BrowseOption
        {
            FileBrowser,FolderBrowser,SaveFile,
            File = FileBrowser,
            AnyFileType = FileBrowser
        }

        /// <summary>
        /// Arrow shares Normal's value and maps to the button's Normal pointer.
        /// </summary>
        public enum MouseSymbol
        {
            Normal, Hand,
            Arrow = Normal
        }

        #endregion

        #endregion
    }
}
