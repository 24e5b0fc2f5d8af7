/*
 * Connects the main form to its side services: a notification summary panel, a help search box, an
 * ROI label, a helper window, SSO login and logout with chat, the AppDNA and Cumulus dialogs, an
 * idle-timeout monitor and the navigation tree. SSO state drives the login menu, because Logout
 * and the interactive login both end by calling UpdateLoginMenu, which reads the token and
 * switches menu items. InitIdleTimeOut creates the idle monitor and subscribes window events that
 * pause and resume it; the first idle event shows a popup, then unsubscribes and disposes the
 * monitor. InitNavigationBar picks a bar by product type and sends its clicks back to the form
 * through Invoke. Several methods return at once when Global.RESTful is set.
 */
using TALRETRA.IdleTimeOut;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.Util;
using Automation.Util.Common;
using Automation.Util.Chat;
using System.Management;
using System.Security.Principal;
using System.Xml.XPath;
using ElveRo.Notification;
using ElveRo.Notification.UI;
using Automation.Common.ROI;
using TALRETRA.Main.MainForm.NavigationPanel.UI;

namespace TALRETRA.Main
{
	public partial class frmMain : AAForm, IMessageFilter
	{
        #region Notification

        /// <summary>
        /// Gives the notification UI utility the service, then counts notifications for this
        /// product. Only when the count is positive does it attach the control to the panel, size
        /// it to the panel height, load its summary and reveal the panel. With zero pending,
        /// nothing on screen changes. Exceptions are logged and swallowed, so the handler never
        /// throws back into its event source.
        /// </summary>
        private void ShowNotificationSummary(object sender, System.EventArgs e)
        {
           
            try{
                // The utility must have the service before LoadSummary runs below, because the
                // control loads its data after this assignment.
                NotificationUIUtil.Service = notificationService;

                var pendingNotificationCount = notificationService.GetNotificationsByProduct().Count;
                if(pendingNotificationCount > 0){

                    // The control is parented and given the panel's height before LoadSummary, so
                    // it lays out at the panel's size.
                    notificationControl.Parent = notificationPanel;
                    notificationControl.Height = notificationPanel.Height;

                    notificationControl.LoadSummary();
                    notificationControl.Show();
                    notificationPanel.Controls.Add(notificationControl);
                    ShowNotificationPanel();
                }
                
            }catch(Exception ex){
                Log.Write(Log.Modules.MainForm, Log.LogTypes.Error, "AAScriptUpdatedEventHandler : ", string.Empty, ex);                
            }
        }

        /// <summary>
        /// Reruns the same path as the first display, so a refresh that finds no pending
        /// notifications leaves whatever is already shown in place.
        /// </summary>
        private void RefreshNotificationSummary(object sender, EventArgs e)
        {
            ShowNotificationSummary(sender, e);
        }
        #endregion

        #region Custom Integrators

        #region Search
        /// <summary>
        /// On a primary screen narrower than 1280 pixels the search box is only hidden. It is not
        /// initialised and gets no focus handler. On wider screens its images and watermark text
        /// are assigned before Init so that Init sees them. When the box loses focus, focus moves
        /// to the task list. For example, a 1024-pixel-wide screen takes the first branch; a
        /// 1920-pixel-wide one takes the second.
        /// </summary>
        private void ConfigureHelpSearch()
        {
            if (Screen.PrimaryScreen.Bounds.Width < 1280)
            {
                helpSearch.Visible = false;
            }
            else
            {
                helpSearch.ActiveSearchImageName = @"Resources.AASearchGrayLarge.ico";
                helpSearch.InactiveSearchImageName = @"Resources.SearchBoxWatermark.png";
                helpSearch.InactiveSearchText = "search help";
                helpSearch.Init();
                helpSearch.OnFocusLost += new OnlineHelpSearch.FocusLost(FocusTaskList);
            }
        }

