/*
 * Shows a dialog that registers this client with a server using a server address, port, user name
 * and password, plus an optional domain login and an optional choice among this machine's IP
 * addresses. On Load, the form fills its fields from saved server settings, the last logged-in
 * user name and the host's DNS address list, then calls ChangeClientState to size itself. The
 * domain checkbox and the use-client-IP checkbox both call ChangeClientState again, which moves
 * and resizes the panels, buttons and form to match what is visible. Register (button or Enter)
 * runs CheckValidations, saves the server settings, picks the client IP and calls
 * Global.svrCommunication.RegisterClientUsingReRegister; on success the form closes with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Automation.Common;
using Automation.Resources;
using TALRETRA.CustomControls;
using System.Net;
using System.IO;
using System.DirectoryServices.ActiveDirectory;
using TALRETRA.Main.Validations;
using ClientNetwork;
using System.Net.NetworkInformation;

namespace TALRETRA.Main
{
    /// <summary>
    /// Modal registration dialog; the caller reads DialogResult, which is OK only after a
    /// successful registration and Cancel from the cancel button.
    /// </summary>
    public class frmClientRegistration : AAForm
    {
        private System.ComponentModel.IContainer components;
        private TALRETRA.CustomControls.AAPanel pnlClientRegistration;
        private TALRETRA.CustomControls.AALabel lblServerDetails;
        private TALRETRA.CustomControls.AALineControl lnServerSeparator;
        private TALRETRA.CustomControls.AALabel lblServerIP;
        private TALRETRA.CustomControls.AALabel lblPassword;
        private TALRETRA.CustomControls.AALabel lblUserName;
        private TALRETRA.CustomControls.AALabel lblPort;
        private TALRETRA.CustomControls.AATextBox txtServerIP;
        private TALRETRA.CustomControls.AATextBox txtLoginUserName;
        private TALRETRA.CustomControls.AATextBox txtPort;
        private TALRETRA.CustomControls.AATextBox txtPassword;
        private TALRETRA.CustomControls.AALabel lblNote;
        private TALRETRA.CustomControls.AALabel lblInfo;
        private TALRETRA.CustomControls.AALabel lblServerHint;
        private TALRETRA.CustomControls.AAHeaderPanel headerPanel;
        private TALRETRA.CustomControls.AACommandButton btnRegsiter;
        private TALRETRA.CustomControls.AACommandButton btnCancel;
        private TALRETRA.CustomControls.AALabel lblLoginDetails;
        private TALRETRA.CustomControls.AALineControl lnXDomainSeparator;
        private TALRETRA.CustomControls.AACheckBox chkAuthenticationStep;
        /// <summary>
        /// Grid holding the domain server and domain name boxes; visible only while
        /// chkAuthenticationStep is checked.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel fsetDomainLogin;
        private TALRETRA.CustomControls.AATextBox txtDomainName;
        private TALRETRA.CustomControls.AATextBox txtDomainServer;
        private TALRETRA.CustomControls.AALabel lblDomainServer;
        private TALRETRA.CustomControls.AALabel lblDomainName;
        /// <summary>
        /// Holds the use-client-IP checkbox and the IP picker row; shown only for the Runtime
        /// product type when the host has more than one address.
        /// </summary>
        private System.Windows.Forms.Panel pnlMultiClientIP;
        private System.Windows.Forms.TableLayoutPanel tlpMultiClientIP;
        private System.Windows.Forms.ComboBox cmbClientIPs;
        private TALRETRA.CustomControls.AALabel lblClientIP;
        private TALRETRA.CustomControls.AACheckBox chkUseClientIP;
        private System.Windows.Forms.Panel pnlLogin;

        public frmClientRegistration()
        {
            // Must run first, since every later line and handler uses the controls it creates.
            InitializeComponent();
            // Displays contextual help on F2
            headerPanel.isHelpTopMost = true;
            this.Icon = Routines.GetWindowIcon();
            // Added alongside the designer's KeyDown handler, so both run for each key press the
            // form previews.
            this.KeyDown += new KeyEventHandler(Automation.Util.F2Support.ShowHelpOnKeyDown);
        }

        /// <summary>
        /// Receives keys before the focused control because KeyPreview is set in
        /// InitializeComponent.
        /// </summary>
        private void frmClientRegistration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter takes the same path as clicking Register; the handler ignores its null
                    // sender and args.
                    btnRegsiter_OnButtonClick(null, null);
                }
            }
            catch(Exception ex) { Log.Write(Automation.Common.Log.Modules.Console, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(164586), String.Empty, ex); }
        }

        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Allows only numeric characters and backspace (char 8); setting Handled drops
                // every other key, and MaxLength caps the port at six characters.
                if (Char.IsNumber(e.KeyChar) || e.KeyChar == (char)8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Automation.Common.Log.Modules.Console, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(164652), String.Empty, ex);
            }
        }

        private void frmClientRegistration_Load(object sender, EventArgs e)
        {
            try
            {
                // Visibility must be set before the check below, which reads it to decide whether
                // to clear the checkbox.
                chkAuthenticationStep.Visible =Routines.IsADUserSupportOn;
                GetLastUserName();

                // IF UNCHECKED 
                if ((!chkAuthenticationStep.Visible) && chkAuthenticationStep.Checked)
                    chkAuthenticationStep.Checked = false;
                // Binds the host's IPAddress objects; the combo's Text is later their string form,
                // used as the client IP.
                cmbClientIPs.DataSource = Dns.GetHostByName(Dns.GetHostName()).AddressList;
                // Example: a Runtime install with two addresses shows the picker; one address, or
                // any other product type, hides it.
                if (Automation.Common.Routines.GetProductType() == Routines.ProductTypes.Runtime)
                    pnlMultiClientIP.Visible = (cmbClientIPs.Items.Count > 1);
                else
                    pnlMultiClientIP.Visible = false;

                //Fetch Server details form Settings File
                String[] Arr = Settings.ReadServerSettings();
                // Null means no saved settings, so both fields stay empty; otherwise element 0 is
                // preferred, element 2 is used when element 0 is empty, and element 1 is the port.
                if (Arr != null)
                {
                    txtServerIP.Text = (Arr[0] == String.Empty) ? Arr[2] : Arr[0];
                    txtPort.Text = Arr[1];
                }
                Global.commType = CommunicationType.Register;
                // Lays out the collapsed state without domain fields; the designer's sizes are
                // only starting values.
                ChangeClientState(false);
            }
            catch (Exception ex) 
            {
                Log.Write(Automation.Common.Log.Modules.Console, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(164700), String.Empty, ex); 
            }
        }

        /// <summary>
        /// Function is used to fetch last user name 
        /// </summary>
        private void GetLastUserName()
        {
            // Pre-fills the user name so a returning user only needs to type the password.
            txtLoginUserName.Text = Global.svrCommunication.GetLastUserLoggedInUsername();
        }

        /// <summary>
        /// Function called on Register button click
        /// </summary>
        private void btnRegsiter_OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                // When this flag is on, only a message is shown and neither validation nor
                // registration runs.
                if (Routines.IsIPEnabled)
                {
                    MessageBox.Show(UiStrings.StartupMessage, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (CheckValidations())
                {
                    // Settings are saved before the server call, so they persist even if
                    // registration then fails.
                    SetDomainNameAndServer();
                    // Defaults to the host's first address; the combo choice replaces it only when
                    // the checkbox is ticked and the list has items.
                    String IPAddress = GetClientIPAddress();
                    if(chkUseClientIP.Checked && cmbClientIPs.Items.Count>0)
                    {
                        IPAddress = cmbClientIPs.Text;
                    }

                    Global.commType = CommunicationType.Register;
                    bool returnResult = Global.svrCommunication.RegisterClientUsingReRegister(txtDomainName.Text,
                                                                                    txtServerIP.Text,
                                                                                    txtPort.Text,
                                                                                    txtLoginUserName.Text.ToString(),
                                                                                    txtPassword.Text,
                                                                                    chkAuthenticationStep.Checked,
                                                                                    txtDomainServer.Text,IPAddress,chkUseClientIP.Checked);
                
                    // On failure the dialog stays open with focus on the user name so the user can
                    // retry.
                    if (returnResult)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                        txtLoginUserName.Focus();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Automation.Common.Log.Modules.Console, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(164756), String.Empty, ex);
            }
        }
        
        /// <summary>
        /// To get client ip address
        /// </summary>
        private static string GetClientIPAddress()
        {
            try
            {
                return Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
            }
            catch(Exception ex)
            {
                Log.Write(Automation.Common.Log.Modules.Console, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(164810), String.Empty, ex);
                return String.Empty;
            }
        }

        // TO SET DOMAIN NAME IN CONNECTION BASED ON SERVER IP OR HOST NAME
        private void SetDomainNameAndServer()
        {
            ClientLogin clientLogin = new ClientLogin();
            ServerConnection clientConnection = new ServerConnection();
                if (clientLogin.ValidateIpAddressFormat(txtServerIP.Text,false))
                    clientConnection.SaveServerSettings(String.Empty, txtServerIP.Text, txtPort.Text);
                else
                    clientConnection.SaveServerSettings(txtServerIP.Text, String.Empty, txtPort.Text);
        }

        /// <summary>
        /// Recomputes layout from the flag and the two checkboxes; it has no catch, so exceptions
        /// reach the caller, and finally always resumes layout.
        /// </summary>
        private void ChangeClientState(bool ChkAuthentication)
        {
            try
            {
                this.SuspendLayout();
                // With the domain checkbox hidden, the login panel moves up into its space.
                // Example: 140 + 12 puts the login panel at 152, and 152 + 65 + 10 puts the domain
                // grid at 227.
                if (!chkAuthenticationStep.Visible)
                {
                    // Gives the same trace: login top 152, then domain grid top 227.
                    pnlLogin.Top = lnXDomainSeparator.Top + 12;
                    fsetDomainLogin.Top = pnlLogin.Top + pnlLogin.Height + 10;
                }

                // The IP panel takes the domain grid's top when the grid is hidden, or sits 10 px
                // below it otherwise.
                fsetDomainLogin.Visible = ChkAuthentication;
                if (!ChkAuthentication)
                    pnlMultiClientIP.Top = fsetDomainLogin.Top;
                else
                    pnlMultiClientIP.Top = fsetDomainLogin.Top + fsetDomainLogin.Height + 10;
                tlpMultiClientIP.Visible = chkUseClientIP.Checked;
                // Base panel heights: 320 with domain fields, 250 with only the checkbox showing,
                // 230 with neither.
                if (ChkAuthentication == true)
                    pnlClientRegistration.Height = 320;
                else if (chkAuthenticationStep.Visible)
                    pnlClientRegistration.Height = 250;
                else
                    pnlClientRegistration.Height = 230;

                // Continuing the example with the picker unchecked: 230 + 17 (checkbox height) +
                // 15 = 262.
                if (pnlMultiClientIP.Visible == true)
                {
                    pnlMultiClientIP.Left = 12;
                    if (!chkUseClientIP.Checked)
                        pnlMultiClientIP.Height = chkUseClientIP.Height;
                    else
                        pnlMultiClientIP.Height = 59;
                    // Adds the IP panel's height plus a 10 px gap when expanded or 15 px when
                    // collapsed.
                    pnlClientRegistration.Height = pnlClientRegistration.Height + pnlMultiClientIP.Height + (chkUseClientIP.Checked ? 10 : 15);
                }

                // Buttons sit 10 px below the panel: 262 + 43 (header) + 10 = 315 in the example.
                btnRegsiter.Location = new System.Drawing.Point(btnRegsiter.Location.X, pnlClientRegistration.Height + headerPanel.Height + 10);
                btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, pnlClientRegistration.Height + headerPanel.Height + 10);
                // Form height in the example is 43 + 262 + 75 = 380.
                this.Height = headerPanel.Height + pnlClientRegistration.Height + 75;  //To set form and panel height

                if (ChkAuthentication)
                {
                    txtDomainName.BackColor = Color.White;
                    txtDomainName.Enabled = true;

                    txtDomainServer.BackColor = Color.White;
                    txtDomainServer.Enabled = true;
                }
                else
                {
                    txtDomainName.BackColor = Color.Gainsboro;
                    txtDomainName.Enabled = false;
                    // Only the domain name is cleared here; chkAuthenticationStep_CheckedChanged
                    // clears the domain server when unchecking.
                    txtDomainName.Clear();

                    txtDomainServer.BackColor = Color.Gainsboro;
                    txtDomainServer.Enabled = false;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// When checked, shows a loading form and fills both domain boxes from the current Active
        /// Directory domain, which can throw on a machine outside a domain.
        /// </summary>
        private void chkAuthenticationStep_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAuthenticationStep.Checked)
            {
                try
                {
                    if (CommonMethods.loadingForm == null)
                        CommonMethods.loadingForm = new frmLoading();

                    CommonMethods.loadingForm = new frmLoading(Resources2.StringTable.e1tGXC4dm57(164836));
                    // Places the loading form manually, 44 px from this form's left edge and 9 px
                    // below its vertical middle.
                    CommonMethods.loadingForm.StartPosition = FormStartPosition.Manual;
                    CommonMethods.loadingForm.Location = new System.Drawing.Point(this.Location.X + 44, this.Location.Y + this.Height / 2 + 9);
                    CommonMethods.loadingForm.Show();

                    // Lets the loading form paint before the blocking directory query.
                    Application.DoEvents();

                    using (Domain currentDomain = Domain.GetCurrentDomain())
                    using (System.DirectoryServices.DirectoryEntry domainEntry = currentDomain.GetDirectoryEntry())
                    {
                        txtDomainName.Text = currentDomain.ToString();
                        // Keeps only the first dot-separated label of the server name, e.g.
                        // "srv1.a.b" becomes "srv1".
                        String[] strArr = (domainEntry.Options.GetCurrentServerName().ToString().Split('.'));
                        txtDomainServer.Text = strArr[0];
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Automation.Common.Log.Modules.Console, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(164932), String.Empty, ex);
                    // On a failed lookup both boxes are emptied so the user can type the values.
                    txtDomainName.Clear();
                    txtDomainServer.Clear();
                }
                finally
                {

                    // Runs whether or not the lookup worked, enabling the domain boxes either way.
                    ChangeClientState(true);
                    CommonMethods.loadingForm.Close();
                    Application.DoEvents();
                }
            }
            else
            {
                ChangeClientState(false);
                txtDomainServer.Clear();
            }
        }

        private void btnCancel_OnButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Checks fields in order and stops at the first failure after showing its message. Server,
        /// port and user name must be non-empty exactly, while domain (only when checked) and
        /// password are trimmed first, so whitespace-only input is cleared and rejected.
        /// </summary>
        private bool CheckValidations()
        {
            try
            {
                if (txtServerIP.Text == String.Empty)
                {
                    MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(165002), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (txtPort.Text == String.Empty)
                {
                    MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(165078), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                
                if (chkAuthenticationStep.Checked && txtDomainName.Text.Trim() == String.Empty)
                {
                    MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(165156), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDomainName.Clear();
                    return false;
                }
                if (txtLoginUserName.Text == String.Empty)
                {
                    MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(165224), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (txtPassword.Text.Trim() == String.Empty)
                {
                    MessageBox.Show(Resources2.StringTable.e1tGXC4dm57(165298), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPassword.Clear();
                    txtPassword.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception is logged and counts as a failed validation.
                Log.Write(Automation.Common.Log.Modules.Console, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(165370), String.Empty, e);
                return false;
            }
        }

        private void chkUseClientIP_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the current domain state so only the IP row visibility and the heights
            // change.
            ChangeClientState(chkAuthenticationStep.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and sets their starting positions and sizes, wires the event
        /// handlers and turns on KeyPreview so that KeyDown sees keys first; ChangeClientState
        /// later overrides the heights and positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new TALRETRA.CustomControls.AACommandButton();
            this.btnRegsiter = new TALRETRA.CustomControls.AACommandButton();
            this.headerPanel = new TALRETRA.CustomControls.AAHeaderPanel();
            this.pnlClientRegistration = new TALRETRA.CustomControls.AAPanel();
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.lblUserName = new TALRETRA.CustomControls.AALabel();
            this.lblPassword = new TALRETRA.CustomControls.AALabel();
            this.txtLoginUserName = new TALRETRA.CustomControls.AATextBox();
            this.txtPassword = new TALRETRA.CustomControls.AATextBox();
            this.fsetDomainLogin = new System.Windows.Forms.TableLayoutPanel();
            this.txtDomainName = new TALRETRA.CustomControls.AATextBox();
            this.txtDomainServer = new TALRETRA.CustomControls.AATextBox();
            this.lblDomainServer = new TALRETRA.CustomControls.AALabel();
            this.lblDomainName = new TALRETRA.CustomControls.AALabel();
            this.pnlMultiClientIP = new System.Windows.Forms.Panel();
            this.tlpMultiClientIP = new System.Windows.Forms.TableLayoutPanel();
            this.cmbClientIPs = new System.Windows.Forms.ComboBox();
            this.lblClientIP = new TALRETRA.CustomControls.AALabel();
            this.chkUseClientIP = new TALRETRA.CustomControls.AACheckBox();
            this.lblServerHint = new TALRETRA.CustomControls.AALabel();
            this.lblInfo = new TALRETRA.CustomControls.AALabel();
            this.lblNote = new TALRETRA.CustomControls.AALabel();
            this.txtPort = new TALRETRA.CustomControls.AATextBox();
            this.txtServerIP = new TALRETRA.CustomControls.AATextBox();
            this.lblPort = new TALRETRA.CustomControls.AALabel();
            this.lblServerDetails = new TALRETRA.CustomControls.AALabel();
            this.lnServerSeparator = new TALRETRA.CustomControls.AALineControl();
            this.lblServerIP = new TALRETRA.CustomControls.AALabel();
            this.lblLoginDetails = new TALRETRA.CustomControls.AALabel();
            this.lnXDomainSeparator = new TALRETRA.CustomControls.AALineControl();
            this.chkAuthenticationStep = new TALRETRA.CustomControls.AACheckBox();
            this.pnlClientRegistration.SuspendLayout();
            this.pnlLogin.SuspendLayout();
            this.fsetDomainLogin.SuspendLayout();
            this.pnlMultiClientIP.SuspendLayout();
            this.tlpMultiClientIP.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnCancel.ButtonBackGroundImage = null;
            this.btnCancel.ButtonDisableImage = null;
            this.btnCancel.ButtonEnabled = true;
            this.btnCancel.ButtonText = Resources2.StringTable.e1tGXC4dm57(165422);
            this.btnCancel.ButtonTextFont = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.IsDefault = false;
            this.btnCancel.Location = new System.Drawing.Point(168, 374);
            this.btnCancel.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnCancel.Name = Resources2.StringTable.e1tGXC4dm57(165436);
            this.btnCancel.Size = new System.Drawing.Size(71, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = Resources2.StringTable.e1tGXC4dm57(165456);
            this.btnCancel.ToolTip = "";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.OnButtonClick += new System.EventHandler(this.btnCancel_OnButtonClick);
            // 
            // btnRegsiter
            // 
            this.btnRegsiter.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnRegsiter.ButtonBackGroundImage = null;
            this.btnRegsiter.ButtonDisableImage = null;
            this.btnRegsiter.ButtonEnabled = true;
            this.btnRegsiter.ButtonText = Resources2.StringTable.e1tGXC4dm57(165470);
            this.btnRegsiter.ButtonTextFont = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnRegsiter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegsiter.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnRegsiter.IsDefault = false;
            this.btnRegsiter.Location = new System.Drawing.Point(94, 374);
            this.btnRegsiter.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnRegsiter.Name = Resources2.StringTable.e1tGXC4dm57(165490);
            this.btnRegsiter.Size = new System.Drawing.Size(71, 25);
            this.btnRegsiter.TabIndex = 1;
            this.btnRegsiter.Text = Resources2.StringTable.e1tGXC4dm57(165516);
            this.btnRegsiter.ToolTip = "";
            this.btnRegsiter.UseVisualStyleBackColor = false;
            this.btnRegsiter.OnButtonClick += new System.EventHandler(this.btnRegsiter_OnButtonClick);
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.headerPanel.ChatContext = null;
            this.headerPanel.ChatVisible = false;
            this.headerPanel.ExampleVisible = false;
            this.headerPanel.HeaderText = Resources2.StringTable.e1tGXC4dm57(165536);
            this.headerPanel.HelpIndexExample = 0;
            this.headerPanel.HelpIndexHowToUse = 0;
            this.headerPanel.HelpIndexRounded = 3051;
            this.headerPanel.HowToUseVisible = false;
            this.headerPanel.Location = new System.Drawing.Point(8, 0);
            this.headerPanel.Name = Resources2.StringTable.e1tGXC4dm57(165578);
            this.headerPanel.RoundedHelp = true;
            this.headerPanel.Size = new System.Drawing.Size(331, 43);
            this.headerPanel.TabIndex = 1;
            this.headerPanel.VersionText = null;
            this.headerPanel.VersionTextVisible = false;
            // 
            // pnlClientRegistration
            // 
            this.pnlClientRegistration.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlClientRegistration.Controls.Add(this.chkAuthenticationStep);
            this.pnlClientRegistration.Controls.Add(this.lnXDomainSeparator);
            this.pnlClientRegistration.Controls.Add(this.lblLoginDetails);
            this.pnlClientRegistration.Controls.Add(this.lblServerIP);
            this.pnlClientRegistration.Controls.Add(this.lnServerSeparator);
            this.pnlClientRegistration.Controls.Add(this.lblServerDetails);
            this.pnlClientRegistration.Controls.Add(this.lblPort);
            this.pnlClientRegistration.Controls.Add(this.txtServerIP);
            this.pnlClientRegistration.Controls.Add(this.txtPort);
            this.pnlClientRegistration.Controls.Add(this.lblNote);
            this.pnlClientRegistration.Controls.Add(this.lblInfo);
            this.pnlClientRegistration.Controls.Add(this.lblServerHint);
            this.pnlClientRegistration.Controls.Add(this.pnlMultiClientIP);
            this.pnlClientRegistration.Controls.Add(this.fsetDomainLogin);
            this.pnlClientRegistration.Controls.Add(this.pnlLogin);
            this.pnlClientRegistration.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.pnlClientRegistration.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlClientRegistration.IsFixed3D = false;
            this.pnlClientRegistration.IsRoundedPanel = true;
            this.pnlClientRegistration.Location = new System.Drawing.Point(10, 41);
            this.pnlClientRegistration.Name = Resources2.StringTable.e1tGXC4dm57(165600);
            this.pnlClientRegistration.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlClientRegistration.Radius = 20;
            this.pnlClientRegistration.Size = new System.Drawing.Size(319, 320);
            this.pnlClientRegistration.TabIndex = 0;
            this.pnlClientRegistration.XPosition = 3;
            this.pnlClientRegistration.YPosition = 3;
            // 
            // pnlLogin
            // 
            this.pnlLogin.BackColor = System.Drawing.Color.Transparent;
            this.pnlLogin.Controls.Add(this.lblUserName);
            this.pnlLogin.Controls.Add(this.lblPassword);
            this.pnlLogin.Controls.Add(this.txtLoginUserName);
            this.pnlLogin.Controls.Add(this.txtPassword);
            this.pnlLogin.Location = new System.Drawing.Point(8, 172);
            this.pnlLogin.Name = Resources2.StringTable.e1tGXC4dm57(165622);
            this.pnlLogin.Size = new System.Drawing.Size(288, 65);
            this.pnlLogin.TabIndex = 62;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblUserName.DoNotChangeFont = true;
            this.lblUserName.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.IsUnicodeSupportOn = false;
            this.lblUserName.Location = new System.Drawing.Point(3, 7);
            this.lblUserName.Name = Resources2.StringTable.e1tGXC4dm57(165654);
            this.lblUserName.Size = new System.Drawing.Size(61, 13);
            this.lblUserName.TabIndex = 41;
            this.lblUserName.Text = Resources2.StringTable.e1tGXC4dm57(165680);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblPassword.DoNotChangeFont = true;
            this.lblPassword.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.IsUnicodeSupportOn = false;
            this.lblPassword.Location = new System.Drawing.Point(3, 41);
            this.lblPassword.Name = Resources2.StringTable.e1tGXC4dm57(165704);
            this.lblPassword.Size = new System.Drawing.Size(59, 13);
            this.lblPassword.TabIndex = 42;
            this.lblPassword.Text = Resources2.StringTable.e1tGXC4dm57(165730);
            // 
            // txtLoginUserName
            // 
            this.txtLoginUserName.ApplyWaterMark = false;
            this.txtLoginUserName.BackColor = System.Drawing.Color.White;
            this.txtLoginUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginUserName.DefaultText = null;
            this.txtLoginUserName.DoNotChangeFont = true;
            this.txtLoginUserName.EnableF2Support = true;
            this.txtLoginUserName.F2Form = null;
            this.txtLoginUserName.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtLoginUserName.ForeColor = System.Drawing.Color.Black;
            this.txtLoginUserName.IsUnicodeSupportOn = false;
            this.txtLoginUserName.Location = new System.Drawing.Point(79, 3);
            this.txtLoginUserName.Name = Resources2.StringTable.e1tGXC4dm57(165754);
            this.txtLoginUserName.Size = new System.Drawing.Size(162, 20);
            this.txtLoginUserName.TabIndex = 3;
            this.txtLoginUserName.ToolTip = "";
            // 
            // txtPassword
            // 
            this.txtPassword.ApplyWaterMark = false;
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.DefaultText = null;
            this.txtPassword.DoNotChangeFont = true;
            this.txtPassword.EnableF2Support = true;
            this.txtPassword.F2Form = null;
            this.txtPassword.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtPassword.ForeColor = System.Drawing.Color.Black;
            this.txtPassword.IsUnicodeSupportOn = false;
            this.txtPassword.Location = new System.Drawing.Point(79, 38);
            this.txtPassword.Name = Resources2.StringTable.e1tGXC4dm57(165780);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(162, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.ToolTip = "";
            // 
            // fsetDomainLogin
            // 
            this.fsetDomainLogin.BackColor = System.Drawing.Color.Transparent;
            this.fsetDomainLogin.ColumnCount = 2;
            this.fsetDomainLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.68724F));
            this.fsetDomainLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.31276F));
            this.fsetDomainLogin.Controls.Add(this.txtDomainName, 1, 1);
            this.fsetDomainLogin.Controls.Add(this.txtDomainServer, 1, 0);
            this.fsetDomainLogin.Controls.Add(this.lblDomainServer, 0, 0);
            this.fsetDomainLogin.Controls.Add(this.lblDomainName, 0, 1);
            this.fsetDomainLogin.Location = new System.Drawing.Point(8, 245);
            this.fsetDomainLogin.Name = Resources2.StringTable.e1tGXC4dm57(165806);
            this.fsetDomainLogin.RowCount = 2;
            this.fsetDomainLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fsetDomainLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fsetDomainLogin.Size = new System.Drawing.Size(244, 58);
            this.fsetDomainLogin.TabIndex = 61;
            // 
            // txtDomainName
            // 
            this.txtDomainName.ApplyWaterMark = false;
            this.txtDomainName.BackColor = System.Drawing.Color.Gainsboro;
            this.txtDomainName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDomainName.DefaultText = null;
            this.txtDomainName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtDomainName.DoNotChangeFont = true;
            this.txtDomainName.Enabled = false;
            this.txtDomainName.EnableF2Support = true;
            this.txtDomainName.F2Form = null;
            this.txtDomainName.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDomainName.ForeColor = System.Drawing.Color.Black;
            this.txtDomainName.IsUnicodeSupportOn = false;
            this.txtDomainName.Location = new System.Drawing.Point(80, 35);
            this.txtDomainName.Name = Resources2.StringTable.e1tGXC4dm57(165826);
            this.txtDomainName.Size = new System.Drawing.Size(161, 20);
            this.txtDomainName.TabIndex = 6;
            this.txtDomainName.ToolTip = "";
            // 
            // txtDomainServer
            // 
            this.txtDomainServer.ApplyWaterMark = false;
            this.txtDomainServer.BackColor = System.Drawing.Color.Gainsboro;
            this.txtDomainServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDomainServer.DefaultText = null;
            this.txtDomainServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDomainServer.DoNotChangeFont = true;
            this.txtDomainServer.Enabled = false;
            this.txtDomainServer.EnableF2Support = true;
            this.txtDomainServer.F2Form = null;
            this.txtDomainServer.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDomainServer.ForeColor = System.Drawing.Color.Black;
            this.txtDomainServer.IsUnicodeSupportOn = false;
            this.txtDomainServer.Location = new System.Drawing.Point(80, 3);
            this.txtDomainServer.Name = Resources2.StringTable.e1tGXC4dm57(165848);
            this.txtDomainServer.Size = new System.Drawing.Size(161, 20);
            this.txtDomainServer.TabIndex = 5;
            this.txtDomainServer.ToolTip = "";
            // 
            // lblDomainServer
            // 
            this.lblDomainServer.AutoSize = true;
            this.lblDomainServer.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblDomainServer.DoNotChangeFont = true;
            this.lblDomainServer.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDomainServer.ForeColor = System.Drawing.Color.Black;
            this.lblDomainServer.IsUnicodeSupportOn = false;
            this.lblDomainServer.Location = new System.Drawing.Point(3, 0);
            this.lblDomainServer.Name = Resources2.StringTable.e1tGXC4dm57(165870);
            this.lblDomainServer.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDomainServer.Size = new System.Drawing.Size(44, 18);
            this.lblDomainServer.TabIndex = 57;
            this.lblDomainServer.Text = Resources2.StringTable.e1tGXC4dm57(165892);
            // 
            // lblDomainName
            // 
            this.lblDomainName.AutoSize = true;
            this.lblDomainName.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblDomainName.DoNotChangeFont = true;
            this.lblDomainName.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDomainName.ForeColor = System.Drawing.Color.Black;
            this.lblDomainName.IsUnicodeSupportOn = false;
            this.lblDomainName.Location = new System.Drawing.Point(3, 29);
            this.lblDomainName.Name = Resources2.StringTable.e1tGXC4dm57(165912);
            this.lblDomainName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDomainName.Size = new System.Drawing.Size(49, 18);
            this.lblDomainName.TabIndex = 53;
            this.lblDomainName.Text = Resources2.StringTable.e1tGXC4dm57(165934);
            this.lblDomainName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMultiClientIP
            // 
            this.pnlMultiClientIP.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlMultiClientIP.Controls.Add(this.tlpMultiClientIP);
            this.pnlMultiClientIP.Controls.Add(this.chkUseClientIP);
            this.pnlMultiClientIP.Location = new System.Drawing.Point(10, 311);
            this.pnlMultiClientIP.Name = Resources2.StringTable.e1tGXC4dm57(165954);
            this.pnlMultiClientIP.Size = new System.Drawing.Size(235, 59);
            this.pnlMultiClientIP.TabIndex = 60;
            // 
            // tlpMultiClientIP
            // 
            this.tlpMultiClientIP.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.tlpMultiClientIP.ColumnCount = 2;
            this.tlpMultiClientIP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.19658F));
            this.tlpMultiClientIP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.80342F));
            this.tlpMultiClientIP.Controls.Add(this.cmbClientIPs, 1, 0);
            this.tlpMultiClientIP.Controls.Add(this.lblClientIP, 0, 0);
            this.tlpMultiClientIP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpMultiClientIP.Location = new System.Drawing.Point(0, 27);
            this.tlpMultiClientIP.Name = Resources2.StringTable.e1tGXC4dm57(165968);
            this.tlpMultiClientIP.RowCount = 1;
            this.tlpMultiClientIP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMultiClientIP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMultiClientIP.Size = new System.Drawing.Size(235, 32);
            this.tlpMultiClientIP.TabIndex = 5;
            // 
            // cmbClientIPs
            // 
            this.cmbClientIPs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbClientIPs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientIPs.FormattingEnabled = true;
            this.cmbClientIPs.Location = new System.Drawing.Point(76, 3);
            this.cmbClientIPs.Name = Resources2.StringTable.e1tGXC4dm57(165996);
            this.cmbClientIPs.Size = new System.Drawing.Size(156, 21);
            this.cmbClientIPs.TabIndex = 43;
            // 
            // lblClientIP
            // 
            this.lblClientIP.AutoSize = true;
            this.lblClientIP.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblClientIP.DoNotChangeFont = true;
            this.lblClientIP.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblClientIP.ForeColor = System.Drawing.Color.Black;
            this.lblClientIP.IsUnicodeSupportOn = false;
            this.lblClientIP.Location = new System.Drawing.Point(3, 0);
            this.lblClientIP.Name = Resources2.StringTable.e1tGXC4dm57(166012);
            this.lblClientIP.Size = new System.Drawing.Size(56, 26);
            this.lblClientIP.TabIndex = 42;
            this.lblClientIP.Text = Resources2.StringTable.e1tGXC4dm57(166032);
            // 
            // chkUseClientIP
            // 
            this.chkUseClientIP.AutoSize = true;
            this.chkUseClientIP.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.chkUseClientIP.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkUseClientIP.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.chkUseClientIP.Location = new System.Drawing.Point(0, 0);
            this.chkUseClientIP.Name = Resources2.StringTable.e1tGXC4dm57(166074);
            this.chkUseClientIP.Size = new System.Drawing.Size(235, 17);
            this.chkUseClientIP.TabIndex = 3;
            this.chkUseClientIP.Text = Resources2.StringTable.e1tGXC4dm57(166104);
            this.chkUseClientIP.UseVisualStyleBackColor = false;
            this.chkUseClientIP.CheckedChanged += new System.EventHandler(this.chkUseClientIP_CheckedChanged);
            // 
            // lblServerHint
            // 
            this.lblServerHint.AutoSize = true;
            this.lblServerHint.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblServerHint.DoNotChangeFont = true;
            this.lblServerHint.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblServerHint.ForeColor = System.Drawing.Color.Black;
            this.lblServerHint.IsUnicodeSupportOn = false;
            this.lblServerHint.Location = new System.Drawing.Point(88, 68);
            this.lblServerHint.Name = Resources2.StringTable.e1tGXC4dm57(166178);
            this.lblServerHint.Size = new System.Drawing.Size(195, 13);
            this.lblServerHint.TabIndex = 51;
            this.lblServerHint.Text = Resources2.StringTable.e1tGXC4dm57(166220);
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblInfo.DoNotChangeFont = true;
            this.lblInfo.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.IsUnicodeSupportOn = false;
            this.lblInfo.Location = new System.Drawing.Point(295, 249);
            this.lblInfo.Name = Resources2.StringTable.e1tGXC4dm57(166306);
            this.lblInfo.Size = new System.Drawing.Size(233, 32);
            this.lblInfo.TabIndex = 50;
            this.lblInfo.Text = Resources2.StringTable.e1tGXC4dm57(166332);
            this.lblInfo.Visible = false;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblNote.DoNotChangeFont = false;
            this.lblNote.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.lblNote.ForeColor = System.Drawing.Color.Black;
            this.lblNote.IsUnicodeSupportOn = false;
            this.lblNote.Location = new System.Drawing.Point(256, 249);
            this.lblNote.Name = Resources2.StringTable.e1tGXC4dm57(166464);
            this.lblNote.Size = new System.Drawing.Size(32, 14);
            this.lblNote.TabIndex = 49;
            this.lblNote.Text = Resources2.StringTable.e1tGXC4dm57(166482);
            this.lblNote.Visible = false;
            // 
            // txtPort
            // 
            this.txtPort.ApplyWaterMark = false;
            this.txtPort.BackColor = System.Drawing.Color.White;
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPort.DefaultText = null;
            this.txtPort.DoNotChangeFont = true;
            this.txtPort.EnableF2Support = true;
            this.txtPort.F2Form = null;
            this.txtPort.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtPort.ForeColor = System.Drawing.Color.Black;
            this.txtPort.IsUnicodeSupportOn = false;
            this.txtPort.Location = new System.Drawing.Point(88, 87);
            this.txtPort.MaxLength = 6;
            this.txtPort.Name = Resources2.StringTable.e1tGXC4dm57(166496);
            this.txtPort.Size = new System.Drawing.Size(60, 20);
            this.txtPort.TabIndex = 1;
            this.txtPort.ToolTip = "";
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // txtServerIP
            // 
            this.txtServerIP.ApplyWaterMark = false;
            this.txtServerIP.BackColor = System.Drawing.Color.White;
            this.txtServerIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerIP.DefaultText = null;
            this.txtServerIP.DoNotChangeFont = true;
            this.txtServerIP.EnableF2Support = true;
            this.txtServerIP.F2Form = null;
            this.txtServerIP.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtServerIP.ForeColor = System.Drawing.Color.Black;
            this.txtServerIP.IsUnicodeSupportOn = false;
            this.txtServerIP.Location = new System.Drawing.Point(88, 45);
            this.txtServerIP.Name = Resources2.StringTable.e1tGXC4dm57(166526);
            this.txtServerIP.Size = new System.Drawing.Size(190, 20);
            this.txtServerIP.TabIndex = 0;
            this.txtServerIP.ToolTip = "";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblPort.DoNotChangeFont = true;
            this.lblPort.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPort.ForeColor = System.Drawing.Color.Black;
            this.lblPort.IsUnicodeSupportOn = false;
            this.lblPort.Location = new System.Drawing.Point(12, 89);
            this.lblPort.Name = Resources2.StringTable.e1tGXC4dm57(166554);
            this.lblPort.Size = new System.Drawing.Size(66, 13);
            this.lblPort.TabIndex = 40;
            this.lblPort.Text = Resources2.StringTable.e1tGXC4dm57(166584);
            // 
            // lblServerDetails
            // 
            this.lblServerDetails.AutoSize = true;
            this.lblServerDetails.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblServerDetails.DoNotChangeFont = true;
            this.lblServerDetails.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblServerDetails.ForeColor = System.Drawing.Color.Black;
            this.lblServerDetails.IsUnicodeSupportOn = false;
            this.lblServerDetails.Location = new System.Drawing.Point(7, 17);
            this.lblServerDetails.Name = Resources2.StringTable.e1tGXC4dm57(166614);
            this.lblServerDetails.Size = new System.Drawing.Size(156, 14);
            this.lblServerDetails.TabIndex = 37;
            this.lblServerDetails.Text = Resources2.StringTable.e1tGXC4dm57(166636);
            // 
            // lnServerSeparator
            // 
            this.lnServerSeparator.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lnServerSeparator.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lnServerSeparator.Location = new System.Drawing.Point(12, 34);
            this.lnServerSeparator.Name = Resources2.StringTable.e1tGXC4dm57(166694);
            this.lnServerSeparator.Size = new System.Drawing.Size(287, 2);
            this.lnServerSeparator.TabIndex = 38;
            // 
            // lblServerIP
            // 
            this.lblServerIP.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblServerIP.DoNotChangeFont = true;
            this.lblServerIP.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblServerIP.ForeColor = System.Drawing.Color.Black;
            this.lblServerIP.IsUnicodeSupportOn = false;
            this.lblServerIP.Location = new System.Drawing.Point(12, 47);
            this.lblServerIP.Name = Resources2.StringTable.e1tGXC4dm57(166726);
            this.lblServerIP.Size = new System.Drawing.Size(66, 34);
            this.lblServerIP.TabIndex = 39;
            this.lblServerIP.Text = Resources2.StringTable.e1tGXC4dm57(166752);
            // 
            // lblLoginDetails
            // 
            this.lblLoginDetails.AutoSize = true;
            this.lblLoginDetails.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblLoginDetails.DoNotChangeFont = true;
            this.lblLoginDetails.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLoginDetails.ForeColor = System.Drawing.Color.Black;
            this.lblLoginDetails.IsUnicodeSupportOn = false;
            this.lblLoginDetails.Location = new System.Drawing.Point(8, 124);
            this.lblLoginDetails.Name = Resources2.StringTable.e1tGXC4dm57(166798);
            this.lblLoginDetails.Size = new System.Drawing.Size(155, 14);
            this.lblLoginDetails.TabIndex = 54;
            this.lblLoginDetails.Text = Resources2.StringTable.e1tGXC4dm57(166844);
            // 
            // lnXDomainSeparator
            // 
            this.lnXDomainSeparator.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lnXDomainSeparator.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lnXDomainSeparator.Location = new System.Drawing.Point(12, 140);
            this.lnXDomainSeparator.Name = Resources2.StringTable.e1tGXC4dm57(166906);
            this.lnXDomainSeparator.Size = new System.Drawing.Size(287, 2);
            this.lnXDomainSeparator.TabIndex = 55;
            // 
            // chkAuthenticationStep
            // 
            this.chkAuthenticationStep.AutoSize = true;
            this.chkAuthenticationStep.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.chkAuthenticationStep.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.chkAuthenticationStep.Location = new System.Drawing.Point(12, 149);
            this.chkAuthenticationStep.Name = Resources2.StringTable.e1tGXC4dm57(166938);
            this.chkAuthenticationStep.Size = new System.Drawing.Size(226, 17);
            this.chkAuthenticationStep.TabIndex = 2;
            this.chkAuthenticationStep.Text = Resources2.StringTable.e1tGXC4dm57(166978);
            this.chkAuthenticationStep.UseVisualStyleBackColor = false;
            this.chkAuthenticationStep.CheckedChanged += new System.EventHandler(this.chkAuthenticationStep_CheckedChanged);
            // 
            // frmClientRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.ClientSize = new System.Drawing.Size(341, 411);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRegsiter);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.pnlClientRegistration);
            this.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Resources2.StringTable.e1tGXC4dm57(167070);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resources2.StringTable.e1tGXC4dm57(167116);
            this.Load += new System.EventHandler(this.frmClientRegistration_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmClientRegistration_KeyDown);
            this.pnlClientRegistration.ResumeLayout(false);
            this.pnlClientRegistration.PerformLayout();
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            this.fsetDomainLogin.ResumeLayout(false);
            this.fsetDomainLogin.PerformLayout();
            this.pnlMultiClientIP.ResumeLayout(false);
            this.pnlMultiClientIP.PerformLayout();
            this.tlpMultiClientIP.ResumeLayout(false);
            this.tlpMultiClientIP.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
