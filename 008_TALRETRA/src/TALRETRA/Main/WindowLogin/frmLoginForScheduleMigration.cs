/*
 * Collects Windows credentials in a modal dialog; the caller reads the result from DialogResult
 * and from the public Username and Password fields. The caller sets IsFromSchedule and
 * IsDisplayWarning before showing the form. Load reads IsDisplayWarning to restyle the footer
 * buttons and attach a warning tooltip, while the save handler reads both flags. On save, the
 * fields are checked locally, then the name is split into domain and user and verified against
 * Windows. Only a full pass sets DialogResult to Yes and fills the fields; Cancel sets it to No.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Automation;
using Automation.Common;
using Automation.EventWatcherLibrary;

using DevExpress.LookAndFeel;
using DevExpress.XtraNavBar;
using TALRETRA.CustomControls;
using Automation.Theme;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.Mask;


namespace TALRETRA.Main.WindowLogin
{
    public partial class frmLoginForScheduleMigration : AAForm
    {
        #region "Public Fields"

        /// <summary>
        /// Read only when Save is clicked; when true, the password and its confirmation must match,
        /// and a different empty-password message is used.
        /// </summary>
        public bool IsFromSchedule;
        /// <summary>
        /// Filled with the current Windows user name on load; on success it receives the text
        /// exactly as typed, including any domain prefix, not the split user part.
        /// </summary>
        public string Username;
        /// <summary>
        /// Stays unset until the credentials pass verification and any warning prompt is accepted.
        /// </summary>
        public string Password;
        /// <summary>
        /// Must be set before the form loads, because InitializeForm reads it to swap the footer
        /// buttons for images and add the tooltip; Save also reads it to ask a Yes/No confirmation.
        /// </summary>
        public bool IsDisplayWarning;

        #endregion

        #region "Constructor Destructor"

        public frmLoginForScheduleMigration()
        {
            InitializeComponent();
            
        }
        #endregion

        #region "Private Enumerations"

        #endregion

        #region "Private Events"

        #region "Control Events"

        /// <summary>
        /// The checks run in a fixed order and only the first failure is reported. For example, in
        /// schedule mode an empty password with a non-empty confirmation reports the mismatch,
        /// while both empty passes the mismatch test and reports the empty password.
        /// </summary>
        private void aaCompletePanel1_OnSaveClick(object sender, EventArgs e)
        {
            String errorVal = string.Empty;
            if (this.aaTextBox1.Text == string.Empty)
            {
                this.aaTextBox1.Select();
                errorVal = StringTable.Features.GetSansMessageFromID(138366);
            }
            else if (this.txt_password.Text != this.txt_confirmPassword.Text && IsFromSchedule)
            {
                this.txt_confirmPassword.Select();
                errorVal = StringTable.Features.GetSansMessageFromID(138462);//When login from schedule we need to pass two similar password.
            }
            else if (this.txt_password.Text == string.Empty)
            {
                this.txt_password.Select();
                if (IsFromSchedule)
                {
                    errorVal = StringTable.Features.GetSansMessageFromID(138512);
                }
                else  errorVal = StringTable.Features.GetSansMessageFromID(138528);
            }

            if (errorVal != string.Empty)
            {
                // Compares message text rather than IDs; on a match in schedule mode, the
                // password-required dialog is shown, and answering Yes closes this form without
                // setting DialogResult to Yes.
                if (IsFromSchedule && errorVal== StringTable.Features.GetSansMessageFromID(138634))
                {
                    frmPasswordRequiredMsgBox x = new frmPasswordRequiredMsgBox();
                   if(x.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.Close();
                    }
                    x.Dispose();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(errorVal, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            if (errorVal ==string.Empty)
            {
                try
                {
                    string userName = this.aaTextBox1.Text;
                    string uesrDomain = String.Empty;

                    if (userName.Contains(@"\"))
                    {
                        uesrDomain = userName.Substring(0, userName.IndexOf(@"\"));
                        userName = userName.Substring(userName.IndexOf(@"\") + 1);
                    }
                    else
                    {
                        uesrDomain = Environment.UserDomainName;
                    }

                    bool isvalid = Automation.EventWatcherLibrary.GlobalMembers.
                        VerifyWindowsLoginCredentials(userName, this.txt_password.Text,
                        uesrDomain);
                    // Rejected credentials return with the form still open and focus in the
                    // password box.
                    if (!isvalid)
                    {
                        errorVal = StringTable.Features.GetSansMessageFromID(138668);
                        System.Windows.Forms.MessageBox.Show(errorVal, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txt_password.Focus();
                        return;
                    }
                
                    // Answering anything but Yes returns without setting Username, Password or
                    // DialogResult, so the user can edit the fields and save again.
                    if (IsDisplayWarning)
                    {
                        string message = StringTable.Features.GetSansMessageFromID(138730) + System.Environment.NewLine + System.Environment.NewLine +
                            StringTable.Features.GetSansMessageFromID(138854);
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                        if (result != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    Username = this.aaTextBox1.Text;
                    Password = this.txt_password.Text;
                }

                catch (Exception ex)
                {
                    // Any exception from verification or the warning prompt is logged and reported
                    // with the same message as invalid credentials, and the form stays open.
                    Log.Write(Log.Modules.Authentication, Log.LogTypes.Exception, "Error while validating username and password", "", ex);
                    errorVal = StringTable.Features.GetSansMessageFromID(138668);
                    System.Windows.Forms.MessageBox.Show(errorVal, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txt_password.Focus();
                    return;
                }

                // Yes marks success for the caller; the cancel handler uses No.
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                this.Close();
            }
        }

        /// <summary>
        /// Replaces the text of aaLabel4, the label placed beside the confirm-password box.
        /// </summary>
        public string CredentialsNote
        {
            set
            {
                this.aaLabel4.Text = value;
            }
        }

        /// <summary>
        /// Overrides the panel heading set by the designer.
        /// </summary>
        public string HeaderText
        {
            set
            {
                this.aaCompletePanel1.HeaderText = value;
            }
        }

        private void aaCompletePanel1_OnCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }

        private void frmLoginForScheduleMigration_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see F1 even when a text box has focus; the handler is
            // attached here rather than in the designer.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(frmLoginForScheduleMigration_KeyDown);
                InitializeForm();
            // Focus goes to the password box because InitializeForm has already filled in the user
            // name.
            this.txt_password.Select();
            
        }
        private void LinkLabelCredetialsNotSaved_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link and the F1 key open the same help topic.
            Routines.ShowHelp(5100, false, Routines.HelpSourceFile.USERS_HELP, "anyWhereConsole_userCredentialsNotSaved_HID");
        }
        void frmLoginForScheduleMigration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Routines.ShowHelp(5100, false, Routines.HelpSourceFile.USERS_HELP, "anyWhereConsole_userCredentialsNotSaved_HID");
            }
        }
        #endregion
        #endregion


        #region "Base Form Method Overrides"

        #endregion

        #region"Private Methods"
        /// <summary>
        /// Method to initialize the form
        /// </summary>
        private void InitializeForm()
        {
            this.aaAdvancedPanel1.BringToFront();
            // Uses Environment.UserName without a domain, so an unedited name is verified against
            // Environment.UserDomainName on save.
            Username = System.Environment.UserName;
            this.aaTextBox1.Text = Username;
            // Any exception while restyling is discarded, so the form still opens with whatever
            // changes were applied before it.
            try
            {
                if (IsDisplayWarning)
                {
                    // The text is cleared and the size set to the image's size so the picture
                    // alone fills the button.
                    this.aaCompletePanel1.aaFooterPanel.aabtnSave.Text = string.Empty;
                    this.aaCompletePanel1.aaFooterPanel.aabtnSave.Width = 69; // Inside value is width of image.
                    this.aaCompletePanel1.aaFooterPanel.aabtnSave.Height = 21;// Inside value is height of image.
                    this.aaCompletePanel1.aaFooterPanel.aabtnSave.ButtonBackGroundImage = Routines.GetImage("ok_final.png");
                    this.aaCompletePanel1.aaFooterPanel.aabtnCancel.Text = string.Empty;
                    this.aaCompletePanel1.aaFooterPanel.aabtnCancel.Width = 59;// Inside value is width of image.
                    this.aaCompletePanel1.aaFooterPanel.aabtnCancel.Height = 21;// Inside value is height of image.
                    this.aaCompletePanel1.aaFooterPanel.aabtnCancel.ButtonBackGroundImage = Routines.GetImage("cancel_final.png");
                   
                    SetToolTip();
                }
            }
            catch (Exception) { }
        }

        private void SetToolTip()
        {
            ToolTip toolTip1 = new ToolTip();
            // Ties the tooltip's lifetime to the form, since no field keeps a reference to dispose
            // it later.
            this.Disposed += delegate { toolTip1.Dispose(); };
            toolTip1.ToolTipIcon = ToolTipIcon.Warning;
            toolTip1.IsBalloon = true;
            // Zero delays show the balloon at once on hover, and AutoPopDelay keeps it visible for
            // 20000 ms, that is 20 seconds.
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.Active = true;
            toolTip1.AutoPopDelay = 20000;

            // Four messages joined by line breaks form the body, and the title comes from a
            // separate message.
            string hoverText = StringTable.Features.GetSansMessageFromID(139042) + System.Environment.NewLine +
                 StringTable.Features.GetSansMessageFromID(139186) + System.Environment.NewLine +
                StringTable.Features.GetSansMessageFromID(139330) + System.Environment.NewLine +
                StringTable.Features.GetSansMessageFromID(139492);
            toolTip1.ToolTipTitle = StringTable.Features.GetSansMessageFromID(139544);
            toolTip1.SetToolTip(this.aaCompletePanel1.aaFooterPanel.aabtnSave, hoverText);
        }
        #endregion
    }
}
