/*
 * Drives the options dialog: loading saved settings into the controls, tracking edits, saving, and
 * a few side actions. LoadSettings refreshes _userSetOptions, which feeds the controls, and builds
 * a separate _userGetOptions copy, then fills each settings section and picks the starting list
 * entry. Most control handlers end in EnableDisable(true) to flag an edit, and TrySaveOptions
 * validates, writes _userSetOptions back, then either calls EnableDisable(false) or hands an
 * application-path move to ApplicationPathMethods. Other handlers copy the application directory
 * and rewrite registry values, browse for Java folders, remove Java entries and launch an
 * installer through ShellExecute. Many bodies are gated by StringTable.Features.IsEnabled; some
 * run only when the flag is on, others return early when it is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security.Principal;
using Microsoft.Win32;
using System.Drawing;
using System.IO;
using Automation.Util;
using System.Text.RegularExpressions;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using Automation.Common;
using SystemLog = Automation.Common.SystemLog;
using Automation.Common.Configuration;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using TALRETRA.CustomControls;
/// <summary>
/// frmOptions is used for only options
/// </summary>
namespace TALRETRA.Main
{
    public partial class frmOptions : AAForm
    {

        #region Methods

        /// <summary>
        /// To show hotkey controls and load hotkey values
        /// </summary>
        private void UpdateHotkeyControls()
        {
            // The whole method is skipped unless the feature check passes; the hotkey pickers and
            // their change flags then keep whatever values they already had.
            if (StringTable.Features.IsEnabled(1828))
            {
                try
                {
                    // For these two product types, suppressChanges decides whether the start/stop
                    // hotkey rows and the OK/Cancel buttons are shown; every other product type
                    // always shows them.
                    if (ProductType == Routines.ProductTypes.RemoteDesigner || ProductType == Routines.ProductTypes.StudioX)
                    {
                        footerLabel3.Visible = suppressChanges;
                        StartHotkey.Visible = suppressChanges;
                        cancelButton.Visible = suppressChanges;
                        footerLabel2.Visible = suppressChanges;
                        StopHotkey.Visible = suppressChanges;
                        okButton.Visible = suppressChanges;
                        // With those rows hidden, the task-stop row and the Apply button move up
                        // into the slots they vacated so the footer has no gap; with them shown,
                        // fixed pixel positions are used instead.
                        if (!suppressChanges)
                        {
                            footerLabel1.Top = footerLabel3.Top;
                            TaskStopHotkey.Top = StartHotkey.Top;
                            applyButton.Top = cancelButton.Top;
                        }
                        else
                        {
                            footerLabel1.Top = 115;
                            // The chained assignment puts both controls at 106, and the next line
                            // then sets applyButton.Top to 109, so only TaskStopHotkey stays at
                            // 106.
                            TaskStopHotkey.Top = applyButton.Top = 106;
                            applyButton.Top = 109;
                        }
                    }
                    else
                    {
                        footerLabel3.Visible = true;
                        StartHotkey.Visible = true;
                        cancelButton.Visible = true;
                        footerLabel2.Visible = true;
                        StopHotkey.Visible = true;
                        okButton.Visible = true;
                    }
                    // The pickers are loaded from the saved options before the three flags are
                    // cleared, so any flag raised while the keys are assigned is reset and the
                    // Check*HotkeyChanged methods start from a clean baseline.
                    StartHotkey.SelectedKey = _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStart;
                    StopHotkey.SelectedKey = _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStop;
                    TaskStopHotkey.SelectedKey = _userSetOptions._optHotkey.val_aaOpt_Hotkey_TaskStop;
                    IsStartHotkeyChanged = false;
                    IsStopHotkeyChanged = false;
                    IsTaskStopHotkeyChanged = false;
                }
                catch (Exception ex)
                {
                    // The error is logged and rethrown; when called from LoadSettings, that method
                    // logs its own error and rethrows again.
                    Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(219406), string.Empty, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// To show or hide ROI value
        /// </summary>
        private void UpdateRoiDisplay()
        {
            // When ROI is on, the panel is shown and filled from the saved value; otherwise it is
            // only hidden and the text box keeps its old contents.
            if (RoiEnabled)
            {
                roiPanel.Visible = true;
                RoiValueTextBox.Text = _userSetOptions._optROI.val_aaOpt_ROIVal;
                return;
            }
            roiPanel.Visible = false;
        }

        /// <summary>
        /// To load SMART recorder options
        /// </summary>
        private void ShowSmartRecorderOptions()
        {
            ShowBannerImage();
        }

        /// <summary>
        ///  loads settings from xml file
        /// </summary>
        public void LoadSettings()
        {
            if (StringTable.Features.IsEnabled(1832))
            {
                try
                {
                    // After these lines _userSetOptions (refreshed in place) and _userGetOptions
                    // (a new instance) hold the same saved values as two separate objects;
                    // RemoveSelectedJavaSetting later deletes from _userGetOptions.
                    _userSetOptions.GetOptionsFromSettings();
                    _userGetOptions = new AAoptions();
                    _userGetOptions.GetOptionsFromSettings();
                    // The section loaders must run after GetOptionsFromSettings, because
                    // UpdateRoiDisplay and UpdateHotkeyControls read from _userSetOptions.
                    UpdateRoiDisplay();
                    LoadAdvancedSettings();
                    LoadAutologinSettings();
                    LoadEmailNotificationSettings();
                    LoadEmailSettings();
                    UpdateHotkeyControls();
                    LoadViewSettings();
                    LoadServerSettings();
                    LoadRuntimeSettings();
                    // The SMART recorder banner is only shown for StudioX when the recorder is
                    // enabled.
                    if (Routines.GetProductType() == Routines.ProductTypes.StudioX && Routines.IsSMARTRecorderEnabled)
                    {

                        ShowSmartRecorderOptions();
                    }
                    // On a reload the list selection is left alone; otherwise the entry named by
                    // _optionSetectedfrmPropertyBtn is selected, or the first entry when none was
                    // given, which needs the list to have at least one item.
                    if (!reloadRequested)
                    {
                        if (_optionSetectedfrmPropertyBtn != null)
                            SelectJavaItem(_optionSetectedfrmPropertyBtn);
                        else
                            pluginListBox.SetSelected(0, true);
                        pluginListBox.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(219430), string.Empty, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// To allow only digits and control keys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDigitsOnlyKeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the keystroke: '7' and Backspace get through, while
            // 'a' or '-' are rejected.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// window to load hot key form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenHotkeyForm(object sender, EventArgs e)
        {
            // The hotkey form is created with a null argument and shown modeless, so this handler
            // returns right away.
            frmHotkey frmHotkey = new frmHotkey(null);
            frmHotkey.Show();
        }

        /// <summary>
        /// To update status image
        /// </summary>
        private void UpdateStatusImage()
        {
            try
            {
                // The icon shown depends on the run-time window checkbox; unchecking it also hides
                // and clears loadOnStartupCheckBox.
                if (RunTimeWindowCheckBox.Checked == true)
                {
                    pluginIconPictureBox.Image = Global.GetImage(savedPassword);
                }
                else
                {
                    loadOnStartupCheckBox.Visible = false;
                    loadOnStartupCheckBox.Checked = false;
                    pluginIconPictureBox.Image = Global.GetImage(savedPort);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(219458), string.Empty, ex);
                throw;
            }
            // This runs only when no exception occurred, because the catch block rethrows.
            EnableDisable(true);
        }

        /// <summary>
        /// To select the option from list
        /// </summary>
        /// <param name="optionName"></param>
        private void SelectJavaItem(String optionName)
        {
            // Items are matched by their ToString text; the first match is selected and its panel
            // shown, and with no match the selection and panels stay unchanged.
            for (int i = 0; i < pluginListBox.Items.Count; i++)
            {
                if (pluginListBox.Items[i].ToString() == optionName)
                {
                    pluginListBox.SetSelected(i, true);
                    ShowSelectedPanel(optionName);
                    break;
                }
            }
        }

        /// <summary>
        /// To enable or disable auto login controls
        /// </summary>
        private void UpdateAutoLoginControls()
        {
            // All seven auto-login controls follow chkAutologin together, and nothing changes when
            // the feature check fails.
            if (StringTable.Features.IsEnabled(1836))
            {
                if (chkAutologin.Checked == true)
                {
                    loginUserNameTextBox.Enabled = true;
                    loginPasswordTextBox.Enabled = true;
                    loginUserTextBox.Enabled = true;
                    autoLoginKeystrokesTextBox.Enabled = true;
                    importHotkeysButton.Enabled = true;
                    resetHotkeysButton.Enabled = true;
                    confirmSharedAccessCheckBox.Enabled = true;
                }
                else
                {
                    loginUserNameTextBox.Enabled = false;
                    loginPasswordTextBox.Enabled = false;
                    loginUserTextBox.Enabled = false;
                    autoLoginKeystrokesTextBox.Enabled = false;
                    importHotkeysButton.Enabled = false;
                    resetHotkeysButton.Enabled = false;
                    confirmSharedAccessCheckBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// To chnage application path
        /// </summary>
        public void ChangeApplicationPath()
        {
            // The method returns right away when this feature check passes, so the move only runs
            // when it fails.
            if (StringTable.Features.IsEnabled(1840))
            {
                return;
            }
            //for copying all directory from old to new location
            string source = pendingSettingsText;
            //New Application path located in old setting
            string dest = txtDirPath.Text;
            // The process named by this string is killed before the copy and restarted by name
            // only if the move fails.
            string _processName = StringTable.Features.GetString(219530);
            try
            {
                picLoader.Visible = true;
                picLoader.BringToFront();
                string _userName = StringTable.Features.GetString(219578);
                string _Password = StringTable.Features.GetString(219620);
                string registryKeyPath = StringTable.Features.GetString(219648);
                // DoEvents lets the loader image paint and the form process messages between the
                // blocking steps.
                Application.DoEvents();
                Global.FindAndKillProcess(_processName);
                Application.DoEvents();
                // The copy runs before the registry is updated, and copyDirectory rethrows on
                // failure, so the registry values are only written once the copy has completed.
                copyDirectory(source, dest);

                RegistryKey Key;
                // If the key is missing, OpenSubKey returns null and the next line throws, which
                // lands in the catch block below.
                Key = Registry.CurrentUser.OpenSubKey(registryKeyPath, true);

                // Two values are written: the new path under one name and the old source path
                // under another.
                Key.SetValue(StringTable.Features.GetString(219708), dest, RegistryValueKind.String);
                Key.SetValue(StringTable.Features.GetString(219742), source, RegistryValueKind.String);
                Key.Close();

                Application.DoEvents();
                // DeleteDirectoryContents also deletes the files in this directory's parent, so
                // files directly under source can be removed too.
                DirectoryInfo directoryInfo = new DirectoryInfo(source + StringTable.Features.GetString(219786));
                DeleteDirectoryContents(directoryInfo);
                LogOptionChanges(true);
                // Two more processes, named by _Password and _userName, are killed only after the
                // whole move has succeeded.
                Global.FindAndKillProcess(_Password);
                Global.FindAndKillProcess(_userName);
            }
            catch (Exception ex)
            {
                // On any failure the loader is hidden, EnableDisable(false) is called and the
                // killed process is restarted; the exception is not rethrown.
                Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(219830), string.Empty, ex);
                picLoader.Visible = false;
                EnableDisable(false);
                Process.Start(_processName);
            }
        }

        /// <summary>
        /// To delete directory
        /// </summary>
        /// <param name="directoryInfo"></param>
        private void DeleteDirectoryContents(DirectoryInfo directoryInfo)
        {
            // This returns early when the feature check passes.
            if (StringTable.Features.IsEnabled(1844))
            {
                return;
            }
            try
            {
                // Files directly in the parent are deleted first (subfolders of the parent are
                // left), then the files in this directory, then each subdirectory recursively; the
                // directory itself remains. For a root directory Parent is null, so the first loop
                // throws.
                foreach (FileInfo Filename in directoryInfo.Parent.GetFiles())
                {
                    Filename.Delete();
                }

                foreach (FileInfo Filename in directoryInfo.GetFiles())
                {
                    Filename.Delete();
                }

                foreach (DirectoryInfo Directory in directoryInfo.GetDirectories())
                {
                    Directory.Delete(true);
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining deletions and is only logged, so the caller
                // continues as if deletion succeeded.
                Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(219876), string.Empty, ex);
            }
        }

        /// <summary>
        /// Recursively copies every file and subdirectory of Src into Dst, creating Dst when needed
        /// and overwriting existing files. Each level logs and rethrows failures, so one error is
        /// logged once per nesting level before it reaches ChangeApplicationPath. It returns
        /// without copying when the feature check passes.
        /// </summary>
        public void copyDirectory(string Src, string Dst)
        {
            if (StringTable.Features.IsEnabled(1848))
            {
                return;
            }
            try
            {
                // A trailing separator is added so names can be joined by concatenation: "D:\App"
                // becomes "D:\App\", and "a.txt" is copied to "D:\App\a.txt". An empty Dst makes
                // the index -1, which throws.
                if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                    Dst += Path.DirectorySeparatorChar;
                if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
                // GetFileSystemEntries returns both files and folders; folders recurse with a
                // matching target name, and files are copied with overwrite set to true.
                string[] dirs = Directory.GetFileSystemEntries(Src);
                foreach (string element in dirs)
                {
                    if (Directory.Exists(element))
                        copyDirectory(element, Dst + Path.GetFileName(element));
                    else
                        File.Copy(element, Dst + Path.GetFileName(element), true);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(219910), string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// check path verification
        /// </summary>
        /// <param name="pass"></param>
        /// <returns></returns>
        private bool IsValidPath(String pass)
        {
            // Returns false for null; otherwise returns whether the pattern read from the string
            // table matches somewhere in the input. A new Regex is built on each call.
            bool flag = false;
            string ValidPwdFormat = StringTable.Features.GetString(219940);

            if (pass != null)
            {
                Regex validatePassword = new Regex(ValidPwdFormat);
                if (validatePassword.IsMatch(pass))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// To enable save button on check changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedA(object sender, EventArgs e)
        {
            // Like the other OnOptionChanged handlers, it only calls EnableDisable(true) to
            // register an edit.
            EnableDisable(true);
        }

        /// <summary>
        /// To show keystroke option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenAutoLoginKeystrokes(object sender, EventArgs e)
        {
            // The keystroke form gets a reference to loginUserTextBox so it can write into it; it
            // is modeless, so EnableDisable(true) runs immediately, not after the form closes.
            frmAutoLoginKeystrokes _frmAutoLoginKeystrokes = new frmAutoLoginKeystrokes();
            _frmAutoLoginKeystrokes.txtKeyStrokeObject = loginUserTextBox;
            _frmAutoLoginKeystrokes.Show();
            EnableDisable(true);
        }

        /// <summary>
        /// To make the change on checkbox event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionVisibilityToggled(object sender, EventArgs e)
        {
            // picboxpassword is hidden while acceptTermsCheckBox is checked and shown otherwise.
            if (acceptTermsCheckBox.Checked == true)
            {
                picboxpassword.Visible = false;
            }
            else
            {
                picboxpassword.Visible = true;
            }
            EnableDisable(true);
        }

        /// <summary>
        /// to call option selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedB(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        /// <summary>
        /// to call option selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedC(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        /// <summary>
        /// to call option selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedD(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        /// <summary>
        /// to call option selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedE(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        /// <summary>
        /// to call option selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedF(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        /// <summary>
        /// to call option selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedG(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        /// <summary>
        /// to call option selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedH(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        /// <summary>
        /// To validate and save the options
        /// </summary>
        /// <returns></returns>
        private bool TrySaveOptions()
        {
            try
            {
                // When validation fails, nothing is written and the method returns false.
                if (ValidateOptions())
                {
                    _userSetOptions.SetOptionsToSettings();
                    // The list position is recorded only after a successful write.
                    _lastSelectedIndex = pluginListBox.SelectedIndex;
                    LogOptionChanges(false);
                    // With clientRegistered set, a running player exe cancels the path change and
                    // clears the flag with a message. Otherwise the form is hidden and the new
                    // path and two related values are stored in ApplicationPathMethods' static
                    // members, with IsChangeApplicationPath set.
                    if (clientRegistered)
                    {
                        if (applicationPaths.IsPlayerExeRunning())
                        {
                            clientRegistered = false;
                            MessageBox.Show(StringTable.Features.GetString(220178), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            this.Visible = false;
                            ApplicationPathMethods.NewApplicationPath = txtDirPath.Text;
                            ApplicationPathMethods.UserName = lastServerAddress;
                            ApplicationPathMethods.Password = lastUserName;
                            ApplicationPathMethods.IsChangeApplicationPath = true;
                        }
                    }
                    else
                    {
                        EnableDisable(false);
                    }
                    // It returns true whenever validation passed, including when the path change
                    // was dropped because the player was running.
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Save errors are logged and turned into a false result instead of being rethrown,
                // unlike the loading methods.
                Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(220312), string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// to call option selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedI(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        /// <summary>
        /// to call hotkey change event
        /// </summary>
        private void CheckStartHotkeyChanged()
        {
            // Start calls EnableDisable(true) even when the key is unchanged, while Stop and
            // TaskStop call it only on a real difference. A flag set here is not cleared if the
            // user picks the saved key again; only UpdateHotkeyControls resets it.
            if (StartHotkey.SelectedKey != _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStart)
            {
                IsStartHotkeyChanged = true;
            }
            EnableDisable(true);
        }

        /// <summary>
        /// To hotkey change event
        /// </summary>
        private void CheckStopHotkeyChanged()
        {
            if (StopHotkey.SelectedKey != _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStop)
            {
                IsStopHotkeyChanged = true;
                EnableDisable(true);
            }
        }

        /// <summary>
        /// To call Hotkey change event
        /// </summary>
        private void CheckTaskStopHotkeyChanged()
        {
            if (TaskStopHotkey.SelectedKey != _userSetOptions._optHotkey.val_aaOpt_Hotkey_TaskStop)
            {
                IsTaskStopHotkeyChanged = true;
                EnableDisable(true);
            }
        }

        /// <summary>
        /// to update tooltip and call option selected on text change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTooltipTextChanged(object sender, EventArgs e)
        {
            // The tooltip always shows the full current text, so a long path can still be read
            // when the box is too narrow.
            javaHomeTextBox.ToolTip = javaHomeTextBox.Text;
            EnableDisable(true);
        }

        /// <summary>
        /// to update tooltip on application path change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetButtonTooltip(object sender, EventArgs e)
        {
            // Only the tooltip is updated here; this handler does not call EnableDisable.
            txtDirPath.ToolTip = txtDirPath.Text;
        }

        /// <summary>
        /// To call option selection event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedJ(object sender, EventArgs e)
        {
            EnableDisable(true);
        }

        /// <summary>
        /// To call option selected on value change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAutoLoginCheckChanged(object sender, EventArgs e)
        {
            // The plugin configuration button is enabled only while javaEnabledCheckBox is
            // checked.
            EnableDisable(true);
            if (javaEnabledCheckBox.Checked == true)
            {
                pluginConfigButton.Enabled = true;
            }
            else
            {
                pluginConfigButton.Enabled = false;
            }
        }

        /// <summary>
        /// Browse for folder...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseDesktopFolder(object sender, EventArgs e)
        {
            // Unlike the Java browse handler below, this one returns when the feature check fails.
            if (!StringTable.Features.IsEnabled(1852))
            {
                return;
            }
            string folderPath = string.Empty;
            using (FolderBrowserDialog fBD = new FolderBrowserDialog())
            {
                fBD.Description = StringTable.Features.GetString(220338);
                // The dialog starts at the user's desktop folder.
                fBD.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                if (fBD.ShowDialog() == DialogResult.OK)
                {
                    folderPath = fBD.SelectedPath;
                    string messg = string.Empty;
                    // Each check that matches overwrites messg, so the last matching one wins. Any
                    // non-empty message is shown and the method returns before javaHomeTextBox or
                    // EnableDisable is touched; cancelling the dialog still reaches
                    // EnableDisable(true).
                    if (folderPath == null)
                    {
                        messg = StringTable.Features.GetString(220368);
                    }
                    if (folderPath.Trim().Length.Equals(0))
                    {
                        messg = StringTable.Features.GetString(220424);
                    }
                    if (String.IsNullOrEmpty(folderPath))
                    {
                        messg = StringTable.Features.GetString(220480);
                    }
                    if (!(messg.Equals(string.Empty)))
                    {
                        MessageBox.Show(messg, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    javaHomeTextBox.Text = folderPath;
                }
            }
            EnableDisable(true);
        }

        /// <summary>
        /// To make the change on java path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseJavaFolder(object sender, EventArgs e)
        {

            // This returns early when the feature check passes.
            if (StringTable.Features.IsEnabled(1856))
            {
                return;
            }
            try
            {
                using (FolderBrowserDialog fBD = new FolderBrowserDialog())
                {
                    fBD.Description = StringTable.Features.GetString(220536);
                    if (fBD.ShowDialog() == DialogResult.OK)
                    {
                        // After OK the pending flag is cleared first. Only when both Java folder
                        // names exist under the chosen path is frmJavaOption shown and its jreBit
                        // kept; exactly one present gives a message; neither present gives no
                        // message and nothing pending.
                        JavaInstallPath = fBD.SelectedPath;
                        IsJavaSettingPending = false;
                        // The folder names are appended directly to the selected path, with no
                        // separator added.
                        if (Directory.Exists(JavaInstallPath + JavaFolderName) || Directory.Exists(JavaInstallPath + AltJavaFolderName))
                        {
                            if (Directory.Exists(JavaInstallPath + JavaFolderName) && Directory.Exists(JavaInstallPath + AltJavaFolderName))
                            {
                                TALRETRA.Main.ToolsOptions.frmJavaOption frmClient = new TALRETRA.Main.ToolsOptions.frmJavaOption();
                                frmClient.ShowDialog();
                                JavaBit = frmClient.jreBit;
                                IsJavaSettingPending = true;
                            }
                            else
                            {
                                IsJavaSettingPending = false;
                                MessageBox.Show(string.Format(StringTable.Features.GetString(220566) + JavaInstallPath + StringTable.Features.GetString(220706)), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    // The path box is only updated while a setting is pending; after Cancel the
                    // field keeps its value from an earlier call.
                    if (IsJavaSettingPending)
                    {
                        EnableDisable(true);
                        JavaPathTextBox.Text = JavaInstallPath;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(220746), string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// To make the change on delete java path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveSelectedJavaSetting(object sender, EventArgs e)
        {

            if (StringTable.Features.IsEnabled(1860))
            {
                return;
            }
            try
            {
                // Only the first selected item is removed, even when several are selected.
                if (JavaListView.SelectedIndices.Count > 0)
                {
                    // DeleteJavaFiles receives the item text and the second column text with one
                    // string-table substring removed; the list, options and log are only changed
                    // when it returns true.
                    if (DeleteJavaFiles(JavaListView.SelectedItems[0].Text,
                        JavaListView.SelectedItems[0].SubItems[1].Text.Replace(StringTable.Features.GetString(220810), ""), false))
                    {
                        // A fresh log entry is built, timestamped, tagged as a Java settings
                        // change, written, then dropped.
                        logXml = new SystemLog.LogXml();
                        _userGetOptions.DeleteJavaSetting(JavaListView.SelectedItems[0].Text);
                        JavaListView.Items.Remove(JavaListView.SelectedItems[0]);
                        // When the last entry is removed, the stored configuration value and the
                        // path box are cleared and EnableDisable(false) is called; otherwise
                        // EnableDisable(true) is called.
                        if (JavaListView.Items.Count.Equals(0))
                        {
                            ProductConfiguration.SetValue(ProductComponents.AREC, StringTable.Features.GetString(220822), StringTable.Features.GetString(220866), "");
                            JavaPathTextBox.Text = "";
                        }
                        if (JavaListView.Items.Count > 0)
                            EnableDisable(true);
                        else
                            EnableDisable(false);
                        logXml.SetDateTime();
                        logXml.SysLogMainC = Convert.ToInt32(SystemLog.SysLogMainCat.JavaSettings);
                        logXml.Description = logXml.JavaSettingsD;
                        logXml.WriteToSystemLog();
                        logXml = null;
                        GC.Collect();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown to the user in a message box instead of being logged.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// To make the change on list view index change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnJavaSelectionChanged(object sender, EventArgs e)
        {
            // Selecting an entry copies its path into the box, marks a selection pending, and
            // clears javarunflag before calling JavaWindowRun; clearing the selection only resets
            // the pending flag.
            if (JavaListView.SelectedItems.Count > 0)
            {
                JavaPathTextBox.Text = JavaListView.SelectedItems[0].Text;
                EnableDisable(true);
                IsSelectionPending = true;
                Automation.Common.JavaAPI.javarunflag = false;
                Automation.Common.JavaAPI.JavaWindowRun();
            }
            else
            {
                IsSelectionPending = false;
            }
        }

        /// <summary>
        /// To call options selection event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOptionChangedK(object sender, EventArgs e)
        {
            EnableDisable(true);
        }
        #endregion


        #region EnableSMARTRecorder

        /// <summary>
        /// To restart win recorder
        /// </summary>
        /// <param name="isRestartStandDlnRecorder"></param>
        private void RunInstallerElevated(bool isRestartStandDlnRecorder = true)
        {
            // The tool is looked for in the CLR runtime directory, and nothing is launched when
            // the file is not there.
            if (StringTable.Features.IsEnabled(1864))
            {
                try
                {
                    string regsvrWINRecorderPath = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
                    if (File.Exists(Path.Combine(regsvrWINRecorderPath, StringTable.Features.GetString(220886))))
                    {
                        PluginSettings pluginSettings = new PluginSettings();
                        // CheckUACStatus chooses between two sets of verb and argument strings. In
                        // each set, isRestartStandDlnRecorder picks the argument prefix, and
                        // Application.StartupPath is inserted between the other pieces.
                        if (pluginSettings.CheckUACStatus())
                        {
                            ShellExecute(IntPtr.Zero, StringTable.Features.GetString(220910), Path.Combine(regsvrWINRecorderPath, StringTable.Features.GetString(220924)), (isRestartStandDlnRecorder ? StringTable.Features.GetString(220948) : StringTable.Features.GetString(220974)) + StringTable.Features.GetString(220986) + Application.StartupPath + StringTable.Features.GetString(220992), "", 0);
                        }
                        else
                        {
                            ShellExecute(IntPtr.Zero, StringTable.Features.GetString(221072), Path.Combine(regsvrWINRecorderPath, StringTable.Features.GetString(221084)), (isRestartStandDlnRecorder ? StringTable.Features.GetString(221108) : StringTable.Features.GetString(221134)) + StringTable.Features.GetString(221146) + Application.StartupPath + StringTable.Features.GetString(221152), "", 0);
                        }

                        // ShellExecute returns without waiting for the launched process, so this
                        // half-second pause is the only delay before the caller checks the
                        // registry.
                        System.Threading.Thread.Sleep(500);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged, so the caller carries on and relies on the
                    // registry check to report the outcome.
                    Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(221232), string.Empty, ex);
                }
            }
        }

        /// <summary>
        /// To check is the WinEvent is registered
        /// </summary>
        /// <returns></returns>
        private bool HasRequiredRegistryKey()
        {
            // HKLM is opened read-only; a missing base key means the check fails.
            string baseSubKeyPath = StringTable.Features.GetString(221276);
            RegistryKey clsIdKey = Registry.LocalMachine.OpenSubKey(baseSubKeyPath, false);
            if (clsIdKey == null)
                return false;

            string[] _subKeyNames;
            try
            {
                // The finally block closes the key even when reading the subkey names throws. The
                // Contains call below uses exact, case-sensitive string equality.
                _subKeyNames = clsIdKey.GetSubKeyNames();
            }
            finally
            {
                clsIdKey.Close();
            }
            if (_subKeyNames.Contains(StringTable.Features.GetString(221426)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To make the changes on SMARTRecorder check changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckWebBrowserVersion(object sender, EventArgs e)
        {
            if (StringTable.Features.IsEnabled(1868))
            {
                // A temporary WebBrowser is created only to read its version string and is
                // disposed right away; the version is then tested by prefix.
                System.Windows.Forms.WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();
                string ieVersion = webBrowser.Version.ToString();
                webBrowser.Dispose();
                try
                {
                    if (!ieVersion.StartsWith(StringTable.Features.GetString(221506)))
                    {
                        string messg = StringTable.Features.GetString(221514) + ieVersion + StringTable.Features.GetString(221698);
                        MessageBox.Show(messg, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The installer is run before the registry check, so the check sees whatever
                    // state exists after the 500 ms pause.
                    RunInstallerElevated(true);
                    if (HasRequiredRegistryKey())
                    {
                        // On success the activate button is hidden and the status image and both
                        // link labels are shown.
                        MessageBox.Show(StringTable.Features.GetString(221776), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        activateButton.Visible = false;
                        serverIconPictureBox.Image = Routines.GetImage(StringTable.Features.GetString(221880));
                        serverIconPictureBox.Visible = true;
                        helpLinkLabel.Visible = true;
                        forumLinkLabel.Visible = true;
                    }
                    else
                    {
                        // When the key is missing, only a message is shown and the controls stay
                        // as they were.
                        MessageBox.Show(StringTable.Features.GetString(221900), Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.Studio, Log.LogTypes.Error, StringTable.Features.GetString(222246), string.Empty, ex);
                }
            }
        }
        #endregion

    }
}
