/*
 * Handles the main form's certificate switching, help-file update checks, file-system watchers and
 * the notification panel with its unread-count indicator and cloud sync. A certificate change goes
 * through LoadCertificateType, which refuses while a player window is open, saves the new type and
 * refreshes the shared library, feature flags and menus. Help updates are polled by
 * helpCheckTimer, which reschedules itself from configuration after each check. The notification
 * part needs InitializeNotificationServices before any call that reads notificationService, and
 * InitializeSlideTimer before ShowNotificationPanel, because those methods use the fields these
 * set without checking them.
 */
#pragma warning disable 1591

namespace TALRETRA.Main
{
    #region NameSpaces
    using TALRETRA.CustomControls;
    using TALRETRA.Main.MainForm.NavigationPanel;
    using TALRETRA.Main.MainForm.NavigationPanel.UI;
    using ElveRo.Notification;
    using ElveRo.Notification.UI;
    using Core = ElveRo.Notification.Core;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    #endregion

    public partial class frmMain : AAForm, IMessageFilter
    {

        /// <summary>
        /// Applies the selected certificate type.
        /// </summary>
        private void LoadCertificateType(Automation.Common.Routines.CertificateTypes e)
        {
            /* Check if in Client environment or not */
            if (ClientEnviromentMethods.ClientEnviromentMethodInstance.IsClientEnviroment())
            {
                // The certificate can't be switched in the client environment, so nothing in the
                // method runs there.
                return;
            }

            // Any exception below, from the process checks, configuration writes or process
            // launch, is logged and the switch stops wherever it failed.
            try
            {
                ((AASPNavigationBar)this.navigationBar).UpdateNavigationGroups(e);
                // Only a player process started from this application's folder is found here; one
                // started from another folder is caught by the IsPlayerExeRunning check below.
                Process proc;
                proc = Automation.Common.Routines.GetProcessByName(Application.StartupPath, Properties.Resources.ExeName, false);
                if (proc != null)
                {
                    // A player with no visible main window is treated as left over and killed. A
                    // visible one means the user is working in it, so the switch is refused.
                    if (!Settings.IsWindowVisible(proc.MainWindowHandle))
                    {
                        proc.Kill();
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.CustomerPlayerRunning, Automation.Resources.UiStrings.ProductTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Second guard: a player running from a different install path also blocks the
                // change, since it can't be killed from here.
                ApplicationPathMethods utilities = new ApplicationPathMethods();
                if (utilities.IsPlayerExeRunning())
                {
                    MessageBox.Show(Properties.Resources.PlayerRunningOtherPath, Automation.Resources.UiStrings.ProductTitle,
                                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Set only when the requested type differs from the current one, so picking the
                // active certificate again skips the refresh, feature reload and license utility
                // launch below.
                bool refreshControl = false;
                // The two help menu items' Checked flags hold the current certificate type:
                // license item for Professional, update item for Enterprise and RPAEnterprise.
                // Exactly one of them is set after a switch.
                switch (e)
                {
                    // Professional is applied only if the license menu item isn't already checked.
                    case Automation.Common.Routines.CertificateTypes.Professional:
                        if (!this.helpLicenseMenuItem.Checked)
                        {
                            refreshControl = true;
                            // Saved to user configuration before InitializeSharedCommon so that
                            // GetCertificateType, read there, sees the new value.
                            Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Player,
                             "Certificate", "CertificateType", Automation.Common.Routines.CertificateTypes.Professional.ToString()); //Only First Load
                            this.helpUpdateMenuItem.Checked = false;
                            this.helpLicenseMenuItem.Checked = true;
                            // Re-initialized after the type is saved, so the shared library picks
                            // up the new certificate type.
                            InitializeSharedCommon();
                        }
                        break;
                    // Enterprise and RPAEnterprise share one branch. Both store "Enterprise" in
                    // configuration, so an RPAEnterprise choice is saved as Enterprise.
                    case Automation.Common.Routines.CertificateTypes.Enterprise:
                    case Automation.Common.Routines.CertificateTypes.RPAEnterprise:
                        if (!this.helpUpdateMenuItem.Checked)
                        {
                            refreshControl = true;
                            Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Player,
                                "Certificate", "CertificateType", Automation.Common.Routines.CertificateTypes.Enterprise.ToString()); //Only First Load
                            this.helpUpdateMenuItem.Checked = true;
                            this.helpLicenseMenuItem.Checked = false;
                            InitializeSharedCommon();
                        }
                        break;
                }
                // From here on, steps run only after a real change. The feature flags are reloaded
                // first because ShowPermittedButtons and the CreateExeFeature check read them.
                if (refreshControl)
                {
                    Automation.Common.FeatureAvailibility.Initialize();
                    // The control room process from the application folder is stopped. Its return
                    // value (always an empty string) is ignored.
                    KillProcessByName(Properties.Resources.ControlroomFileName);
                    // This condition lists every case the switch handles, so the call runs after
                    // any change.
                    if ((e == Automation.Common.Routines.CertificateTypes.Enterprise) || (e == Automation.Common.Routines.CertificateTypes.Professional) || (e == Automation.Common.Routines.CertificateTypes.RPAEnterprise))
                        RemoveFeatureRegisteredDlls(e);

                    // Buttons are refreshed from the feature flags reloaded above.
                    ShowPermittedButtons();
                    this.propertiesPanel.TriggerCertificateType = e;
                    // Launches the license utility from the application folder after every
                    // certificate change.
                    Process.Start(Path.Combine(Application.StartupPath, Properties.Resources.LicenseUitlityPath));

                    // The create-exe menu item is hidden when the feature is off, or when the type
                    // is Enterprise on a trial version. An RPAEnterprise trial does not match that
                    // second test, so it keeps the item if the feature is on.
                    if (!Automation.Common.FeatureAvailibility.CreateExeFeature)
                        this.createExeMenuItem.Visible = false;
                    else if ((e == Automation.Common.Routines.CertificateTypes.Enterprise) && Automation.Common.Routines.IsTrialVersion())
                        this.createExeMenuItem.Visible = false;
                    else
                        this.createExeMenuItem.Visible = true;
                }
            }
            catch (Exception e1)
            {
                // The message text is written to the log exactly as it appears here.
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Controls, Automation.Common.Log.LogTypes.Error, "Error on changing cetificate type", string.Empty, e1);
            }
        }
        #region Privates

        /// <summary>
        /// Initializes the shared common library.
        /// </summary>
        private void InitializeSharedCommon()
        {
            // Hands the shared library the license value, version, build number, product type,
            // certificate type and add-on flag. The certificate type is read from configuration at
            // call time, so callers must save the new type first.
            ElveRo.Notification.Core.Shared.Initialize(Properties.Resources.LicenseValue,
                                                                    Automation.Common.Routines.ProductVersion,
                                                                    Automation.Common.Routines.BuildNo,
                                                                     Automation.Common.Routines.GetProductType(),
                                                                     Automation.Common.Routines.GetCertificateType(),
                                                                     Automation.Common.Routines.IsAddonSupported);
        }


        /// <summary>
        /// Event handler called when the standard certificate menu item is selected.
        /// </summary>
        void OnStandardCertificateClick(object e, EventArgs i)
        {
            // The argument true is passed to the license check; when it fails, the OS restriction
            // dialog is shown and Professional is not applied.
            if (!Automation.Common.Routines.IsLicenseFileValid(true))
            {
                frmOSRestrictionDialog osRestrictionDialog = new frmOSRestrictionDialog();
                osRestrictionDialog.ShowDialog();
            }
            else
            {
                // SSO login is prompted before the switch. Invoke on the form's own thread runs
                // LoadCertificateType synchronously, so the switch finishes before this handler
                // returns.
                PromptSsoLogin();
                this.Invoke(new Action<Automation.Common.Routines.CertificateTypes>(LoadCertificateType),
                            new Object[] { (Automation.Common.Routines.CertificateTypes.Professional) });
            }
        }


        /// <summary>
        /// Event handler called when the trial certificate menu item is selected.
        /// </summary>
        void OnTrialCertificateClick(object e, EventArgs i)
        {
            // The trial path skips the license-file check and always requests Enterprise.
            PromptSsoLogin();
            this.Invoke(new Action<Automation.Common.Routines.CertificateTypes>(LoadCertificateType),
                        new Object[] { (Automation.Common.Routines.CertificateTypes.Enterprise) });
        }

        /// <summary>
        /// Kills the process with the given name started from the application folder.
        /// </summary>
        private string KillProcessByName(string RegExe)
        {
            // Only the first process with this name started from the application folder is killed.
            // A failure to find or kill it is logged, not thrown.
            try
            {
                Process proc;
                proc = Automation.Common.Routines.GetProcessByName(Application.StartupPath, RegExe, false);
                if (proc != null)
                {
                    proc.Kill();
                }
            }
            catch (Exception e)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.DataAccess, Automation.Common.Log.LogTypes.Error, "RefreshRegDll", "", e);
            }
            // Always returns an empty string, whether or not a process was found or killed.
            return string.Empty;
        }



