/*
 * Builds the main window's navigation tool buttons, menu items and header layout from the product
 * type, certificate type, license and server-granted create permission, and reacts to file-system
 * watcher events on task files. LoadEnvironment drives startup. It calls ShowPermittedButtons,
 * which calls HideAutomationConsole, which in turn calls CreateExe, so visibility is set in layers
 * and later calls overwrite some earlier settings. The field selectedTaskId is shared by
 * AddToolButton, ShowPermittedButtons and pnlButtons_SizeChanged as a running total of 43 per
 * added tool button, and the footer panel is sized from it. Watcher callbacks map companion file
 * extensions back to task files, then run the work on the UI thread through small handler objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;

using Automation;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.Resources;
using TALRETRA.CustomControls;


namespace TALRETRA.Main
{
    using Strings = Resources2.StringTable; // a namespace Strings exists too
    public partial class frmMain : AAForm, IMessageFilter
    {
        #region Private Methods

        /// <summary>
        /// Shows (true) or hides (false) the editing buttons, labels, menu items and tray menu
        /// entries as one set. When shown, column 4 of buttonLayoutPanel gets 99 pixels and
        /// backButton sits at x=210. When hidden, that column collapses to 0 and backButton moves
        /// left to x=14 to take its place. helpOnlineMenuItem ignores the argument and depends only
        /// on Routines.MTPCount. The CreateExe call runs last, so its settings for hintLabel,
        /// applyButton, collapseAllMenuItem and moveDownMenuItem replace the ones made here.
        /// </summary>
        private void HideAutomationConsole(bool e)
        {
            this.backImageButton.Visible = e;
            this.copyButton.Visible = e;
            this.forwardButton.Visible = e;
            this.detailLabel.Visible = e;
            this.hintLabel.Visible = e;
            this.cancelButton.Visible = e;
            this.applyButton.Visible = e;
            this.collapseAllMenuItem.Visible = e;
            this.moveDownMenuItem.Visible = e;
            if (e)
            {

                this.backButton.Location = new System.Drawing.Point(210, 18);
                this.buttonLayoutPanel.ColumnStyles[4].Width = 99;

            }
            else
            {
                this.backButton.Location = new System.Drawing.Point(14, 18);
                this.buttonLayoutPanel.ColumnStyles[4].Width = 0;
            }
            this.newMenuItem.Visible = e;
            this.trayShowMenuItem.Visible = e;
            this.trayExitMenuItem.Visible = e;
            this.traySeparatorOne.Visible = e;
            this.trayExitMenuItem.Visible = e;
            this.editMenuItem.Visible = e;
            this.trayResumeMenuItem.Visible = e;
            this.helpMenuItem.Visible = e;
            this.OpenInEditorMenuItem.Visible = e;
            this.duplicateMenuItem.Visible = e;
            this.moveUpMenuItem.Visible = e;
            this.okButton.Visible = e;
            this.headingLabel.Visible = e;
            ApplyShortcutKeys(e);
            this.helpOnlineMenuItem.Visible = Routines.MTPCount > 1;
            // The value passed to CreateExe comes from the certificate type alone, not from the
            // argument: NONE and IQBOT_COMMUNITY give false, and every other type gives true.
            Routines.CertificateTypes certType = Routines.GetCertificateType();
            if (certType == Routines.CertificateTypes.NONE || certType == Routines.CertificateTypes.IQBOT_COMMUNITY)
            {
                CreateExe(false);
                return;
            }
            CreateExe(true);
        }

        /// <summary>
        /// Starts a web recorder session on a link click, with no permission or state checks first.
        /// </summary>
        private void LinkTrainRecorderRS_Click(object sender, EventArgs e)
        {
            StartWebRecorderSession();
        }

        /// <summary>
        /// Sets up the window title, icons, menu captions, permitted buttons, initial navigation
        /// page, file watchers, hotkey and help timer. The finally block restores the default
        /// cursor even if a step throws. No exception is caught here, so any failure reaches the
        /// caller after the cursor is reset.
        /// </summary>
        private void LoadEnvironment()
        {
            try
            {
                ConfigureHelpSearch();
                Cursor = Cursors.WaitCursor;
                Text = UiStrings.ProductTitle;
                this.trayIcon.Icon = new Icon(Routines.GetWindowIcon(), new System.Drawing.Size(16, 16));
                this.trayIcon.Text = UiStrings.ProductTitle;
                this.ProductMenuItem.Text = UiStrings.ProductTitle + Strings.GetString(180612);
                this.aboutMenuItem.Text = Strings.GetString(180626) + UiStrings.ProductTitle;
                ShowPermittedButtons();

                // Only the Tag of this temporary TreeNode is filled, with the path from
                // GetSetupLinksPath, before it is handed to navigationBar.SetSelectedNode.
                TreeNode tmpTrainingNode = new TreeNode();
                tmpTrainingNode.Tag = GetSetupLinksPath();

                this.navigationBar.SetSelectedNode(tmpTrainingNode);
                this.Icon = Routines.GetWindowIcon();
                SetUpFileWatchers();
                this.propertiesPanel.OnTaskPropertyUpdated += new PropertiesControl.TaskPropertyUpdated(RefreshSelectedItem);
                RegisterStartRecordingHotkey();
                // The timer is created disabled with a 5-second interval (5 * 1000 ms), so
                // OnHelpCheckTimerTick does not fire until Enabled is set to true.
                helpCheckTimer = new System.Windows.Forms.Timer();
                helpCheckTimer.Interval = 5 * 1000;
                helpCheckTimer.Tick += new EventHandler(OnHelpCheckTimerTick);
                helpCheckTimer.Enabled = false;
                
                // These two flags only ever hide items here. When a flag is set, the item keeps
                // the visibility it already had.
                if (!Routines.IsSAPEnabled)
                {
                    this.languageMenuItem.Visible = false;
                }

                if(!Routines.IsSMARTAdaptorEnabled)
                {
                    this.gotoMenuItem.Visible = false;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the start page path. If the first configuration value is non-empty, the result
        /// is the application path followed directly by a second configuration value, with no
        /// separator inserted, so that value must carry its own leading backslash if one is needed.
        /// Otherwise StringConstants.GETSTARTNEWPATH is appended after a backslash. Both
        /// configuration reads fall back to string.Empty when no value is stored.
        /// </summary>
        private string GetSetupLinksPath()
        {
            string setupLinksHTML = string.Empty;
            if (UserConfiguration.GetValue(ProductComponents.BotInsightWorkshop, Strings.GetString(180642), Strings.GetString(180696), string.Empty) != string.Empty)
            {
                setupLinksHTML = Routines.GetApplicationPath() + "" +
                    UserConfiguration.GetValue(ProductComponents.BotInsightWorkshop, Strings.GetString(180748), Strings.GetString(180802), string.Empty);
                return setupLinksHTML;
            }
            else
                setupLinksHTML = Routines.GetApplicationPath() + @"\" + @StringConstants.GETSTARTNEWPATH;
            return setupLinksHTML;
        }

        /// <summary>
        /// Creates one tool button docked to the bottom and adds it to navigationHost, unless the
        /// caption is the one at 180910 under a NONE or IQBOT_COMMUNITY certificate. Each added
        /// button raises selectedTaskId by 43, which pnlButtons_SizeChanged later subtracts from
        /// the host height. The click handler is attached whether or not the button was added.
        /// </summary>
        private void AddToolButton(string caption)
        {
            ToolsControl tool = new ToolsControl();
            tool.Caption = caption;
            tool.Dock = DockStyle.Bottom;

            Routines.CertificateTypes certType = Routines.GetCertificateType();
            bool isCommunityOrNone = certType == Routines.CertificateTypes.NONE || certType == Routines.CertificateTypes.IQBOT_COMMUNITY;
            if (!isCommunityOrNone || caption != Strings.GetString(180910))
            {
                this.navigationHost.Controls.Add(tool);
                this.selectedTaskId += 43;
                // One caption is moved to the end of the control collection, because an index
                // equal to Count is treated as the last position. Every other added button goes to
                // index 3. Child index decides docking order, so this sets where each button
                // stacks among the bottom-docked controls.
                if (Strings.GetString(180948).Equals(caption))
                {
                    this.navigationHost.Controls.SetChildIndex(tool, this.navigationHost.Controls.Count);
                }
                else
                {
                    this.navigationHost.Controls.SetChildIndex(tool, 3);
                }
            }

            // For this caption on a CLIENT product with MTPCount above 1, the index set above is
            // replaced by 4.
            if (caption == Strings.GetString(180990) && Routines.MTPCount > 1 && Routines.GetProductType() == Routines.ProductTypes.CLIENT)
            {
                this.navigationHost.Controls.SetChildIndex(tool, 4);
            }
            tool.OnToolsControlClicked += new ToolsControl.OnToolsControlClickedHandler(OnToolSelected);
        }

        /// <summary>
        /// Rebuilds the tool buttons from scratch. The caption list is built in a fixed order from
        /// feature flags. Enterprise or client products get extra entries, and BOTINSIGHT gets the
        /// three shared entries only with a valid license file and an IQBOT_TRIAL or
        /// IQBOT_DEVELOPER certificate. The caption at 181238 is always added. For example, an
        /// ENTERPRISE product with the SMART adaptor off, MTPCount 1 and
        /// IsCumulusIntegrationEnabled false yields five captions.
        /// </summary>
        private void LoadToolButtons()
        {
            List<string> tools = new List<string>();
            tools.Clear();
            Routines.ProductTypes productType = Routines.GetProductType();
            Routines.CertificateTypes certType = Routines.GetCertificateType();
            bool isBotInsight = productType == Routines.ProductTypes.BOTINSIGHT;
            bool isEnterprise = productType == Routines.ProductTypes.ENTERPRISE || productType == Routines.ProductTypes.CLIENT;
            bool isLicensed = Routines.IsLicenseFileValid(false) && (certType == Routines.CertificateTypes.IQBOT_TRIAL || certType == Routines.CertificateTypes.IQBOT_DEVELOPER);

            if (Routines.IsSMARTAdaptorEnabled)
            {
                tools.Add(Strings.GetString(181032));
            }
            if (isEnterprise)
            {
                tools.Add(Strings.GetString(181064));
            }
            if (isEnterprise || (isBotInsight && isLicensed))
            {
                tools.Add(Strings.GetString(181088));
                tools.Add(Strings.GetString(181122));
                tools.Add(Strings.GetString(181160));
            }
            if (Routines.MTPCount > 1)
            {
                tools.Add(Strings.GetString(181196));
            }
            tools.Add(Strings.GetString(181238));
            if (IsCumulusIntegrationEnabled())
            {
                tools.Add(Strings.GetString(181272));
            }

            // Layout is suspended while buttons are removed and re-added, so the host lays out
            // once at ResumeLayout. The removal loop runs backwards so that RemoveAt does not
            // shift controls that have not been checked yet.
            this.navigationHost.SuspendLayout();
            for (int index = this.navigationHost.Controls.Count - 1; index >= 0; index--)
            {
                if (this.navigationHost.Controls[index].Name == Strings.GetString(181314))
                {
                    this.navigationHost.Controls.RemoveAt(index);
                }
            }
            // selectedTaskId restarts at 0, so the 43-per-button total counts only the buttons
            // added below. With five added buttons it reaches 215, and the direct size-handler
            // call then gives a 500-pixel host a footer of 500 - 215 - 7 = 278.
            this.selectedTaskId = 0;
            foreach (string tool in tools)
            {
                AddToolButton(tool);
            }
            this.navigationHost.ResumeLayout(true);
            pnlButtons_SizeChanged(null, null);
        }

        /// <summary>
        /// Sets the create permission first, then the create-exe menu item, then the editing
        /// controls, then the welcome text in the status bar. createPermitted must be assigned
        /// before HideAutomationConsole runs, because that method calls CreateExe, which reads the
        /// field for collapseAllMenuItem. For BOTINSIGHT products,
        /// FeatureAvailibility.CreateExeFeature is not changed here and keeps its prior value.
        /// </summary>
        public void ShowPermittedButtons()
        {
            createPermitted = Global.svrCommunication.GetCreatePermission();
            if (Routines.GetProductType() != Routines.ProductTypes.BOTINSIGHT)
            {
                FeatureAvailibility.CreateExeFeature = createPermitted;

            }
            // A trial certificate on a trial version hides the create-exe item whatever the
            // permission says.
            if (Routines.GetCertificateType() == Routines.CertificateTypes.IQBOT_TRIAL && Routines.IsTrialVersion())
            {
                createExeMenuItem.Visible = false;
            }
            else
            {
                createExeMenuItem.Visible = FeatureAvailibility.CreateExeFeature;
            }
            // When Routines.IsIPEnabled is set, the editing controls are shown without asking the
            // server. With no ClientInfo, they are shown only for a trial version or a BOTINSIGHT
            // product, and the status text is cleared.
            if (Routines.IsIPEnabled)
            {
                HideAutomationConsole(true);
            }
            else
            {

                if (Global.ClientInfo != null)
                {
                    try
                    {
                        if (Global.svrCommunication.GetCreatePermission())
                        {
                            HideAutomationConsole(true);
                        }
                        else
                        {
                            HideAutomationConsole(false);
                        }


                        if (Global.IsOnline)
                        {
                            statusPositionLabel.Text = Constants.WELCOME_MESSAGE_TITLE + Global.ClientInfo.UserName + Constants.HELLO_MESSAGE_CLOSE + "";
                        }
                        else
                        {
                            statusPositionLabel.Text = Constants.WELCOME_MESSAGE_TITLE + Global.ClientInfo.UserName + Constants.HELLO_MESSAGE_CLOSE + "";
                        }
                    }
                    catch (Exception ex)
                    {

                        // If the permission query or the status text fails, the error is logged
                        // with the current method's name from the stack frame. Visibility then
                        // falls back to the IsCreatePermitted flag already held in ClientInfo.
                        Log.Write(Log.Modules.FormMain, Log.LogTypes.Error, new StackFrame(0).GetMethod().Name, string.Empty, ex);
                        List<string> permission = new List<string>();
                        permission.Add("Create Recording");
                        permission.Add("Management Console");
                        if (Global.svrCommunication.GetCreatePermission())
                        {
                            if (Routines.GetProductType() != Routines.ProductTypes.BOTINSIGHT)
                            {
                                permission.Add("Create Exe");
                            }
                        }
                        permission.Add("Train Recorder");
                        permission.Add("Train Task");
                        string[] arr = permission.ToArray();
                        HideAutomationConsole(Global.ClientInfo.PermissionsGranted.IsCreatePermitted);
                        statusPositionLabel.Text = Constants.WELCOME_MESSAGE_TITLE + Global.ClientInfo.UserName + Constants.HELLO_MESSAGE_CLOSE + "";
                    }
                }
                else
                {
                    if (Routines.IsTrialVersion() || Routines.GetProductType() == Routines.ProductTypes.BOTINSIGHT)
                        HideAutomationConsole(true);
                    else
                        HideAutomationConsole(false);

                    this.statusPositionLabel.Text = string.Empty;
                }
            }
            if (Automation.Util.Configuration.FeatureAvailability.IsSSOEnabled)
            {
                UpdateLoginMenu();
            }
            // The create permission is queried again. When it is denied, any tool button captioned
            // CONST_BUTTON_CAPTION_CREATE_RECORDING is removed. Each removal takes 43 off
            // selectedTaskId, matching what AddToolButton added, so the footer height computed
            // next matches the buttons that remain. The loop walks backwards because Remove shifts
            // later indices.
            this.navigationHost.SuspendLayout();
            createPermitted = Global.svrCommunication.GetCreatePermission();
            for (int i = this.navigationHost.Controls.Count - 1; i >= 0; i--)
            {
                if (this.navigationHost.Controls[i] is ToolsControl)
                {
                    ToolsControl temp = (ToolsControl) this.navigationHost.Controls[i];
                    if (temp.Caption == Constants.CONST_BUTTON_CAPTION_CREATE_RECORDING)
                    {
                        if (!createPermitted)
                        {
                            this.selectedTaskId -= 43;
                            this.navigationHost.Controls.Remove(this.navigationHost.Controls[i]);
                        }
                    }
                }
            }
            this.navigationHost.ResumeLayout(true);
            pnlButtons_SizeChanged(null, null);
        }

        private void UpdateTaskCount()
        {
            // Shows the item count followed directly by Items with no space, so 12 items display
            // as 12Items.
            statusMessageLabel.Text = Convert.ToString(taskListView.Items.Count) + "Items";
        }

        /// <summary>
        /// Chooses the header logo by product type and sizes runButton to it. The logo is centred
        /// vertically: a 60-pixel header and a 40-pixel logo give Top = (60 - 40) / 2 = 10.
        /// ENTERPRISE moves runButton 20 pixels and subtitleLabel 15 pixels left whether or not a
        /// logo was found. The default branch moves both 70 pixels right only when a logo exists.
        /// </summary>
        private void ApplyProductBranding()
        {
            InitializeTaskContextMenu();
            Routines.ProductTypes productType = Routines.GetProductType();
            Image logo;
            if (productType == Routines.ProductTypes.ENTERPRISE)
            {
                logo = Routines.GetImage(Strings.GetString(181708));
                if (logo != null)
                {
                    this.runButton.Top = (this.headerPanel.Height - logo.Height) / 2;
                }
                this.runButton.Left = this.runButton.Left - 20;
                this.subtitleLabel.Left = this.subtitleLabel.Left - 15;
            }
            else if (productType == Routines.ProductTypes.CLIENT)
            {
                logo = Routines.GetImage(Strings.GetString(181750));
                if (logo != null)
                {
                    this.runButton.Top = (this.headerPanel.Height - logo.Height) / 2;
                }
            }
            else
            {
                logo = Routines.GetImage(Strings.GetString(181778));
                if (logo != null)
                {
                    this.runButton.Top = (this.headerPanel.Height - logo.Height) / 2;
                    this.runButton.Left = this.runButton.Left + 70;
                    this.subtitleLabel.Left = this.subtitleLabel.Left + 70;
                }
                // Only the default product branch calls CreateExe from the certificate type.
                // Developer, trial and runtime certificates pass true, NONE and community
                // certificates pass false, and any other type leaves the controls as they were.
                Routines.CertificateTypes certType = Routines.GetCertificateType();
                if (certType == Routines.CertificateTypes.IQBOT_DEVELOPER || certType == Routines.CertificateTypes.IQBOT_TRIAL || certType == Routines.CertificateTypes.IQBOT_RUNTIME)
                {
                    CreateExe(true);
                }
                else if (certType == Routines.CertificateTypes.NONE || certType == Routines.CertificateTypes.IQBOT_COMMUNITY)
                {
                    CreateExe(false);
                }
            }

            if (logo != null)
            {
                this.runButton.Height = logo.Height;
                this.runButton.Width = logo.Width;
                this.runButton.ButtonBackGroundImage = logo;
            }

            // The header is laid out right to left from subtitleLabel. separatorPanel ends 1 pixel
            // left of it, bannerPictureBox (when chat is enabled) sits against the separator, and
            // helpSearch sits 7 pixels left of whichever is nearer. For example, subtitle Left 500
            // and separator width 2 give separator Left 497. With chat off and a 200-pixel search
            // box, helpSearch.Left is 497 - 200 - 7 = 290.
            this.separatorPanel.Left = this.subtitleLabel.Left - this.separatorPanel.Width - 1;
            if (!Automation.Util.Configuration.FeatureAvailability.IsChatEnabled())
            {
                this.bannerPictureBox.Visible = false;
                this.helpSearch.Left = this.separatorPanel.Left - this.helpSearch.Width - 7;
            }
            else
            {
                this.bannerPictureBox.Left = this.separatorPanel.Left - this.bannerPictureBox.Width;
                this.helpSearch.Left = this.bannerPictureBox.Left - this.helpSearch.Width - 7;
            }
            pnlButtons_SizeChanged(null, null);
        }

        /// <summary>
        /// Sets the visibility of the edit, copy-path and rename controls and several menu items
        /// from the argument. BOTINSIGHT products hide the first three whatever the argument is.
        /// detailLabel and cancelButton are only ever hidden here, for BOTINSIGHT with a NONE or
        /// community certificate or for a runtime client. Otherwise they keep the visibility set
        /// before this call.
        /// </summary>
        private void CreateExe(bool e)
        {
            this.gotoMenuItem.Visible = Routines.IsSMARTAdaptorEnabled;
            bool isBotInsight = Routines.GetProductType() == Routines.ProductTypes.BOTINSIGHT;
            if (!isBotInsight)
            {
                this.EditButton.Visible = e;
                this.CopyPathMenuItem.Visible = e;
                this.renameMenuItem.Visible = e;
            }
            else
            {
                this.EditButton.Visible = false;
                this.CopyPathMenuItem.Visible = false;
                this.renameMenuItem.Visible = false;
            }

            Routines.CertificateTypes certType = Routines.GetCertificateType();
            if (isBotInsight && (certType == Routines.CertificateTypes.NONE || certType == Routines.CertificateTypes.IQBOT_COMMUNITY))
            {
                this.detailLabel.Visible = false;
                this.cancelButton.Visible = false;
            }
            else if (Routines.IsRuntimeClient())
            {
                this.detailLabel.Visible = false;
                this.cancelButton.Visible = false;
            }

            this.hintLabel.Visible = e;
            this.applyButton.Visible = e;
            // Outside BOTINSIGHT, collapseAllMenuItem follows the createPermitted field rather
            // than the argument, so that field must be current before this runs.
            if (!isBotInsight)
            {
                this.collapseAllMenuItem.Visible = createPermitted;
            }
            else
            {
                this.collapseAllMenuItem.Visible = e;
            }
            this.moveDownMenuItem.Visible = e;
            this.helpOnlineMenuItem.Visible = Routines.MTPCount > 1;
            this.refreshMenuItem.Visible = e;
            this.optionsMenuItem.Visible = e;
            this.settingsMenuItem.Visible = e;
        }

        /// <summary>
        /// Sizes the footer to the host height minus the running button total and a 7-pixel margin.
        /// A 400-pixel host with three buttons (selectedTaskId 129) gives 400 - 129 - 7 = 264.
        /// Other methods call it directly with null arguments after buttons change, and the
        /// arguments are not used.
        /// </summary>
        private void pnlButtons_SizeChanged(object sender, EventArgs e)
        {
            this.footerContentPanel.Height = this.navigationHost.Height - this.selectedTaskId - 7;
        }

        private void OnTaskFolderChanged(object sender, FileSystemEventArgs e)
        {
            // FileSystemWatcher raises events on a worker thread, so Invoke runs RefreshAll on the
            // UI thread and blocks the watcher thread until it finishes.
            this.Invoke(new MethodInvoker(RefreshAll));
        }

        private void OnTaskFileModified(object sender, FileSystemEventArgs e)
        {
            // MethodInvoker takes no arguments, so the event data and the form travel on a
            // FileChangeInvoker, whose HandleModifiedFile runs on the UI thread.
            FileChangeInvoker invoker = new FileChangeInvoker();
            invoker.args = e;
            invoker.Owner = this;
            this.Invoke(new MethodInvoker(invoker.HandleModifiedFile));
        }

        /// <summary>
        /// Stores the path and its extension on a FileCreatedHandler and runs its HandleCreatedFile
        /// on the UI thread. Any exception, including one from Invoke, is logged instead of
        /// reaching the watcher.
        /// </summary>
        private void OnTaskFileCreated(object sender, FileSystemEventArgs e)
        {
            try
            {
                FileCreatedHandler handler = new FileCreatedHandler();
                handler.owner = this;
                handler.extension = Path.GetExtension(e.FullPath);
                handler.fullpath = e.FullPath;
                this.Invoke(new MethodInvoker(handler.HandleCreatedFile));
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.FormMain, Log.LogTypes.Error, new StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// Handles a deleted path. Companion-file extensions are mapped back to the task file they
        /// belong to, and paths containing one marker are ignored. The parent node is refreshed
        /// only for watched items, and then the deletion itself is handled on the UI thread.
        /// </summary>
        private void OnTaskFileDeleted(object sender, FileSystemEventArgs e)
        {
            try
            {
                DirectoryChangeHandler handler = new DirectoryChangeHandler();
                handler.owner = this;
                handler.extension = Path.GetExtension(e.FullPath);
                handler.fullpath = e.FullPath;

                // Outside directories whose path contains one marker, a deleted resource file
                // (EXT_TASK_RES_FILE) is treated as a deletion of its task file (EXT_TASKFILE) by
                // rewriting the path. The extension is then read again so the checks below see the
                // task extension. Two other extensions are rewritten the same way.
                if (!Path.GetDirectoryName(handler.fullpath).Contains(Strings.GetString(181808)))
                {
                    if (handler.extension == EnvironmentVariables.EXT_TASK_RES_FILE)
                    {
                        handler.fullpath = handler.fullpath.Replace(EnvironmentVariables.EXT_TASK_RES_FILE, EnvironmentVariables.EXT_TASKFILE);
                        handler.extension = Path.GetExtension(handler.fullpath);
                    }
                    else if (handler.extension == Strings.GetString(181866))
                    {
                        handler.fullpath = handler.fullpath.Replace(Strings.GetString(181880), Strings.GetString(181894));
                        handler.extension = Path.GetExtension(handler.fullpath);
                    }
                    else if (handler.extension == Strings.GetString(181908))
                    {
                        handler.fullpath = handler.fullpath.Replace(Strings.GetString(181922), Strings.GetString(181936));
                        handler.extension = Path.GetExtension(handler.fullpath);
                    }
                }

                // The path is upper-cased before the Contains test, so the letter case of the path
                // itself does not affect the match.
                if (handler.fullpath.ToUpper().Contains(Strings.GetString(181950)))
                {
                    return;
                }

                // The converter is created on first use and cached in pathConverter. Each entry of
                // SearchPatterns is passed through StripFirstChar to build the list the extension
                // is compared with.
                if (pathConverter == null)
                {
                    pathConverter = new Converter<string, string>(StripFirstChar);
                }
                string[] extensions = Array.ConvertAll(SearchPatterns, pathConverter);

                // An item counts as watched if the path is an existing directory, its extension is
                // in that list, or its directory contains another marker. RefreshParentNode runs
                // only for watched items, but HandleDeletedFile runs for every path that got past
                // the early return.
                bool isWatchedItem = Directory.Exists(handler.fullpath)
                    || extensions.Contains(handler.extension)
                    || Path.GetDirectoryName(handler.fullpath).Contains(Strings.GetString(182028));
                if (isWatchedItem)
                {
                    this.Invoke(new MethodInvoker(handler.RefreshParentNode));
                }
                this.Invoke(new MethodInvoker(handler.HandleDeletedFile));
                UpdateTaskCount();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.FormMain, Log.LogTypes.Error, Strings.GetString(182086), string.Empty, ex);
            }
        }

        /// <summary>
        /// Uses the same extension mapping and skip rule as deletion, with its converter cached
        /// separately in nameConverter. For a watched item, it records the containing directory in
        /// CurrentPath and the event's name in selectedFileName, then refreshes the listing through
        /// UpdateFileExplorerList with UpdateOperation.Default. Non-watched items only update the
        /// task count.
        /// </summary>
        private void OnTaskFileUpdated(object sender, FileSystemEventArgs e)
        {
            try
            {
                string extension = Path.GetExtension(e.FullPath);
                string fullPath = e.FullPath;

                if (!Path.GetDirectoryName(fullPath).Contains(Strings.GetString(182108)))
                {
                    if (extension == EnvironmentVariables.EXT_TASK_RES_FILE)
                    {
                        fullPath = fullPath.Replace(EnvironmentVariables.EXT_TASK_RES_FILE, EnvironmentVariables.EXT_TASKFILE);
                        extension = Path.GetExtension(fullPath);
                    }
                    else if (extension == Strings.GetString(182166))
                    {
                        fullPath = fullPath.Replace(Strings.GetString(182180), Strings.GetString(182194));
                        extension = Path.GetExtension(fullPath);
                    }
                    else if (extension == Strings.GetString(182208))
                    {
                        fullPath = fullPath.Replace(Strings.GetString(182222), Strings.GetString(182236));
                        extension = Path.GetExtension(fullPath);
                    }
                }

                if (fullPath.ToUpper().Contains(Strings.GetString(182250)))
                {
                    return;
                }

                if (nameConverter == null)
                {
                    nameConverter = new Converter<string, string>(StripFirstChar);
                }
                string[] extensions = Array.ConvertAll(SearchPatterns, nameConverter);

                bool isWatchedItem = Directory.Exists(fullPath)
                    || extensions.Contains(extension)
                    || Path.GetDirectoryName(fullPath).Contains(Strings.GetString(182328));
                if (isWatchedItem)
                {
                    CurrentPath = Path.GetDirectoryName(fullPath);
                    // selectedFileName takes e.Name, the name relative to the watched folder as
                    // the event reported it, not the remapped fullPath.
                    selectedFileName = e.Name;
                    UpdateFileExplorerList(fullPath, UpdateOperation.Default);
                }
                UpdateTaskCount();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.FormMain, Log.LogTypes.Error, Strings.GetString(182386), string.Empty, ex);
            }
        }

        #endregion
    }
}
