/*
 * Login and registration dialog that connects this client to a server, either logging in a
 * registered client or registering a new one, optionally with Active Directory credentials. On
 * load it fills in the last username and any Active Directory domain, works out the local
 * addresses and, for an unregistered client, starts server discovery. Discovery runs on a
 * BackgroundWorker, which fills a server list and a matching subnet list; the completion handler
 * then loads the combo box. A server chosen in the combo box sets a cached subnet, which is later
 * used to pick the local address sent with a registration. The Login button parses and validates
 * the server address and credentials, then calls Global.svrCommunication and closes with OK on
 * success.
 */
namespace TALRETRA.Main
{
    using TALRETRA.CustomControls;
    using TALRETRA.EditorX.UI;
    using TALRETRA.Main.Properties;
    using TALRETRA.Main.ServerCommunication;
    using Automation.Common;
    using Automation.Common.Configuration;
    using Automation.Resources;
    using Automation.Util;
    using ClientNetwork;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.DirectoryServices;
    using System.DirectoryServices.ActiveDirectory;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;

    public class frmClientLogin : AAForm
    {
        /// <summary>
        /// Help topic id passed to Routines.ShowHelp by the Help button.
        /// </summary>
        private const int HID_REGISTER = 0x1F43;
        /// <summary>
        /// Default discovery port for the Enterprise product type; every other product type
        /// defaults to the next constant.
        /// </summary>
        private const int HID_DETECTSERVERS_ENTERPRISE = 0x4844;
        private const int HID_DETECTSERVERS_ENTERPRISE_UNICODE = 0x4845;
        /// <summary>
        /// Fallback for the server response wait time read in GetServerResponseWaitTime.
        /// </summary>
        private const int SERVERDISCOVERY_DEFAULTPORT_NUMBER = 0x3E8;
        private const string KEYNAME_SERVERDISCOVERYPORT = "serverdiscoveryport";
        private const string KEYNAME_SERVERRESPONSEWAITTIME = "serverresponsewaittime";
        private const string KEYNAME_ADOPTIONENABLED = "enableadoption";
        private const string HKEY_SERVER_SETTINGS = @"Options\ServerSettings";
        /// <summary>
        /// Local address reported to the server on registration; on load it is the first host
        /// address, and it is replaced at login when _hasMultipleAddresses is set.
        /// </summary>
        private string _clientIpAddress = string.Empty;
        /// <summary>
        /// Set only for the Enterprise product type on a host with more than one address; it makes
        /// login choose the local address by server subnet.
        /// </summary>
        private bool _hasMultipleAddresses = false;
        private IPAddress[] _localAddresses = null;
        private bool _isClientRegistered = false;
        private bool _showLater = false;
        /// <summary>
        /// Created once, on the first StartServerDetection call, and reused for every later
        /// detection run.
        /// </summary>
        private BackgroundWorker _detectWorker = null;
        /// <summary>
        /// Loading form shown while detection runs; DetectServers detaches it and closes it.
        /// </summary>
        private frmLoading _detectLoading = null;
        /// <summary>
        /// Written by the worker thread and read by the completion handler; it is reset to null
        /// before each run.
        /// </summary>
        private List<string> _detectedServers = null;
        private TALRETRA.CustomControls.AALabel lblUsername;
        private TALRETRA.CustomControls.AALabel lblPassword;
        private TALRETRA.CustomControls.AALabel lblDomainName;
        private TALRETRA.CustomControls.AALabel lblDomainUsername;
        private TALRETRA.CustomControls.AACommandButton cmdLogin;
        private TALRETRA.CustomControls.AACommandButton cmdCancel;
        private TALRETRA.CustomControls.AACommandButton cmdDetect;
        private TALRETRA.CustomControls.AACommandButton cmdHelp;
        private TALRETRA.CustomControls.AALineControl lneTitle;
        private TALRETRA.CustomControls.AALabel lblLoginDetails;
        private TALRETRA.CustomControls.AALabel lblYourIPAddress;
        private TALRETRA.CustomControls.AALabel lblDialogLabel;
        private TALRETRA.CustomControls.AALabel lblServerIP;
        private TALRETRA.CustomControls.AALabel lblCopyright;
        private TALRETRA.CustomControls.AALabel lblCredentials;
        private TALRETRA.CustomControls.AATextBox txtUsername;
        private TALRETRA.CustomControls.AATextBox txtPassword;
        private TALRETRA.CustomControls.AATextBox txtDomain;
        private TALRETRA.CustomControls.AATextBox txtDomainUsername;
        private TALRETRA.CustomControls.AACombobox cmbServerName;
        private CheckBox chkDomain;
        private Panel pnlTop;
        private Panel pnlMiddle;
        private Panel pnlBottom;
        private Panel divADCredentials;
        private Panel divNonADCredentials;
        private PictureBox picLogo;
        /// <summary>
        /// Parses, stores and formats the server address; its BuildServerDisplayName supplies the
        /// text preselected in the combo box.
        /// </summary>
        private ServerConnection _serverConnection = new ServerConnection();
        /// <summary>
        /// Filled together with the IP address and port by ParseServerAddress on each Login click.
        /// </summary>
        private string _serverHostName = string.Empty;
        private string _serverIpAddress = string.Empty;
        private string _serverPort = string.Empty;
        /// <summary>
        /// Cached subnet for the chosen server; GetServerSubnet computes it only while it is empty
        /// and the server IP is known.
        /// </summary>
        private string _serverSubnet = string.Empty;
        /// <summary>
        /// Subnet list returned by discovery, kept in the same order as the combo box items so one
        /// index selects both.
        /// </summary>
        private List<string> _serverSubnets = new List<string>();
        private IContainer components = null;

