/*
 * Handles startup and menu commands for the main form. OnFormLoad calls InitializeMainForm, which
 * loads settings, notification services, layout and toolbar state, and subscribes to server
 * client-status changes. It then sets the hint label from the stored time-saved value, tells the
 * splash screen to close, and either queues RunPostShownSetup or hides the form. Menu and toolbar
 * handlers route to recording, the editor, the BAPI manager, sign-out and the options dialog,
 * sharing currentRecording, the hotkey registrations, taskListView and Global flags such as
 * ReLogin. ApplyShortcutKeys rebuilds menu shortcuts from the certificate type and the configured
 * start hotkey.
 */
namespace TALRETRA.Main
{
	using TALRETRA.CustomControls;
using TALRETRA.Recorder.Standard;
using TALRETRA.Main.ServerCommunication;
using Automation.Common;
	using Automation.Util.Configuration;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

    public partial class frmMain : AAForm, IMessageFilter
    {
        #region Methods

        /// <summary>
        /// Runs the startup sequence inside one try block, so the first exception skips every later
        /// step, including the license-menu setup, and is shown in a message box instead of being
        /// thrown. LoadButtonImages runs before the try, so its exceptions reach OnFormLoad, which
        /// logs them.
        /// </summary>
        private void InitializeMainForm()
        {
            LoadButtonImages();

            try
            {
                CreateSettingsFileIfMissing();
                UpdateCumulusIntegrationFlag();
                UpdateChatAndImage();
                // Invoke runs the delegate on the form's UI thread and waits for it, so the task
                // list columns are loaded before the slide timer and notification panel are set
                // up.
                this.Invoke(new MethodInvoker(LoadTaskListColumns));
                InitializeSlideTimer();
                InitializeNotificationPanel();

                // Notification services start only when external or internal notifications are
                // enabled; the same check later decides whether the notification database is
                // created.
                if (AreNotificationsEnabled())
                {
                    InitializeNotificationServices();
                }

                LoadProductExtensions();
                this.Invoke(new MethodInvoker(ApplyLayoutSettings));
                this.Invoke(new MethodInvoker(UpdateToolbarState));

                // ShowPermittedButtons runs again whenever the server reports a change in client
                // status. The handler is added on every call, so calling InitializeMainForm twice
                // would attach it twice.
                Global.svrCommunication.ClientStatus += new ServerCommunicationMethods.delClientOnline(ShowPermittedButtons);

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(Properties.Resources.H_POINT))
                {
                    new System.Windows.Forms.Cursor(ms);
                }

                backButton.Cursor = System.Windows.Forms.Cursors.Hand;
                forwardButton.Cursor = System.Windows.Forms.Cursors.Hand;
                copyButton.Cursor = System.Windows.Forms.Cursors.Hand;
                backImageButton.Cursor = System.Windows.Forms.Cursors.Hand;

                UpdateMenuTexts();

                // An empty stored value shows "$0". Any other value gets a prefix: a stored "5
                // hours" is shown as "Total time saved: 5 hours".
                Automation.Common.ROI.ROILogClass objROI = new Automation.Common.ROI.ROILogClass();
                string currentInfo = objROI.GetROIValueFromSettings();

                if (currentInfo == string.Empty)
                {
                    this.hintLabel.Text = "$0";
                }
                else
                {
                    this.hintLabel.Text = "Total time saved: " + currentInfo;
                }

                // Setting the close flag and then pumping messages, with a short sleep in between,
                // lets queued paint and close messages run before the form is made opaque. Opacity
                // values above 1.0 are clamped, so 100 gives a fully opaque form.
                Global.CloseSplashScreen = true;
                Application.DoEvents();
                Application.DoEvents();
                Application.DoEvents();

                Thread.Sleep(10);
                Application.DoEvents();
                Application.DoEvents();
                Application.DoEvents();
                this.Opacity = 100d;

                // BeginInvoke queues RunPostShownSetup behind the current message, so it runs only
                // after the load handler has returned. When no startup is pending, the form stays
                // hidden.
                if (IsStartupPending)
                {
                    this.BeginInvoke(new MethodInvoker(this.RunPostShownSetup));
                }
                else
                {
                    this.Hide();
                }

                Routines.ProductTypes productType = Routines.GetProductType();
                Routines.CertificateTypes ltype = Routines.GetCertificateType();
                propertiesPanel.TriggerCertificateType = ltype;
                // The menu item shows "Trial" for a trial version and empty text otherwise.
                createExeMenuItem.Text = Routines.IsTrialVersion() ? "Trial" : string.Empty;

                // Only the AAPLUS product runs the permission check and the help-menu setup. In a
                // trial, Development_Deployment and Deployment_Only check the update item, both
                // development-only types check the license item, and any other certificate type
                // leaves both check marks as they were.
                if (productType == Routines.ProductTypes.AAPLUS)
                {
                    PermissionsCheck(ltype);

                    if (Routines.IsTrialVersion())
                    {
                        this.helpSupportMenuItem.Visible = true;
                        if (ltype == Routines.CertificateTypes.Development_Deployment)
                        {
                            this.helpUpdateMenuItem.Checked = true;
                            this.helpLicenseMenuItem.Checked = false;
                        }
                        else if ((ltype == Routines.CertificateTypes.Development_Only) ||
                                  (ltype == Routines.CertificateTypes.Development_Only_DevelopmentOnly))
                        {
                            this.helpUpdateMenuItem.Checked = false;
                            this.helpLicenseMenuItem.Checked = true;
                        }
                        else if (ltype == Routines.CertificateTypes.Deployment_Only)
                        {
                            this.helpUpdateMenuItem.Checked = true;
                            this.helpLicenseMenuItem.Checked = false;
                        }
                    }
                    else
                    {
                        this.helpSupportMenuItem.Visible = false;
                    }
                }

                if (productType != Routines.ProductTypes.MasterBOT
                    && productType != Routines.ProductTypes.BUILDDERNET)
                {
                    btnExploreDataPanel.Visible = false;
                }
                else
                {
                    btnExploreDataPanel.Visible = false;
                }

                // Runs after the license setup so the window can be hidden again if a player is
                // running. The separator panel and notification indicator then follow the same
                // notification flags.
                HideWindowIfPlayerRunning();
                UpdateNotificationsVisibility();

                if (AreNotificationsEnabled())
                {
                    CreateNotificationDB();
                    RefreshNotificationIndicator();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Automation.Resources.UiStrings.ProductTitle + "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the theme menu item only when chat is enabled and loads the banner image by file
        /// name.
        /// </summary>
        private void UpdateChatAndImage()
        {
            themeMenuItem.Visible = FeatureAvailability.IsChatEnabled();
            bannerPictureBox.Image = Routines.GetImage("post.png");
        }

        /// <summary>
        /// True when either external or internal notifications are enabled.
        /// </summary>
        private bool AreNotificationsEnabled()
        {
            return FeatureAvailability.IsExternalNotificationsEnabled
                                       || FeatureAvailability.IsInternalNotificationsEnabled;
        }

        private void UpdateNotificationsVisibility()
        {
            separatorPanel.Visible = AreNotificationsEnabled();
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            HideNotificationPanel();
        }

        /// <summary>
        /// Load handler. InitializeMainForm reports its own errors in a message box, so this catch
        /// only logs what escapes it. The Unicode flag is copied after initialization, and the
        /// new-task dialog opens only when isLayoutLocked is set.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                InitializeMainForm();

                CustomControlCommon.TURN_ON_UNICODE_SUPPORT = Routines.IsUnicode;

                if (isLayoutLocked)
                {
                    ShowNewTaskDialog();
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Main, Automation.Common.Log.LogTypes.Error, "", string.Empty, ex);
            }
        }

