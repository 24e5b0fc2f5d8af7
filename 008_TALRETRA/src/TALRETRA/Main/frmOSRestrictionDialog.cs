/*
 * Shows a fixed-size dialog with an operating-system restriction message, an icon, a download link
 * and, outside trial builds, an OS Configuration button. Load fills the message text first and
 * then, when a resource flag is set, turns phrases inside that text into clickable URLs. The
 * button checks a machine policy value in the registry and, when it equals 1, requires the
 * Administrators role. It then lets the user pick a file, copies it into the application's startup
 * folder under a fixed name, and exits the whole application on success.
 */
namespace TALRETRA.Main
{
    using TALRETRA.CustomControls;
    using Automation.Common;
    using Automation.Util;
    using Automation.Util.Configuration;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;
    using FontConfig = Automation.Util.FontConfig;

    public class frmOSRestrictionDialog : AAForm
    {
        /// <summary>
        /// Caption for the non-administrator error box in CheckAdminmode; it is read in the
        /// constructor, before any control exists.
        /// </summary>
        private string _applicationTitle;
        private IContainer components = null;
        private AAPanel pnlMessage;
        private AACommandButton btnOK;
        private PictureBox pbMessageBox;
        private AALabel lblcontactAA;
        private LinkLabel lnkUpdateLocation;
        private AALabel lblCopyrights;
        private AACommandButton btnOSConfig;
        private LinkLabel lnkAADownloadLocation;
        /// <summary>
        /// A LinkLabel rather than a plain label, so DisableOSRestrictScript can turn parts of the
        /// message into links.
        /// </summary>
        private LinkLabel lblMessage;

        public frmOSRestrictionDialog()
        {
            // Needs no controls, so it can run before InitializeComponent.
            _applicationTitle = Resources2.StringTable.GetText(36156);
            InitializeComponent();
        }

        private void btnOK_OnButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void frmOSRestrictionDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Reaches the form even when a child control has focus, because InitializeComponent
            // sets KeyPreview to true.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void frmOSRestrictionDialog_Load(object sender, EventArgs e)
        {
            // The designer leaves the button hidden, so trial builds never see it.
            if (!Routines.IsTrialVersion())
                btnOSConfig.Visible = true;

            lblMessage.Text = Routines.GetOSRestrictionMessage();
            pbMessageBox.Image = Routines.GetImage("cancel_Restrict_32x32.png");
            this.Icon = Routines.GetWindowIcon();
            lnkUpdateLocation.Text = WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Vulcan, WebLinksConfiguration.LinkName.Vulcan_AADownload);
            // Link ranges are found by searching lblMessage.Text, so this call has to come after
            // the message is assigned above.
            DisableOSRestrictScript();
        }