        /// <summary>
        /// showLater controls whether Cancel is shown, so the user can skip logging in.
        /// InitializeComponent must run first because the rest of the constructor uses its
        /// controls. F2 help is hooked here in addition to the KeyDown handler wired by the
        /// designer code.
        /// </summary>
        public frmClientLogin(bool isClientRegistered, bool showLater = true)
        {
            this.InitializeComponent();
            base.Icon = Routines.GetWindowIcon();
            base.KeyDown += new KeyEventHandler(F2Support.ShowHelpOnKeyDown);
            this._showLater = showLater;
            this._isClientRegistered = isClientRegistered;
            this.picLogo.Image = Routines.GetImage(Resources.LogoImage);
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control. Escape closes
        /// without setting DialogResult, which a modal form then reports as Cancel, while Cancel
        /// reports Ignore. Return runs the same path as the Login button.
        /// </summary>
        private void ClientLogin_KeyDown(object e, KeyEventArgs i)
        {
            try
            {
                if (i.KeyCode == Keys.Escape)
                {
                    base.Close();
                }
                else if (i.KeyCode == Keys.Return)
                {
                    this.cmdLogin_Click(null, null);
                }
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.Login, Log.LogTypes.Error, ("exception in ClientLogin - OnKeyDown : " + exception.Message), string.Empty, exception);
            }
        }

        private void NumericTextBox_KeyPress(object e, KeyPressEventArgs i)
        {
            try
            {
                if (char.IsNumber(i.KeyChar) || (i.KeyChar == '\b'))
                {
                    i.Handled = false;
                }
                else
                {
                    i.Handled = true;
                }
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.Login, Log.LogTypes.Error, ("exception in ClientLogin - On NumericTextBox_KeyPress : " + exception.Message), string.Empty, exception);
            }
        }