        /// <summary>
        /// Target of the search box's focus-lost event; returns keyboard focus to the task list.
        /// </summary>
        void FocusTaskList()
        {
            taskListView.Focus();
        }

        #endregion      
        #region Update

       
        /// <summary>
        /// Reads the ROI value from settings and writes it into the hint label. An empty value
        /// shows the caption alone, without a dollar sign. A stored value of "1500" shows "ROI
        /// $1500". A new ROILogClass is created on every call.
        /// </summary>
        public void updateROI()
        {
            ROILogClass m_ROILog = new ROILogClass();
            String roi = m_ROILog.GetROIValueFromSettings();
            if (roi == string.Empty)
            {
                hintLabel.Text = "ROI  ";
            }
            else
            {
                hintLabel.Text = "ROI  $" + roi;
            }
            
        }


        #endregion

        #region MyApp Integration

        /// <summary>
        /// Creates the helper window on the first call only and wires its logoff event at that
        /// point. Repeated opens reuse the same instance and do not add duplicate handlers. Each
        /// call brings the window up with ShowWindow.
        /// </summary>
        private void OpenMyApp(object sender, EventArgs e)
        {
            if (appUtility == null)
            {
                appUtility = new MyApp.MyAppUtil();
                appUtility.OnLogoff += new EventHandler(oMyAppUtil_OnLogoff);
            }
            appUtility.ShowWindow();
        }

        #endregion
        #region SSO

        /// <summary>
        /// A logoff raised by the helper window and a logout request from elsewhere both lead to
        /// the same Logout routine.
        /// </summary>
        private void oMyAppUtil_OnLogoff(object sender, EventArgs e)
        {
            Logout();
        }

        private void HandleLogoutRequested(object sender, EventArgs e)
        {
            Logout();
        }

        /// <summary>
        /// Runs the interactive SSO login (Login(true)) and refreshes the login menu only when the
        /// login reports success.
        /// </summary>
        private void ssoLogin_OnLogin(object sender, EventArgs e)
        {
            ElveRo.SSO.UI.Login.SSOLoginMethods ssoLogin = new ElveRo.SSO.UI.Login.SSOLoginMethods();
            if (ssoLogin.Login(true))
                UpdateLoginMenu();
        }

        /// <summary>
        /// Runs the non-interactive login (Login(false)). Its result is ignored and the menu is not
        /// refreshed here.
        /// </summary>
        private void PromptSsoLogin()
        {
            ElveRo.SSO.UI.Login.SSOLoginMethods ssoLogin = new ElveRo.SSO.UI.Login.SSOLoginMethods();
            ssoLogin.Login(false);
        }

        /// <summary>
        /// Copies the cookie store's session token into the REST user session only when the two
        /// differ. GetSessionToken is called twice: once to compare and once to assign.
        /// </summary>
        private void SyncSessionToken()
        {
            if (ElveRo.RestService.AARestService.UserSession.SSO_Token != Automation.SSO.CookieUtil.GetSessionToken())
            {
                ElveRo.RestService.AARestService.UserSession.SSO_Token = Automation.SSO.CookieUtil.GetSessionToken();
            }
        }

       /// <summary>
       /// Does nothing in RESTful mode. With a valid token it shows the user item, labelled with
       /// the user name or "Logout" when the name is empty, plus the chat item and separator, and
       /// hides the close item. Without a valid token it shows the close item and hides the user
       /// item; the chat item and separator keep their current visibility. The user icon is set in
       /// both branches. Any exception is logged, not rethrown.
       /// </summary>
       private void UpdateLoginMenu()
        {
           if(Global.RESTful)
                return;  

            try
            {
                dockMenuItem.Visible = true;

                ElveRo.SSO.UI.Login.SSOLoginMethods ssoLogin = new ElveRo.SSO.UI.Login.SSOLoginMethods();
                if (ssoLogin.IsValidateToken())
                {
                    hideMenuItem.Visible = true;
                    hideMenuItem.Text = ssoLogin.RetrieveUserName();
                    if (string.IsNullOrEmpty(hideMenuItem.Text))
                    {
                        hideMenuItem.Text = "Logout";
                    }

                    // Standard products label the chat item "Start Chat"; every other product type
                    // gets "Chat".
                    if (Routines.GetProductType() == Routines.ProductTypes.Standard)
                        floatMenuItem.Text = "Start Chat";
                    else
                        floatMenuItem.Text = "Chat";

                    floatMenuItem.Visible = true;
                    helpSeparator.Visible = true;

                    closeMenuItem.Visible = false;
                }
                else
                {
                    closeMenuItem.Visible = true;
                    hideMenuItem.Visible = false;
                }
                hideMenuItem.Image = Routines.GetImage(@"Resources.User_16x16.png");
                hideMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.MainForm, Log.LogTypes.Error, "Error while LoadUserControl : ", string.Empty, ex);
            }            
        }