        private void RemoveFeatureRegisteredDlls(Automation.Common.Routines.CertificateTypes e)
        {
        }

        /// <summary>
        /// Runs only when the show-intro argument is present; any exception is swallowed so startup
        /// continues.
        /// </summary>
        private void HideWindowIfPlayerRunning()
        {
            try
            {
                if (HasShowIntroArgument())
                {
                    if (this.Visible)
                    {
                        this.Hide();
                    }

                    // Pumps pending window messages so the hide is processed before the web
                    // recorder session starts.
                    Application.DoEvents();

                    StartWebRecorderSession();
                }
            }
            catch { }
        }

        /// <summary>
        /// Stops both data analytics processes if they are running from the application folder. Any
        /// exception, for example a process that already exited, is ignored.
        /// </summary>
        private void KillStaleProcesses()
        {
            try
            {
                Process proc = Automation.Common.Routines.GetProcessByName(Application.StartupPath, Automation.Common.Constants.Assembles.DataAnalytics, false);
                if (proc != null)
                {
                    proc.Kill();
                }
                proc = Automation.Common.Routines.GetProcessByName(Application.StartupPath, Automation.Common.Constants.Assembles.DataAnalyticsUI, false);
                if (proc != null)
                {
                    proc.Kill();
                }
            }
            catch { }
        }

