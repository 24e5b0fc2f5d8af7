/*
 * A modal dialog that collects a target folder and file name for an executable and hands the
 * result back through the shared SaveFile object the caller passes in. On Load, InitValues fills
 * the read-only folder box from sf.DefaultPath and the name box from Exename, so Exename must be
 * set before the form is shown. Browse runs a folder picker, copies the chosen DefaultPath into sf
 * and rewrites an existing MRU XML file. Save runs its checks in a fixed order and writes
 * sf.Filename with DialogResult.OK only when every check passes.
 */
namespace TALRETRA.Main.CreateExe
{
    using TALRETRA.CustomControls;
    using TALRETRA.EditorX.UI;
    using Automation;
    using Automation.Common;
    using Automation.Util;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class frmSaveExe : AAForm
    {
        private AAPanel AAPanel1;
        private AAHeaderPanel AAPanel2;
        private AACommandButton bCancel;
        private AACommandButton bSave;
        private AACommandButton btnBrowse;
        private IContainer components;
        /// <summary>
        /// Backing field for Exename. It is read once, in InitValues, to seed the file name box.
        /// </summary>
        private string exename;
        /// <summary>
        /// Path of the XML file that UpdateFileMRU rewrites. It stays empty until InitValues runs
        /// on Load, so the File.Exists check fails before then.
        /// </summary>
        private string ExeFileNameWithPath;
        private string ExePath;
        private const string ExePathAttribute = "ExePath";
        private const string FileName = "\\MRU.xml";
        private const string FilePath = "\\ElveRo";
        private const string FolderNameAttribute = "FolderName";
        /// <summary>
        /// Composite format string that Save fills with the missing path as {0}.
        /// </summary>
        private readonly string FolderNotFoundFormat;
        private AALabel label1;
        private AALabel label2;
        private const string PathAttribute = "Path";
        private const string PleaseEnterFileName = "Please Enter the file name.";
        private Panel Panel2;
        /// <summary>
        /// Shared with the caller and with frmSelectFolder. Browse updates DefaultPath, and Save
        /// writes FolderName and Filename, which the caller reads after an OK result.
        /// </summary>
        private SaveFile sf;
        private AATextBox txtFileName;
        private AATextBox txtFolder;

        public string Exename
        {
            get
            {
                return this.exename;
            }
            set
            {
                this.exename = value;
            }
        }

        /// <summary>
        /// sf is not used during InitializeComponent, so assigning it afterwards is enough. It only
        /// has to be set before Load runs InitValues.
        /// </summary>
        public frmSaveExe(SaveFile sf)
        {
            ExeFileNameWithPath = string.Empty;
            FolderNotFoundFormat = Resources2.StringTable.e1tGXC4dm57(34378);
            this.InitializeComponent();
            this.sf = sf;
        }

        private void AASave_Load(object sender, System.EventArgs e)
        {
            // F2 help is hooked here, beside the KeyDown handler added in InitializeComponent.
            // With KeyPreview on, both handlers see keys typed into the text boxes.
            base.KeyDown += new KeyEventHandler(F2Support.ShowHelpOnKeyDown);
            this.InitValues();
        }

        private void AASaveBrowse_OnButtonClick(object sender, System.EventArgs e)
        {
            this.Browse();
        }

        private void AASaveCancel_OnButtonClick(object sender, System.EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Enter runs the same Save path as the Save button, and Escape closes with
        /// DialogResult.Cancel. The null arguments are never read by either handler.
        /// </summary>
        private void AASaveDlgForm_KeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArgs args = e;
            switch (args.KeyCode)
            {
                case Keys.Return:
                    this.AASaveSave_OnButtonClick(null, null);
                    break;

                case Keys.Escape:
                    this.AASaveCancel_OnButtonClick(sender, null);
                    break;
            }
        }

        private void AASaveSave_OnButtonClick(object sender, System.EventArgs e)
        {
            this.Save();
        }

        private void Browse()
        {
            try
            {
                using (frmSelectFolder folder = new frmSelectFolder(this.sf))
                {
                    folder.foldername = Resources2.StringTable.e1tGXC4dm57(34606);
                    folder.ShowDialog();
                    if (folder.DialogResult == DialogResult.OK)
                    {
                        // Only DefaultPath is taken from the picker. The folder box then shows
                        // sf.FolderName, and UpdateFileMRU records both values.
                        this.sf.DefaultPath = folder.SaveFile.DefaultPath;
                        this.txtFolder.Text = this.sf.FolderName;
                        this.UpdateFileMRU();
                    }
                }
            }
            catch (System.Exception exception)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "Folder selection failed.", string.Empty, exception);
            }
        }

        private void InitValues()
        {
            try
            {
                this.Text = Resources2.StringTable.e1tGXC4dm57(34510);
                base.Icon = Routines.GetWindowIcon();
                // Removes the parent directory (GetDirectoryName) plus a resource suffix from
                // DefaultPath, so the box holds only what follows that prefix.
                this.txtFolder.Text = this.sf.DefaultPath.Replace(Path.GetDirectoryName(this.sf.DefaultPath) + Resources2.StringTable.e1tGXC4dm57(34534), string.Empty);
                this.txtFolder.SelectionStart = this.txtFolder.TextLength;
                this.txtFolder.SelectionLength = 0;
                // ExePath falls back to the user's Personal folder plus a resource suffix. The MRU
                // file path is then built from it.
                if (string.IsNullOrEmpty(this.ExePath))
                {
                    this.ExePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + Resources2.StringTable.e1tGXC4dm57(34540);
                }
                this.ExeFileNameWithPath = this.ExePath + Resources2.StringTable.e1tGXC4dm57(34584);
                this.txtFileName.Text = this.Exename;
                this.txtFileName.SelectionStart = this.txtFileName.TextLength;
                this.txtFileName.SelectionLength = 0;
                this.txtFileName.Focus();
            }
            catch
            {
            }
        }

        private void UpdateFileMRU()
        {
            try
            {
                // The MRU file is only updated when it already exists; this method never creates
                // it.
                if (File.Exists(this.ExeFileNameWithPath))
                {
                    XmlDocument document = new XmlDocument();
                    document.XmlResolver = null;
                    string fileName = this.ExeFileNameWithPath;
                    document.Load(fileName);
                    // If no node matches, SelectSingleNode returns null. The attribute access
                    // below then throws, and the catch logs the error without saving.
                    XmlNode node = document.SelectSingleNode(Resources2.StringTable.e1tGXC4dm57(34624));
                    string relativePath = Routines.ConvertToRelativePath(this.sf.DefaultPath);
                    node.Attributes[Resources2.StringTable.e1tGXC4dm57(34646)].Value = relativePath;
                    node.Attributes[Resources2.StringTable.e1tGXC4dm57(34658)].Value = this.sf.FolderName;
                    document.Save(fileName);
                }
            }
            catch (System.Exception exception)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(34682), string.Empty, exception);
            }
        }

        /// <summary>
        /// Each failed check shows a message and returns with the dialog still open. The checks run
        /// in this order: folder exists, name is not empty, name is valid, extension, overwrite,
        /// length, in use.
        /// </summary>
        private void Save()
        {
            if (!Directory.Exists(this.sf.DefaultPath))
            {
                string missingPath = Routines.GetApplicationPath() + Resources2.StringTable.e1tGXC4dm57(34716);
                MessageBox.Show(string.Format(this.FolderNotFoundFormat, missingPath), Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (this.txtFileName.Text == string.Empty)
            {
                MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(34762), Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtFileName.Focus();
                return;
            }
            if (!Global.IsValidFileName(this.txtFileName.Text))
            {
                MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(34820), Routines.GetProductTitle() + Resources2.StringTable.e1tGXC4dm57(35024), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtFileName.Focus();
                return;
            }
            this.sf.FolderName = this.txtFolder.Text;
            // A name with no extension, or one whose lowercased extension differs from the
            // resource value, gets a suffix appended. The existing extension is kept, so with
            // "report.txt" the suffix follows ".txt".
            if (Path.GetExtension(this.txtFileName.Text).Equals(string.Empty) || !Path.GetExtension(this.txtFileName.Text).ToLower().Equals(Resources2.StringTable.e1tGXC4dm57(35040)))
            {
                this.txtFileName.Text += Resources2.StringTable.e1tGXC4dm57(35052);
            }
            // The overwrite prompt defaults to No (Button2). Answering No clears the name box and
            // returns without closing.
            if (File.Exists(this.sf.DefaultPath + Resources2.StringTable.e1tGXC4dm57(35064) + this.txtFileName.Text) && MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(35070), Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                this.txtFileName.Text = string.Empty;
                this.Show();
                return;
            }
            string fullPath = Path.Combine(this.sf.DefaultPath.Trim(), this.txtFileName.Text.Trim());
            // 248 and 260 are the Windows limits for a directory and a full path. For example, a
            // 240-character folder joined with a 25-character name gives 266 characters and is
            // rejected.
            if (this.sf.DefaultPath.Trim().Length > 248 || fullPath.Trim().Length > 260)
            {
                MessageBox.Show(TALRETRA.EditorX.Controller.UIConstants.FILE_LONG_PATH_VALIDATE_MSG, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtFileName.Focus();
                return;
            }
            // A target file held open elsewhere is refused, since it could not be replaced.
            if (Automation.Util.CommonMethods.FileInUse(fullPath))
            {
                string message = Resources2.StringTable.e1tGXC4dm57(35180) + this.txtFileName.Text + Resources2.StringTable.e1tGXC4dm57(35246);
                MessageBox.Show(message, Routines.GetProductTitle() + Resources2.StringTable.e1tGXC4dm57(35420), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtFileName.Focus();
                return;
            }
            // The form is hidden and pending messages are pumped before closing. sf.Filename is
            // assigned only on this path, so the caller should read it only after an OK result.
            this.Hide();
            Application.DoEvents();
            this.sf.Filename = this.txtFileName.Text;
            base.DialogResult = DialogResult.OK;
            base.Close();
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
        /// Builds the layout: a header panel, the folder and name inputs, and the Save/Cancel
        /// strip. txtFolder is read-only, so the folder changes only through Browse. KeyPreview
        /// routes Enter and Escape to AASaveDlgForm_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.AAPanel1 = new AAPanel();
            this.btnBrowse = new AACommandButton();
            this.txtFileName = new AATextBox();
            this.txtFolder = new AATextBox();
            this.label2 = new AALabel();
            this.label1 = new AALabel();
            this.AAPanel2 = new AAHeaderPanel();
            this.Panel2 = new Panel();
            this.bCancel = new AACommandButton();
            this.bSave = new AACommandButton();
            this.AAPanel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            base.SuspendLayout();
            this.AAPanel1.BackColor = Color.FromArgb(210, 210, 190);
            this.AAPanel1.Controls.Add(this.label1);
            this.AAPanel1.Controls.Add(this.label2);
            this.AAPanel1.Controls.Add(this.txtFolder);
            this.AAPanel1.Controls.Add(this.txtFileName);
            this.AAPanel1.Controls.Add(this.btnBrowse);
            this.AAPanel1.InnerPanelColor = Color.FromArgb(0xee, 0xee, 230);
            this.AAPanel1.IsRoundedPanel = true;
            this.AAPanel1.Location = new Point(3, 0x26);
            this.AAPanel1.Name = "Panel1";
            this.AAPanel1.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.AAPanel1.Size = new Size(0x11d, 0x68);
            this.AAPanel1.TabIndex = 0;
            this.AAPanel1.XPosition = 3;
            this.AAPanel1.YPosition = 3;
            this.btnBrowse.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.btnBrowse.ButtonBackGroundImage = null;
            this.btnBrowse.ButtonDisableImage = null;
            this.btnBrowse.ButtonEnabled = true;
            this.btnBrowse.ButtonText = "Browse";
            this.btnBrowse.ButtonTextFont = null;
            this.btnBrowse.Cursor = Cursors.Default;
            this.btnBrowse.IsDefault = false;
            this.btnBrowse.Location = new Point(226, 23);
            this.btnBrowse.MousePointer = AACommandButton.MouseSymbol.Default;
            this.btnBrowse.Name = Resources2.StringTable.e1tGXC4dm57(35466);
            this.btnBrowse.Size = new Size(46, 21);
            this.btnBrowse.TabIndex = 42;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.OnButtonClick += new System.EventHandler(this.AASaveBrowse_OnButtonClick);
            this.txtFileName.BackColor = Color.White;
            this.txtFileName.BorderStyle = BorderStyle.FixedSingle;
            this.txtFileName.DoNotChangeFont = false;
            this.txtFileName.EnableF2Support = true;
            this.txtFileName.F2Form = null;
            this.txtFileName.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtFileName.ForeColor = Color.Black;
            this.txtFileName.Location = new Point(0x49, 0x3a);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(0xc7, 20);
            this.txtFileName.TabIndex = 0;
            this.txtFolder.BackColor = Color.White;
            this.txtFolder.BorderStyle = BorderStyle.FixedSingle;
            this.txtFolder.DoNotChangeFont = false;
            this.txtFolder.EnableF2Support = true;
            this.txtFolder.F2Form = null;
            this.txtFolder.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtFolder.ForeColor = Color.Black;
            this.txtFolder.Location = new Point(0x49, 0x18);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new Size(0x94, 20);
            this.txtFolder.TabIndex = 0x27;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.label2.DoNotChangeFont = false;
            this.label2.Font = new System.Drawing.Font(FontConfig.FontFamily, 8f);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(12, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(58, 14);
            this.label2.TabIndex = 0x26;
            this.label2.Text = "File Name:";
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.label1.DoNotChangeFont = false;
            this.label1.Font = new System.Drawing.Font(FontConfig.FontFamily, 8f);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(11, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(54, 14);
            this.label1.TabIndex = 0x25;
            this.label1.Text = "Location:";
            this.AAPanel2.BackColor = Color.FromArgb(210, 210, 190);
            this.AAPanel2.Dock = DockStyle.Top;
            this.AAPanel2.ExampleVisible = true;
            this.AAPanel2.ChatVisible = true;
            this.AAPanel2.HeaderText = "Create EXE";
            this.AAPanel2.HelpIndexExample = 0;
            this.AAPanel2.HelpIndexHowToUse = 0;
            this.AAPanel2.HelpIndexRounded = 3091;
            this.AAPanel2.HowToUseVisible = true;
            this.AAPanel2.Location = new Point(0, 0);
            this.AAPanel2.Name = "AAPanel2";
            this.AAPanel2.RoundedHelp = true;
            this.AAPanel2.Size = new Size(0x123, 0x2c);
            this.AAPanel2.TabIndex = 1;
            this.AAPanel2.VersionText = null;
            this.AAPanel2.VersionTextVisible = false;
            this.Panel2.BackColor = Color.FromArgb(210, 210, 190);
            this.Panel2.Controls.Add(this.bSave);
            this.Panel2.Controls.Add(this.bCancel);
            this.Panel2.Dock = DockStyle.Bottom;
            this.Panel2.Location = new Point(0, 0x90);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new Size(0x123, 0x21);
            this.Panel2.TabIndex = 2;
            this.bCancel.BackColor = Color.FromArgb(210, 210, 190);
            this.bCancel.ButtonBackGroundImage = null;
            this.bCancel.ButtonDisableImage = null;
            this.bCancel.ButtonEnabled = true;
            this.bCancel.ButtonText = "Cancel";
            this.bCancel.ButtonTextFont = null;
            this.bCancel.Cursor = Cursors.Default;
            this.bCancel.IsDefault = false;
            this.bCancel.Location = new Point(150, 3);
            this.bCancel.MousePointer = AACommandButton.MouseSymbol.Default;
            this.bCancel.Name = Resources2.StringTable.e1tGXC4dm57(35742);
            this.bCancel.Size = new Size(57, 23);
            this.bCancel.TabIndex = 38;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.OnButtonClick += new System.EventHandler(this.AASaveCancel_OnButtonClick);
            this.bSave.BackColor = Color.FromArgb(210, 210, 190);
            this.bSave.ButtonBackGroundImage = null;
            this.bSave.ButtonDisableImage = null;
            this.bSave.ButtonEnabled = true;
            this.bSave.ButtonText = "Save";
            this.bSave.ButtonTextFont = null;
            this.bSave.Cursor = Cursors.Default;
            this.bSave.IsDefault = false;
            this.bSave.Location = new Point(83, 3);
            this.bSave.MousePointer = AACommandButton.MouseSymbol.Default;
            this.bSave.Name = Resources2.StringTable.e1tGXC4dm57(35792);
            this.bSave.Size = new Size(57, 23);
            this.bSave.TabIndex = 37;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.OnButtonClick += new System.EventHandler(this.AASaveSave_OnButtonClick);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(210, 210, 190);
            base.ClientSize = new Size(291, 177);
            base.Controls.Add(this.AAPanel1);
            base.Controls.Add(this.AAPanel2);
            base.Controls.Add(this.Panel2);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = Resources2.StringTable.e1tGXC4dm57(35822);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Resources2.StringTable.e1tGXC4dm57(35846);
            base.Load += new System.EventHandler(this.AASave_Load);
            base.KeyDown += new KeyEventHandler(this.AASaveDlgForm_KeyDown);
            this.AAPanel1.ResumeLayout(false);
            this.AAPanel1.PerformLayout();
            this.Panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