        /// <summary>
        /// On Standard products it logs out of SSO and closes the whole application, skipping the
        /// rest. For other products the form stays open. The helper window is closed if it was ever
        /// created, the help viewer is closed, and the menu is rebuilt for the logged-out state.
        /// Errors are logged and swallowed.
        /// </summary>
        private void Logout()
        {
            try
            {
                ElveRo.SSO.UI.Login.SSOLoginMethods ssoLogin = new ElveRo.SSO.UI.Login.SSOLoginMethods();
                if (Routines.GetProductType() == Routines.ProductTypes.Standard)
                {
                    ssoLogin.Logout();
                    ExitApplication();
                    return;
                }

                // Cookie-file existence is captured before ssoLogin.Logout runs, so the balloon
                // below depends on whether a cookie file existed beforehand.
                bool isCookieFileExist = Automation.SSO.CookieUtil.IsCookieFileExists();

                ssoLogin.Logout();
                if (appUtility != null)
                {
                    appUtility.CloseMyApp();
                }

                Global.CloseHelpViewer();
                if (isCookieFileExist)
                {
                    ShowLogoutBalloon();
                }
                
                UpdateLoginMenu();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.MainForm, Log.LogTypes.Error, "Error while Logout : ", string.Empty, ex);
            }
            
        }
       
        private void ShowLogoutBalloon()
        {
            // The balloon timeout is in milliseconds, so 10000 asks the tray icon for about ten
            // seconds.
            int iTimeOut = 10000;
            trayIcon.ShowBalloonTip(iTimeOut, "ElveRo", Properties.Resources.LogoutNotifyMsg, ToolTipIcon.Info);
        }

        /// <summary>
        /// The exit flag is set before Close, so it is already true when the form's closing events
        /// run.
        /// </summary>
        private void ExitApplication()
        {
            CommonMethods.allowExitApplication = true;
            this.Close();
        }

        /// <summary>
        /// Opens chat in the main-window context; StartHelpChat differs only in the context
        /// resource string it passes.
        /// </summary>
        private void StartMainChat(object sender, EventArgs e)
        {
            Automation.Util.Chat.ChatViewer.StartChat(Properties.Resources.ChatContext_Main);
        }

        private void StartHelpChat(object sender, EventArgs e)
        {
            Automation.Util.Chat.ChatViewer.StartChat(Properties.Resources.ChatContext_HelpMenu);
        }

       

        /// <summary>
        /// Disposes any earlier tooltip before making a new one, so repeated calls keep a single
        /// ToolTip instance. The sender must be a Control, or the cast throws InvalidCastException.
        /// </summary>
        private void SetChatToolTip(object sender, EventArgs e)
        {
            if (this.toolTip != null)
            {
                this.toolTip.Dispose();
                this.toolTip = null;
            }

            this.toolTip = new ToolTip();
            this.toolTip.SetToolTip((Control)sender, Properties.Resources.ToolTip_Chat);
        }

        #endregion

        #region AppDNA

        private void OnAppDnaManagerClick(object sender, EventArgs e)
        {
            ShowAppDnaManager();
        }

        /// <summary>
        /// Validates the server connection and displays the AppDNA manager.
        /// </summary>
        private void ShowAppDnaManager()
        {
            // When offline, it sets the communication type to Download and raises the adaptor-sync
            // flag only around ProcessUserLogin. The flag is reset on both the failure and the
            // success path, so it never stays set after this method. When online, the client is
            // validated under the name "AppDNA Manager". The dialog opens only if the relevant
            // check passes.
            if (!Global.IsOnline)
            {
                Global.commType = CommunicationType.Download;
                Global.svrCommunication.IsFromSynchronizeAdaptors = true;
                if (!Global.svrCommunication.ProcessUserLogin(false))
                {
                    Global.svrCommunication.IsFromSynchronizeAdaptors = false;
                    return;
                }
                Global.svrCommunication.IsFromSynchronizeAdaptors = false;
            }
            else if (!Global.svrCommunication.IsValidClient("AppDNA Manager", TALRETRA.Main.ServerCommunication.CommunicationOperartion.Download, true))
            {
                return;
            }

            // The dialog is modal; the using block disposes it once ShowDialog returns.
            using (frmAppDNAManager appDnaManager = new frmAppDNAManager())
            {
                appDnaManager.ShowDialog();
            }
        }

        #endregion

        #region Cumulus

        /// <summary>
        /// Display Cumulus integration form.
        /// </summary>
        private void ShowCumulusIntegration()
        {
            // Variable declaration
            CumulusIntegration.frmCumulusIntegration frmCumulusIntegration; // Cumulus integration

            // Shown modally and disposed by the using block after it closes.
            using (frmCumulusIntegration = new CumulusIntegration.frmCumulusIntegration())
            {
                frmCumulusIntegration.ShowDialog();
            }
        }

        /// <summary>
        /// Update cumulus option availability status.
        /// </summary>
        private void UpdateCumulusIntegrationFlag()
        {
            // Can only turn the flag off. An enabled flag stays enabled only on Enterprise, and a
            // disabled flag is left alone. For example, enabled on Professional becomes false, and
            // disabled on Enterprise stays false.
            if (Automation.Util.Configuration.FeatureAvailability.IsCumulusIntegrationEnabled)
            {
                Automation.Util.Configuration.FeatureAvailability.IsCumulusIntegrationEnabled = Routines.GetProductType() == Routines.ProductTypes.Enterprise;
            }
        }

        /// <summary>
        /// Check cumulus option availability status.
        /// </summary>
        private bool IsCumulusIntegrationEnabled()
        {
            return Automation.Util.Configuration.FeatureAvailability.IsCumulusIntegrationEnabled;
        }
        #endregion

        #region Idletimeout

        private void InitIdleTimeOut()
        {
            // The enable setting defaults to "False" and is compared lower-cased with Const.TRUE.
            // When it is disabled, no monitor is created and no window events are subscribed.
            string strValue = ProductConfiguration.GetValue(ProductComponents.IdleTimeOut, Const.ENABLE, Const.VALUE, false.ToString());
            if (strValue.ToLower().Equals(Const.TRUE))
            {
                applicationIdle = new ApplicationIdle();
                // TimeSpan.Parse takes strings such as "00:15:00" for fifteen minutes. A malformed
                // setting throws FormatException out of this method before any events are
                // subscribed.
                applicationIdle.IdleTime = TimeSpan.Parse(ProductConfiguration.GetValue(ProductComponents.IdleTimeOut, Const.TIMEOUT, Const.TIMEOUTVALUE, Const.DEFULT_TIMEOUT));
                // Handlers are attached before Start, so the monitor cannot raise IdleAsync before
                // the form is listening.
                SubscribeIdleEvents();
                applicationIdle.Start();
            }
        }

        /// <summary>
        /// Triggers the idle time out window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnApplicationIdle(object sender, EventArgs e)
        {
            // BeginInvoke queues the popup on the form's UI thread and returns at once, so the
            // thread raising the idle event does not wait for the popup.
            BeginInvoke(new MethodInvoker(
                delegate
                {
                    this.ShowIdleTimeOutPopup(sender, e);
                }));
        }

        /// <summary>
        /// Launches the idle time out popup.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ShowIdleTimeOutPopup(object sender, EventArgs e)
        {
            // The popup is modeless and owned by the form. Right after showing it, every idle
            // subscription is removed and the monitor is disposed, so each monitor produces at
            // most one popup. Another popup needs InitIdleTimeOut to run again.
            frmIdleTimeOutPopup objView = new frmIdleTimeOutPopup();
            objView.Owner = this;
            objView.Show();
            UnsubscribeIdleEvents();
        }

        /// <summary>
        /// Adds the application idle events.
        /// </summary>
        private void SubscribeIdleEvents()
        {
            // Activation, deactivation and resizing drive pausing and resuming; the idle event
            // itself is attached only when a monitor exists.
            this.Activated += new EventHandler(OnWindowActivated);
            this.Deactivate += new EventHandler(OnWindowDeactivate);
            this.SizeChanged += new EventHandler(OnWindowSizeChanged);
            if (null != applicationIdle)
            {
                applicationIdle.IdleAsync += new EventHandler(OnApplicationIdle);
            }
        }

        /// <summary>
        /// Removes the application idle events.
        /// </summary>
        private void UnsubscribeIdleEvents()
        {
            // Removing with new delegate instances works because delegate equality compares the
            // target object and method, not the instance.
            this.Activated -= new EventHandler(OnWindowActivated);
            this.Deactivate -= new EventHandler(OnWindowDeactivate);
            this.SizeChanged -= new EventHandler(OnWindowSizeChanged);
            if (null != applicationIdle)
            {
                applicationIdle.IdleAsync -= new EventHandler(OnApplicationIdle);
            }

            applicationIdle.Dispose();
        }

        /// <summary>
        /// Restarts the timer, if the idle time out process is not running.
        /// </summary>
        private void ResumeIdleTimer()
        {
            // Restarts only when no process named by Const.IDLETIMEOUT_ASS runs from the startup
            // path, so the timer stays paused while that process is up.
            if (!IsProductProcessRunning())
            {
                applicationIdle.Restart();
            }
        }

        /// <summary>
        /// Pauses the timer.
        /// </summary>
        private void PauseIdleTimer()
        {
            applicationIdle.Pause(); 
        }

        /// <summary>
        /// Pauses or restarts the timer when the window state changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnWindowSizeChanged(object sender, EventArgs e)
        {
            // Minimizing pauses and maximizing resumes. Restoring to Normal matches neither case
            // and leaves the timer as it was.
            switch (this.WindowState)
            {
                case FormWindowState.Minimized:
                    PauseIdleTimer();
                    break;
                case FormWindowState.Maximized:
                    ResumeIdleTimer();
                    break;
            }
        }

        /// <summary>
        /// Pauses the timer when the window is deactivated.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnWindowDeactivate(object sender, EventArgs e)
        {
            PauseIdleTimer();
        }

        /// <summary>
        /// Restarts the timer when the window is activated.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnWindowActivated(object sender, EventArgs e)
        {
            ResumeIdleTimer();
        }

        /// <summary>
        /// Checks whether the idle time out process is running.
        /// </summary>
        /// <returns></returns>
        private bool IsProductProcessRunning()
        {
            // A non-null process from the lookup counts as running.
            Process appProcess = Routines.GetProcessByName(Application.StartupPath, Const.IDLETIMEOUT_ASS, false);
            if (appProcess != null)
            {
                return true;
            }

            return false;
        }
        #endregion
        #endregion

        #region Navigation Panel

        /// <summary>
        /// Configures the navigation tree.
        /// </summary>
        private void InitNavigationBar()
        {
            // Skipped in RESTful mode. Layout is suspended while the old bar is removed and the
            // new one added, then resumed with a forced layout.
            if(Global.RESTful)
                return ;

            navigationHost.SuspendLayout();
            navigationHost.Controls.Clear();

            // Standard, Professional and Enterprise each get their own bar type. Enterprise also
            // gets a top node whose Tag holds the default search folder, and its bar is sized to
            // the host. For any other product type, navigationBar keeps its previous value.
            switch (Routines.GetProductType())
            {
                case Routines.ProductTypes.Standard :
                    this.navigationBar = new AASPNavigationBar();
                    break;
                case Routines.ProductTypes.Professional :
                    this.navigationBar = new AASNavigationBar();
                    break;
                case Routines.ProductTypes.Enterprise :
                    var topNode = new System.Windows.Forms.TreeNode();
                    topNode.Tag = GetDefaultSearchAttendedFolder();
                    this.navigationBar = new AAENavigationBar(topNode);
                    ((TALRETRA.Main.MainForm.NavigationPanel.UI.AAENavigationBar)navigationBar).Size = navigationHost.Size;
                    break;
            }

            // The tree context menu refreshes its items through UpdateMenuState when it opens, and
            // the same menu instance is handed to the bar.
            this.treeContextMenu.Opening += new System.ComponentModel.CancelEventHandler(UpdateMenuState);
            this.navigationBar.TreeContextMenu = treeContextMenu;
            
            this.navigationBar.OnGroupClicked += new TALRETRA.Main.MainForm.NavigationPanel.OnGroupClickedHandler(OnNavigationGroupClicked);
            this.navigationBar.OnItemClicked += new TALRETRA.Main.MainForm.NavigationPanel.OnItemClickedHandler(OnNavigationItemClicked);
            navigationHost.AutoScroll = true;
            // The bar is added through a Control cast, so every bar type chosen above must derive
            // from Control.
            navigationHost.Controls.Add((Control)this.navigationBar);
            navigationHost.ResumeLayout(true);
        }

        /// <summary>
        /// on group structure clicked.
        /// </summary>
        void OnNavigationGroupClicked(TALRETRA.Main.MainForm.NavigationPanel.NavigationItems SelectedItemName)
        {
            // Invoke runs NavigateToItem on the UI thread and blocks the calling thread until it
            // finishes.
            this.Invoke(new MethodInvoker(delegate()
               {
                   this.NavigateToItem(SelectedItemName);
               }));
        }

        /// <summary>
        /// Updates the title bar.
        /// </summary>
        /// <param name="item">navigation item</param>
        private void NavigateToItem(TALRETRA.Main.MainForm.NavigationPanel.NavigationItems item)
        {
            // The listed items return early and leave panel visibility unchanged. Every other item
            // updates the panels through a synchronous Invoke on the UI thread.
            if (item == TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.ControlRoom ||
                item == TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.ControlRoom    ||
                item == TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.ProcessInVision  ||
                item == TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.Repository  ||
                item == TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.Triggers ||
                item == TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.Schedules)
            {
                return;
            }

            this.Invoke(new MethodInvoker(delegate()
               {
                   this.UpdatePanelVisibility(item);
               }));
        }

        /// <summary>
        /// The command is appended directly to the parent of the startup folder, so it must begin
        /// with a path separator. For example, startup C:\App\bin with "\tools\x.exe" gives
        /// C:\App\tools\x.exe. It returns true when the process starts and false when the file is
        /// missing. An exception, including one from a root startup folder with no parent, shows a
        /// warning, is logged and returns true.
        /// </summary>
        private bool LaunchSiblingExecutable(string command)
        {
            try
            {
                System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(Application.StartupPath);
                if (System.IO.File.Exists(directoryInfo.Parent.FullName + command))
                {
                    Process.Start(directoryInfo.Parent.FullName + command);
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(TALRETRA.Main.Properties.Resources.SelectedBuildCommandMissing, Routines.GetProductTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Log.Write(Log.Modules.MainForm, Log.LogTypes.Error, "Editor Launch Error", string.Empty, ex);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles a click or key press on a navigation item.
        /// </summary>
        /// <param name="objAreaControl"></param>
        /// <param name="selectedNode"></param>
        void OnNavigationItemClicked(object objAreaControl, System.Windows.Forms.TreeNode selectedNode)
        {
            if(Global.RESTful)
                return;

            // A boxed Keys value is turned back into a key through its name. Delete calls
            // DeleteFolder, and other keys do nothing extra. Tasks are then refreshed for the
            // selected node whether or not a key was handled.
            if(objAreaControl != null && objAreaControl.GetType() == typeof(Keys))
            {
                // Handle key press
                Keys key = (Keys)Enum.Parse(typeof(Keys), objAreaControl.ToString());
                switch (key)
                {
                    case Keys.Delete:
                        DeleteFolder(objAreaControl, null);
                        break;
                }
            }
            System.Windows.Forms.MethodInvoker methodInvoker = null;

            // UpdateTasks runs synchronously on the UI thread through Invoke. A failure is logged
            // rather than thrown back to the navigation bar.
            try
            {
                if (methodInvoker == null)
                {
                    methodInvoker = delegate()
                    {
                        UpdateTasks(selectedNode);
                    };
                }
                this.Invoke(methodInvoker);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.MainForm, Log.LogTypes.Error, "Error while OnItemClicked : ", string.Empty, ex);
            }
        }
        #endregion

        /// <summary>
        /// Maps a node's folder path to a navigation item. It strips the prefix "&lt;application
        /// path&gt;\TaskBot\&lt;product name&gt;\" and tests the next part of the path
        /// case-insensitively. For example, "...\TaskBot\&lt;name&gt;\Reports\Weekly" maps to
        /// Reports. The prefix test itself is case-sensitive. Paths outside the prefix, paths with
        /// no match, and RESTful mode all give Tasks. The node's Tag must not be null.
        /// </summary>
        private TALRETRA.Main.MainForm.NavigationPanel.NavigationItems GetNavigationItemForNode(TreeNode objTreeNode)
        {
            if(Global.RESTful)
                return TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.Tasks;  

            var path = objTreeNode.Tag.ToString();
            var filter = (Routines.GetApplicationPath() + @"\TaskBot\" + Routines.GetProductName(false) + @"\");
            if (path.StartsWith(filter) == true)
            {
                string newPath = path.Substring(filter.Length);
                if (newPath.ToLower().StartsWith("tasks".ToLower()))
                {
                    return TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.Tasks;
                }
                if (newPath.ToLower().StartsWith("Processes".ToLower()))
                {
                    return TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.Processes;
                }
                if (newPath.ToLower().StartsWith("Reports".ToLower()))
                {
                    return TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.Reports;
                }
                // Any remainder beginning with "multi" in any casing maps to MultiTask.
                if (newPath.ToLower().StartsWith("Multi".ToLower()))
                {
                    return TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.MultiTask;
                }
            }

            return TALRETRA.Main.MainForm.NavigationPanel.NavigationItems.Tasks;
        }

        #region ToolBarNavigation

        /// <summary>
        /// Each toolbar click builds a new ToolsControl and calls one handler on it; nothing is
        /// kept between clicks.
        /// </summary>
        private void OnOrchestratorDesignerClick(object sender, EventArgs e)
        {
            ToolsControl objControl = new ToolsControl();
            objControl.HandleOrchestradesigner();
         }

        private void OnWorkflowClick(object sender, EventArgs e)
        {
            ToolsControl objControl = new ToolsControl();
            objControl.HandleWorkflow();
           
        }

        private void OnReportManagerClick(object sender, EventArgs e)
        {
            ToolsControl objControl = new ToolsControl();
            objControl.HandleReportManager();
        }

        #endregion

        /// <summary>
        /// The components container is disposed only when disposing is true and it exists; the base
        /// form is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
