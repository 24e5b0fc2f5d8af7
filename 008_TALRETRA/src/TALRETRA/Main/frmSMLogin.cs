#region "NameSpace"
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Resources;

using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Resources;
using Automation;


#endregion

namespace TALRETRA.Main
{
    public partial class frmSMLogin : AAForm
    {
        #region [Member Variable Declaration]
        /// <summary>
        /// Backing field for ShowMessage: when true, a successful login shows a "Login Successful"
        /// box before the form closes.
        /// </summary>
        private bool _ShowMessage;
        #endregion

        #region [Constructor]

        public frmSMLogin()
            : base()
        {
            InitializeComponent();
            this.header.isHelpTopMost = true;
        }

        /// <summary>
        /// constructor for Show of required error message when login is incorrect type
        /// </summary>
        /// <param name="visiblelink">flag to invisible required error</param>
        public frmSMLogin(bool visiblelink)
            : base()
        {
            InitializeComponent();
            // With visiblelink false, both bottom labels are hidden. The 333 height holds only
            // until Load, because DomainSupport(false) then sets Height again.
            if (!visiblelink)
            {
                lblMessageText.Visible = false;
                lnkSupport.Visible = false;
                this.Height = 333;
            }
        }

        #endregion

        #region [Properities]

        /// <summary>
        /// Callers set this before showing the form. A successful login resets it to false.
        /// </summary>
        public bool ShowMessage
        {
            get
            {
                return this._ShowMessage;
            }
            set
            {
                this._ShowMessage = value;
            }
        }

        #endregion