        /// <summary>
        /// Returns true only when the first argument after the executable path, lowercased, equals
        /// Constants.INTERNATIONAL_SEARCH. Only the argument is lowercased, so the constant must
        /// itself be lowercase to match. Any exception is swallowed and gives false.
        /// </summary>
        private bool HasShowIntroArgument()
        {
            try
            {
                string[] args = Environment.GetCommandLineArgs();
                if (args != null && args.Length >= 2 && args[1].ToLower() == Constants.INTERNATIONAL_SEARCH)
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Runs once the form is shown. In silent install mode it first opens the options dialog
        /// modally on the "Editor" page and then refreshes the permitted buttons.
        /// </summary>
        private void RunPostShownSetup()
        {
            if (ApplicationSetup.ApplicationInstaller.IsSilentMode)
            {
                frmOptions Options = new frmOptions();
                Options.OptionSetectedfrmPropertyBtn = "Editor";
                Options.ShowDialog();
                ShowPermittedButtons();
            }

            // Selects, scrolls to and focuses the first task only when the list has items. Errors
            // here are logged so the intro check below still runs.
            if ((this.taskListView.Items.Count) > 0)
            {
                try
                {
                    this.taskListView.SelectedIndices.Add(0);
                    this.taskListView.EnsureVisible(0);
                    this.taskListView.Focus();
                }
                catch ( Exception ex )
                {
                    Automation.Common.Log.Write(Automation.Common.Log.Modules.Main, Automation.Common.Log.LogTypes.Error, "", string.Empty, ex);
                }
            }

            // The time-saved settings dialog opens only when all three hold: the intro argument is
            // absent, ShowIntro is enabled in configuration, and this is an upgrade install.
            // Clearing IsUpgradeInstall afterwards stops it from opening again in this process.
            if (!HasShowIntroArgument()
                && Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.PACKAGE, _PACKAGECHECK, AAOptionEnums.ShowIntro.ToString(), CONFIG_ENABLED).Equals(CONFIG_ENABLED)
                && ApplicationSetup.ApplicationInstaller.IsUpgradeInstall)
            {
                ReportLauncher.ReportRunner.LaunchRoiSetting(this.Handle);
                ApplicationSetup.ApplicationInstaller.IsUpgradeInstall = false;

                Automation.Common.ROI.ROILogClass objROI = new Automation.Common.ROI.ROILogClass();
                // Reads the value again after the dialog so the label shows whatever is stored
                // now, using the same "$0" rule as startup.
                string currentInfo = objROI.GetROIValueFromSettings();

                if (currentInfo == string.Empty)
                {
                    this.hintLabel.Text = "$0";
                }
                else
                {
                    this.hintLabel.Text = "Total time saved: " + currentInfo;
                }
            }
        }

        /// <summary>
        /// For MasterBOT and BUILDDERNET it does nothing when client info exists and create
        /// permission is denied; when ClientInfo is null, it goes ahead. A task path takes
        /// precedence over the three flags.
        /// </summary>
        private void RunStartupAction(string taskFilePath, bool newTask, bool recordTask, bool isWebRecording)
        {
            if (Routines.GetProductType() == Routines.ProductTypes.MasterBOT || Routines.GetProductType() == Routines.ProductTypes.BUILDDERNET)
            {
                if (Global.ClientInfo != null && !Global.ClientInfo.PermissionsGranted.IsCreatePermitted)
                {
                    return;
                }
            }

            if (!string.IsNullOrEmpty(taskFilePath))
            {
                if (File.Exists(taskFilePath))
                {
                    Global.OpenEditor(taskFilePath);
                    return;
                }
                else
                {
                    // A missing file gets an error message, and its relative path is removed from
                    // the fixed list stored under MAXMIZE_COUNT_KEY, so the entry does not come
                    // back.
                    MessageBox.Show("Unable to find the task file " + taskFilePath, Automation.Resources.UiStrings.ProductTitle + "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Automation.Common.Configuration.UserConfiguration.DeleteEntryInFixedList(Automation.Common.Configuration.ProductComponents.APPLICATION, Constants.MAXMIZE_COUNT_KEY, Routines.ConvertToRelativePath(taskFilePath));
                    return;
                }
            }

            // The flags are checked in order, so only the first true one acts: newTask opens an
            // empty editor before recordTask or isWebRecording is considered.
            if (newTask)
            {
                Global.OpenEditor(string.Empty);
            }
            else if (recordTask)
            {
                StartRecording();
            }
            else if (isWebRecording)
            {
                // The web recorder gets this form before the form hides, so it can reach the main
                // window after recording.
                WebRecorder.WebRecorder.ObjMainForm = this;
                this.Hide();
                WebRecorder.WebRecorder.StartWebRecorder();
            }
        }

        /// <summary>
        /// Does nothing while CurrentPath is empty. An existing filepath opens Explorer with that
        /// file selected. Anything else, including the default empty argument, starts CurrentPath
        /// by its full path instead. Errors are logged, not shown.
        /// </summary>
        public void LocateOnDiskInEditor(string filepath = "")
        {
            try
            {
                if (CurrentPath.Length > 0)
                {
                    if (File.Exists(filepath))
                    {
                        string argument = String.Format("/select, \"{0}\"", filepath);
                        var _pinfo = new ProcessStartInfo();
                        _pinfo.FileName = "explorer.exe";
                        _pinfo.Arguments = argument;
                        Process.Start(_pinfo);
                    }
                    else
                    {
                        var f = new FileInfo(CurrentPath);
                        System.Diagnostics.Process.Start(f.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Main, Automation.Common.Log.LogTypes.Error, "", string.Empty, ex);
            }
        }

        /// <summary>
        /// Opens the rename dialog with the selected task's label. On OK, if a row is still
        /// selected, it copies that row's label, read after the dialog closes, into the properties
        /// panel's path. The cursor is reset in finally on every path.
        /// </summary>
        public void RenameSelectedItemInEditor()
        {
            try
            {
                if (taskListView.SelectedIndices[0] >= 0 && TaskFiles[0] != null)
                {
                    using (frmRenameTask childForm = new frmRenameTask(TaskFiles[taskListView.SelectedIndices[0]].GetLabel()))
                    {
                        childForm.ShowDialog();

                        if (childForm.DialogResult.Equals(DialogResult.OK) && taskListView.SelectedIndices.Count > 0)
                        {
                            propertiesPanel._taskFilePath = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Main, Automation.Common.Log.LogTypes.Error, "", string.Empty, ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void OnRecordMenuClick(object sender, EventArgs e)
        {
            StartRecording();
        }

        /// <summary>
        /// Does nothing unless the recorder reports that recording can start. It then swaps the
        /// start hotkey for the stop hotkey, hides the main form and shows a topmost recording
        /// window. When that window raises its stop event, the stop hotkey is unregistered. The
        /// window's handle is passed to the recorder for both handle arguments.
        /// </summary>
        private void StartRecording()
        {
            var recorder = new StandardRecorder();
            if (!recorder.IsRecordingStart())
            {
                return;
            }

            UnregisterStartRecordingHotkey();
            RegisterHotkeyForStopRecording();
            this.Hide();
            this.currentRecording = new Recording(recorder, this);
            currentRecording.delStopRecording += UnregisterStopRecordingHotkey;
            currentRecording.Show();
            currentRecording.TopMost = true;
            recorder.StartRecording(currentRecording.Handle, currentRecording.Handle);
        }

        private void OnOpenEditorClick(object sender, EventArgs e)
        {
            Global.OpenEditor(string.Empty);
        }

        /// <summary>
        /// Stops with a message when the plug-in is not installed. Otherwise it copies the manager
        /// executable from the startup folder into the application path if it is not already there.
        /// </summary>
        private void OnSapPluginClick(object sender, EventArgs e)
        {
            if (!Routines.IsSAPPlugInInstalled())
            {
                MessageBox.Show("SAP Plugins are not installed", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string file = Routines.GetApplicationPath() + "SAPBAPIManager.exe";
            try
            {
                if (!File.Exists(file))
                {
                    File.Copy(Application.StartupPath + "\\SAPBAPIManager.exe", file);
                }
                //check if tempfile exists
                string msgFile = Path.GetTempPath() + "sapmsg04.tmp";
                // If the temporary message file is in use, an existing manager window with that
                // title is brought to the front instead of opening a second one. FindWindow
                // returns zero when no window matches, and then nothing happens.
                if (Automation.Util.CommonMethods.FileInUse(msgFile))
                {
                    IntPtr happ = (IntPtr)MessageHelper.FindWindow(null, "SAP BAPI Manager version");
                    if (happ != IntPtr.Zero)
                    {
                        MessageHelper.SetForegroundWindow((int)happ);
                    }
                }
                else
                {
                    ShowBapiManager();
                }
            }
            catch (System.UnauthorizedAccessException ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Main, Automation.Common.Log.LogTypes.Error, "", string.Empty, ex);
                MessageBox.Show("Error occurred due to inadequate permissions on ElveRo folder. Please restart the application on an elevated mode.", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Main, Automation.Common.Log.LogTypes.Error, "", string.Empty, ex);
                MessageBox.Show("Error opening BAPI Manager.", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Loads the BAPI manager, passing false to LoadBAPIManager.
        /// </summary>
        private void ShowBapiManager()
        {
            ElveRo.SAP.BAPIManager.ShowBAPIManager objSapBapiManager = new ElveRo.SAP.BAPIManager.ShowBAPIManager();
            objSapBapiManager.LoadBAPIManager(false);
        }

        /// <summary>
        /// Unregisters the client from the server only after the user answers Yes. No returns with
        /// the session unchanged.
        /// </summary>
        private void OnSignOutClick(object sender, EventArgs e)
        {
            string sMessage = "If you close your ElveRo Portal session now, you will not be able to run tasks on your machine from the ElveRo Portal.\r\nDo you want to logout?";
            DialogResult dg = MessageBox.Show(sMessage, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dg == DialogResult.No)
            {
                return;
            }
            Global.svrCommunication.UnRegisterClient();
        }

        private void OnDetailsRequested(object sender, EventArgs e)
        {
            MinimizeToTray();
        }

        /// <summary>
        /// Writes the current task-list column widths back into the stored column list and saves
        /// it. The shared searchText field holds the header text, taken from before
        /// Constants.NEGATION_CHAR. An entry without that character makes Substring throw, and the
        /// catch logs it without saving anything.
        /// </summary>
        private void SaveColumnSettings()
        {
            try
            {
                List<string> list = new List<string>();
                DisplayColumns objDisplayColumns = new DisplayColumns();
                list = objDisplayColumns.GetColurmList();

                for (int j = 0; j < list.Count; j++)
                {
                    searchText = list[j].Substring(0, list[j].IndexOf(Main.Constants.NEGATION_CHAR));
                    for (int i = 0; i < taskListView.Columns.Count; i++)
                    {
                        if (taskListView.Columns[i].Text.Equals(searchText))
                        {
                            // The part after '|' is split on '@' and its first piece is replaced
                            // by the live width. For example, a width part "120@1" for a column
                            // now 150 wide becomes "150" and "1", joined with Constants.CHARAT.
                            // Entries with no matching column keep their stored text.
                            string[] str = list[j].Trim().Split(new char[] { '|' });
                            string[] width = str[1].Trim().Split(new char[] { '@' });
                            width[0] = taskListView.Columns[i].Width.ToString();
                            list[j] = str[0] + Main.Constants.CHARPIPE + width[0] + Main.Constants.CHARAT + width[1];

                            break;

                        }
                    }
                }
                objDisplayColumns.AddColumnSetting(list);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.Main, Automation.Common.Log.LogTypes.Error, "", string.Empty, ex);
            }
        }

        private void OnSwitchViewRequested(object sender, EventArgs e)
        {
            StartWebRecorderSession();
        }

        private void OnRefreshListRequested(object sender, EventArgs e)
        {
            OpenObjectRecorder();
        }

        #endregion Methods

        /// <summary>
        /// ReLogin is cleared before the dialog, so ShowPermittedButtons runs only if the dialog
        /// sets it again. The start hotkey is unregistered while the dialog is open and registered
        /// again unless configuration now holds Constants.FALSE.
        /// </summary>
        private void OnOptionsClick(object sender, EventArgs e)
        {
            Global.ReLogin = false;

            frmOptions frmOptions = new frmOptions();
            CommonMethods.UnregisterHotKey(this.Handle, startHotkeyId);
            frmOptions.ShowDialog();
            frmOptions.Dispose();

            string startHotkey = Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.PACKAGE, Constants.HOTKEYS_PATH, AAOptionEnums.Start.ToString(), Automation.Util.Constants.ConfigConstants.CONST_ENABLED);
            if (startHotkey != Constants.FALSE)
            {
                RegisterStartRecordingHotkey();
            }

            ApplyShortcutKeys(true);

            if (Global.ReLogin)
            {
                ShowPermittedButtons();
            }
            // When the dialog requested a path change and the user agrees, a running player blocks
            // it: the current path is stored back, credentials are cleared and the user is told to
            // restart. Otherwise both folder watchers stop raising events before the progress
            // dialog runs. The request flag is cleared after either answer.
            if (ApplicationPathMethods.IsChangeApplicationPath)
            {
                DialogResult dr = MessageBox.Show("Do you want to change the sever path?", Routines.GetProductTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    ApplicationPathMethods obj = new ApplicationPathMethods();
                    if (obj.IsPlayerExeRunning())
                    {
                        ApplicationPathMethods.NewApplicationPath = Routines.GetApplicationPath();
                        ApplicationPathMethods.UserName = string.Empty;
                        ApplicationPathMethods.Password = string.Empty;

                        MessageBox.Show("The task(s) are currently running. Please stop them and restart ElveRo to change the application Path.", Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (appFolderWatcher != null) { appFolderWatcher.EnableRaisingEvents = false; }
                        if (packageWatcher != null) { packageWatcher.EnableRaisingEvents = false; }

                        frmProcessIndicator f2 = new frmProcessIndicator();
                        f2.ShowDialog();
                        f2.Dispose();
                    }
                }
                ApplicationPathMethods.IsChangeApplicationPath = false;
            }
        }

        private void OnRecordRequested(object sender, EventArgs e)
        {
            StartRecording();
        }

        /// <summary>
        /// Sets menu shortcut keys in two modes. Both development-only certificate types remove the
        /// rename, collapse, refresh, move-down and goto shortcuts. The reduced mode also clears
        /// the help, duplicate and move-up shortcuts and never sets collapse.
        /// </summary>
        private void ApplyShortcutKeys(bool enableShortcuts)
        {
            string aaHotkeyString = Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.PACKAGE, Constants.HOTKEYS_PATH, AAOptionEnums.Start.ToString(), Automation.Util.Constants.ConfigConstants.CONST_ENABLED);

            if (enableShortcuts)
            {
                detailsMenuItem.ShortcutKeys = Keys.F4 | Keys.Alt;
                duplicateMenuItem.ShortcutKeys = Keys.E | Keys.Control;
                moveUpMenuItem.ShortcutKeys = Keys.W | Keys.Control;
                expandAllMenuItem.ShortcutKeys = Keys.R | Keys.Control;
                if (Routines.GetCertificateType() != Routines.CertificateTypes.Development_Only && Routines.GetCertificateType() != Routines.CertificateTypes.Development_Only_DevelopmentOnly)
                {
                    renameMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                    collapseAllMenuItem.ShortcutKeys = Keys.K | Keys.Control;
                    refreshMenuItem.ShortcutKeys = Keys.P | Keys.Control;
                    moveDownMenuItem.ShortcutKeys = Keys.L | Keys.Control;
                }
                else
                {
                    collapseAllMenuItem.ShortcutKeys = Keys.None;
                    moveDownMenuItem.ShortcutKeys = Keys.None;
                    renameMenuItem.ShortcutKeys = Keys.None;
                    refreshMenuItem.ShortcutKeys = Keys.None;
                    gotoMenuItem.ShortcutKeys = Keys.None;
                }
                toolbarMenuItem.ShortcutKeys = Keys.O | Keys.Control;
                // With shortcuts enabled, a configured start hotkey of TRUE or FALSE shows no key
                // text on the tray-exit and record items; any other value is shown as the key
                // text. ShortcutKeyDisplayString only changes the text, not the key handling.
                if (aaHotkeyString.Equals(Constants.TRUE) || aaHotkeyString.Equals(Constants.FALSE))
                {
                    trayExitMenuItem.ShortcutKeyDisplayString = string.Empty;
                    recordMenuItem.ShortcutKeyDisplayString = string.Empty;
                    return;
                }
                trayExitMenuItem.ShortcutKeyDisplayString = aaHotkeyString;
                recordMenuItem.ShortcutKeyDisplayString = aaHotkeyString;
            }
            else
            {
                helpMenuItem.ShortcutKeys = Keys.None;
                detailsMenuItem.ShortcutKeys = Keys.F4 | Keys.Alt;
                duplicateMenuItem.ShortcutKeys = Keys.None;
                moveUpMenuItem.ShortcutKeys = Keys.None;
                expandAllMenuItem.ShortcutKeys = Keys.R | Keys.Control;
                if (Routines.GetCertificateType() != Routines.CertificateTypes.Development_Only && Routines.GetCertificateType() != Routines.CertificateTypes.Development_Only_DevelopmentOnly)
                {
                    renameMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                    collapseAllMenuItem.ShortcutKeys = Keys.None;
                    refreshMenuItem.ShortcutKeys = Keys.P | Keys.Control;
                    moveDownMenuItem.ShortcutKeys = Keys.L | Keys.Control;
                }
                else
                {
                    collapseAllMenuItem.ShortcutKeys = Keys.None;
                    moveDownMenuItem.ShortcutKeys = Keys.None;
                    renameMenuItem.ShortcutKeys = Keys.None;
                    refreshMenuItem.ShortcutKeys = Keys.None;
                    gotoMenuItem.ShortcutKeys = Keys.None;
                }

                toolbarMenuItem.ShortcutKeys = Keys.O | Keys.Control;
                // In reduced mode only FALSE hides the key text, so a value of TRUE is shown as
                // text.
                if (aaHotkeyString.Equals(Constants.FALSE))
                {
                    trayExitMenuItem.ShortcutKeyDisplayString = string.Empty;
                    recordMenuItem.ShortcutKeyDisplayString = string.Empty;
                    return;
                }
                trayExitMenuItem.ShortcutKeyDisplayString = aaHotkeyString;
                recordMenuItem.ShortcutKeyDisplayString = aaHotkeyString;
            }
        }
    }
}