        /// <summary>
        /// Wired to lnkAADownloadLocation.LinkClicked, not to lblcontactAA.
        /// </summary>
        private void lblcontactAA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //Help Page for Component 
            Routines.ShowHelp(5350, false, Routines.HelpSourceFile.None, "MenuItem_Restrictionpolicy");
        }

        /// <summary>
        /// Undoes the bold style set by the Move handler below; each call builds a new Font from
        /// the current one.
        /// </summary>
        private void lblcontactAA_MouseLeave(object sender, EventArgs e)
        {
            ((LinkLabel)sender).Font = new Font(((LinkLabel)sender).Font, System.Drawing.FontStyle.Regular);
        }

        private void lblcontactAA_Move(object sender, EventArgs e)
        {
            ((LinkLabel)sender).Font = new Font(((LinkLabel)sender).Font, System.Drawing.FontStyle.Bold);
        }

        private void btnOSConfig_OnButtonClick(object sender, EventArgs e)
        {
            // CheckAdminmode has already shown its own message when it returns false.
            if (!CheckAdminmode())
                return;
            // An empty result means the copy finished. Any other text is lower-cased and compared
            // with one resource string, which ends the application without a message, so that
            // resource has to be stored in lower case to match. Every other text is shown as an
            // error.
            string strErr = OpenOSFile();
            if (string.IsNullOrEmpty(strErr))
            {
                ErrorMessage(Resources2.StringTable.GetText(36238), MessageBoxIcon.Information);
                // Exits the whole application, not just this dialog.
                System.Windows.Forms.Application.Exit();
            }
            else if (strErr.ToLower().Equals(Resources2.StringTable.GetText(36420)))
                System.Windows.Forms.Application.Exit();
            else
                ErrorMessage(strErr, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Performs file open operation.  Copies the selected file into the application directory.
        /// </summary>
        private string OpenOSFile()
        {
            using (OpenFileDialog objFileDialog = new OpenFileDialog())
            {
                try
                {
                    objFileDialog.CheckPathExists = true;
                    objFileDialog.Filter = Resources2.StringTable.GetText(36454);
                    objFileDialog.Title = Resources2.StringTable.GetText(36542);

                    // Cancel returns a non-empty text so that the caller does not treat it as
                    // success.
                    if (objFileDialog.ShowDialog() == DialogResult.Cancel)
                        return Resources2.StringTable.GetText(36576);
                    string strtmpFileName = objFileDialog.FileName;
                    // EndsWith is case-sensitive here, so a name whose suffix differs only in
                    // letter case is rejected.
                    if (string.IsNullOrEmpty(objFileDialog.FileName) || objFileDialog.FileName.Equals(string.Empty) || !objFileDialog.FileName.EndsWith(Resources2.StringTable.GetText(36610)))
                        return Resources2.StringTable.GetText(36628);

                    if (!System.IO.File.Exists(strtmpFileName))
                        return Resources2.StringTable.GetText(36710);
                    string sourcePath = strtmpFileName;
                    // The target is a fixed file name in the startup folder. A case-insensitive
                    // match against the source returns early, because otherwise the Delete below
                    // would remove the very file the user picked.
                    string destinationPath = Path.Combine(System.Windows.Forms.Application.StartupPath, Resources2.StringTable.GetText(36792));
                    //File is same no need to perform any operations.
                    if (sourcePath.ToLower().Equals(destinationPath.ToLower()))
                        return Resources2.StringTable.GetText(36828);

                    if (System.IO.File.Exists(destinationPath))
                        System.IO.File.Delete(destinationPath);

                    Application.DoEvents();

                    System.IO.File.Copy(sourcePath, destinationPath, true);

                    Application.DoEvents();
                    // Polls for the copied file at most five times (iLoop 0 to 4), 500 ms apart,
                    // so the worst-case wait is about 2.5 seconds.
                    int iLoop = 0;
                    do
                    {
                        if (System.IO.File.Exists(destinationPath))
                            return "";
                        Thread.Sleep(500);
                        iLoop++;
                    } while (iLoop <= 4);
                }
                catch (Exception ex)
                {
                    // Any I/O or access exception becomes message text, which the caller shows as
                    // an error.
                    return ex.Message;
                }
            }
            return string.Empty;
        }

        private bool CheckAdminmode()
        {
            string sPoliciesSystem = Resources2.StringTable.GetText(36910);
            Microsoft.Win32.RegistryKey oPoliciesSubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sPoliciesSystem, false);

            bool popUp = false;
            try
            {
                // Equals(1) compares against a boxed int, so only an integer value of 1 sets
                // popUp; a string "1" does not. A missing key or value throws here, and the catch
                // then lets the caller continue.
                popUp = oPoliciesSubKey.GetValue(Resources2.StringTable.GetText(37028)).Equals(1);
            }
            catch { return true; }
            finally
            {
                // Runs on every path, including the return from the catch.
                if (oPoliciesSubKey != null)
                    oPoliciesSubKey.Close();
            }
            if (popUp)
            {
                // The role check happens only when the policy value is 1.
                WindowsPrincipal pricipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                bool hasAdministrativeRight = pricipal.IsInRole(WindowsBuiltInRole.Administrator);
                if (!hasAdministrativeRight)
                {
                    MessageBox.Show(Resources2.StringTable.GetText(37050), _applicationTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }
            return true;
        }

        private void ErrorMessage(string errorMessage, MessageBoxIcon icon)
        {
            MessageBox.Show(errorMessage, Resources2.StringTable.GetText(37304), MessageBoxButtons.OK, icon);
        }

        private void OpenDownloadURL(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens through the shell the same URL that Load puts into lnkUpdateLocation's text.
            Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Vulcan, WebLinksConfiguration.LinkName.Vulcan_AADownload));
        }

        private void DisableOSRestrictScript()
        {
            // Link creation depends entirely on this resource flag; without it, lblMessage stays
            // plain text.
            if (Resources2.StringTable.GetFlag(148))
            {
                // Attached here rather than in the designer, so message clicks only do something
                // once links may exist.
                lblMessage.LinkClicked += new LinkLabelLinkClickedEventHandler(LnkUpdateLocationLinkClicked);
                // textList and linkList are parallel arrays: the phrase at index i links to the
                // URL at index i, and the first two phrases share one URL.
                String[] textList = { Resources2.StringTable.GetText(37346), Resources2.StringTable.GetText(37418), Resources2.StringTable.GetText(37482) };
                String[] linkList = { Automation.Util.Configuration.WebLinksConfiguration.GetLinkURL(Automation.Util.Configuration.WebLinksConfiguration.ComponentName.Vulcan, Automation.Util.Configuration.WebLinksConfiguration.LinkName.Vulcan_GetLicenseDetails),
                                      Automation.Util.Configuration.WebLinksConfiguration.GetLinkURL(Automation.Util.Configuration.WebLinksConfiguration.ComponentName.Vulcan, Automation.Util.Configuration.WebLinksConfiguration.LinkName.Vulcan_GetLicenseDetails),
                                      Automation.Util.Configuration.WebLinksConfiguration.GetLinkURL(Automation.Util.Configuration.WebLinksConfiguration.ComponentName.Vulcan, Automation.Util.Configuration.WebLinksConfiguration.LinkName.Vulcan_AADownload)
                                    };

                for (int i = 0; i < textList.Length; i++)
                {
                    // Skips empty phrases, because IndexOf("") returns 0 and would add a
                    // zero-length link at the start.
                    if (textList[i].Length > 0)
                    {
                        // Only the label text is lower-cased, so phrases must be stored in lower
                        // case to match. Only the first occurrence of each phrase gets a link.
                        int startIndex = lblMessage.Text.ToLower().IndexOf(textList[i]);
                        if (startIndex >= 0)
                        {
                            // The URL is stored as LinkData, which LnkUpdateLocationLinkClicked
                            // reads back.
                            lblMessage.Links.Add(startIndex, textList[i].Length, linkList[i]);
                        }
                    }
                }

            }
        }

        private void LnkUpdateLocationLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Visited links use the same blue as unvisited ones, so this does not change how the
            // link looks.
            lblMessage.Links[lblMessage.Links.IndexOf(e.Link)].Visited = true;
            string data = e.Link.LinkData as string;

            // Links without string data are ignored.
            if (data != null)
            {
                Process.Start(data);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. btnOSConfig starts hidden, KeyPreview is enabled for the Escape
        /// handler, and all event handlers except the message-link handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOSRestrictionDialog));
            this.pnlMessage = new AAPanel();
            this.lblcontactAA = new AALabel();
            this.lblMessage = new System.Windows.Forms.LinkLabel();
            this.pbMessageBox = new System.Windows.Forms.PictureBox();
            this.lnkAADownloadLocation = new System.Windows.Forms.LinkLabel();
            this.lnkUpdateLocation = new System.Windows.Forms.LinkLabel();
            this.lblCopyrights = new AALabel();
            this.btnOK = new AACommandButton();
            this.btnOSConfig = new AACommandButton();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlMessage.Controls.Add(this.lnkUpdateLocation);
            this.pnlMessage.Controls.Add(this.lnkAADownloadLocation);
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Controls.Add(this.pbMessageBox);
            this.pnlMessage.Controls.Add(this.lblcontactAA);
            this.pnlMessage.Controls.Add(this.lblCopyrights);
            this.pnlMessage.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.pnlMessage.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlMessage.IsRoundedPanel = true;
            this.pnlMessage.Location = new System.Drawing.Point(3, 10);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.pnlMessage.Size = new System.Drawing.Size(705, 115);
            this.pnlMessage.TabIndex = 0;
            this.pnlMessage.XPosition = 3;
            this.pnlMessage.YPosition = 3;
            // 
            // lblcontactAA
            // 
            this.lblcontactAA.AutoSize = true;
            this.lblcontactAA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblcontactAA.DoNotChangeFont = true;
            this.lblcontactAA.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcontactAA.ForeColor = System.Drawing.Color.Black;
            this.lblcontactAA.IsUnicodeSupportOn = false;
            this.lblcontactAA.Location = new System.Drawing.Point(53, 117);
            this.lblcontactAA.Name = "lblcontactAA";
            this.lblcontactAA.Size = new System.Drawing.Size(250, 15);
            this.lblcontactAA.TabIndex = 45;
            this.lblcontactAA.Text = "Please contact AA to complete the restriction process.";
            // 
            // lblMessage
            // 
            this.lblMessage.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblMessage.DisabledLinkColor = System.Drawing.Color.Blue;
            this.lblMessage.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(53, 16);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(649, 86);
            this.lblMessage.TabIndex = 54;
            this.lblMessage.TabStop = true;
            this.lblMessage.Text = "Windows OS restriction";
            this.lblMessage.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // pbMessageBox
            // 
            this.pbMessageBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pbMessageBox.Location = new System.Drawing.Point(11, 16);
            this.pbMessageBox.Name = "pbMessageBox";
            this.pbMessageBox.Size = new System.Drawing.Size(32, 32);
            this.pbMessageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMessageBox.TabIndex = 37;
            this.pbMessageBox.TabStop = false;
            // 
            // lnkAADownloadLocation
            // 
            this.lnkAADownloadLocation.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lnkAADownloadLocation.AutoSize = true;
            this.lnkAADownloadLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lnkAADownloadLocation.DisabledLinkColor = System.Drawing.Color.Blue;
            this.lnkAADownloadLocation.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkAADownloadLocation.Location = new System.Drawing.Point(544, 132);
            this.lnkAADownloadLocation.Name = "lnkAADownloadLocation";
            this.lnkAADownloadLocation.Size = new System.Drawing.Size(62, 14);
            this.lnkAADownloadLocation.TabIndex = 0;
            this.lnkAADownloadLocation.TabStop = true;
            this.lnkAADownloadLocation.Text = "";
            this.lnkAADownloadLocation.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkAADownloadLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblcontactAA_LinkClicked);
            this.lnkAADownloadLocation.MouseLeave += new System.EventHandler(this.lblcontactAA_MouseLeave);
            this.lnkAADownloadLocation.Move += new System.EventHandler(this.lblcontactAA_Move);
            // 
            // lnkUpdateLocation
            // 
            this.lnkUpdateLocation.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lnkUpdateLocation.AutoSize = true;
            this.lnkUpdateLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lnkUpdateLocation.DisabledLinkColor = System.Drawing.Color.Blue;
            this.lnkUpdateLocation.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkUpdateLocation.Location = new System.Drawing.Point(53, 132);
            this.lnkUpdateLocation.Name = "lnkUpdateLocation";
            this.lnkUpdateLocation.Size = new System.Drawing.Size(345, 14);
            this.lnkUpdateLocation.TabIndex = 50;
            this.lnkUpdateLocation.TabStop = true;
            this.lnkUpdateLocation.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkUpdateLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenDownloadURL);
            // 
            // lblCopyrights
            // 
            this.lblCopyrights.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblCopyrights.DoNotChangeFont = true;
            this.lblCopyrights.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyrights.ForeColor = System.Drawing.Color.Black;
            this.lblCopyrights.IsUnicodeSupportOn = false;
            this.lblCopyrights.Location = new System.Drawing.Point(404, 119);
            this.lblCopyrights.Name = "lblCopyrights";
            this.lblCopyrights.Size = new System.Drawing.Size(111, 18);
            this.lblCopyrights.TabIndex = 38;
            this.lblCopyrights.Text = "Copyrights Warning";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnOK.ButtonBackGroundImage = null;
            this.btnOK.ButtonDisableImage = null;
            this.btnOK.ButtonEnabled = true;
            this.btnOK.ButtonText = "OK";
            this.btnOK.ButtonTextFont = null;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.IsDefault = false;
            this.btnOK.Location = new System.Drawing.Point(649, 131);
            this.btnOK.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(57, 22);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.ToolTip = "";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.OnButtonClick += new System.EventHandler(this.btnOK_OnButtonClick);
            // 
            // btnOSConfig
            // 
            this.btnOSConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnOSConfig.ButtonBackGroundImage = null;
            this.btnOSConfig.ButtonDisableImage = null;
            this.btnOSConfig.ButtonEnabled = true;
            this.btnOSConfig.ButtonText = "OS Configuration";
            this.btnOSConfig.ButtonTextFont = null;
            this.btnOSConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOSConfig.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOSConfig.IsDefault = false;
            this.btnOSConfig.Location = new System.Drawing.Point(544, 131);
            this.btnOSConfig.MousePointer = AACommandButton.MouseSymbol.Hand;
            this.btnOSConfig.Name = "btnOSConfig";
            this.btnOSConfig.Size = new System.Drawing.Size(101, 22);
            this.btnOSConfig.TabIndex = 2;
            this.btnOSConfig.Text = "OS Configuration";
            this.btnOSConfig.ToolTip = "";
            this.btnOSConfig.UseVisualStyleBackColor = false;
            this.btnOSConfig.Visible = false;
            this.btnOSConfig.OnButtonClick += new System.EventHandler(this.btnOSConfig_OnButtonClick);
            // 
            // frmOSRestrictionDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(713, 159);
            this.Controls.Add(this.btnOSConfig);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlMessage);
            this.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOSRestrictionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OS does not support installed version";
            this.Load += new System.EventHandler(this.frmOSRestrictionDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOSRestrictionDialog_KeyDown);
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessageBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