        private void ClientLogin_Load(object e, EventArgs i)
        {
            try
            {
                // With Cancel hidden, the Login button is moved from its designer X position to
                // sit further right.
                this.cmdCancel.Visible = this._showLater;
                if (!this.cmdCancel.Visible)
                {
                    this.cmdLogin.Location = new Point(0x7a, 0x13f);
                }
                this.SetProductLabels();
                this.LoadButtonImages();
                this.LoadLastUsername();
                // Visibility comes from IsAdoptionEnabled first; GetActiveDirectoryInfo can still
                // make the checkbox visible if domain lookup fails while AD user support is on.
                this.chkDomain.Visible = this.IsAdoptionEnabled();
                // A hidden checkbox is unchecked so a leftover checked state cannot enable the
                // domain fields.
                if (!this.chkDomain.Visible && this.chkDomain.Checked)
                {
                    this.chkDomain.Checked = false;
                }
                this.GetActiveDirectoryInfo();
                // Local host addresses are kept so a matching one can be chosen later; for
                // example, with two addresses on Enterprise, _hasMultipleAddresses becomes true.
                this._localAddresses = Dns.GetHostByName(Dns.GetHostName()).AddressList;
                if (this._localAddresses.Length > 0)
                {
                    this._clientIpAddress = Convert.ToString(this._localAddresses[0]);
                }
                if ((Routines.GetProductType() == Routines.ProductTypes.Enterprise) && (this._localAddresses.Length > 1))
                {
                    this._hasMultipleAddresses = true;
                }
                // Runs after checkbox visibility is final, because that method forces the AD panel
                // hidden whenever the checkbox is hidden.
                this.ShowActiveDirectoryCredentials(false);
                // An unregistered client searches the network for servers at once, while a
                // registered client only shows its stored server.
                if (!this._isClientRegistered)
                {
                    this.StartServerDetection();
                }
                else
                {
                    this.cmbServerName.Text = this._serverConnection.BuildServerDisplayName();
                }
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.Login, Log.LogTypes.Error, ("exception in ClientLogin - On ClientLogin_Load : " + exception.Message), string.Empty, exception);
            }
        }

        /// <summary>
        /// Also invoked with null arguments from the Return key. The steps run in order: the server
        /// text is parsed into host, IP and port; the input is validated; the settings are saved;
        /// then a login or registration is attempted. Any exception is logged and leaves the dialog
        /// open.
        /// </summary>
        private void cmdLogin_Click(object e, EventArgs i)
        {
            try
            {
                if (Routines.IsIPEnabled)
                {
                    MessageBox.Show(UiStrings.StartupMessage, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (string.IsNullOrEmpty(this.cmbServerName.Text))
                {
                    MessageBox.Show("Please select the server to which you want to register.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The parsed parts are stored in fields so that ValidateControls, GetServerSubnet
                // and the server calls all read the same values.
                this._serverConnection.ParseServerAddress(this.cmbServerName.Text, out this._serverHostName, out this._serverIpAddress, out this._serverPort);
                if (this.ValidateControls())
                {
                    // Server settings are saved before contacting the server, so they persist even
                    // if the login then fails.
                    this._serverConnection.SaveServerSettings(this._serverHostName, this._serverIpAddress, this._serverPort);
                    if (this._hasMultipleAddresses)
                    {
                        // GetServerSubnet uses the subnet chosen from discovery or, when that is
                        // empty, a classful mask computed from the server IP.
                        this._clientIpAddress = this._serverConnection.SelectMatchingAddress(this.GetServerSubnet(), this._localAddresses);
                    }
                    bool flag = this.IsActiveDirectoryLogin();
                    bool flag2 = false;
                    if (this._isClientRegistered)
                    {
                        Global.commType = CommunicationType.Login;
                        flag2 = Global.svrCommunication.LoginUser(this.txtDomain.Text, this.txtDomainUsername.Text, this.txtUsername.Text, this.txtPassword.Text, flag);
                        // If LoginUser fails and Global.commType is Register by the time it
                        // returns, the client falls back to a full registration with the same
                        // credentials.
                        if (!flag2 && Global.commType.Equals(CommunicationType.Register))
                        {
                            // The host name is preferred as the server address, and the IP is sent
                            // only when no host name was parsed.
                            flag2 = Global.svrCommunication.RegisterClient(this.txtDomain.Text, string.IsNullOrEmpty(this._serverHostName) ? this._serverIpAddress : this._serverHostName, this._serverPort, this.txtUsername.Text, this.txtPassword.Text, flag, this.txtDomainUsername.Text, this._clientIpAddress, this._hasMultipleAddresses);
                        }
                    }
                    else
                    {
                        Global.commType = CommunicationType.Register;
                        flag2 = Global.svrCommunication.RegisterClient(this.txtDomain.Text, string.IsNullOrEmpty(this._serverHostName) ? this._serverIpAddress : this._serverHostName, this._serverPort, this.txtUsername.Text, this.txtPassword.Text, flag, this.txtDomainUsername.Text, this._clientIpAddress, this._hasMultipleAddresses);
                    }
                    if (flag2)
                    {
                        // Cloud settings are fetched and saved only on success and only when cloud
                        // dashboard events are enabled.
                        if (Global.svrCommunication.IsCloudDashboardEventsEnabled())
                        {
                            Global.svrCommunication.SaveCloudSettings(Global.svrCommunication.GetCloudSettings());
                        }
                        this.DialogResult = DialogResult.OK;
                        base.Close();
                    }
                    else
                    {
                        // On failure the dialog stays open and focus returns to the username so
                        // the user can retry.
                        this.txtUsername.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.Login, Log.LogTypes.Error, ("exception in ClientLogin - OnButtonClick : " + exception.Message), string.Empty, exception);
            }
        }

        /// <summary>
        /// Unchecking also clears the domain username so stale AD input is not sent; the domain
        /// text itself is kept.
        /// </summary>
        private void chkDomain_CheckedChanged(object e, EventArgs i)
        {
            if (this.chkDomain.Checked)
            {
                this.ShowActiveDirectoryCredentials(true);
            }
            else
            {
                this.ShowActiveDirectoryCredentials(false);
                this.txtDomainUsername.Clear();
            }
        }

        private void cmdCancel_Click(object e, EventArgs i)
        {
            this.DialogResult = DialogResult.Ignore;
            base.Close();
        }

        /// <summary>
        /// Result is cached in _serverSubnet. It stays empty when no server IP was parsed, for
        /// example when only a host name was entered and no discovered item is selected.
        /// </summary>
        private string GetServerSubnet()
        {
            if (string.IsNullOrEmpty(this._serverSubnet) && !string.IsNullOrEmpty(this._serverIpAddress))
            {
                this._serverSubnet = Convert.ToString(this._serverConnection.GetClassfulSubnetMask(this._serverConnection.ParseIpAddress(this._serverIpAddress)));
            }
            return this._serverSubnet;
        }

        private void chkDomain_Click(object e, EventArgs i)
        {
            this.ShowActiveDirectoryCredentials(this.chkDomain.Checked);
        }

        /// <summary>
        /// Focus moves to the username right away, because detection runs in the background and its
        /// results arrive later.
        /// </summary>
        private void cmdDetect_Click(object e, EventArgs i)
        {
            this.StartServerDetection();
            this.txtUsername.Focus();
        }

        /// <summary>
        /// Only Enterprise and Trial get text here; for any other product type the designer
        /// placeholder text stays.
        /// </summary>
        private void SetProductLabels()
        {
            if (Routines.GetProductType() == Routines.ProductTypes.Enterprise)
            {
                this.lblDialogLabel.Text = "TALRETRA v7 Server Login";
                this.lblLoginDetails.Text = "The username and password you use to log into your TALRETRA System and your Analytics Dashboard.";
            }
            if (Routines.GetProductType() == Routines.ProductTypes.Trial)
            {
                this.lblDialogLabel.Text = "TALRETRA v7 Login";
                this.lblLoginDetails.Text = "The username and password you use to login into your TALRETRA System";
            }
        }

        private void LoadButtonImages()
        {
            this.cmdLogin.ButtonBackGroundImage = Routines.GetImage(Resources_clientlogin.login_btn_active);
            this.cmdCancel.ButtonBackGroundImage = Routines.GetImage(Resources_clientlogin.cancel_btn_active);
            this.cmdDetect.ButtonBackGroundImage = Routines.GetImage(Resources_clientlogin.autodetect_active);
            this.cmdHelp.ButtonBackGroundImage = Routines.GetImage(Resources_clientlogin.help_icon);
        }

        /// <summary>
        /// Checks stop at the first failure and return false; the Validations.ClientLogin calls
        /// take care of the user message. A blank host name requires a non-blank IP, a given IP
        /// must be well-formed, and the port must always validate. A domain is required only when
        /// the AD checkbox is checked. An exception counts as a failure.
        /// </summary>
        private bool ValidateControls()
        {
            try
            {
                Validations.ClientLogin login = new Validations.ClientLogin();
                if (string.IsNullOrEmpty(this._serverHostName) && !login.ValidateBlankIpAddress(this._serverIpAddress))
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(this._serverIpAddress) && !login.ValidateIpAddressFormat(this._serverIpAddress, true))
                {
                    return false;
                }
                if (!login.ValidateServerPort(this._serverPort))
                {
                    return false;
                }
                if (this.chkDomain.Checked && (this.txtDomain.Text.Trim() == string.Empty))
                {
                    MessageBox.Show("Please enter a valid username for your Analytics Dashboard. ", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtDomain.Clear();
                    return false;
                }
                if (!login.ValidateUserName(this.txtUsername.Text))
                {
                    return false;
                }
                if (!login.ValidatePassword(this.txtPassword.Text))
                {
                    // A rejected password is cleared and focused so the user can type it again.
                    this.txtPassword.Clear();
                    this.txtPassword.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                Log.Write(Log.Modules.Login, Log.LogTypes.Error, ("exception in ClientLogin - ValidateControls : " + exception.Message), string.Empty, exception);
                return false;
            }
        }

        /// <summary>
        /// With the checkbox shown, the user's choice decides; with it hidden, the decision is
        /// taken from ServerCommunicationMethods.IsActiveDirectoryClient.
        /// </summary>
        private bool IsActiveDirectoryLogin()
        {
            if (this.chkDomain.Visible)
            {
                return this.chkDomain.Checked;
            }
            return ServerCommunicationMethods.IsActiveDirectoryClient();
        }

        /// <summary>
        /// Fills the domain name and, in the domain username box, the first dot-separated label of
        /// the directory server name; for example, a server named a.b.c gives "a". On a machine
        /// without a reachable domain the lookup throws, and then the checkbox is shown only when
        /// AD user support is on.
        /// </summary>
        private void GetActiveDirectoryInfo()
        {
            try
            {
                using (Domain domain = Domain.GetCurrentDomain())
                using (DirectoryEntry domainEntry = domain.GetDirectoryEntry())
                {
                    this.txtDomain.Text = domain.ToString();
                    string[] strArray = domainEntry.Options.GetCurrentServerName().ToString().Split(new char[] { '.' });
                    this.txtDomainUsername.Text = strArray[0];
                }
            }
            catch (Exception exception)
            {
                if (this.IsADUserSupportOn())
                {
                    this.chkDomain.Visible = true;
                }
                Log.Write(Log.Modules.Login, Log.LogTypes.Error, ("exception in ClientLogin - GetActiveDirectoryInfo : " + exception.Message), string.Empty, exception);
            }
        }

        /// <summary>
        /// Changes layout between the two credential modes; when shown, the buttons sit 20 pixels
        /// below the AD panel, and when hidden, 20 pixels below the non-AD panel. The form is 590
        /// high in AD mode and 520 otherwise. The try/finally pairs SuspendLayout with ResumeLayout
        /// even if a step throws.
        /// </summary>
        private void ShowActiveDirectoryCredentials(bool show)
        {
            try
            {
                base.SuspendLayout();
                if (!this.chkDomain.Visible)
                {
                    show = false;
                }
                this.divADCredentials.Visible = show;
                if (show)
                {
                    this.pnlMiddle.Height = 450;
                    this.cmdLogin.Location = new Point(this.cmdLogin.Location.X, this.divADCredentials.Location.Y + (this.divADCredentials.Size.Height + 20));
                    this.cmdCancel.Location = new Point(this.cmdCancel.Location.X, this.divADCredentials.Location.Y + (this.divADCredentials.Size.Height + 20));
                    base.Height = 590;
                }
                else
                {
                    // Each call made while the checkbox is hidden moves the non-AD panel up
                    // another 20 pixels, relative to its position at that moment.
                    if (!this.chkDomain.Visible)
                    {
                        this.divNonADCredentials.Location = new Point(this.divNonADCredentials.Location.X, this.divNonADCredentials.Location.Y - 20);
                    }
                    this.pnlMiddle.Height = 380;
                    this.cmdLogin.Location = new Point(this.cmdLogin.Location.X, this.divNonADCredentials.Location.Y + (this.divNonADCredentials.Size.Height + 20));
                    this.cmdCancel.Location = new Point(this.cmdCancel.Location.X, this.divNonADCredentials.Location.Y + (this.divNonADCredentials.Size.Height + 20));
                    base.Height = 520;
                }
                // The domain fields are disabled and greyed in non-AD mode so they cannot be
                // edited.
                if (show)
                {
                    this.txtDomain.BackColor = Color.White;
                    this.txtDomain.Enabled = true;
                    this.txtDomainUsername.BackColor = Color.White;
                    this.txtDomainUsername.Enabled = true;
                }
                else
                {
                    this.txtDomain.BackColor = Color.Gainsboro;
                    this.txtDomain.Enabled = false;
                    this.txtDomainUsername.BackColor = Color.Gainsboro;
                    this.txtDomainUsername.Enabled = false;
                }
            }
            finally
            {
                base.ResumeLayout();
            }
        }

        /// <summary>
        /// A second request while a run is busy is ignored, so only one discovery and one loading
        /// form are active at a time.
        /// </summary>
        private void StartServerDetection()
        {
            if (this._detectWorker == null)
            {
                this._detectWorker = new BackgroundWorker();
                this._detectWorker.DoWork += new DoWorkEventHandler(this.DetectWorker_DoWork);
                this._detectWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.DetectWorker_RunWorkerCompleted);
            }
            if (!this._detectWorker.IsBusy)
            {
                this._detectedServers = null;
                this._detectLoading = new frmLoading(Resources.DetectingServersMsg);
                this._detectLoading.Show();
                this._detectWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The completion event is raised back on the thread that started the worker, so
        /// DetectServers can update the controls.
        /// </summary>
        private void DetectWorker_RunWorkerCompleted(object e, RunWorkerCompletedEventArgs i)
        {
            this.DetectServers();
        }

        /// <summary>
        /// Runs on a worker thread; the discovery results reach the UI only through
        /// _detectedServers and _serverSubnets.
        /// </summary>
        private void DetectWorker_DoWork(object e, DoWorkEventArgs i)
        {
            Application.DoEvents();
            Application.DoEvents();
            this._detectedServers = this.GetServerList();
            Application.DoEvents();
            Application.DoEvents();
        }

        private void DetectServers()
        {
            // The loading form is taken out of the field before the list is filled, and it is
            // closed at the end of this method.
            frmLoading loading = this._detectLoading;
            this._detectLoading = null;
            this.FillServerList(this._detectedServers);
            // The selection is cleared before the stored server is selected by display text; a
            // match then sets the subnet through SelectedIndexChanged.
            this.cmbServerName.SelectedIndex = -1;
            string str = this._serverConnection.BuildServerDisplayName();
            this.cmbServerName.SelectedItem = str;
            // If the stored server is not among the discovered items, its name is typed in as free
            // text and no discovered subnet applies.
            if (string.IsNullOrEmpty(this.cmbServerName.Text))
            {
                this.cmbServerName.Text = str;
                this._serverSubnet = string.Empty;
            }
            CloseLoadingForm(loading);
        }

        private List<string> GetServerList()
        {
            DiscoveryClient client = new DiscoveryClient();
            Application.DoEvents();
            Application.DoEvents();
            // Wait time and port are read from configuration; the subnet list comes back through
            // the out parameter in the same order as the server list.
            return client.GetServerInfo(this.GetServerResponseWaitTime(), this.GetServerDiscoveryPort(), out this._serverSubnets);
        }

        /// <summary>
        /// A configured value that cannot be parsed falls back to the product default; for example,
        /// "abc" gives HID_DETECTSERVERS_ENTERPRISE on Enterprise.
        /// </summary>
        private int GetServerDiscoveryPort()
        {
            int result;
            int num2 = Routines.GetProductType() == Routines.ProductTypes.Enterprise ? HID_DETECTSERVERS_ENTERPRISE : HID_DETECTSERVERS_ENTERPRISE_UNICODE;
            string input = ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Main, KEYNAME_SERVERDISCOVERYPORT, @"Options\ServerSettings", Convert.ToString(num2));
            if (!int.TryParse(input, out result))
            {
                result = num2;
            }
            return result;
        }

        /// <summary>
        /// Reads the configured wait time for server responses and falls back to
        /// SERVERDISCOVERY_DEFAULTPORT_NUMBER when the value is missing or not an integer.
        /// </summary>
        private int GetServerResponseWaitTime()
        {
            int result;
            string input = ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Main, "serverresponsewaittime", @"Options\ServerSettings", Convert.ToString(SERVERDISCOVERY_DEFAULTPORT_NUMBER));
            if (!int.TryParse(input, out result))
            {
                result = SERVERDISCOVERY_DEFAULTPORT_NUMBER;
            }
            return result;
        }

        private bool IsADUserSupportOn()
        {
            return Routines.IsADUserSupportOn;
        }

        /// <summary>
        /// With AD user support off, this returns false without reading configuration. Otherwise
        /// the "enableadoption" setting decides: "True" gives true, and text that cannot be parsed
        /// gives false, because TryParse then writes false.
        /// </summary>
        private bool IsAdoptionEnabled()
        {
            bool result = this.IsADUserSupportOn();
            if (!result)
            {
                return false;
            }
            result = false;
            bool.TryParse(ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Main, "enableadoption", ConfigurationKeys.UIADUserSupport.Value, Resources.false_Literal), out result);
            return result;
        }

        /// <summary>
        /// The data source is cleared first, and a new one is bound only for a non-empty list, so
        /// an empty or null result leaves the combo box with no items.
        /// </summary>
        private void FillServerList(List<string> serverList)
        {
            this.cmbServerName.DataSource = null;
            this.cmbServerName.SelectedText = string.Empty;
            Application.DoEvents();
            Application.DoEvents();
            if ((serverList != null) && (serverList.Count > 0))
            {
                this.cmbServerName.DataSource = serverList;
            }
        }

        /// <summary>
        /// Pending messages are pumped before and after hiding so the form disappears from screen
        /// before it is disposed.
        /// </summary>
        private static void CloseLoadingForm(frmLoading loading)
        {
            Application.DoEvents();
            Application.DoEvents();
            loading.Hide();
            loading.Dispose();
            Application.DoEvents();
        }

        /// <summary>
        /// Selecting item 2 with three discovered subnets uses the third subnet; with only two
        /// subnets, or with no selection, the subnet is cleared and GetServerSubnet computes it
        /// again.
        /// </summary>
        private void cmbServerName_SelectedIndexChanged(object e, EventArgs i)
        {
            if (this.cmbServerName.SelectedIndex < 0)
            {
                this._serverSubnet = string.Empty;
            }
            else if (this._serverSubnets.Count > this.cmbServerName.SelectedIndex)
            {
                this._serverSubnet = this._serverSubnets[this.cmbServerName.SelectedIndex];
            }
            else
            {
                this._serverSubnet = string.Empty;
            }
        }

        private void cmbServerName_KeyPress(object e, KeyPressEventArgs i)
        {
            this._serverSubnet = string.Empty;
        }

        private void LoadLastUsername()
        {
            this.txtUsername.Text = Global.svrCommunication.GetLastUserLoggedInUsername();
        }

        private void cmdHelp_Click(object e, EventArgs i)
        {
            Routines.ShowHelp(HID_REGISTER, false, Routines.HelpSourceFile.ControlPanelHelp, "HIDD_REGISTER_LOGIN");
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the three docked panels and the credential groups; the AD panel
        /// starts hidden. Login, Detect and Help use the custom OnButtonClick event, while Cancel
        /// uses the standard Click event. Load and KeyDown are hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUsername = new TALRETRA.CustomControls.AALabel();
            this.lblPassword = new TALRETRA.CustomControls.AALabel();
            this.txtPassword = new TALRETRA.CustomControls.AATextBox();
            this.divNonADCredentials = new Panel();
            this.txtUsername = new TALRETRA.CustomControls.AATextBox();
            this.picLogo = new PictureBox();
            this.pnlBottom = new Panel();
            this.lblCopyright = new TALRETRA.CustomControls.AALabel();
            this.txtDomain = new TALRETRA.CustomControls.AATextBox();
            this.txtDomainUsername = new TALRETRA.CustomControls.AATextBox();
            this.lblDomainName = new TALRETRA.CustomControls.AALabel();
            this.lblDomainUsername = new TALRETRA.CustomControls.AALabel();
            this.divADCredentials = new Panel();
            this.lblCredentials = new TALRETRA.CustomControls.AALabel();
            this.lblLoginDetails = new TALRETRA.CustomControls.AALabel();
            this.cmdHelp = new TALRETRA.CustomControls.AACommandButton();
            this.lblDialogLabel = new TALRETRA.CustomControls.AALabel();
            this.lblYourIPAddress = new TALRETRA.CustomControls.AALabel();
            this.chkDomain = new CheckBox();
            this.cmdLogin = new TALRETRA.CustomControls.AACommandButton();
            this.pnlTop = new Panel();
            this.pnlMiddle = new Panel();
            this.cmdCancel = new TALRETRA.CustomControls.AACommandButton();
            this.cmbServerName = new TALRETRA.CustomControls.AACombobox();
            this.lblServerIP = new TALRETRA.CustomControls.AALabel();
            this.cmdDetect = new TALRETRA.CustomControls.AACommandButton();
            this.lneTitle = new TALRETRA.CustomControls.AALineControl();
            this.divNonADCredentials.SuspendLayout();
            ((ISupportInitialize) this.picLogo).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.divADCredentials.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            base.SuspendLayout();
            this.lblUsername.AutoSize = true;
            this.lblUsername.BackColor = SystemColors.Window;
            this.lblUsername.DoNotChangeFont = true;
            this.lblUsername.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblUsername.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.lblUsername.IsUnicodeSupportOn = false;
            this.lblUsername.Location = new Point(4, 8);
            this.lblUsername.Name = "username_lbl";
            this.lblUsername.Size = new Size(0x4c, 0x10);
            this.lblUsername.TabIndex = 0x57;
            this.lblUsername.Text = "Username:";
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = SystemColors.Window;
            this.lblPassword.DoNotChangeFont = true;
            this.lblPassword.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPassword.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.lblPassword.IsUnicodeSupportOn = false;
            this.lblPassword.Location = new Point(4, 0x29);
            this.lblPassword.Name = "lbl_Password";
            this.lblPassword.Size = new Size(0x49, 0x10);
            this.lblPassword.TabIndex = 0x58;
            this.lblPassword.Text = "Password:";
            this.txtPassword.ApplyWaterMark = false;
            this.txtPassword.BackColor = Color.White;
            this.txtPassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtPassword.DefaultText = null;
            this.txtPassword.DoNotChangeFont = true;
            this.txtPassword.EnableF2Support = true;
            this.txtPassword.F2Form = null;
            this.txtPassword.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtPassword.ForeColor = Color.Black;
            this.txtPassword.IsUnicodeSupportOn = false;
            this.txtPassword.Location = new Point(80, 0x26);
            this.txtPassword.Name = "txt_Password";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(0x139, 0x17);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.Tag = "empty";
            this.txtPassword.ToolTip = "";
            this.divNonADCredentials.BackColor = Color.Transparent;
            this.divNonADCredentials.Controls.Add(this.lblPassword);
            this.divNonADCredentials.Controls.Add(this.lblUsername);
            this.divNonADCredentials.Controls.Add(this.txtUsername);
            this.divNonADCredentials.Controls.Add(this.txtPassword);
            this.divNonADCredentials.Location = new Point(15, 0xbb);
            this.divNonADCredentials.Name = "div_NonADCredentials";
            this.divNonADCredentials.Size = new Size(0x1b2, 0x42);
            this.divNonADCredentials.TabIndex = 0x49;
            this.txtUsername.ApplyWaterMark = false;
            this.txtUsername.BackColor = Color.White;
            this.txtUsername.BorderStyle = BorderStyle.FixedSingle;
            this.txtUsername.DefaultText = null;
            this.txtUsername.DoNotChangeFont = true;
            this.txtUsername.EnableF2Support = true;
            this.txtUsername.F2Form = null;
            this.txtUsername.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtUsername.ForeColor = Color.Black;
            this.txtUsername.IsUnicodeSupportOn = false;
            this.txtUsername.Location = new Point(80, 0x5);
            this.txtUsername.Name = "txt_Username";
            this.txtUsername.Size = new Size(0x139, 0x17);
            this.txtUsername.TabIndex = 3;
            this.txtUsername.Tag = "empty";
            this.txtUsername.ToolTip = "";
            this.picLogo.Location = new Point(12, 10);
            this.picLogo.Name = "logo";
            this.picLogo.Size = new Size(0x15b, 0x3f);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            this.pnlBottom.BackColor = Color.Black;
            this.pnlBottom.BackgroundImageLayout = ImageLayout.None;
            this.pnlBottom.Controls.Add(this.lblCopyright);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 0x1a9);
            this.pnlBottom.Margin = new Padding(15, 3, 3, 3);
            this.pnlBottom.Name = "pnl_Bottom";
            this.pnlBottom.Size = new Size(0x1d0, 0x39);
            this.pnlBottom.TabIndex = 0x3b;
            this.lblCopyright.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.lblCopyright.Cursor = Cursors.Default;
            this.lblCopyright.Dock = DockStyle.Fill;
            this.lblCopyright.DoNotChangeFont = true;
            this.lblCopyright.Font = new Font(FontConfig.FontFamily, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCopyright.ForeColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.lblCopyright.IsUnicodeSupportOn = false;
            this.lblCopyright.Location = new Point(0, 0);
            this.lblCopyright.Name = "lbl_Copyright";
            this.lblCopyright.Size = new Size(0x1d0, 0x39);
            this.lblCopyright.TabIndex = 0x39;
            this.lblCopyright.Text = "convert to text theme->Copyright text";
            this.lblCopyright.TextAlign = ContentAlignment.MiddleCenter;
            this.txtDomain.ApplyWaterMark = false;
            this.txtDomain.BackColor = Color.White;
            this.txtDomain.BorderStyle = BorderStyle.FixedSingle;
            this.txtDomain.DefaultText = null;
            this.txtDomain.DoNotChangeFont = true;
            this.txtDomain.EnableF2Support = true;
            this.txtDomain.F2Form = null;
            this.txtDomain.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDomain.ForeColor = Color.Black;
            this.txtDomain.IsUnicodeSupportOn = false;
            this.txtDomain.Location = new Point(80, 0x24);
            this.txtDomain.Name = "txt_Domain";
            this.txtDomain.Size = new Size(0x139, 0x17);
            this.txtDomain.TabIndex = 6;
            this.txtDomain.Tag = "empty";
            this.txtDomain.ToolTip = "";
            this.txtDomainUsername.ApplyWaterMark = false;
            this.txtDomainUsername.BackColor = Color.White;
            this.txtDomainUsername.BorderStyle = BorderStyle.FixedSingle;
            this.txtDomainUsername.DefaultText = null;
            this.txtDomainUsername.DoNotChangeFont = true;
            this.txtDomainUsername.EnableF2Support = true;
            this.txtDomainUsername.F2Form = null;
            this.txtDomainUsername.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDomainUsername.ForeColor = Color.Black;
            this.txtDomainUsername.IsUnicodeSupportOn = false;
            this.txtDomainUsername.Location = new Point(80, 3);
            this.txtDomainUsername.Name = "txt_Domain_Username";
            this.txtDomainUsername.Size = new Size(0x139, 0x17);
            this.txtDomainUsername.TabIndex = 5;
            this.txtDomainUsername.Tag = "empty";
            this.txtDomainUsername.ToolTip = "";
            this.lblDomainName.AutoSize = true;
            this.lblDomainName.BackColor = SystemColors.Window;
            this.lblDomainName.DoNotChangeFont = true;
            this.lblDomainName.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDomainName.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.lblDomainName.IsUnicodeSupportOn = false;
            this.lblDomainName.Location = new Point(4, 6);
            this.lblDomainName.Name = "lbl_DomainName";
            this.lblDomainName.Size = new Size(0x36, 0x10);
            this.lblDomainName.TabIndex = 90;
            this.lblDomainName.Text = "Domain:";
            this.lblDomainUsername.AutoSize = true;
            this.lblDomainUsername.BackColor = SystemColors.Window;
            this.lblDomainUsername.DoNotChangeFont = true;
            this.lblDomainUsername.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDomainUsername.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.lblDomainUsername.IsUnicodeSupportOn = false;
            this.lblDomainUsername.Location = new Point(4, 0x27);
            this.lblDomainUsername.Name = "lbl_Username";
            this.lblDomainUsername.Size = new Size(60, 0x10);
            this.lblDomainUsername.TabIndex = 0x5b;
            this.lblDomainUsername.Text = "Username:";
            this.divADCredentials.BackColor = Color.Transparent;
            this.divADCredentials.Controls.Add(this.lblDomainUsername);
            this.divADCredentials.Controls.Add(this.lblDomainName);
            this.divADCredentials.Controls.Add(this.txtDomainUsername);
            this.divADCredentials.Controls.Add(this.txtDomain);
            this.divADCredentials.Location = new Point(15, 0x100);
            this.divADCredentials.Name = "div_ADCredentials";
            this.divADCredentials.Size = new Size(0x1b2, 0x3e);
            this.divADCredentials.TabIndex = 0x4a;
            this.divADCredentials.Visible = false;
            this.lblCredentials.BackColor = SystemColors.Window;
            this.lblCredentials.DoNotChangeFont = true;
            this.lblCredentials.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCredentials.ForeColor = Color.Gray;
            this.lblCredentials.IsUnicodeSupportOn = false;
            this.lblCredentials.Location = new Point(0x12, 0x84);
            this.lblCredentials.Name = "lbl_Credentials";
            this.lblCredentials.Size = new Size(0x25, 0x10);
            this.lblCredentials.TabIndex = 0x58;
            this.lblCredentials.Text = "Credentials";
            this.lblLoginDetails.AutoSize = true;
            this.lblLoginDetails.BackColor = SystemColors.Window;
            this.lblLoginDetails.DoNotChangeFont = true;
            this.lblLoginDetails.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblLoginDetails.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.lblLoginDetails.IsUnicodeSupportOn = false;
            this.lblLoginDetails.Location = new Point(0x11, 0x45);
            this.lblLoginDetails.Name = "lbl_LoginDetails";
            this.lblLoginDetails.Size = new Size(0x44, 0x10);
            this.lblLoginDetails.TabIndex = 0x44;
            this.lblLoginDetails.Text = "label2 p bold";
            this.cmdHelp.BackColor = Color.White;
            this.cmdHelp.ButtonBackGroundImage = null;
            this.cmdHelp.ButtonDisableImage = null;
            this.cmdHelp.ButtonEnabled = true;
            this.cmdHelp.ButtonText = "";
            this.cmdHelp.ButtonTextFont = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdHelp.Cursor = Cursors.Hand;
            this.cmdHelp.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdHelp.IsDefault = false;
            this.cmdHelp.Location = new Point(0x19f, 0x19);
            this.cmdHelp.Margin = new Padding(2);
            this.cmdHelp.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.cmdHelp.Name = "cmd_Help";
            this.cmdHelp.Size = new Size(0x1b, 0x1b);
            this.cmdHelp.TabIndex = 0x4d;
            this.cmdHelp.ToolTip = "Help";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.OnButtonClick += new EventHandler(this.cmdHelp_Click);
            this.lblDialogLabel.AutoSize = true;
            this.lblDialogLabel.BackColor = Color.Transparent;
            this.lblDialogLabel.DoNotChangeFont = false;
            this.lblDialogLabel.Font = new Font(FontConfig.FontFamily, 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDialogLabel.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.lblDialogLabel.IsUnicodeSupportOn = false;
            this.lblDialogLabel.Location = new Point(0x11, 0x18);
            this.lblDialogLabel.Name = "lbl_DialogLabel";
            this.lblDialogLabel.Size = new Size(0x9c, 0x18);
            this.lblDialogLabel.TabIndex = 0x54;
            this.lblDialogLabel.Text = "label1 p bold - heading";
            this.lblYourIPAddress.AutoSize = true;
            this.lblYourIPAddress.BackColor = SystemColors.Window;
            this.lblYourIPAddress.DoNotChangeFont = false;
            this.lblYourIPAddress.Font = new Font(FontConfig.FontFamily, 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblYourIPAddress.ForeColor = Color.Gray;
            this.lblYourIPAddress.IsUnicodeSupportOn = false;
            this.lblYourIPAddress.Location = new Point(0x12, 0x76);
            this.lblYourIPAddress.Name = "lbl_YourIPAddress";
            this.lblYourIPAddress.Size = new Size(0xa7, 14);
            this.lblYourIPAddress.TabIndex = 0x51;
            this.lblYourIPAddress.Text = "Your IP Address Will Be Considered";
            this.chkDomain.AutoSize = true;
            this.chkDomain.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.chkDomain.Font = new Font(FontConfig.FontFamily, 9.25f);
            this.chkDomain.Location = new Point(0x16, 0xa6);
            this.chkDomain.Name = "chk_Domain";
            this.chkDomain.Size = new Size(0x101, 20);
            this.chkDomain.TabIndex = 0x57;
            this.chkDomain.Text = "Register using Active Directory (AD) credentials";
            this.chkDomain.UseVisualStyleBackColor = true;
            this.chkDomain.CheckedChanged += new EventHandler(this.chkDomain_CheckedChanged);
            this.cmdLogin.BackColor = Color.White;
            this.cmdLogin.ButtonBackGroundImage = null;
            this.cmdLogin.ButtonDisableImage = null;
            this.cmdLogin.ButtonEnabled = true;
            this.cmdLogin.ButtonText = "";
            this.cmdLogin.ButtonTextFont = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdLogin.Cursor = Cursors.Hand;
            this.cmdLogin.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdLogin.IsDefault = false;
            this.cmdLogin.Location = new Point(0x16, 0x13f);
            this.cmdLogin.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.cmdLogin.Name = "cmd_Login";
            this.cmdLogin.Size = new Size(0xb9, 0x2b);
            this.cmdLogin.TabIndex = 0x4b;
            this.cmdLogin.Text = "Login";
            this.cmdLogin.ToolTip = "";
            this.cmdLogin.UseVisualStyleBackColor = false;
            this.cmdLogin.OnButtonClick += new EventHandler(this.cmdLogin_Click);
            this.pnlTop.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.pnlTop.BackgroundImageLayout = ImageLayout.None;
            this.pnlTop.Controls.Add(this.picLogo);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Margin = new Padding(15, 3, 3, 3);
            this.pnlTop.Name = "pnl_Top";
            this.pnlTop.Size = new Size(0x1d0, 0x4e);
            this.pnlTop.TabIndex = 0x4e;
            this.pnlMiddle.BackColor = SystemColors.Window;
            this.pnlMiddle.Controls.Add(this.cmdCancel);
            this.pnlMiddle.Controls.Add(this.cmdHelp);
            this.pnlMiddle.Controls.Add(this.lblCredentials);
            this.pnlMiddle.Controls.Add(this.chkDomain);
            this.pnlMiddle.Controls.Add(this.lblDialogLabel);
            this.pnlMiddle.Controls.Add(this.lblYourIPAddress);
            this.pnlMiddle.Controls.Add(this.cmbServerName);
            this.pnlMiddle.Controls.Add(this.lblLoginDetails);
            this.pnlMiddle.Controls.Add(this.lblServerIP);
            this.pnlMiddle.Controls.Add(this.divNonADCredentials);
            this.pnlMiddle.Controls.Add(this.cmdDetect);
            this.pnlMiddle.Controls.Add(this.divADCredentials);
            this.pnlMiddle.Controls.Add(this.cmdLogin);
            this.pnlMiddle.Dock = DockStyle.Fill;
            this.pnlMiddle.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.pnlMiddle.Location = new Point(0, 0x4e);
            this.pnlMiddle.Name = "pnl_Middle";
            this.pnlMiddle.Size = new Size(0x1d0, 0x15b);
            this.pnlMiddle.TabIndex = 0x3c;
            this.pnlMiddle.BackColor = Color.White;
            this.cmdCancel.BackColor = Color.White;
            this.cmdCancel.ButtonBackGroundImage = null;
            this.cmdCancel.ButtonDisableImage = null;
            this.cmdCancel.ButtonEnabled = true;
            this.cmdCancel.ButtonText = "";
            this.cmdCancel.ButtonTextFont = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdCancel.Cursor = Cursors.Hand;
            this.cmdCancel.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdCancel.IsDefault = false;
            this.cmdCancel.Location = new Point(0xdf, 0x13f);
            this.cmdCancel.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.cmdCancel.Name = "cmd_Cancel";
            this.cmdCancel.Size = new Size(0xb9, 0x2b);
            this.cmdCancel.TabIndex = 0x4c;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.ToolTip = "";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.cmbServerName.DoNotChangeFont = true;
            this.cmbServerName.EnableF2Support = true;
            this.cmbServerName.F2Form = null;
            this.cmbServerName.FlatStyle = FlatStyle.System;
            this.cmbServerName.Font = new Font(FontConfig.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbServerName.FormattingEnabled = true;
            this.cmbServerName.IntegralHeight = false;
            this.cmbServerName.IsUnicodeSupportOn = false;
            this.cmbServerName.Location = new Point(0x15, 90);
            this.cmbServerName.Margin = new Padding(2);
            this.cmbServerName.Name = "server_name";
            this.cmbServerName.Size = new Size(0x183, 0x18);
            this.cmbServerName.TabIndex = 0x4e;
            this.cmbServerName.ToolTip = "";
            this.cmbServerName.SelectedIndexChanged += new EventHandler(this.cmbServerName_SelectedIndexChanged);
            this.lblServerIP.BackColor = SystemColors.Window;
            this.lblServerIP.DoNotChangeFont = true;
            this.lblServerIP.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblServerIP.ForeColor = Color.Gray;
            this.lblServerIP.IsUnicodeSupportOn = false;
            this.lblServerIP.Location = new Point(0x35, 0x84);
            this.lblServerIP.Name = "lbl_ServerIP";
            this.lblServerIP.Size = new Size(0x163, 0x10);
            this.lblServerIP.TabIndex = 0x46;
            this.lblServerIP.Text = "Select the IP address of the TALRETRA Server to which you want to login";
            this.cmdDetect.BackColor = Color.White;
            this.cmdDetect.ButtonBackGroundImage = null;
            this.cmdDetect.ButtonDisableImage = null;
            this.cmdDetect.ButtonEnabled = true;
            this.cmdDetect.ButtonText = "";
            this.cmdDetect.ButtonTextFont = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdDetect.Cursor = Cursors.Hand;
            this.cmdDetect.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdDetect.IsDefault = false;
            this.cmdDetect.Location = new Point(0x1a5, 0x5d);
            this.cmdDetect.Margin = new Padding(2);
            this.cmdDetect.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.cmdDetect.Name = "cmd_Detect";
            this.cmdDetect.Size = new Size(0x11, 0x11);
            this.cmdDetect.TabIndex = 0x4f;
            this.cmdDetect.ToolTip = "Auto Detect TALRETRA Server IP Address(es)";
            this.cmdDetect.UseVisualStyleBackColor = false;
            this.cmdDetect.OnButtonClick += new EventHandler(this.cmdDetect_Click);
            this.lneTitle.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.lneTitle.Font = new Font(FontConfig.FontFamily, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lneTitle.Location = new Point(12, 0x22);
            this.lneTitle.Name = "lne_Title";
            this.lneTitle.Size = new Size(0x11f, 2);
            this.lneTitle.TabIndex = 0x26;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.FromArgb(210, 210, 190);
            base.ClientSize = new Size(0x1d0, 0x1e2);
            base.Controls.Add(this.pnlMiddle);
            base.Controls.Add(this.pnlTop);
            base.Controls.Add(this.pnlBottom);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ClientLogin";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TALRETRA Server Login";
            base.Load += new EventHandler(this.ClientLogin_Load);
            base.KeyDown += new KeyEventHandler(this.ClientLogin_KeyDown);
            this.divNonADCredentials.ResumeLayout(false);
            this.divNonADCredentials.PerformLayout();
            ((ISupportInitialize) this.picLogo).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.divADCredentials.ResumeLayout(false);
            this.divADCredentials.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.pnlMiddle.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
