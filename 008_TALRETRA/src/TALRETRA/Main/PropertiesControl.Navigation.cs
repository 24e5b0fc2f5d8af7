/*
 * Drives the navigation side of the task properties panel: it fills the trigger list for the
 * current task file, keeps the task's hotkey trigger in step with the hotkey control, and switches
 * between the general, repeat, speed, notification, hotkey and security panels. A mouse press on
 * the left strip is mapped by its Y coordinate to one of the Show...Tab methods. Each of those
 * calls SaveCurrentTab with the tab it is about to show, hides the other content panels, sets the
 * logo image and records CurrentTab. The task path in _taskFilePath is always passed through
 * Routines.ConvertToRelativePath before triggerControl or taskTriggers are queried. The hotkey
 * methods use taskTriggers, which is only created in InitializeControls, so they depend on that
 * method having run first.
 */
namespace TALRETRA.Main
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using TALRETRA.CustomControls;
    using TALRETRA.Main;
    using TALRETRA.Main.UserControls;
    using Automation.Common;
    using Automation.Common.ROI;
    using Automation.Common.SystemLog;
    using Automation.EventWatcherLibrary.Triggers;

    public partial class PropertiesControl : UserControl
    {
        #region Properties tab

        /// <summary>
        /// Rebuilds taskListView from the trigger details stored for the current task. Each row
        /// shows the trigger type, has the action as a sub-item and is checked when the trigger is
        /// enabled, and its Tag holds the trigger id that EditSelectedTrigger later hands to the
        /// editor. Afterwards the row whose id matches triggerControl.EditID is selected, or the
        /// first row if none matches; an empty list hides the list and resets the editor.
        /// </summary>
        private void RefreshTriggerList()
        {
            string strTriggerType = string.Empty;
            string strTriggerId = StringLiterals.CONSTUC_4034_26;
            int defaultIndex = 0, index = 0;
            // The flag is held true while rows are added. It is cleared after the try/catch, so it
            // goes back to false even when loading fails, because the catch only logs the error.
            isLoadingTriggers = true;
            try
            {
                TriggerUIControl.TriggerDetails[] tds;
                taskListView.Items.Clear();

                tds = this.triggerControl.GetAllTriggerDetails(Routines.ConvertToRelativePath(_taskFilePath));
                if (tds != null)
                {

                    for (index = 0; index < tds.Length; index++)
                    {
                        strTriggerType = tds[index].TriggerType;
                        // Email triggers are skipped when the email trigger feature is not
                        // available. This test runs before the type name is remapped below, so it
                        // compares against the raw stored type.
                        if ((strTriggerType.Equals(TriggerType.SFEmail.ToString()) && !Automation.EventWatcherLibrary.GlobalMembers.IsEmailTriggerAvailable()))
                        {
                            continue;
                        }

                        // Replaces one stored type name with its display name. The service check
                        // that follows runs on the already remapped value.
                        strTriggerType = (strTriggerType == StringLiterals.CONSTUC_4553_31 ? StringLiterals.CONSTUC_4553_52 : strTriggerType);

                        if (strTriggerType.Equals(TriggerType.AAService.ToString()) && !Automation.EventWatcherLibrary.GlobalMembers.IsServiceTriggerAvailable())
                        {
                            continue;
                        }

                        ListViewItem item = taskListView.Items.Add(strTriggerType);
                        strTriggerId = tds[index].TriggerId;
                        // item.Index counts only rows actually added, so skipped triggers do not
                        // shift it. For example, if tds[0] is a skipped email trigger and tds[2]
                        // matches EditID, defaultIndex becomes 1.
                        if (this.triggerControl.EditID.Equals(strTriggerId))
                        {
                            defaultIndex = item.Index;
                        }
                        item.Tag = strTriggerId;
                        item.SubItems.Add(tds[index].Action);
                        item.Checked = tds[index].IsEnabled;
                    }
                }

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.PropertyWindow, Automation.Common.Log.LogTypes.Error, new StackFrame().GetMethod().Name, string.Empty, ex);
            }
            isLoadingTriggers = false;

            if (taskListView.Items.Count > 0)
            {
                taskListView.Visible = true;
                noTasksPanel.Visible = true;
                // Falls back to the first row if the remembered index lies outside the rows that
                // were added.
                if (defaultIndex >= taskListView.Items.Count)
                {
                    defaultIndex = 0;
                }
                taskListView.Items[defaultIndex].Selected = true;

            }
            else
            {
                taskListView.Visible = false;
                noTasksPanel.Visible = false;
                // With no triggers left to show, the trigger editor is cleared so it does not keep
                // the values of an earlier trigger.
                triggerControl.ResetControlValues();
            }
        }

        /// <summary>
        /// Opens the trigger editor on the selected row, or on the first row when nothing is
        /// selected, and does nothing when the list is empty. The editor gets the row's trigger id
        /// from its Tag and the task path in relative form, and OnEdit is called only after both
        /// are set.
        /// </summary>
        private void EditSelectedTrigger()
        {
            if (taskListView.Items.Count > 0)
            {
                int editIndex = taskListView.SelectedIndices.Count > 0 ? taskListView.SelectedIndices[0] : 0;

                if (taskListView.SelectedIndices.Count == 0)
                {
                    taskListView.Items[0].Focused = true;
                    taskListView.Items[0].Focused = false;
                }

                // Tag was set to the trigger id in RefreshTriggerList.
                triggerControl.EditID = taskListView.Items[editIndex].Tag.ToString();
                triggerControl.TaskFile = Routines.ConvertToRelativePath(_taskFilePath);
                triggerControl.OnEdit();
            }
        }

        /// <summary>
        /// Loads the images for the four toolbar buttons through Routines.GetImage.
        /// </summary>
        private void SetButtonImages()
        {
            iconButtonOne.ButtonBackGroundImage = Routines.GetImage(StringLiterals.CONSTUC_8749_48);
            browseButton.ButtonBackGroundImage = Routines.GetImage(StringLiterals.CONSTUC_8376_41);
            addTriggerButton.ButtonBackGroundImage = Routines.GetImage(StringLiterals.CONSTUC_8791_41);
            iconButtonTwo.ButtonBackGroundImage = Routines.GetImage("ScreenRecording");
        }

        /// <summary>
        /// Returns the key of the first hotkey trigger stored for the given task. The result is an
        /// empty string when the task has no hotkey trigger, or when the lookup throws, in which
        /// case the error is logged.
        /// </summary>
        private string GetHotKey(string taskPath)
        {
            string strChar = string.Empty;
            try
            {
                ITrigger[] triggerCollection = taskTriggers.GetCollection(TriggerType.HotKey, Routines.ConvertToRelativePath(taskPath));
                if (triggerCollection != null && triggerCollection.Length > 0)
                {
                    // The collection is requested for TriggerType.HotKey, and the cast relies on
                    // it holding HotKeyTrigger objects.
                    HotKeyTrigger t = (HotKeyTrigger)triggerCollection[0];
                    return t.Key;
                }

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.PropertyWindow, Automation.Common.Log.LogTypes.Error, new StackFrame().GetMethod().Name, string.Empty, ex);
            }
            return strChar;
        }

        /// <summary>
        /// Saves the key now shown in hotkeyControl as the task's hotkey, then updates the task
        /// list column, writes a task log entry and an ROI log entry, and refreshes the hotkey,
        /// schedule and trigger views. Any exception, including one from the save, is logged, and
        /// the steps after the point of failure are skipped.
        /// </summary>
        private void OnHotkeyChanged()
        {
            try
            {
                string newKey = hotkeyControl.SelectedKey;
                // The && chain short-circuits, so the trigger is rewritten only when a task is
                // loaded and the key differs from OldHotKey. Storing the new key in OldHotKey
                // afterwards makes a repeated call with the same key do nothing.
                if (_taskFilePath != string.Empty && newKey != hotkeyControl.OldHotKey && SaveHotkeyTrigger(newKey) == true)
                {
                    hotkeyControl.OldHotKey = newKey;
                    ChangeListColumnValueForSelectedTask(StringLiterals.CONSTUC_8398_29, newKey);
                    string msg = string.Empty;
                    LogXml logXml = new LogXml();
                    // An empty key means the hotkey was cleared, so the removal message is logged
                    // instead of one that names the key.
                    if (string.IsNullOrEmpty(newKey))
                    {
                        msg = logXml.HotkeyRemovedC;
                    }
                    else
                    {
                        msg = StringLiterals.CONSTUC_4572_13 + newKey + StringLiterals.CONSTUC_4572_49 + (logXml.HotkeyC);
                    }
                    WriteTaskLogEntry(msg);

                    string taskFilePath = Routines.ConvertToRelativePath(_taskFilePath);
                    WriteRoiLog(taskFilePath, TaskStatusEnum.None);
                    RefreshHotkeyScheduleAndTrigger();
                }

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.PropertyWindow, Automation.Common.Log.LogTypes.Error, new StackFrame().GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// Replaces every hotkey trigger of the current task with at most one new trigger for the
        /// given key. This means a task never ends up with more than one hotkey trigger after the
        /// call. It returns true whenever it completes; an exception propagates to the caller.
        /// </summary>
        private bool SaveHotkeyTrigger(string key)
        {
            string taskPath = Routines.ConvertToRelativePath(_taskFilePath);

            ITrigger[] triggerCollection = taskTriggers.GetCollection(TriggerType.HotKey, taskPath);

            // Existing triggers are deleted first, so that changing the key replaces the old
            // binding instead of adding a second one.
            if (triggerCollection != null && triggerCollection.Length > 0)
            {
                for (int i = 0; i < triggerCollection.Length; i++)
                {
                    taskTriggers.Delete(triggerCollection[i].Id);
                }
            }

            // An empty key, or one equal to CONSTUC_4596_26, leaves the task with no hotkey
            // trigger. This is how a hotkey is removed.
            if (key != StringLiterals.CONSTUC_4596_26 && key != string.Empty)
            {
                HotKeyTrigger trigger = new HotKeyTrigger();
                trigger.Key = key;
                trigger.ExePath = Application.ExecutablePath;
                trigger.TaskPath = taskPath;
                taskTriggers.Add(trigger);

                // The monitor process is launched only when a trigger has been added.
                ApplicationSetup.ApplicationInstaller installer = new ApplicationSetup.ApplicationInstaller();
                installer.LaunchMonitorProcess();
                installer = null;
            }

            return true;
        }
        #endregion

        #region miscellaneous events and methods


        /// <summary>
        /// Both buttons open the options dialog modally. They differ only in the string passed
        /// through OptionSetectedfrmPropertyBtn.
        /// </summary>
        private void OnPropertiesButtonClick(object sender, EventArgs e)
        {
            frmOptions formOptionsLauncher = new frmOptions();
            formOptionsLauncher.OptionSetectedfrmPropertyBtn = "frmPropertyBtn";
            formOptionsLauncher.ShowDialog();
        }

        private void OnOptionsButtonClick(object sender, EventArgs e)
        {
            frmOptions formOptionsLauncher = new frmOptions();
            formOptionsLauncher.OptionSetectedfrmPropertyBtn = "frmPropertyExecBtn";
            formOptionsLauncher.ShowDialog();
        }

        /// <summary>
        /// Prepares the panel when it loads. It hides the queue controls when the queueing feature
        /// is off and shows the certificate label only for an enterprise client trial with an
        /// unlimited certificate. It also creates the trigger collection, puts the trigger and
        /// schedule controls in property-tab mode, and leaves the general panel and general tab in
        /// front.
        /// </summary>
        private void InitializeControls(object sender, EventArgs e)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Properties.Resources.H_POINT))
            {
                new Cursor(stream);
            }
            tableLayoutPanel1.Cursor = Cursors.Hand;
            logoPictureBox.Cursor = Cursors.Hand;

            if (!FeatureAvailibility.QueueingFeature)
            {
                nameLabel.Visible = false;
                queueCombo.Visible = false;
                browseButton.Visible = false;
            }

            if (Routines.GetProductType() == Routines.ProductTypes.EnterpriseClient && Routines.IsTrialVersion() && Routines.GetCertificateType() == Routines.CertificateTypes.Unlimited)
            {
                certificateLabel.Visible = true;
            }
            else
            {
                certificateLabel.Visible = false;
            }


            // taskTriggers is created here. GetHotKey and SaveHotkeyTrigger use it, so they must
            // not run before this handler.
            taskTriggers = new TriggerCollection();
            hotkeyControl.SetSmallButtonImage();
            triggerControl.SetPanelsToDisplay(TriggerUIControl.ParentMode.PropertyTab);
            scheduleControl.SetPanelsToDisplay(ScheduleUIControl.ParentMode.PropertyTab);
            HideTabPanels();

            generalPanel.Location = new Point(0, 25);
            footerPanel.Location = new Point(0, 50);
            detailsPanel.Location = new Point(0, 50);
            this.tableLayoutPanel1.BackgroundImage = Global.GetImage("Property");
            generalPanel.Visible = true;
            generalPanel.BringToFront();
            hintLabel.Visible = false;
            // The same feature flag chooses the logo image in every Show...Tab method except the
            // notification and security tabs.
            if (!FeatureAvailibility.PropartyUI)
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbar");
            }
            else
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarD2");

            }
            generalTabPanel.Visible = true;
            generalTabPanel.BringToFront();
            sidePanel.Visible = true;
            generalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            footerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            detailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoPictureBox.BringToFront();
        }

        /// <summary>
        /// Sizes contentPanel from the free width left in generalPanel, also subtracting sidePanel
        /// when the general tab and side panel are both shown. For example, with generalPanel 800,
        /// logo 100, menu 90 and side 150 wide, contentPanel becomes 800-100-90-150-10 = 450.
        /// </summary>
        private void OnResizeLayout(object sender, EventArgs e)
        {
            if (generalTabPanel.Visible == true && sidePanel.Visible == true)
            {
                contentPanel.Width = generalPanel.Width - logoPictureBox.Width - menuPanel.Width - sidePanel.Width - 10;

            }
            else
            {
                contentPanel.Width = generalPanel.Width - logoPictureBox.Width - menuPanel.Width - 10;
            }

            // All six tab panels share the same origin and size, 10 narrower and 30 shorter than
            // contentPanel. Only the panel brought to front by a Show...Tab method is visible.
            generalTabPanel.Location = new Point(0, 25);
            hotkeyPanel.Location = new Point(0, 25);
            schedulePanelTop.Location = new Point(0, 25);
            notificationTabPanel.Location = new Point(0, 25);
            hotkeyTabPanel.Location = new Point(0, 25);
            securityTabPanel.Location = new Point(0, 25);

            generalTabPanel.Size = new Size(contentPanel.Width - 10, contentPanel.Height - 30);
            hotkeyPanel.Size = new Size(contentPanel.Width - 10, contentPanel.Height - 30);
            schedulePanelTop.Size = new Size(contentPanel.Width - 10, contentPanel.Height - 30);
            notificationTabPanel.Size = new Size(contentPanel.Width - 10, contentPanel.Height - 30);
            hotkeyTabPanel.Size = new Size(contentPanel.Width - 10, contentPanel.Height - 30);
            securityTabPanel.Size = new Size(contentPanel.Width - 10, contentPanel.Height - 30);
        }

        /// <summary>
        /// Maps a press on the menu strip (X up to 86) to a tab by its Y coordinate. The Show...Tab
        /// calls run between SuspendLayout and a ResumeLayout in finally, so the panel swaps are
        /// laid out once, even if a call throws.
        /// </summary>
        private void OnNavigationMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                this.SuspendLayout();
                hintLabel.Visible = false;
                Point pnt = (Point)e.Location;
                // For any press in the band covering all menu rows (Y 18 to 187), a hotkey still
                // being typed is saved first. Then the general panel is brought forward and the
                // repeat tab inputs are revalidated, before the tab changes.
                if (pnt.X <= 86 && (pnt.Y >= 18 && pnt.Y <= 187))
                {
                    if (hotkeyControl.Visible && hotkeyControl.IsTextBoxFocused)
                    {
                        OnHotkeyChanged();
                    }

                    generalPanel.Visible = true;
                    generalPanel.BringToFront();
                    RefreshRepeatTab();
                }
                if (pnt.X <= 86)
                {
                    // Without the PropartyUI feature only four bands of about 28 pixels exist, so
                    // a press at Y 140 switches no tab. With the feature, the same press falls in
                    // the 131 to 158 band and opens the hotkey tab.
                    if (!FeatureAvailibility.PropartyUI)
                    {
                        if (e.Location.Y >= 18 && e.Location.Y <= 44)
                        {
                            ShowGeneralTab();
                        }
                        else if (e.Location.Y > 44 && e.Location.Y <= 72)
                        {
                            ShowRepeatTab();
                        }
                        else if (e.Location.Y > 72 && e.Location.Y <= 101)
                        {
                            ShowSpeedTab();
                        }
                        else if (e.Location.Y > 101 && e.Location.Y <= 130)
                        {
                            ShowHotkeyTab();
                        }
                    }
                    else
                    {
                        if (e.Location.Y >= 18 && e.Location.Y <= 44)
                        {
                            ShowGeneralTab();
                        }
                        else if (e.Location.Y > 44 && e.Location.Y <= 72)
                        {
                            ShowRepeatTab();
                        }
                        else if (e.Location.Y > 72 && e.Location.Y <= 101)
                        {
                            ShowSpeedTab();
                        }
                        else if (e.Location.Y > 101 && e.Location.Y <= 130)
                        {
                            ShowNotificationTab();
                        }
                        else if (e.Location.Y > 130 && e.Location.Y <= 158)
                        {
                            ShowHotkeyTab();
                        }
                        else if (e.Location.Y > 158 && e.Location.Y <= 187)
                        {
                            ShowSecurityTab();
                        }
                    }
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// The general tab is the only tab that keeps sidePanel visible. OnResizeLayout subtracts
        /// the side panel width only in that state.
        /// </summary>
        private void ShowGeneralTab()
        {
            SaveCurrentTab(TabPageName.tpGeneral);
            if (!FeatureAvailibility.PropartyUI)
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbar");
            }
            else
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarD2");
            }
            this.generalTabPanel.Visible = true;
            hotkeyTabPanel.Visible = false;
            hotkeyPanel.Visible = false;
            schedulePanelTop.Visible = false;
            notificationTabPanel.Visible = false;
            securityTabPanel.Visible = false;
            this.generalTabPanel.BringToFront();
            sidePanel.Visible = true;
            SetTabFocus(TabPageName.tpGeneral);
            this.CurrentTab = TabPageName.tpGeneral;
        }

        /// <summary>
        /// Repeat, speed, notification, hotkey and security all hide sidePanel, which lets
        /// OnResizeLayout give contentPanel its full width.
        /// </summary>
        private void ShowRepeatTab()
        {
            SaveCurrentTab(TabPageName.tpRepeat);
            if (!FeatureAvailibility.PropartyUI)
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarraig");
            }
            else
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarD2raig");
            }
            this.hotkeyPanel.Visible = true;
            this.generalTabPanel.Visible = false;
            this.hotkeyTabPanel.Visible = false;
            this.schedulePanelTop.Visible = false;
            notificationTabPanel.Visible = false;
            securityTabPanel.Visible = false;
            this.hotkeyPanel.BringToFront();
            SetTabFocus(TabPageName.tpRepeat);
            CurrentTab = TabPageName.tpRepeat;
            sidePanel.Visible = false;
        }

        /// <summary>
        /// Runs only while the repeat tab is current. It clears isInitialized and then calls the
        /// seconds and minutes validators directly, with null sender and arguments.
        /// </summary>
        private void RefreshRepeatTab()
        {
            if (CurrentTab == TabPageName.tpRepeat)
            {
                isInitialized = false;

                ValidateSecondsInput(null, null);
                ValidateMinutesInput(null, null);
            }
        }

        private void ShowSpeedTab()
        {
            SaveCurrentTab(TabPageName.tpSpeed);
            if (!FeatureAvailibility.PropartyUI)
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarraig");
            }
            else
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarD2raig");
            }
            this.schedulePanelTop.Visible = true;
            this.generalTabPanel.Visible = false;
            this.hotkeyTabPanel.Visible = false;
            this.hotkeyPanel.Visible = false;
            notificationTabPanel.Visible = false;
            securityTabPanel.Visible = false;
            this.schedulePanelTop.BringToFront();
            SetTabFocus(TabPageName.tpSpeed);
            this.CurrentTab = TabPageName.tpSpeed;
            sidePanel.Visible = false;
        }

        /// <summary>
        /// The notification tab uses a single logo image whatever the feature flag. The mouse
        /// handler only reaches it when PropartyUI is on.
        /// </summary>
        private void ShowNotificationTab()
        {
            SaveCurrentTab(TabPageName.tpNotification);
            this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarraig");
            notificationTabPanel.Visible = true;
            this.generalTabPanel.Visible = false;
            this.hotkeyTabPanel.Visible = false;
            this.hotkeyPanel.Visible = false;
            this.schedulePanelTop.Visible = false;
            securityTabPanel.Visible = false;

            this.notificationTabPanel.BringToFront();
            SetTabFocus(TabPageName.tpNotification);
            this.CurrentTab = TabPageName.tpNotification;
            sidePanel.Visible = false;
            // The hint label is shown only for an enterprise client trial, and hidden otherwise.
            if (Routines.GetProductType() == Routines.ProductTypes.EnterpriseClient && Routines.IsTrialVersion())

                hintLabel.Visible = true;
            else
                hintLabel.Visible = false;
        }

        private void ShowHotkeyTab()
        {
            SaveCurrentTab(TabPageName.tpHotkey);
            if (!FeatureAvailibility.PropartyUI)
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarraig");
            }
            else
            {
                this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarD2raig");
            }
            hotkeyTabPanel.Visible = true;
            this.generalTabPanel.Visible = false;
            this.hotkeyPanel.Visible = false;
            this.schedulePanelTop.Visible = false;
            notificationTabPanel.Visible = false;
            securityTabPanel.Visible = false;
            this.hotkeyTabPanel.BringToFront();
            SetTabFocus(TabPageName.tpHotkey);
            this.CurrentTab = TabPageName.tpHotkey;
            sidePanel.Visible = false;
        }

        /// <summary>
        /// Shows the security panel. The apply button is enabled only while the lock or protect
        /// check box is checked.
        /// </summary>
        private void ShowSecurityTab()
        {
            SaveCurrentTab(TabPageName.tpSecurity);
            this.logoPictureBox.BackgroundImage = Global.GetImage("pictureToolbarraig2");
            securityTabPanel.Visible = true;
            this.generalTabPanel.Visible = false;
            this.hotkeyTabPanel.Visible = false;
            this.hotkeyPanel.Visible = false;
            this.schedulePanelTop.Visible = false;
            notificationTabPanel.Visible = false;
            securityTabPanel.BringToFront();
            SetTabFocus(TabPageName.tpSecurity);
            this.CurrentTab = TabPageName.tpSecurity;
            sidePanel.Visible = false;
            if (this.lockCheckBox.Checked == false && this.protectCheckBox.Checked == false)
            {
                applyButton.Enabled = false;
            }
            else
            {
                applyButton.Enabled = true;
            }

            if (Routines.GetProductType() == Routines.ProductTypes.EnterpriseClient && Routines.IsTrialVersion())
                hintLabel.Visible = true;
            else
                hintLabel.Visible = false;
        }

        /// <summary>
        /// Sets createExeMode before calling Savegeneraltab, so the flag is already true while the
        /// general tab is saved.
        /// </summary>
        public void clearlableforcreateExe()
        {
            createExeMode = true;
            Savegeneraltab();
        }
        #endregion
    }
}
