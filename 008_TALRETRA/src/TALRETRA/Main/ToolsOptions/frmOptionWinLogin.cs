/*
 * A modal dialog that asks for the current Windows user's password and checks it before closing.
 * On load it hooks F2 help, fills the user name and domain from the environment, centers on its
 * parent and puts focus in the password box. Sign-in refuses an empty user name or password. It
 * then calls OnSaveWindowsLogOnForAppPath, which requires the typed name to match the logged-on
 * account and verifies the name, password and domain through GlobalMembers. Only when that passes
 * are Username and Password copied into the public fields and DialogResult set to Yes. Cancel
 * closes with No.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TALRETRA.EditorX.UI;
using Automation.Util;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.EventWatcherLibrary;
using Automation.Resources;

namespace TALRETRA.Main.ToolsOptions
{
    public class frmOptionWinLogin : TALRETRA.CustomControls.AAForm
    {
        /// <summary>
        /// Set at load to the environment user name. On successful sign-in it takes the typed name,
        /// which by then must equal that same account name.
        /// </summary>
        public string Username;
        public string Password;
        /// <summary>
        /// Becomes true only after a successful verification. Nothing in this form sets it back to
        /// false.
        /// </summary>
        public bool IsWindowLogOn;

        private System.ComponentModel.IContainer components = null;
        private TALRETRA.CustomControls.AAHeaderPanel aaHeaderPanel;
        private TALRETRA.CustomControls.AAPanel pnlOuter;
        private TALRETRA.CustomControls.AAPanel pnlWindowsLogin;
        private TALRETRA.CustomControls.AALabel lblNoteText;
        private TALRETRA.CustomControls.AALabel lblNote;
        private TALRETRA.CustomControls.AATextBox txtDomain;
        private TALRETRA.CustomControls.AALabel lblDomain;
        private TALRETRA.CustomControls.AALabel lblUserName;
        private TALRETRA.CustomControls.AATextBox txtPassword;
        private TALRETRA.CustomControls.AATextBox txtUserName;
        private TALRETRA.CustomControls.AALabel lblPassword;
        private TALRETRA.CustomControls.AALabel lblTitle;
        private TALRETRA.CustomControls.AACommandButton btnCancel;
        private TALRETRA.CustomControls.AACommandButton btnSignIn;

        #region initializing
        /// <summary>
        /// Constructor
        /// </summary>
        public frmOptionWinLogin()
        {
            InitializeComponent();
            this.Icon = Routines.GetWindowIcon();
            // Add form level button handling.
            this.AcceptButton = btnSignIn;
            this.CancelButton = btnCancel;
        }

        private void frmOptionWinLogin_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see KeyDown before the focused control, so F2 help works
            // whichever box has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(F2Support.ShowHelpOnKeyDown);
            InitializeProperties();

            // User name and domain are already prefilled, so typing starts in the password box.
            this.txtPassword.Select();
        }

        private void InitializeProperties()
        {
            //to correct pnlWindowsLogin visibility
            this.pnlWindowsLogin.BringToFront();

            //get username property
            Username = Environment.UserName;
            txtUserName.Text = Username;

            //now get autologin value with the help of Automation Common
            ProductConfiguration.GetValue(ProductComponents.Client, AppRegistryKeys.GetKey(AppRegKeys.UserName), AAOptionEnums.Autologin.ToString(), "0");

            //assign user domain name to txtdomain.text
            this.txtDomain.Text = Environment.UserDomainName;

            //now call center to parent
            this.CenterToParent();
        }

        #endregion

        #region methods
        /// <summary>
        /// Verifies the entered Windows login credentials
        /// </summary>
        public bool OnSaveWindowsLogOnForAppPath()
        {
            // CompareTo is case-sensitive, so a name that differs only in case, or any other
            // account, is refused before any credential check.
            if (this.txtUserName.Text.CompareTo(Environment.UserName) != 0)
            {
                MessageBox.Show(AALibResource.Getx432(), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPassword.Focus();
                return false;
            }
            // All three boxes are passed as typed, including a domain the user may have edited.
            bool isPasswordCorrect = GlobalMembers.VerifyWindowsLoginCredentials(this.txtUserName.Text, this.txtPassword.Text, this.txtDomain.Text);

            if (!isPasswordCorrect)
            {
                MessageBox.Show(AALibResource.Getx434(), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            this.IsWindowLogOn = isPasswordCorrect;
            return true;
        }
        #endregion

        #region events
        private void btnSignIn_OnButtonClick(object sender, EventArgs e)
        {
            // These checks run first, so verification never sees an empty field. A whitespace-only
            // value still gets through.
            if (this.txtUserName.Text == string.Empty)
            {
                MessageBox.Show(AALibResource.Getx436(), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtUserName.Focus();
                return;
            }

            if (this.txtPassword.Text == string.Empty)
            {
                MessageBox.Show(AALibResource.Getx438(), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPassword.Focus();
                return;
            }

            // On failure a message has already been shown and the dialog stays open for another
            // try.
            if (OnSaveWindowsLogOnForAppPath())
            {
                Username = this.txtUserName.Text;
                Password = this.txtPassword.Text;
                // Callers must test for DialogResult.Yes, not OK.
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        private void btnCancel_OnButtonClick(object sender, EventArgs e)
        {
            // Cancel and Escape both end here with DialogResult.No, leaving Username as loaded and
            // Password unset.
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        #endregion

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out a header strip on top, a rounded outer panel holding the inner login panel, and
        /// the two buttons below. Text and names are left empty here.
        /// </summary>
        private void InitializeComponent()
        {
            this.aaHeaderPanel = new TALRETRA.CustomControls.AAHeaderPanel();
            this.pnlOuter = new TALRETRA.CustomControls.AAPanel();
            this.pnlWindowsLogin = new TALRETRA.CustomControls.AAPanel();
            this.lblTitle = new TALRETRA.CustomControls.AALabel();
            this.lblPassword = new TALRETRA.CustomControls.AALabel();
            this.txtUserName = new TALRETRA.CustomControls.AATextBox();
            this.txtPassword = new TALRETRA.CustomControls.AATextBox();
            this.lblUserName = new TALRETRA.CustomControls.AALabel();
            this.lblDomain = new TALRETRA.CustomControls.AALabel();
            this.txtDomain = new TALRETRA.CustomControls.AATextBox();
            this.lblNote = new TALRETRA.CustomControls.AALabel();
            this.lblNoteText = new TALRETRA.CustomControls.AALabel();
            this.btnCancel = new TALRETRA.CustomControls.AACommandButton();
            this.btnSignIn = new TALRETRA.CustomControls.AACommandButton();
            this.pnlOuter.SuspendLayout();
            this.pnlWindowsLogin.SuspendLayout();
            this.SuspendLayout();

            this.aaHeaderPanel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.aaHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aaHeaderPanel.ExampleVisible = false;
            this.aaHeaderPanel.HeaderText = "";
            this.aaHeaderPanel.HelpIndexExample = 0;
            this.aaHeaderPanel.HelpIndexHowToUse = 0;
            this.aaHeaderPanel.HelpIndexRounded = 3072;
            this.aaHeaderPanel.HowToUseVisible = false;
            this.aaHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.aaHeaderPanel.Name = "";
            this.aaHeaderPanel.RoundedHelp = true;
            this.aaHeaderPanel.Size = new System.Drawing.Size(344, 44);
            this.aaHeaderPanel.TabIndex = 0;
            this.aaHeaderPanel.VersionText = null;
            this.aaHeaderPanel.VersionTextVisible = false;
            this.aaHeaderPanel.ChatVisible = true;

            this.pnlOuter.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlOuter.Controls.Add(this.pnlWindowsLogin);
            this.pnlOuter.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlOuter.IsRoundedPanel = true;
            this.pnlOuter.Location = new System.Drawing.Point(2, 47);
            this.pnlOuter.Name = "";
            this.pnlOuter.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlOuter.Size = new System.Drawing.Size(338, 224);
            this.pnlOuter.TabIndex = 1;
            this.pnlOuter.XPosition = 3;
            this.pnlOuter.YPosition = 3;

            this.pnlWindowsLogin.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlWindowsLogin.Controls.Add(this.lblNoteText);
            this.pnlWindowsLogin.Controls.Add(this.lblNote);
            this.pnlWindowsLogin.Controls.Add(this.txtDomain);
            this.pnlWindowsLogin.Controls.Add(this.lblDomain);
            this.pnlWindowsLogin.Controls.Add(this.lblUserName);
            this.pnlWindowsLogin.Controls.Add(this.txtPassword);
            this.pnlWindowsLogin.Controls.Add(this.txtUserName);
            this.pnlWindowsLogin.Controls.Add(this.lblPassword);
            this.pnlWindowsLogin.Controls.Add(this.lblTitle);
            this.pnlWindowsLogin.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlWindowsLogin.IsRoundedPanel = false;
            this.pnlWindowsLogin.Location = new System.Drawing.Point(12, 10);
            this.pnlWindowsLogin.Margin = new System.Windows.Forms.Padding(1);
            this.pnlWindowsLogin.Name = "";
            this.pnlWindowsLogin.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlWindowsLogin.Size = new System.Drawing.Size(314, 203);
            this.pnlWindowsLogin.TabIndex = 232;
            this.pnlWindowsLogin.XPosition = 3;
            this.pnlWindowsLogin.YPosition = 3;

            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblTitle.DoNotChangeFont = true;
            this.lblTitle.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(9, 13);
            this.lblTitle.Name = "";
            this.lblTitle.Size = new System.Drawing.Size(301, 14);
            this.lblTitle.TabIndex = 230;
            this.lblTitle.Text = "";

            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblPassword.DoNotChangeFont = true;
            this.lblPassword.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Location = new System.Drawing.Point(9, 74);
            this.lblPassword.Name = "";
            this.lblPassword.Size = new System.Drawing.Size(60, 14);
            this.lblPassword.TabIndex = 234;
            this.lblPassword.Text = "";

            this.txtUserName.BackColor = System.Drawing.Color.White;
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.DoNotChangeFont = false;
            this.txtUserName.EnableF2Support = true;
            this.txtUserName.F2Form = null;
            this.txtUserName.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtUserName.ForeColor = System.Drawing.Color.Black;
            this.txtUserName.Location = new System.Drawing.Point(92, 41);
            this.txtUserName.Name = "";
            this.txtUserName.Size = new System.Drawing.Size(211, 20);
            this.txtUserName.TabIndex = 231;

            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.DoNotChangeFont = false;
            this.txtPassword.EnableF2Support = true;
            this.txtPassword.F2Form = null;
            this.txtPassword.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtPassword.ForeColor = System.Drawing.Color.Black;
            this.txtPassword.Location = new System.Drawing.Point(93, 72);
            this.txtPassword.Name = "";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(210, 20);
            this.txtPassword.TabIndex = 233;

            this.lblUserName.AutoSize = true;
            this.lblUserName.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblUserName.DoNotChangeFont = true;
            this.lblUserName.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Location = new System.Drawing.Point(9, 43);
            this.lblUserName.Name = "";
            this.lblUserName.Size = new System.Drawing.Size(59, 14);
            this.lblUserName.TabIndex = 232;
            this.lblUserName.Text = "";

            this.lblDomain.AutoSize = true;
            this.lblDomain.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblDomain.DoNotChangeFont = true;
            this.lblDomain.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.lblDomain.ForeColor = System.Drawing.Color.Black;
            this.lblDomain.Location = new System.Drawing.Point(9, 106);
            this.lblDomain.Name = "";
            this.lblDomain.Size = new System.Drawing.Size(75, 14);
            this.lblDomain.TabIndex = 236;
            this.lblDomain.Text = "";

            this.txtDomain.BackColor = System.Drawing.Color.White;
            this.txtDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDomain.DoNotChangeFont = false;
            this.txtDomain.EnableF2Support = true;
            this.txtDomain.F2Form = null;
            this.txtDomain.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtDomain.ForeColor = System.Drawing.Color.Black;
            this.txtDomain.Location = new System.Drawing.Point(93, 104);
            this.txtDomain.Name = "";
            this.txtDomain.Size = new System.Drawing.Size(210, 20);
            this.txtDomain.TabIndex = 235;

            this.lblNote.AutoSize = true;
            this.lblNote.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblNote.DoNotChangeFont = true;
            this.lblNote.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.lblNote.ForeColor = System.Drawing.Color.Black;
            this.lblNote.Location = new System.Drawing.Point(9, 137);
            this.lblNote.Name = "";
            this.lblNote.Size = new System.Drawing.Size(35, 14);
            this.lblNote.TabIndex = 237;
            this.lblNote.Text = "";

            this.lblNoteText.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblNoteText.DoNotChangeFont = true;
            this.lblNoteText.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.lblNoteText.ForeColor = System.Drawing.Color.Black;
            this.lblNoteText.Location = new System.Drawing.Point(9, 156);
            this.lblNoteText.Name = "";
            this.lblNoteText.Size = new System.Drawing.Size(296, 34);
            this.lblNoteText.TabIndex = 238;
            this.lblNoteText.Text = "";

            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnCancel.ButtonBackGroundImage = null;
            this.btnCancel.ButtonDisableImage = null;
            this.btnCancel.ButtonEnabled = true;
            this.btnCancel.ButtonText = "";
            this.btnCancel.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 9F);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.btnCancel.IsDefault = false;
            this.btnCancel.Location = new System.Drawing.Point(279, 275);
            this.btnCancel.MousePointer = default(TALRETRA.CustomControls.AACommandButton.MouseSymbol);
            this.btnCancel.Name = "";
            this.btnCancel.Size = new System.Drawing.Size(55, 22);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.OnButtonClick += new System.EventHandler(this.btnCancel_OnButtonClick);

            this.btnSignIn.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnSignIn.ButtonBackGroundImage = null;
            this.btnSignIn.ButtonDisableImage = null;
            this.btnSignIn.ButtonEnabled = true;
            this.btnSignIn.ButtonText = "";
            this.btnSignIn.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 9F);
            this.btnSignIn.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSignIn.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignIn.IsDefault = false;
            this.btnSignIn.Location = new System.Drawing.Point(219, 275);
            this.btnSignIn.MousePointer = default(TALRETRA.CustomControls.AACommandButton.MouseSymbol);
            this.btnSignIn.Name = "";
            this.btnSignIn.Size = new System.Drawing.Size(55, 22);
            this.btnSignIn.TabIndex = 2;
            this.btnSignIn.Text = "";
            this.btnSignIn.UseVisualStyleBackColor = false;
            this.btnSignIn.OnButtonClick += new System.EventHandler(this.btnSignIn_OnButtonClick);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.ClientSize = new System.Drawing.Size(344, 303);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSignIn);
            this.Controls.Add(this.aaHeaderPanel);
            this.Controls.Add(this.pnlOuter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "";
            this.Text = "";
            this.Load += new System.EventHandler(this.frmOptionWinLogin_Load);
            this.pnlOuter.ResumeLayout(false);
            this.pnlWindowsLogin.ResumeLayout(false);
            this.pnlWindowsLogin.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