        /// <summary>
        /// The timer is disabled while the check runs, since a modal dialog inside
        /// CheckForHelpUpdate would otherwise let further ticks fire during the check.
        /// </summary>
        private void OnHelpCheckTimerTick(object sender, EventArgs e)
        {
            helpCheckTimer.Enabled = false;
            CheckForHelpUpdate(false);
            helpCheckTimer.Enabled = true;
            try
            {
                // Interval in minutes from configuration. 1440 maps to 86,400,000 ms (one day),
                // and 30 would give 30 × 60 × 1000 = 1,800,000 ms. A value that won't parse or
                // doesn't fit in Int16 falls to the catch and the one-day interval.
                int timeGap = Convert.ToInt16(Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Player,
                                    Automation.Common.Constants.Sections.UpdateChecker, Automation.Common.Constants.Keys.UpdateCheckerTimer, Automation.Common.Constants.DefaultValues.UpdateCheckTime));
                if (timeGap == 1440)
                    helpCheckTimer.Interval = 24 * 60 * 60 * 1000;
                else
                    helpCheckTimer.Interval = timeGap * 60 * 1000;
            }
            catch
            {
                helpCheckTimer.Interval = 24 * 60 * 60 * 1000;
            }
        }

        /// <summary>
        /// manualCheck is true for a user-requested check: it shows "already latest" messages and
        /// ignores the DontBugMeAgain setting. The automatic timer path passes false.
        /// </summary>
        private void CheckForHelpUpdate(bool manualCheck)
        {
            // Unlike LoadCertificateType, this check runs only in the client environment.
            if (!ClientEnviromentMethods.ClientEnviromentMethodInstance.IsClientEnviroment())
                return;
            try
            {
                // Skipped while the form is hidden, so no dialog comes up over an invisible
                // window.
                if (!this.Visible)
                {
                    return;
                }
                // If the help descriptor can't be read, the check ends silently, even for a manual
                // check.
                ReadHelpFileXML Ob_ReadHelpFileXML = new ReadHelpFileXML();
                if (!Ob_ReadHelpFileXML.ReadHelpFile())
                {
                    return;
                }
                if (!Ob_ReadHelpFileXML.IsUpdateAvailable())
                {
                    if (manualCheck)
                    {
                        string version = Automation.Common.Configuration.ProductConfiguration.GetValue(
                                                    Automation.Common.Configuration.ProductComponents.Player,
                                                    "Client", "Version", "0");

                        MessageBox.Show(Properties.Resources.LatestClient + version + Properties.Resources.Check,
                            Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                    return;
                }

                // Versions are compared as doubles, e.g. installed "2.4" against latest "2.5"
                // gives 2.4 < 2.5 and offers the update. A missing installed version defaults to
                // 1.0.
                double versionInstalled = Convert.ToDouble(Automation.Common.Configuration.ProductConfiguration.GetValue(
                                                        Automation.Common.Configuration.ProductComponents.Player,
                                                        "Client", "Version", "1.0"));
                string latestVersion = Ob_ReadHelpFileXML.GetLastUpdatedVersion();

                if (!manualCheck)
                {
                    // DontBugMeAgain holds the version the user last declined. For example, if 2.5
                    // was declined, automatic checks stay quiet until a version other than 2.5
                    // appears.
                    double verionDontDisplay = Convert.ToDouble(Automation.Common.Configuration.ProductConfiguration.GetValue(
                                                        Automation.Common.Configuration.ProductComponents.Player,
                                                        "Client", "DontBugMeAgain", "0"));
                    if (Convert.ToDouble(latestVersion) == verionDontDisplay)
                    {
                        return;
                    }
                }

                // When installed is newer than latest, neither branch matches and the method ends
                // without a message.
                if (versionInstalled < Convert.ToDouble(latestVersion))
                {
                    frmHelpDialogue ob_frmHelpDialogue = new frmHelpDialogue(Ob_ReadHelpFileXML.GetLastUpdatedVersion());
                    DialogResult result = ob_frmHelpDialogue.ShowDialog(this);
                    if (result == DialogResult.Yes)
                    {
                        // The current help file is moved to a backup name first, so a failed
                        // download can restore it.
                        string helpFileName = Path.Combine(Application.StartupPath, Properties.Resources.HelpFileName);
                        string backupFileName = Path.Combine(Application.StartupPath, Properties.Resources.HelpBackupFileName);
                        if (File.Exists(helpFileName))
                        {
                            File.Move(helpFileName, backupFileName);
                        }
                        string downloadedHelpFileName = Path.Combine(Application.StartupPath, string.Format(Properties.Resources.HelpDowloadFileName, latestVersion));
                        // On success, any existing help file is deleted and the downloaded file is
                        // renamed into its place. The declined-version marker is then reset to "0"
                        // and the installed version set to the latest.
                        if (Ob_ReadHelpFileXML.DownloadHelpFile(latestVersion))
                        {
                            if (File.Exists(downloadedHelpFileName))
                            {
                                if (File.Exists(Path.Combine(Application.StartupPath, Properties.Resources.HelpFileName)))
                                {
                                    File.Delete(Path.Combine(Application.StartupPath, Properties.Resources.HelpFileName));
                                }

                                File.Move(downloadedHelpFileName, Path.Combine(Application.StartupPath, Properties.Resources.HelpFileName));
                            }
                            MessageBox.Show(Properties.Resources.HelpDownloadSuccess, Automation.Resources.UiStrings.ProductTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Player,
                                                                                            "Client", "DontBugMeAgain", "0");
                            Automation.Common.Configuration.ProductConfiguration.SetValue(
                                                                        Automation.Common.Configuration.ProductComponents.Player,
                                                                        "Client", "Version", latestVersion);
                        }
                        else
                        {
                            // On failure, the backup is moved back to the help file name and any
                            // partial download is removed.
                            MessageBox.Show(Properties.Resources.HelpDownloadFailure, Automation.Resources.UiStrings.ProductTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            if (File.Exists(backupFileName))
                            {
                                File.Move(backupFileName, helpFileName);
                            }
                            if (File.Exists(downloadedHelpFileName))
                            {
                                File.Delete(downloadedHelpFileName);
                            }
                        }

                        // Final cleanup for both outcomes: any remaining download or backup file
                        // is deleted.
                        if (File.Exists(downloadedHelpFileName))
                        {
                            File.Delete(downloadedHelpFileName);
                        }
                        if (File.Exists(backupFileName))
                        {
                            File.Delete(backupFileName);
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                        // Declining records the latest version as DontBugMeAgain, which silences
                        // automatic checks for that version only.
                        MessageBox.Show(Properties.Resources.HelpDownloadCancel, Automation.Resources.UiStrings.ProductTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Player,
                                                                                        "Client", "DontBugMeAgain", latestVersion);
                    }
                }
                else if (versionInstalled == Convert.ToDouble(latestVersion))
                {
                    if (manualCheck)
                    {
                        MessageBox.Show(Properties.Resources.LatestHelp + latestVersion + Properties.Resources.Check,
                            Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                    return;
                }

            }
            catch (Exception)
            {
                // Any exception during parsing, download or file moves ends up here and shows one
                // generic message, even on the automatic timer path.
                MessageBox.Show(Properties.Resources.HelpVersionCheck + Automation.Common.Routines.GetProductTitle() + Properties.Resources.Portal,
                    Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Only prunes old notifications through the service. If notificationService hasn't been
        /// created yet, the resulting exception is logged.
        /// </summary>
        private void CreateNotificationDB()
        {
            try
            {
                notificationService.DeleteOldNotification();
            }
            catch (Exception E)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Controls, Automation.Common.Log.LogTypes.Error, Properties.Resources.DataAccessError, string.Empty, E);
            }
        }

        /// <summary>
        /// The bell has three states: red with the count label when unread items exist, a message
        /// icon when only read items exist, and a grey bell with the default cursor when there are
        /// none.
        /// </summary>
        private void RefreshNotificationIndicator()
        {
            if (Automation.Common.FeatureAvailibility.ShowNotificationPanel)
            {
                try
                {
                    int count = this.notificationService.GetUnReadNotificationCount();
                    // Counts above 99 show a fixed resource text instead of the number, e.g. 150
                    // does not print "150". The label is set even when the count is 0, but it is
                    // hidden in that case.
                    if (count > 99)
                        emptyStateLabel.Text = Properties.Resources.NotificationText;
                    else
                        emptyStateLabel.Text = count.ToString();

                    logoPictureBox.Cursor = Cursors.Hand;
                    if (count > 0)
                    {
                        this.logoPictureBox.Image = Automation.Common.Routines.GetImage(Properties.Resources.NotificationBellRedIcon);
                        emptyStateLabel.Visible = true;
                    }
                    else
                    {
                        if (this.notificationService.GetNotificationsByProduct().Count > 0)
                            this.logoPictureBox.Image = Automation.Common.Routines.GetImage(Properties.Resources.NotificationMessageIcon);
                        else
                        {
                            this.logoPictureBox.Image = Automation.Common.Routines.GetImage(Properties.Resources.NotificationBellGreyIcon);
                            logoPictureBox.Cursor = Cursors.Default;
                        }
                        emptyStateLabel.Visible = false;
                    }
                }
                catch (Exception e)
                {
                    Automation.Common.Log.Write(Automation.Common.Log.Modules.Controls, Automation.Common.Log.LogTypes.Error, Automation.Common.Constants.ExceptionMessages.ErrorDisplayingNotificationUI, string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Triggers Filewatcher events
        /// </summary>
        private void SetUpFileWatchers()
        {
            // No watchers are created unless the file monitor feature is on. The notification
            // watcher also depends on notifications being enabled.
            if (Automation.Common.FeatureAvailibility.EnableFileMonitor)
            {
                // Watches the product subfolder of the application path, including all
                // subdirectories.
                appFolderWatcher = new FileSystemWatcher();
                appFolderWatcher.Path = Path.Combine(Automation.Common.Routines.GetApplicationPath(), Automation.Common.Routines.GetProductName(false));
                appFolderWatcher.IncludeSubdirectories = true;
                // SynchronizingObject set to the form makes the watcher raise its events on the UI
                // thread, so handlers can touch controls directly.
                appFolderWatcher.SynchronizingObject = this;

                // Watch Change(create or delete or rename or changed) of file/folder


                appFolderWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName
               | NotifyFilters.LastWrite;

                appFolderWatcher.Changed += new FileSystemEventHandler(OnTaskFileUpdated);
                // Both Created handlers run, in the order they were added: the create handler
                // first, then the update handler.
                appFolderWatcher.Created += new FileSystemEventHandler(OnTaskFileCreated);
                // inotify raises no Changed for the folder that a file or folder appears in (Windows does): read it again
                appFolderWatcher.Created += new FileSystemEventHandler(OnTaskFileUpdated);
                appFolderWatcher.Deleted += new FileSystemEventHandler(OnTaskFileDeleted);
                appFolderWatcher.Renamed += new RenamedEventHandler(OnFileRenamed);
                // Begin watching.
                appFolderWatcher.EnableRaisingEvents = true;

                // A second watcher on the application folder itself reports only changes to .lic
                // files and has no create, delete or rename handlers.
                packageWatcher = new FileSystemWatcher();

                // Watch License Files
                packageWatcher.Path = Automation.Common.Routines.GetApplicationPath();


                packageWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName
                    | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
                packageWatcher.Filter = "*.lic";

                packageWatcher.Changed += new FileSystemEventHandler(LicenseFileSystemChanged);

                // Begin watching.
                packageWatcher.EnableRaisingEvents = true;

                if (AreNotificationsEnabled())
                {
                    SetUpNotificationFileWatcher();
                }
            }
        }

        /// <summary>
        /// Watches only the file named by NotificationFileName in the application folder, handling
        /// Changed events. No SynchronizingObject is set, so OnTaskFolderChanged is raised on a
        /// thread-pool thread.
        /// </summary>
        private void SetUpNotificationFileWatcher()
        {
            notificationFileWatcher = new FileSystemWatcher();

            notificationFileWatcher.Path = Automation.Common.Routines.GetApplicationPath();
            notificationFileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName
                        | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
            notificationFileWatcher.Filter = Properties.Resources.NotificationFileName;
            notificationFileWatcher.Changed += new FileSystemEventHandler(OnTaskFolderChanged);

            // Begin watching.
            notificationFileWatcher.EnableRaisingEvents = true;

        }

        private void InitializeNotificationServices()
        {
            try
            {
                // Paths are built by plain string concatenation, so the application path or the
                // constant must supply the separator. Both services get the same product type
                // mapped from the current product type name.
                notificationService = new NotificationService(Automation.Common.Routines.GetApplicationPath() +
                    Core.Constants.NotificationSQLiteDBFile, NotificationServiceUtil.GetProductType(Automation.Common.Routines.GetProductType().ToString()));
                externalNotificationClient = new ExternalNotificationClientService(Automation.Common.Routines.GetApplicationPath() + Constants.EnterpriseCloudNotificationURL,
                                                                        NotificationServiceUtil.GetProductType(Automation.Common.Routines.GetProductType().ToString()));

                // One sync runs at once on its own thread, and the daily timer repeats it. If
                // either constructor throws, neither starts and the error is logged.
                StartExternalNotificationThread();
                StartDailyNotificationTimer();
            }
            catch (Exception e)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Controls, Automation.Common.Log.LogTypes.Error, Properties.Resources.DataAccessError, string.Empty, e);
            }
        }

        /// <summary>
        /// The panel starts off-screen to the right (Left = form width + panel width). Its height
        /// is the sum of the button, header, menu and status strip heights.
        /// </summary>
        private void InitializeNotificationPanel()
        {
            if (Automation.Common.FeatureAvailibility.ShowNotificationPanel)
            {
                notificationControl = new ElveRo.Notification.UI.NotificationControl();
                notificationControl.Dock = DockStyle.Fill;
                notificationPanel.Left = this.Width + notificationPanel.Width;
                notificationPanel.Top = 0;
                notificationPanel.Height = buttonPanel.Height + headerPanel.Height + mainMenu.Height + statusStrip.Height;
                notificationPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                notificationPanel.Width = notificationControl.Width;
                // The control's closing event is wired to hide the panel, which is only shown if
                // notifications are enabled.
                notificationControl.OnNotificationClosing += new ElveRo.Notification.UI.NotificationControl.OnNotificationClosingHandler(OnNotificationClosing);
                notificationPanel.Visible = AreNotificationsEnabled();
            }
        }


        /// <summary>
        /// 86,400,000 ms is 24 hours, so the cloud sync repeats once a day for as long as the form
        /// runs. The timer is kept only in this local variable, reachable through its Tick handler.
        /// </summary>
        private void StartDailyNotificationTimer()
        {
            System.Windows.Forms.Timer cloudNotificationTimer = new System.Windows.Forms.Timer();
            cloudNotificationTimer.Interval = 86400000;
            cloudNotificationTimer.Tick += new EventHandler(OnDailyNotificationTimerTick);
            cloudNotificationTimer.Start();
        }

        private void OnDailyNotificationTimerTick(object sender, EventArgs e)
        {
            StartExternalNotificationThread();
        }

        /// <summary>
        /// Each call starts a new thread for the cloud sync, so the network call doesn't block the
        /// UI.
        /// </summary>
        private void StartExternalNotificationThread()
        {
            Thread newThread = null;
            newThread = new Thread(UpdateCloudNotification);
            newThread.Start();
        }

        /// <summary>
        /// The last sync time defaults to now when none is stored.
        /// </summary>
        private void UpdateCloudNotification()
        {
            try
            {
                DateTime lastSyncTime = Convert.ToDateTime(Automation.Common.Configuration.ProductConfiguration.GetValue(
                                                                                            Automation.Common.Configuration.ProductComponents.Player,
                                                                                            "Notification",
                                                                                            Automation.Common.Constants.Keys.LastNotificationSyncTime,
                                                                                            NotificationServiceUtil.GetDateTime().ToString()));

                // The time is captured before the fetch and saved only if the fetch reports
                // success. The next sync then starts from the beginning of this one, and a failed
                // sync keeps the old start point.
                DateTime currentDateTime = NotificationServiceUtil.GetDateTime();
                if (externalNotificationClient.NotifyExternalNotifications(lastSyncTime))
                {
                    Automation.Common.Configuration.ProductConfiguration.SetValue(
                        Automation.Common.Configuration.ProductComponents.Player,
                        "Notification",
                        Automation.Common.Constants.Keys.LastNotificationSyncTime,
                        currentDateTime.ToString());
                }
            }
            catch (Exception e)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Controls, Automation.Common.Log.LogTypes.Error, "SyncNotificationRepository Failed.", string.Empty, e);
            }
        }

        /// <summary>
        /// Must run before ShowNotificationPanel, which enables this timer. The 1 ms interval asks
        /// for a tick as often as the Windows Forms timer allows.
        /// </summary>
        private void InitializeSlideTimer()
        {
            panelSlideTimer = new System.Windows.Forms.Timer();
            panelSlideTimer.Interval = 1;
            panelSlideTimer.Tick += new EventHandler(OnSlideTimerTick);
        }

        /// <summary>
        /// panelSlideStep sets the direction: negative slides the panel in from the right, positive
        /// slides it out. Each tick moves it by the step until an end point is reached, then stops
        /// the timer.
        /// </summary>
        private void OnSlideTimerTick(object sender, EventArgs e)
        {
            if (Automation.Common.FeatureAvailibility.ShowNotificationPanel)
            {
                int left = notificationPanel.Left + panelSlideStep;
                if (left > (this.Width - notificationPanel.Width))
                {
                    // When sliding out (positive step), the panel is clamped to the form's right
                    // edge and the timer stops once it passes it.
                    if (panelSlideStep > 0 && left > (this.Width))
                    {
                        left = this.Width;
                        panelSlideTimer.Enabled = false;
                    }
                }
                else
                {
                    // When sliding in, the panel stops 12 px inside the final position. For
                    // example, with width 1000 and panel 300 starting at 1300, it steps by 15 to
                    // 700, then on the next tick snaps to 688 and stops.
                    if (notificationPanel.Left <= (this.Width - notificationPanel.Width) && panelSlideStep < 0)
                    {
                        left = this.Width - notificationPanel.Width - 12;
                        panelSlideTimer.Enabled = false;
                    }
                }
                notificationPanel.Left = left;
            }
        }

        /// <summary>
        /// The panel is always reset off-screen first, so every show replays the slide-in from the
        /// right.
        /// </summary>
        private void ShowNotificationPanel()
        {
            notificationPanel.Left = this.Width + notificationPanel.Width;
            notificationPanel.Visible = true;
            panelSlideStep = -15;
            panelSlideTimer.Enabled = true;
            notificationPanel.Focus();
        }

        /// <summary>
        /// Hiding is immediate, with no slide-out; the positive-step path in OnSlideTimerTick is
        /// not used here.
        /// </summary>
        private void HideNotificationPanel()
        {
            notificationPanel.Visible = false;
        }

        /// <summary>
        /// Raised by the notification control when the user closes it; the panel is simply hidden.
        /// </summary>
        private void OnNotificationClosing()
        {
            HideNotificationPanel();
        }
        #endregion
    }
}