        #region [Event Handlers]
        /// <summary>
        /// login on Enter click
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        private void btnEnter_OnButtonClick(object e, EventArgs i)
        {
                try
                {
                    // When IsIPEnabled is set, the startup message is shown and the click ends
                    // here, before any validation or login attempt.
                    if (Automation.Common.Routines.IsIPEnabled)
                    {
                        MessageBox.Show(UiStrings.StartupMessage, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (fnLoginInputDataValidation())
                    {
                        // The text fields are passed untrimmed and as they stand. The domain text
                        // is sent even when the checkbox is clear, since unchecking clears only
                        // the machine name.
                        bool flag = Global.svrCommunication.LoginUser(
                                                                        this.txtDomain.Text,
                                                                        this.txtMachineName.Text,
                                                                        this.txtUserName.Text,
                                                                        this.txtPassword.Text,
                                                                        this.chkADSupport.Checked
                                                                     );
                        if (flag)
                        {
                            // DialogResult is set before the message box and Close, so a caller
                            // using ShowDialog receives OK.
                            this.DialogResult = DialogResult.OK;

                            if (this.ShowMessage)
                                MessageBox.Show(this, "Login Successful", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // Reset so a later successful login on this same instance shows no
                            // message unless the caller sets the flag again.
                            ShowMessage = false;
                            this.Close();
                        }
                        else
                        {
                            // A failed login shows no message here. Focus just returns to the
                            // login ID box and the dialog stays open.
                            this.txtUserName.Focus();
                        }
                    }

                }
                catch (System.Exception exc)
                {
                    // Any exception, including one thrown by LoginUser, is only logged, and the
                    // dialog stays open.
                    Log.Write(Log.Modules.General,
                    Log.LogTypes.Exception,
                    "btnEnter_OnButtonClick",
                    string.Empty,
                    exc);
                }
            }


        /// <summary>
        /// Shows or hides the domain and machine fields, then recomputes panel, button and form
        /// positions from panel1.Height. With the designer's header height of 43 and okStatus true:
        /// panel1 is 223, the buttons sit at 223+43+7 = 270, and with the help label visible the
        /// form is 43+223+90 = 356 high.
        /// </summary>
        private void DomainSupport(bool okStatus)
        {
            
            try
            {
                // Layout is suspended while many sizes change and resumed in finally, so a failure
                // partway still leaves layout running.
                this.SuspendLayout();

                txtDomain.Visible = okStatus;
                txtMachineName.Visible = okStatus;
                lblDomain.Visible = okStatus;
                label5.Visible = okStatus;

                if (okStatus)
                {
                    panel1.Height = 223;
                }
                else
                {
                    // When the checkbox is hidden, the inner field panel moves up into its place,
                    // 10 px below lblLine (32+10 = 42), and panel1 shrinks to 120.
                    if (!chkADSupport.Visible)
                    {
                        this.panel.Top = this.lblLine.Top + 10;
                        panel1.Height = 120;
                    }
                    else
                    {
                        panel1.Height = 153;
                    }
                }
                this.btnEnter.Location = new System.Drawing.Point(this.btnEnter.Location.X, this.panel1.Height + this.header.Height + 7);
                this.btnCancel.Location = new System.Drawing.Point(this.btnCancel.Location.X, this.panel1.Height + this.header.Height + 7);

                if (this.lblMessageText.Visible)
                {
                    this.Height = this.header.Height + this.panel1.Height + 90;
                    // Both bottom labels go one button height (22) plus 7 px below the buttons.
                    // With okStatus true that is 270+22+7 = 299.
                    this.lblMessageText.Location = new System.Drawing.Point(this.lblMessageText.Location.X, this.panel1.Height + this.header.Height + 7 + this.btnEnter.Height + 7);
                    this.lnkSupport.Location = new System.Drawing.Point(this.lnkSupport.Location.X, this.panel1.Height + this.header.Height + 7 + this.btnEnter.Height + 7);
                }
                else
                {
                    this.Height = this.header.Height + this.panel1.Height + 70;
                }

                // Hidden fields are also disabled and greyed, matching their state in the
                // designer. Shown fields become white and editable.
                if (okStatus)
                {
                    this.txtDomain.BackColor = System.Drawing.Color.White;
                    this.txtDomain.Enabled = true;
                    this.txtMachineName.BackColor = System.Drawing.Color.White;
                    this.txtMachineName.Enabled = true;
                }
                else
                {
                    this.txtDomain.BackColor = System.Drawing.Color.Gainsboro;
                    this.txtDomain.Enabled = false;
                    this.txtMachineName.BackColor = System.Drawing.Color.Gainsboro;
                    this.txtMachineName.Enabled = false;
                }


            }
            finally
            {
                this.ResumeLayout();
            }

            
        }


        /// <summary>
        /// Fills in domain and machine name when active directory login is chosen
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        private void chkADSupport_CheckedChanged(object e, EventArgs i)
        {
           
            // Fires on user clicks and also when frmLogin_Load forces the box unchecked.
            if (chkADSupport.Checked)
            {
                try
                {


                    if (CommonMethods.loadingForm == null)
                    {
                        CommonMethods.loadingForm = new frmLoading();
                    }

                    // Positions the loading form 35 px right of this form's left edge and 9 px
                    // below its vertical middle.
                    CommonMethods.loadingForm = new frmLoading("Loading...");
                    CommonMethods.loadingForm.StartPosition = FormStartPosition.Manual;
                    CommonMethods.loadingForm.Location = new System.Drawing.Point(this.Location.X + 35, this.Location.Y + Height / 2 + 9);

                    CommonMethods.loadingForm.Show();

                    // Lets the loading form paint before the directory calls below, which run on
                    // the UI thread.
                    Application.DoEvents();
                    // GetCurrentDomain throws when the current context cannot be tied to a domain.
                    // The catch then logs the error and empties both fields.
                    using (System.DirectoryServices.ActiveDirectory.Domain currentDomain = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain())
                    using (System.DirectoryServices.DirectoryEntry domainEntry = currentDomain.GetDirectoryEntry())
                    {
                        // To Get User Domain name
                        this.txtDomain.Text = currentDomain.ToString();
                        // To Get  Machine Name
                        string[] arr = domainEntry.Options.GetCurrentServerName().ToString().Split('.');
                        // Keeps only the first dot-separated label of the bound server's DNS name,
                        // for example "srv1.a.b" becomes "srv1".
                        this.txtMachineName.Text = arr[0];
                    }
                }
                catch (Exception exc)
                {
                    Log.Write(Log.Modules.General,
                     Log.LogTypes.Exception,
                     "Cannot Retrive User Domain Name",
                     string.Empty,
                     exc);

                    this.txtDomain.Clear();
                    this.txtMachineName.Clear();
                }
                finally
                {

                    // Runs whether or not the lookup worked, so the fields are always shown after
                    // checking and can be typed by hand if they were cleared.
                    DomainSupport(true);
                    CommonMethods.loadingForm.Close();
                    Application.DoEvents();
                }
            
            }
            else
            {
                // Unchecking hides and disables the fields and clears only the machine name.
                DomainSupport(false);
                this.txtMachineName.Clear();
            }
        }

        /// <summary>
        /// form key down event
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        private void frmFMLogin_KeyDown(object e, KeyEventArgs i)
        {
            try
            {
                // KeyPreview is true, so these keys reach the form even while a text box has
                // focus.
                if (i.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (i.KeyCode == Keys.Return)
                {
                    // The handler never reads its arguments, so null is enough here.
                    btnEnter_OnButtonClick(null, null);
                }
            }
            catch (System.Exception exc)
            {
                Log.Write(Log.Modules.General,
              Log.LogTypes.Exception,
              "frmFMLogin_KeyDown",
              string.Empty,
              exc);
            }
        }

        /// <summary>
        /// Cancel button clicked, Close the Form
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        private void btnCancel_OnButtonClick(object e, EventArgs i)
        {
            // On a form shown modally, setting DialogResult alone closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// To Check Login Input Validation
        /// </summary>
        /// <returns>True/False</returns>
        private bool fnLoginInputDataValidation()
        {
            // Checks run in order (domain only when the checkbox is ticked, then login ID, then
            // password). The first failure shows a message and returns false, and whitespace-only
            // text counts as empty.
            try
            {
                /// check domain name is entered if chkADSupport is true
                if (this.chkADSupport.Checked && this.txtDomain.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Domain Name Can not be empty", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Clears any whitespace-only domain text. Focus is not moved.
                    this.txtDomain.Clear();
                    return false;
                }
                /// check user name is entered
                else if (this.txtUserName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("User Name Should not be empty", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                /// check password is entered
                else if (this.txtPassword.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Password Should not be empty", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtPassword.Clear();
                    this.txtPassword.Focus();
                    
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                Log.Write(Log.Modules.General,
              Log.LogTypes.Exception,
              "function Failed",
              string.Empty,
              exc);
                // An exception during validation is logged and treated as invalid input, so no
                // login is attempted.
                return false;
            }
        }

        /// <summary>
        /// Sets the installer flag and cancels the login
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        private void lnkHelp_LinkClicked(object e, EventArgs i)
        {
            try
            {
                // The flag is set before cancelling, so it is already true when the dialog returns
                // Cancel.
                ApplicationSetup.ApplicationInstaller.IsSilentMode = true;
                btnCancel_OnButtonClick(null, null);
            }
            catch (System.Exception exc)
            {
                Log.Write(Log.Modules.General,
                      Log.LogTypes.Exception,
                      "lnkHelp_LinkClicked",
                      string.Empty,
                      exc);
            }
        }

        /// <summary>
        /// To Show the Help F2 Support in controls
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        private void frmLogin_Load(object e, EventArgs i)
        {
            try
            {
                // Adds the F2 help handler alongside the KeyDown handler that the designer wires.
                this.KeyDown += new KeyEventHandler(Automation.Util.F2Support.ShowHelpOnKeyDown);
                this.chkADSupport.Visible = Automation.Common.Routines.IsADUserSupportOn;

                // If AD support is off, a hidden but checked box is unchecked. This raises
                // CheckedChanged, which calls DomainSupport(false).
                if ((!this.chkADSupport.Visible) && this.chkADSupport.Checked)
                {
                    this.chkADSupport.Checked = false;
                }

                this.Icon = Automation.Common.Routines.GetWindowIcon();
                Global.commType = CommunicationType.Login;

                // Always collapses the domain fields at start, replacing the constructor's fixed
                // height with a computed one.
                this.DomainSupport(false);
               
            }
            catch (System.Exception exc)
            {
                Log.Write(Log.Modules.General,
                      Log.LogTypes.Exception,
                      "frmLogin_Load",
                      string.Empty,
                      exc);
            }
        }


        private void frmLogin_Shown(object e, EventArgs i)
        {
            // Done in Shown rather than Load because focus takes effect only once the form is
            // visible.
            this.txtUserName.Focus();
        }
        #endregion

        #region Dispose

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

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            
            System.ComponentModel.ComponentResourceManager ResourceManagerObject = new System.ComponentModel.ComponentResourceManager(typeof(frmSMLogin));
            this.lblMessageText = new TALRETRA.CustomControls.AALabel();
            this.lnkSupport = new TALRETRA.CustomControls.AALabel();
            this.btnCancel = new TALRETRA.CustomControls.AACommandButton();
            this.btnEnter = new TALRETRA.CustomControls.AACommandButton();
            this.header = new TALRETRA.CustomControls.AAHeaderPanel();
            this.panel1 = new TALRETRA.CustomControls.AAPanel();
            this.chkADSupport = new TALRETRA.CustomControls.AACheckBox();
            this.txtDomain = new TALRETRA.CustomControls.AATextBox();
            this.lblDomain = new TALRETRA.CustomControls.AALabel();
            this.txtPassword = new TALRETRA.CustomControls.AATextBox();
            this.txtUserName = new TALRETRA.CustomControls.AATextBox();
            this.aaUserNameLabel = new TALRETRA.CustomControls.AALabel();
            this.lblLogin = new TALRETRA.CustomControls.AALabel();
            this.lblLine = new TALRETRA.CustomControls.AALineControl();
            this.aaLoginLabel = new TALRETRA.CustomControls.AALabel();
            this.label5 = new TALRETRA.CustomControls.AALabel();
            this.txtMachineName = new TALRETRA.CustomControls.AATextBox();
            this.panel = new System.Windows.Forms.Panel();
            
            this.panel1.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
                       
            // 
            // lblMessageText
            // 
            this.lblMessageText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.lblMessageText.AutoSize = true;
            this.lblMessageText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.lblMessageText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMessageText.DoNotChangeFont = true;
            this.lblMessageText.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageText.ForeColor = System.Drawing.Color.Blue;
            this.lblMessageText.IsUnicodeSupportOn = false;
            this.lblMessageText.Location = new System.Drawing.Point(167, 306);
            this.lblMessageText.Name = "lblMessageText";
            this.lblMessageText.Size = new System.Drawing.Size(79, 13);
            this.lblMessageText.TabIndex = 3;
            this.lblMessageText.Text = "I need my login";
            this.lblMessageText.Click += new System.EventHandler(this.lnkHelp_LinkClicked);

           
            // 
            // lnkSupport
            // 
            this.lnkSupport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.lnkSupport.AutoSize = true;
            this.lnkSupport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.lnkSupport.DoNotChangeFont = true;
            this.lnkSupport.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F);
            this.lnkSupport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lnkSupport.IsUnicodeSupportOn = false;
            this.lnkSupport.Location = new System.Drawing.Point(13, 306);
            this.lnkSupport.Margin = new System.Windows.Forms.Padding(3);
            this.lnkSupport.Name = "lnkSupport";
            this.lnkSupport.Size = new System.Drawing.Size(158, 13);
            this.lnkSupport.TabIndex = 8;
            this.lnkSupport.Text = "Learn how to Support me?";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnCancel.ButtonBackGroundImage = null;
            this.btnCancel.ButtonDisableImage = null;
            this.btnCancel.ButtonEnabled = true;
            this.btnCancel.ButtonText = "Cancel";
            this.btnCancel.ButtonTextFont = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsDefault = false;
            this.btnCancel.Location = new System.Drawing.Point(163, 273);
            this.btnCancel.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTip = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.OnButtonClick += new System.EventHandler(this.btnCancel_OnButtonClick);

            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnEnter.ButtonBackGroundImage = null;
            this.btnEnter.ButtonDisableImage = null;
            this.btnEnter.ButtonEnabled = true;
            this.btnEnter.ButtonText = "Enter";
            this.btnEnter.ButtonTextFont = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnter.IsDefault = false;
            this.btnEnter.Location = new System.Drawing.Point(98, 273);
            this.btnEnter.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(60, 22);
            this.btnEnter.TabIndex = 1;
            this.btnEnter.Text = "Enter";
            this.btnEnter.ToolTip = "";
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.OnButtonClick += new System.EventHandler(this.btnEnter_OnButtonClick);
           
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.header.ChatVisible = false;
            this.header.ExampleVisible = false;
            this.header.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.header.HeaderText = "Login To Control Room";
            this.header.HelpIndexExample = ((uint)(0u));
            this.header.HelpIndexHowToUse = ((uint)(0u));
            this.header.HelpIndexRounded = ((uint)(3053u));
            this.header.HowToUseVisible = false;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.RoundedHelp = true;
            this.header.Size = new System.Drawing.Size(323, 43);
            this.header.TabIndex = 1;
            this.header.VersionText = null;
            this.header.VersionTextVisible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.panel1.Controls.Add(this.panel);
            this.panel1.Controls.Add(this.aaLoginLabel);
            this.panel1.Controls.Add(this.lblLine);
            this.panel1.Controls.Add(this.chkADSupport);
            this.panel1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.panel1.IsRoundedPanel = true;
            this.panel1.Location = new System.Drawing.Point(6, 43);
            this.panel1.Name = "panel1";
            this.panel1.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.panel1.Size = new System.Drawing.Size(308, 223);
            this.panel1.TabIndex = 0;
            this.panel1.XPosition = 3;
            this.panel1.YPosition = 3;
            // 
            // chkADSupport
            // 
            this.chkADSupport.AutoSize = true;
            this.chkADSupport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.chkADSupport.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.chkADSupport.Location = new System.Drawing.Point(15, 42);
            this.chkADSupport.Name = "chkADSupport";
            this.chkADSupport.Size = new System.Drawing.Size(214, 17);
            this.chkADSupport.TabIndex = 0;
            this.chkADSupport.Text = "Connect using active directory credentials";
            this.chkADSupport.UseVisualStyleBackColor = false;
            this.chkADSupport.CheckedChanged += new System.EventHandler(this.chkADSupport_CheckedChanged);
            // 
            // txtDomain
            // 
            this.txtDomain.ApplyWaterMark = false;
            this.txtDomain.BackColor = System.Drawing.Color.Gainsboro;
            this.txtDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDomain.DefaultText = null;
            this.txtDomain.DoNotChangeFont = true;
            this.txtDomain.Enabled = false;
            this.txtDomain.EnableF2Support = true;
            this.txtDomain.F2Form = null;
            this.txtDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtDomain.ForeColor = System.Drawing.Color.Black;
            this.txtDomain.IsUnicodeSupportOn = false;
            this.txtDomain.Location = new System.Drawing.Point(79, 111);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(168, 22);
            this.txtDomain.TabIndex = 4;
            this.txtDomain.ToolTip = "";
            // 
            // lblDomain
            // 
            this.lblDomain.AutoSize = true;
            this.lblDomain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblDomain.DoNotChangeFont = true;
            this.lblDomain.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.lblDomain.ForeColor = System.Drawing.Color.Black;
            this.lblDomain.IsUnicodeSupportOn = false;
            this.lblDomain.Location = new System.Drawing.Point(3, 114);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(48, 14);
            this.lblDomain.TabIndex = 43;
            this.lblDomain.Text = "Domain :";
            // 
            // txtPassword
            // 
            this.txtPassword.ApplyWaterMark = false;
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.DefaultText = null;
            this.txtPassword.DoNotChangeFont = false;
            this.txtPassword.EnableF2Support = true;
            this.txtPassword.F2Form = null;
            this.txtPassword.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.txtPassword.ForeColor = System.Drawing.Color.Black;
            this.txtPassword.IsUnicodeSupportOn = false;
            this.txtPassword.Location = new System.Drawing.Point(79, 41);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(168, 20);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.ToolTip = "";
            // 
            // txtUserName
            // 
            this.txtUserName.ApplyWaterMark = false;
            this.txtUserName.BackColor = System.Drawing.Color.White;
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.DefaultText = null;
            this.txtUserName.DoNotChangeFont = true;
            this.txtUserName.EnableF2Support = true;
            this.txtUserName.F2Form = null;
            this.txtUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtUserName.ForeColor = System.Drawing.Color.Black;
            this.txtUserName.IsUnicodeSupportOn = false;
            this.txtUserName.Location = new System.Drawing.Point(79, 7);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(168, 22);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.ToolTip = "";
            // 
            // aaUserNameLabel
            // 
            this.aaUserNameLabel.AutoSize = true;
            this.aaUserNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaUserNameLabel.DoNotChangeFont = true;
            this.aaUserNameLabel.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaUserNameLabel.ForeColor = System.Drawing.Color.Black;
            this.aaUserNameLabel.IsUnicodeSupportOn = false;
            this.aaUserNameLabel.Location = new System.Drawing.Point(3, 44);
            this.aaUserNameLabel.Name = "aaUserNameLabel";
            this.aaUserNameLabel.Size = new System.Drawing.Size(63, 14);
            this.aaUserNameLabel.TabIndex = 40;
            this.aaUserNameLabel.Text = "Password :";
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblLogin.DoNotChangeFont = true;
            this.lblLogin.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.lblLogin.ForeColor = System.Drawing.Color.Black;
            this.lblLogin.IsUnicodeSupportOn = false;
            this.lblLogin.Location = new System.Drawing.Point(3, 10);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(62, 14);
            this.lblLogin.TabIndex = 39;
            this.lblLogin.Text = "Login ID :";
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblLine.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine.Location = new System.Drawing.Point(17, 32);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(276, 2);
            this.lblLine.TabIndex = 38;
            // 
            // aaLoginLabel
            // 
            this.aaLoginLabel.AutoSize = true;
            this.aaLoginLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLoginLabel.DoNotChangeFont = true;
            this.aaLoginLabel.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Bold);
            this.aaLoginLabel.ForeColor = System.Drawing.Color.Black;
            this.aaLoginLabel.IsUnicodeSupportOn = false;
            this.aaLoginLabel.Location = new System.Drawing.Point(13, 10);
            this.aaLoginLabel.Name = "aaLoginLabel";
            this.aaLoginLabel.Size = new System.Drawing.Size(172, 14);
            this.aaLoginLabel.TabIndex = 37;
            this.aaLoginLabel.Text = "Enter your Control Room credentials";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.label5.DoNotChangeFont = true;
            this.label5.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.IsUnicodeSupportOn = false;
            this.label5.Location = new System.Drawing.Point(3, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 14);
            this.label5.TabIndex = 45;
            this.label5.Text = "Machine :";
            // 
            // txtMachineName
            // 
            this.txtMachineName.ApplyWaterMark = false;
            this.txtMachineName.BackColor = System.Drawing.Color.Gainsboro;
            this.txtMachineName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMachineName.DefaultText = null;
            this.txtMachineName.DoNotChangeFont = true;
            this.txtMachineName.Enabled = false;
            this.txtMachineName.EnableF2Support = true;
            this.txtMachineName.F2Form = null;
            this.txtMachineName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtMachineName.ForeColor = System.Drawing.Color.Black;
            this.txtMachineName.IsUnicodeSupportOn = false;
            this.txtMachineName.Location = new System.Drawing.Point(79, 76);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.Size = new System.Drawing.Size(168, 22);
            this.txtMachineName.TabIndex = 3;
            this.txtMachineName.ToolTip = "";
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.Transparent;
            this.panel.Controls.Add(this.lblLogin);
            this.panel.Controls.Add(this.txtMachineName);
            this.panel.Controls.Add(this.txtDomain);
            this.panel.Controls.Add(this.label5);
            this.panel.Controls.Add(this.lblDomain);
            this.panel.Controls.Add(this.txtPassword);
            this.panel.Controls.Add(this.txtUserName);
            this.panel.Controls.Add(this.aaUserNameLabel);
            this.panel.Location = new System.Drawing.Point(15, 65);
            this.panel.Name = "panel1";
            this.panel.Size = new System.Drawing.Size(278, 142);
            this.panel.TabIndex = 46;
            // 
            // frmLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(321, 334);
            this.Controls.Add(this.lblMessageText);
            this.Controls.Add(this.lnkSupport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.header);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(ResourceManagerObject.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Automation.SM";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.Shown += new System.EventHandler(this.frmLogin_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFMLogin_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Rounded outer panel. DomainSupport sets its height to 223, 153 or 120 and places the
        /// buttons below it.
        /// </summary>
        private AAPanel panel1;
        private AALabel aaLoginLabel;
        private AALineControl lblLine;
        private AALabel lblLogin;
        private AALabel aaUserNameLabel;
        private AATextBox txtUserName;
        private AATextBox txtDomain;
        private AALabel lblDomain;
        private AATextBox txtMachineName;
        private AALabel label5;
        private AATextBox txtPassword;
        private AAHeaderPanel header;
        private AACommandButton btnEnter;
        private AACommandButton btnCancel;
        private AALabel lnkSupport;
        private AALabel lblMessageText;
        private AACheckBox chkADSupport;
        /// <summary>
        /// Plain panel inside panel1 that holds the field labels and text boxes. DomainSupport
        /// moves it up when the checkbox is hidden.
        /// </summary>
        private System.Windows.Forms.Panel panel;
        #endregion
    }
}
