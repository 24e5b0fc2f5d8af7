/*
 * A modal Windows Forms dialog that collects a Windows user name and password, checks them with
 * VerifyWindowsLoginCredentials, and returns them to the caller through the public Username and
 * Password fields together with DialogResult.Yes. The caller sets IsFromSchedule before showing
 * the form. On Load, SetLoginProperty reads that flag and, when the autologin feature is
 * available, the stored "Autologin" option decides whether the retype button is shown.
 * OnOKButtonClick validates the fields in a fixed order, verifies the credentials, and in schedule
 * mode stores the user name and encrypted password through ProductConfiguration. The retype button
 * widens the window to reveal a second panel whose checkbox can turn autologin off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TALRETRA.CustomControls;
using TALRETRA.EditorX.UI;
using TALRETRA.Main.Properties;

using Automation.Common;
using Automation.Common.Configuration;
using Automation.Common.Security;
using Automation.Resources;
using Automation.Util;


namespace TALRETRA.Main.WindowLogin
{
    public class frmWinLogin : AAForm
    {
        #region Variables

        // Check whether if this is from Schedule start then ask the password 
        public Boolean IsFromSchedule = false;

        /// <summary>
        /// Set by SetLoginProperty from the stored option. It controls whether the retype button is
        /// visible, the form height, and whether SaveCredentialsToRegistry writes the "Autologin"
        /// value.
        /// </summary>
        private Boolean _Autologin = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Prefilled with Environment.UserName on load. It is overwritten with the full typed text,
        /// including any domain prefix, only after verification succeeds.
        /// </summary>
        public String Username = String.Empty;
        /// <summary>
        /// Assigned only after verification succeeds, so it stays empty when the dialog is
        /// cancelled or closed early.
        /// </summary>
        public String Password = String.Empty;
        private AACompletePanel aaCompletePanel1;
        private AAPanel aaPanel1;
        private AALabel aalblWinLogon;
        private AALabel aalblLoginDesc;
        private AALabel aalblProductVersion;
        private AATextBox aatxtUsername;
        private AALabel aalblUserName;
        private AALabel aalblPassword;
        private AATextBox aatxtConfirmPassword;
        private AATextBox aatxtPassword;
        private AALabel aalblPasswordLabel;
        private AALabel aalblWinUserInst;
        private AACommandButton aacbRetype;
        private AAPanel aaPanel1Online;
        private AACheckBox aacbAutologin;
        private AALabel aalblUsernameLabel;
        private AALabel aalblPasswordTitle;
        private AALabel label9;
        private System.Windows.Forms.Panel pnlNetworkPane;
        private System.Windows.Forms.Panel pnlOfflinePanel;
        #endregion

        #region Properties

        /// <summary>
        /// Write-only, and it replaces the "Confirm Password:" caption beside the confirmation box.
        /// </summary>
        public string CredentialsNote
        {
            set
            {
                this.aalblPasswordLabel.Text = value;
            }
        }

        /// <summary>
        /// Write-only, and it forwards to the header of the main panel, whose designer default is
        /// "Windows Login".
        /// </summary>
        public string HeaderText
        {
            set
            {
                this.aaCompletePanel1.HeaderText = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmWinLogin()
        {
            // Any exception thrown while building the form is logged and swallowed, so the caller
            // can receive a partly initialised form.
            try
            {
                // Initialize component first.
                InitializeComponent();

                // The application icon is same as window icon.
                this.Icon = Routines.GetWindowIcon();

                // The default action on Enter key is SAVE
                this.AcceptButton = this.aaCompletePanel1.aaFooterPanel.aabtnSave;

                // The default action on Cacel key is CANCEL
                this.CancelButton = this.aaCompletePanel1.aaFooterPanel.aabtnCancel;

                // This width is also restored in SetLoginProperty. OnRetryClick widens the form to
                // 676 to show the second panel.
                this.Width = 360;
            }
            catch (Exception generalException)
            {
                Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Exception loading form", string.Empty, generalException);
            }
        }

        #endregion

        #region Overiddent Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Both panes are children of aaCompletePanel1. pnlOfflinePanel sits at x=350, outside the
        /// 354-pixel client width, so it only appears after the window is widened. The panel's Save
        /// and Cancel events go to OnOKButtonClick and OnCancelButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWinLogin));
            this.aaCompletePanel1 = new TALRETRA.CustomControls.AACompletePanel();
            this.aaPanel1Online = new TALRETRA.CustomControls.AAPanel();
            this.aacbAutologin = new TALRETRA.CustomControls.AACheckBox();
            this.aalblPasswordTitle = new TALRETRA.CustomControls.AALabel();
            this.aalblUsernameLabel = new TALRETRA.CustomControls.AALabel();
            this.label9 = new TALRETRA.CustomControls.AALabel();
            this.aaPanel1 = new TALRETRA.CustomControls.AAPanel();
            this.aalblWinUserInst = new TALRETRA.CustomControls.AALabel();
            this.aalblPassword = new TALRETRA.CustomControls.AALabel();
            this.aatxtUsername = new TALRETRA.CustomControls.AATextBox();
            this.aatxtPassword = new TALRETRA.CustomControls.AATextBox();
            this.aalblUserName = new TALRETRA.CustomControls.AALabel();
            this.aalblPasswordLabel = new TALRETRA.CustomControls.AALabel();
            this.aatxtConfirmPassword = new TALRETRA.CustomControls.AATextBox();
            this.aalblProductVersion = new TALRETRA.CustomControls.AALabel();
            this.aalblLoginDesc = new TALRETRA.CustomControls.AALabel();
            this.aacbRetype = new TALRETRA.CustomControls.AACommandButton();
            this.aalblWinLogon = new TALRETRA.CustomControls.AALabel();
            this.pnlNetworkPane = new System.Windows.Forms.Panel();
            this.pnlOfflinePanel = new System.Windows.Forms.Panel();
            this.aaCompletePanel1.SuspendLayout();
            this.aaPanel1Online.SuspendLayout();
            this.aaPanel1.SuspendLayout();
            this.pnlNetworkPane.SuspendLayout();
            this.pnlOfflinePanel.SuspendLayout();
            this.SuspendLayout();
            this.aaCompletePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.aaCompletePanel1.CancelTabIndex = 0;
            this.aaCompletePanel1.Controls.Add(this.pnlOfflinePanel);
            this.aaCompletePanel1.Controls.Add(this.pnlNetworkPane);
            this.aaCompletePanel1.Controls.Add(this.aalblWinLogon);
            this.aaCompletePanel1.Controls.Add(this.aacbRetype);
            this.aaCompletePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aaCompletePanel1.ExampleVisible = true;
            this.aaCompletePanel1.HeaderText = "Windows Login";
            this.aaCompletePanel1.HelpIndexExample = 0;
            this.aaCompletePanel1.HelpIndexHowToUse = 0;
            this.aaCompletePanel1.HelpIndexRounded = 400;
            this.aaCompletePanel1.HowToUseVisible = true;
            this.aaCompletePanel1.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaCompletePanel1.IsRoundedPanel = true;
            this.aaCompletePanel1.Location = new System.Drawing.Point(0, 0);
            this.aaCompletePanel1.MousePointer = TALRETRA.CustomControls.AACompletePanel.MouseSymbol.Normal;
            this.aaCompletePanel1.Name = "aaCompletePanel1";
            this.aaCompletePanel1.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.aaCompletePanel1.RoundedHelp = true;
            this.aaCompletePanel1.SaveTabIndex = 0;
            this.aaCompletePanel1.Size = new System.Drawing.Size(354, 332);
            this.aaCompletePanel1.TabIndex = 57;
            this.aaCompletePanel1.VersionText = null;
            this.aaCompletePanel1.VersionTextVisible = false;
            this.aaCompletePanel1.OnSaveClick += new System.EventHandler(this.OnOKButtonClick);
            this.aaCompletePanel1.OnCancelClick += new System.EventHandler(this.OnCancelButtonClick);
            this.aaPanel1Online.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaPanel1Online.Controls.Add(this.label9);
            this.aaPanel1Online.Controls.Add(this.aalblUsernameLabel);
            this.aaPanel1Online.Controls.Add(this.aalblPasswordTitle);
            this.aaPanel1Online.Controls.Add(this.aacbAutologin);
            this.aaPanel1Online.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aaPanel1Online.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaPanel1Online.IsFixed3D = false;
            this.aaPanel1Online.IsRoundedPanel = false;
            this.aaPanel1Online.Location = new System.Drawing.Point(0, 0);
            this.aaPanel1Online.Name = "aaPanel1Online";
            this.aaPanel1Online.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.aaPanel1Online.Radius = 20;
            this.aaPanel1Online.Size = new System.Drawing.Size(300, 203);
            this.aaPanel1Online.TabIndex = 233;
            this.aaPanel1Online.XPosition = 3;
            this.aaPanel1Online.YPosition = 3;
            this.aacbAutologin.AutoSize = true;
            this.aacbAutologin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aacbAutologin.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aacbAutologin.Location = new System.Drawing.Point(15, 18);
            this.aacbAutologin.Name = "aacbAutologin";
            this.aacbAutologin.Size = new System.Drawing.Size(113, 17);
            this.aacbAutologin.TabIndex = 37;
            this.aacbAutologin.Text = "Disable Autologin";
            this.aacbAutologin.UseVisualStyleBackColor = false;
            this.aacbAutologin.CheckedChanged += new System.EventHandler(this.OnAutologinCheckedChanged);
            this.aalblPasswordTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblPasswordTitle.DoNotChangeFont = true;
            this.aalblPasswordTitle.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aalblPasswordTitle.ForeColor = System.Drawing.Color.Black;
            this.aalblPasswordTitle.IsUnicodeSupportOn = false;
            this.aalblPasswordTitle.Location = new System.Drawing.Point(28, 50);
            this.aalblPasswordTitle.Name = "aalblPasswordTitle";
            this.aalblPasswordTitle.Size = new System.Drawing.Size(262, 80);
            this.aalblPasswordTitle.TabIndex = 239;
            this.aalblPasswordTitle.Text = resources.GetString("aalblPasswordTitle.Text");
            this.aalblUsernameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblUsernameLabel.DoNotChangeFont = true;
            this.aalblUsernameLabel.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aalblUsernameLabel.ForeColor = System.Drawing.Color.Black;
            this.aalblUsernameLabel.IsUnicodeSupportOn = false;
            this.aalblUsernameLabel.Location = new System.Drawing.Point(28, 135);
            this.aalblUsernameLabel.Name = "aalblUsernameLabel";
            this.aalblUsernameLabel.Size = new System.Drawing.Size(265, 34);
            this.aalblUsernameLabel.TabIndex = 240;
            this.aalblUsernameLabel.Text = "The stored credentials are used for automatic login.";
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label9.DoNotChangeFont = false;
            this.label9.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Underline);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label9.IsUnicodeSupportOn = false;
            this.label9.Location = new System.Drawing.Point(220, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 14);
            this.label9.TabIndex = 241;
            this.label9.Text = "Learn more";
            this.label9.Click += new System.EventHandler(this.OnRetypePasswordInUNCClick);
            this.aaPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaPanel1.Controls.Add(this.aalblLoginDesc);
            this.aaPanel1.Controls.Add(this.aalblProductVersion);
            this.aaPanel1.Controls.Add(this.aatxtConfirmPassword);
            this.aaPanel1.Controls.Add(this.aalblPasswordLabel);
            this.aaPanel1.Controls.Add(this.aalblUserName);
            this.aaPanel1.Controls.Add(this.aatxtPassword);
            this.aaPanel1.Controls.Add(this.aatxtUsername);
            this.aaPanel1.Controls.Add(this.aalblPassword);
            this.aaPanel1.Controls.Add(this.aalblWinUserInst);
            this.aaPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aaPanel1.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaPanel1.IsFixed3D = false;
            this.aaPanel1.IsRoundedPanel = false;
            this.aaPanel1.Location = new System.Drawing.Point(0, 0);
            this.aaPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.aaPanel1.Name = "aaPanel1";
            this.aaPanel1.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.aaPanel1.Radius = 20;
            this.aaPanel1.Size = new System.Drawing.Size(314, 205);
            this.aaPanel1.TabIndex = 231;
            this.aaPanel1.XPosition = 3;
            this.aaPanel1.YPosition = 3;
            this.aalblWinUserInst.AutoSize = true;
            this.aalblWinUserInst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblWinUserInst.DoNotChangeFont = true;
            this.aalblWinUserInst.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
            this.aalblWinUserInst.ForeColor = System.Drawing.Color.Black;
            this.aalblWinUserInst.IsUnicodeSupportOn = false;
            this.aalblWinUserInst.Location = new System.Drawing.Point(9, 13);
            this.aalblWinUserInst.Name = "aalblWinUserInst";
            this.aalblWinUserInst.Size = new System.Drawing.Size(301, 14);
            this.aalblWinUserInst.TabIndex = 230;
            this.aalblWinUserInst.Text = "Enter your Windows login credentials";
            this.aalblPassword.AutoSize = true;
            this.aalblPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblPassword.DoNotChangeFont = true;
            this.aalblPassword.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aalblPassword.ForeColor = System.Drawing.Color.Black;
            this.aalblPassword.IsUnicodeSupportOn = false;
            this.aalblPassword.Location = new System.Drawing.Point(9, 74);
            this.aalblPassword.Name = "aalblPassword";
            this.aalblPassword.Size = new System.Drawing.Size(60, 14);
            this.aalblPassword.TabIndex = 234;
            this.aalblPassword.Text = "Password:";
            this.aatxtUsername.ApplyWaterMark = false;
            this.aatxtUsername.BackColor = System.Drawing.Color.White;
            this.aatxtUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aatxtUsername.DefaultText = null;
            this.aatxtUsername.DoNotChangeFont = false;
            this.aatxtUsername.EnableF2Support = true;
            this.aatxtUsername.F2Form = null;
            this.aatxtUsername.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aatxtUsername.ForeColor = System.Drawing.Color.Black;
            this.aatxtUsername.IsUnicodeSupportOn = false;
            this.aatxtUsername.Location = new System.Drawing.Point(92, 41);
            this.aatxtUsername.Name = "aatxtUsername";
            this.aatxtUsername.Size = new System.Drawing.Size(211, 20);
            this.aatxtUsername.TabIndex = 231;
            this.aatxtUsername.ToolTip = "";
            this.aatxtPassword.ApplyWaterMark = false;
            this.aatxtPassword.BackColor = System.Drawing.Color.White;
            this.aatxtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aatxtPassword.DefaultText = null;
            this.aatxtPassword.DoNotChangeFont = false;
            this.aatxtPassword.EnableF2Support = true;
            this.aatxtPassword.F2Form = null;
            this.aatxtPassword.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aatxtPassword.ForeColor = System.Drawing.Color.Black;
            this.aatxtPassword.IsUnicodeSupportOn = false;
            this.aatxtPassword.Location = new System.Drawing.Point(93, 72);
            this.aatxtPassword.Name = "aatxtPassword";
            this.aatxtPassword.Size = new System.Drawing.Size(210, 20);
            this.aatxtPassword.TabIndex = 233;
            this.aatxtPassword.ToolTip = "";
            this.aatxtPassword.UseSystemPasswordChar = true;
            this.aalblUserName.AutoSize = true;
            this.aalblUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblUserName.DoNotChangeFont = true;
            this.aalblUserName.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aalblUserName.ForeColor = System.Drawing.Color.Black;
            this.aalblUserName.IsUnicodeSupportOn = false;
            this.aalblUserName.Location = new System.Drawing.Point(9, 43);
            this.aalblUserName.Name = "aalblUserName";
            this.aalblUserName.Size = new System.Drawing.Size(59, 14);
            this.aalblUserName.TabIndex = 232;
            this.aalblUserName.Text = "User name:";
            this.aalblPasswordLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblPasswordLabel.DoNotChangeFont = true;
            this.aalblPasswordLabel.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aalblPasswordLabel.ForeColor = System.Drawing.Color.Black;
            this.aalblPasswordLabel.IsUnicodeSupportOn = false;
            this.aalblPasswordLabel.Location = new System.Drawing.Point(9, 101);
            this.aalblPasswordLabel.Name = "aalblPasswordLabel";
            this.aalblPasswordLabel.Size = new System.Drawing.Size(68, 29);
            this.aalblPasswordLabel.TabIndex = 236;
            this.aalblPasswordLabel.Text = "Confirm Password:";
            this.aatxtConfirmPassword.ApplyWaterMark = false;
            this.aatxtConfirmPassword.BackColor = System.Drawing.Color.White;
            this.aatxtConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aatxtConfirmPassword.DefaultText = null;
            this.aatxtConfirmPassword.DoNotChangeFont = false;
            this.aatxtConfirmPassword.EnableF2Support = true;
            this.aatxtConfirmPassword.F2Form = null;
            this.aatxtConfirmPassword.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aatxtConfirmPassword.ForeColor = System.Drawing.Color.Black;
            this.aatxtConfirmPassword.IsUnicodeSupportOn = false;
            this.aatxtConfirmPassword.Location = new System.Drawing.Point(93, 104);
            this.aatxtConfirmPassword.Name = "aatxtConfirmPassword";
            this.aatxtConfirmPassword.Size = new System.Drawing.Size(210, 20);
            this.aatxtConfirmPassword.TabIndex = 235;
            this.aatxtConfirmPassword.ToolTip = "";
            this.aatxtConfirmPassword.UseSystemPasswordChar = true;
            this.aalblProductVersion.AutoSize = true;
            this.aalblProductVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblProductVersion.DoNotChangeFont = true;
            this.aalblProductVersion.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Underline);
            this.aalblProductVersion.ForeColor = System.Drawing.Color.Black;
            this.aalblProductVersion.IsUnicodeSupportOn = false;
            this.aalblProductVersion.Location = new System.Drawing.Point(9, 137);
            this.aalblProductVersion.Name = "aalblProductVersion";
            this.aalblProductVersion.Size = new System.Drawing.Size(32, 14);
            this.aalblProductVersion.TabIndex = 237;
            this.aalblProductVersion.Text = "Note:";
            this.aalblLoginDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblLoginDesc.DoNotChangeFont = true;
            this.aalblLoginDesc.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aalblLoginDesc.ForeColor = System.Drawing.Color.Black;
            this.aalblLoginDesc.IsUnicodeSupportOn = false;
            this.aalblLoginDesc.Location = new System.Drawing.Point(9, 155);
            this.aalblLoginDesc.Name = "aalblLoginDesc";
            this.aalblLoginDesc.Size = new System.Drawing.Size(296, 44);
            this.aalblLoginDesc.TabIndex = 238;
            this.aalblLoginDesc.Text = "The Windows account is used to run the tasks.";
            this.aacbRetype.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aacbRetype.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.aacbRetype.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.aacbRetype.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.aacbRetype.ButtonBackGroundImage = null;
            this.aacbRetype.ButtonDisableImage = null;
            this.aacbRetype.ButtonEnabled = true;
            this.aacbRetype.ButtonText = Resources.RetypeText;
            this.aacbRetype.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.aacbRetype.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aacbRetype.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.aacbRetype.IsDefault = false;
            this.aacbRetype.Location = new System.Drawing.Point(207, 264);
            this.aacbRetype.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Normal;
            this.aacbRetype.Name = "aacbRetype";
            this.aacbRetype.Size = new System.Drawing.Size(126, 22);
            this.aacbRetype.TabIndex = 232;
            this.aacbRetype.Text = Resources.RetypeText;
            this.aacbRetype.ToolTip = "";
            this.aacbRetype.UseVisualStyleBackColor = false;
            this.aacbRetype.OnButtonClick += new System.EventHandler(this.OnRetryClick);
            this.aalblWinLogon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aalblWinLogon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.aalblWinLogon.DoNotChangeFont = false;
            this.aalblWinLogon.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aalblWinLogon.ForeColor = System.Drawing.Color.Black;
            this.aalblWinLogon.IsUnicodeSupportOn = false;
            this.aalblWinLogon.Location = new System.Drawing.Point(341, 60);
            this.aalblWinLogon.Name = "aalblWinLogon";
            this.aalblWinLogon.Size = new System.Drawing.Size(2, 194);
            this.aalblWinLogon.TabIndex = 230;
            this.aalblWinLogon.Text = string.Empty;
            this.pnlNetworkPane.Controls.Add(this.aaPanel1);
            this.pnlNetworkPane.Location = new System.Drawing.Point(19, 54);
            this.pnlNetworkPane.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNetworkPane.Name = "pnlNetworkPane";
            this.pnlNetworkPane.Size = new System.Drawing.Size(314, 205);
            this.pnlNetworkPane.TabIndex = 234;
            this.pnlOfflinePanel.Controls.Add(this.aaPanel1Online);
            this.pnlOfflinePanel.Location = new System.Drawing.Point(350, 54);
            this.pnlOfflinePanel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOfflinePanel.Name = "pnlOfflinePanel";
            this.pnlOfflinePanel.Size = new System.Drawing.Size(300, 203);
            this.pnlOfflinePanel.TabIndex = 235;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(354, 332);
            this.Controls.Add(this.aaCompletePanel1);
            this.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWinLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Windows Login";
            this.Load += new System.EventHandler(this.OnWindowsLoginLoad);
            this.aaCompletePanel1.ResumeLayout(false);
            this.aaPanel1Online.ResumeLayout(false);
            this.aaPanel1Online.PerformLayout();
            this.aaPanel1.ResumeLayout(false);
            this.aaPanel1.PerformLayout();
            this.pnlNetworkPane.ResumeLayout(false);
            this.pnlOfflinePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Load handler of the Credentials form.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">Details about the event.</param> 
        private void OnWindowsLoginLoad(object sender, EventArgs e)
        {
            //Enables form level Help on F2 key
            this.KeyPreview = true;
            // The handler is attached on Load, which fires once per form instance, so it is not
            // added twice.
            this.KeyDown += new KeyEventHandler(Automation.Util.F2Support.ShowHelpOnKeyDown);

            // Set the properties for the Form
            SetLoginProperty();

            // Focus starts in the password box because the user name is already prefilled.
            this.aatxtPassword.Select();
        }

        /// <summary>
        /// Handles the OK button in the user credentials form.
        /// If the OK button is pressed, checks whether the username is valid for the selected
        /// domain and returns the username and password back to the caller.
        /// Else, suggests the user on what mistake has been done and allows the user to retype.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">Details about the event.</param> 
        private void OnOKButtonClick(object sender, EventArgs e)
        {
            // Any non-empty message blocks credential verification further down.
            String message = String.Empty;

            //If the username is not already entered, then prompt the user to enter the username.
            if (this.aatxtUsername.Text == String.Empty)
            {
                // The checks are an if/else-if chain, so only the first failing rule is reported:
                // empty user name, then a password mismatch (schedule mode only), then an empty
                // password. For example, in schedule mode with both password boxes empty they
                // match, so the empty-password rule fires.
                this.aatxtUsername.Select();
                message = Resources.WindowsErrorMsg;
            }
            //Silent Deployur- PasswordConfirmation should check only for Silent Deployur
            else if ((this.aatxtPassword.Text != this.aatxtConfirmPassword.Text) && IsFromSchedule)
            {
                this.aatxtConfirmPassword.Select();
                message = Resources.ValidationMsgForPasswordNotMatched;
            }
            else if (this.aatxtPassword.Text == String.Empty)
            {
                this.aatxtPassword.Select();

                // Schedule mode gets its own message, and the code below recognises it by string
                // comparison.
                if (IsFromSchedule)
                {
                    message = Resources.ValidationMsgNoPasswordInSchedule;
                }
                else
                {
                    message = Resources.NoPasswordText; // Message for the user to prompt that the user has not entered the password.
                }
            }

            if (message != String.Empty)
            {
                if (IsFromSchedule)
                {
                    // This comparison is on message text, so the branch relies on this resource
                    // string differing from the others.
                    if (message == Resources.ValidationMsgNoPasswordInSchedule)
                    {
                        frmPasswordRequiredMsgBox p = new frmPasswordRequiredMsgBox();

                        // On Yes the form closes without this code setting DialogResult, so the
                        // caller does not receive Yes.
                        if (p.ShowDialog() == DialogResult.Yes)
                        {
                            this.Close();
                        }

                        p.Dispose();
                    }
                    else
                    {
                        MessageBox.Show(message, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(message, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            //Check whether the username is valid or not for the selected domain
            if (message == String.Empty)
            {
                try
                {
                    #region Verify Credentials

                    //Get the user name entered (including domain name)
                    String userName = this.aatxtUsername.Text;
                    String domain = string.Empty;

                    //If the user name entered contains the domain name, separate the domain name and the user name.
                    if (userName.Contains(@"\"))
                    {
                        domain = userName.Substring(0, userName.IndexOf("\\"));
                        userName = userName.Substring(userName.IndexOf(@"\") + 1);
                    }
                    else
                    {
                        // Without a backslash, the domain of the account running the process is
                        // used.
                        domain = Environment.UserDomainName;
                    }

                    //If the credentials are wrong, tell the user about the wrong entry and allow the user to re-enter it.
                    bool verificationResult = Automation.EventWatcherLibrary.GlobalMembers.VerifyWindowsLoginCredentials(userName, this.aatxtPassword.Text, domain);
                    // On a failed check the handler returns early, and the form stays open with
                    // both fields kept for correction.
                    if (!verificationResult)
                    {
                        message = Resources.WrongUserName;
                        MessageBox.Show(message, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.aatxtPassword.Focus();
                        return;
                    }
                    #endregion

                    //Copy the username and password entered from the textboxes.
                    Username = this.aatxtUsername.Text;
                    // Username keeps the typed text with its domain prefix, not the split user
                    // name passed for verification.
                    Password = this.aatxtPassword.Text;

                    // Save credentials if bot opened from Schedule Mode is on
                    if (IsFromSchedule && FeatureAvailibility.AutologinFeature)
                    {
                        // This call rethrows on failure, and that exception is handled by the
                        // catch below.
                        this.SaveCredentialsToRegistry();
                    }
                }
                catch (Exception generalException)
                {
                    // Any exception here is only logged. The form stays open with no message shown
                    // and no DialogResult set.
                    Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Failed writing cached credentials", string.Empty, generalException);
                    return;
                }
                // This point is reached only after verification, and in schedule mode only after
                // the credentials have been saved.
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        /// <summary>
        /// Handles the CANCEL button in the credentials form.
        /// Returns no to the caller and closes the form.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">Details about the event.</param> 
        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            // Cancel reports No, which the caller can tell apart from the Yes of a successful
            // login.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void SetLoginProperty()
        {
            // Brings the credentials pane above the autologin pane, which is also hidden just
            // below.
            this.pnlNetworkPane.BringToFront();

            //By default, for Windows Users.
            this.Username = Environment.UserName;
            this.aatxtUsername.Text = Username;

            // Disable Autologin by default
            _Autologin = false;

            // Check whether if this is from Schedule start then ask the password 
            if (this.IsFromSchedule && FeatureAvailibility.AutologinFeature)
            {
                // A missing value defaults to "No". Any stored value other than exactly "No" (for
                // example "Yes", or "no" because the comparison is case-sensitive) turns autologin
                // on.
                string registryValue = ProductConfiguration.GetValue(ProductComponents.Options, "Autologin", AAOptionEnums.Autologin.ToString(), "No");
                _Autologin = ((registryValue == "No") ? false : true);
            }

            // The retype button, the only way to reach the disable-autologin checkbox, is shown
            // only when autologin is on.
            this.aacbRetype.Visible = _Autologin;
            this.pnlOfflinePanel.Visible = false;
            this.aalblWinLogon.Visible = false;

            this.Width = 360;
            // The form is taller only when autologin is on, which is also the only time the retype
            // button is visible.
            this.Height = _Autologin ? 360 : 330;

            // Replaces the designer text with one that includes the product name.
            this.aalblLoginDesc.Text = string.Format("The Windows account is used by {0} to run the tasks.", Routines.GetProductName(true));
        }

        // Show the Autologin option panel beside the login panel
        private void OnRetryClick(object sender, EventArgs e)
        {
            // At 676 the second panel (x=350, width 300, right edge 650) fits inside the form.
            this.Width = 676;
            this.aalblWinLogon.Visible = true;
            this.pnlOfflinePanel.Visible = true;
            this.aacbRetype.Visible = false;
        }

        /// <summary>
        /// Called only from OnOKButtonClick after successful verification, in schedule mode with
        /// the autologin feature available.
        /// </summary>
        private void SaveCredentialsToRegistry()
        {
            try
            {
                SecurityMethods encryption = new SecurityMethods();

                // Encrypt the Password and Save it
                string encryptedPassword = encryption.EncryptString(this.aatxtPassword.Text, "Encrypted");

                // Write Username and Password entered in Registry
                ProductConfiguration.SetValue(ProductComponents.Options, "ForcedAutoLoginUserName", AAOptionEnums.UserName.ToString(), this.aatxtUsername.Text);
                // The password is stored encrypted, and the user name is stored exactly as typed,
                // domain prefix included.
                ProductConfiguration.SetValue(ProductComponents.Options, "ForcedAutoLoginPassword", AAOptionEnums.Password.ToString(), encryptedPassword);

                // Write the Autologin Option in the Registry if the user has requested it
                if (FeatureAvailibility.AutologinFeature && this.aacbAutologin.Checked == true && _Autologin)
                {
                    // Writing "No" makes the next SetLoginProperty run keep autologin off. This
                    // happens only when the checkbox is ticked and autologin was on when the form
                    // loaded.
                    ProductConfiguration.SetValue(ProductComponents.Options, "Autologin", AAOptionEnums.Autologin.ToString(), "No");
                }
            }
            catch (Exception generalException)
            {
                Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Error in saving changes", string.Empty, generalException);
                // Rethrown so that OnOKButtonClick also logs the failure and keeps the form open
                // instead of returning Yes.
                throw;
            }
        }

        private void OnAutologinCheckedChanged(object sender, EventArgs e)
        {
            // A notice appears only when the box is ticked; unticking it is silent.
            if (this.aacbAutologin.Checked == true)
            {
                MessageBox.Show(Resources.MsgDisableAutologin, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void OnRetypePasswordInUNCClick(object sender, EventArgs e)
        {
            // Opens a fixed topic in the product help file for the "Learn more" link.
            Routines.ShowHelp(1010, false, Routines.HelpSourceFile.RailBotHelp, "WindowsAccount_Login.htm");
        }

        #endregion
    }
}
