/*
 * Validates the options form's input and stores it for several option groups: the Java runtime
 * choice, email notification, view flags, server address, a numeric ROI value and recording
 * hotkeys. Each Save or Validate method reads form controls, shows a message box and returns false
 * when required input is missing, and otherwise writes the values into the `_userSetOptions`
 * groups, several of which it marks as changed. For Java, the selected list row is written to
 * product configuration, stale library files are removed by `DeleteJavaFiles`, and files are
 * copied from the application's `Libs64` folder into the chosen install path. `FillJavaSetting`
 * then reloads the list and reselects the configured entry. Pending and changed flags decide which
 * work runs and are cleared once it is applied, and unexpected exceptions are logged and rethrown,
 * except in `DeleteJavaFiles`, which logs them and returns false.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Common.Configuration;
using static Automation.Common.Routines;
using Automation.Resources;
using TALRETRA.Main.UserControls;
using System.Resources;

namespace TALRETRA.Main
{
    public partial class frmOptions : AAForm
    {
        #region Methods


        /// <summary>
        /// Returns true when nothing is pending or the pending work has been applied. It returns
        /// false when `DeleteJavaFiles` fails, or when nothing is pending but the Java group read
        /// through `_userGetOptions` is flagged changed while the path box is empty. Any exception
        /// is logged and rethrown.
        /// </summary>
        private bool SaveJavaSettings()
        {
            
            try
            {
                // At least one row must be selected in `JavaListView`, because `SelectedItems[0]`
                // throws otherwise. The row's text and its second column, with one string-table
                // substring removed, are stored under two configuration keys of the
                // CUSTOMERSERVICE component.
                if (IsSelectionPending)
                {
                    ProductConfiguration.SetValue(ProductComponents.CUSTOMERSERVICE, Resources2.StringTable.e1tGXC4dm57(214944), Resources2.StringTable.e1tGXC4dm57(215006), JavaListView.SelectedItems[0].Text);
                    ProductConfiguration.SetValue(ProductComponents.CUSTOMERSERVICE, Resources2.StringTable.e1tGXC4dm57(215018), Resources2.StringTable.e1tGXC4dm57(215080), JavaListView.SelectedItems[0].SubItems[1].Text.Replace(Resources2.StringTable.e1tGXC4dm57(215090), ""));
                    // Reloads the list so it reflects the value just written. `IsSelectionPending`
                    // is cleared only after the reload, so if the reload throws, the flag stays
                    // set.
                    FillJavaSetting();
                    IsSelectionPending = false;
                }
                if (IsJavaSettingPending)
                {
                    // The chosen path and bitness are recorded in the Java settings group before
                    // any file is touched.
                    _userSetOptions._optJavaSettings.val_aaOpt_JavaSettings_JavaPath = JavaInstallPath;

                    _userSetOptions._optJavaSettings.val_aaOpt_JavaSettings_Bit = JavaBit;
                    // With `blnIsCopy` true, the files of the other bitness set are deleted before
                    // the copy below. A false return means an IO error was logged, and the save
                    // stops with `IsJavaSettingPending` still set.
                    if (!DeleteJavaFiles(JavaInstallPath, JavaBit, true))
                        return false;
                    _userSetOptions.DeleteJavaSetting(JavaInstallPath);
                    // A `JavaBit` other than "64" or "32" copies nothing, but the flags are still
                    // cleared and the settings are still saved below.
                    switch(JavaBit)
                    {
                        case "64":
                            // Entries at indices 0 to 4 go to the `JavaFolderName` subfolder,
                            // index 4 is also copied directly under the install path, and indices
                            // 5 and up go to `AltJavaFolderName`. With seven names, indices 0 to 4
                            // go to `JavaFolderName`, index 4 also goes to the root, and 5 and 6
                            // go to `AltJavaFolderName`. Each copy overwrites an existing file.
                            for (int i = 0; i < JavaFileNames.Length; i++)
                            {
                                if (i > 4)
                                    File.Copy(Application.StartupPath + @"\Libs64\" + JavaFileNames[i], JavaInstallPath + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215124) + JavaFileNames[i], true);
                                else
                                {
                                    File.Copy(Application.StartupPath + @"\Libs64\" + JavaFileNames[i], JavaInstallPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215136) + JavaFileNames[i], true);
                                    if (i == 4)
                                        File.Copy(Application.StartupPath + @"\Libs64\" + JavaFileNames[i], JavaInstallPath + Resources2.StringTable.e1tGXC4dm57(215148) + JavaFileNames[i], true);
                                }
                            }
                            break;
                        case "32":
                            {
                                // Uses the same index layout as the "64" case, but takes file
                                // names from `AltJavaFileNames`. The source folder is `Libs64`
                                // here as well.
                                for (int i = 0; i < AltJavaFileNames.Length; i++)
                                {
                                    if (i > 4)
                                        File.Copy(Application.StartupPath + @"\Libs64\" + AltJavaFileNames[i], JavaInstallPath + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215168) + AltJavaFileNames[i], true);
                                    else
                                    {
                                        File.Copy(Application.StartupPath + @"\Libs64\" + AltJavaFileNames[i], JavaInstallPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215180) + AltJavaFileNames[i], true);
                                        if (i == 4)
                                            File.Copy(Application.StartupPath + @"\Libs64\" + AltJavaFileNames[i], JavaInstallPath + Resources2.StringTable.e1tGXC4dm57(215192) + AltJavaFileNames[i], true);
                                    }
                                }
                            }
                            break;
                    }

                   
                    // The pending flag is cleared and `isChanged` is set before `SetJavaSettings`
                    // is called, then the list is reloaded from the updated settings.
                    IsJavaSettingPending = false;
                    _userSetOptions._optJavaSettings.isChanged = true;
                    _userSetOptions.SetJavaSettings();
                    
                    FillJavaSetting();
                }
                else
                {
                    // With no pending change, saving is refused only when the Java group read
                    // through `_userGetOptions` is flagged changed and no path has been chosen.
                    if (_userGetOptions._optJavaSettings.isChanged && JavaPathTextBox.Text.Equals(""))
                    {
                        MessageBox.Show("Please select a valid jre installation to configure the Jar Executor",
                            UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }

            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.SYS, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(215268), String.Empty, e);
                throw;
            }


            return true;
        }

        /// <summary>
        /// Copies the current selection into the path box, lets `_userSetOptions` fill the list,
        /// then selects the first row whose text matches the configured path, ignoring case. The
        /// select button is enabled only when the list has rows. Errors are logged and rethrown.
        /// </summary>
        private void FillJavaSetting()
        {
            try
            {
                // Runs before the list is refilled, so it works on the selection that existed
                // before this call.
                if (JavaListView.SelectedItems.Count > 0)
                {
                    JavaPathTextBox.Text = JavaListView.SelectedItems[0].Text;
                    JavaListView.FocusedItem= JavaListView.SelectedItems[0];
                    JavaListView.SelectedItems[0].Selected = true;
                    JavaListView.HideSelection = false;
                }

                _userSetOptions.FillJavaSettings(JavaListView);
                // Defaults to an empty string when no value is configured. An empty path then
                // matches only a row whose text is empty.
                String _strConfigPath=  ProductConfiguration.GetValue(ProductComponents.CUSTOMERSERVICE, Resources2.StringTable.e1tGXC4dm57(215332), Resources2.StringTable.e1tGXC4dm57(215394), "");
                for (int i = 0; i < JavaListView.Items.Count; i++)
                {
                    // Both sides are lower-cased, so "C:\JRE" matches "c:\jre". The break keeps
                    // only the first matching row selected.
                    if (JavaListView.Items[i].Text.ToLower().Equals(_strConfigPath.ToLower()))
                    {
                        JavaListView.Items[i].Selected = true;
                        break;
                    }
                }
                if (JavaListView.Items.Count > 0)
                {
                    JavaSelectButton.Enabled = true;
                }
                else
                {
                    JavaSelectButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.SYS, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(215406), String.Empty, ex);
                throw;
            }
            finally
            {
                // Runs even when the catch rethrows. Focus moves to the first row, which is not
                // necessarily the selected one.
                if (JavaListView.Items.Count > 0)
                {
                    JavaListView.Focus();
                    JavaListView.FocusedItem = JavaListView.Items[0];
                }
            }
        }

        /// <summary>
        /// Sets up two unnamed columns with hidden headers. Column 0 (270 px) shows the path that
        /// is copied into `JavaPathTextBox`, and column 1 (45 px) holds the value that
        /// `SaveJavaSettings` reads through `SubItems[1]`. Full-row select lets a click anywhere in
        /// a row pick that row.
        /// </summary>
        private void InitializeJavaList()
        {
            this.JavaListView.View = View.Details;

            this.JavaListView.Columns.Add("");
            this.JavaListView.Columns.Add("");
            this.JavaListView.HeaderStyle = ColumnHeaderStyle.None;

            this.JavaListView.Columns[0].Width = 270;
            this.JavaListView.Columns[1].Width = 45;
            
            this.JavaListView.FullRowSelect = true;
        }

        /// <summary>
        /// Deletes `AltJavaFileNames[4]` from under the install path, then deletes entries 5 and 6
        /// of the array matching `strChangedVal` from `AltJavaFolderName`. From `JavaFolderName` it
        /// deletes every name of the other array when `blnIsCopy` is true (for "64", the
        /// `AltJavaFileNames` set), and otherwise the matching array's names. Each delete is
        /// guarded by `File.Exists`, so missing files are skipped. Any other value of
        /// `strChangedVal` removes only the first file.
        /// </summary>
        private bool DeleteJavaFiles(String installPath, String strChangedVal, Boolean blnIsCopy)
        {
                        
            try
            {
                if (File.Exists(installPath + Resources2.StringTable.e1tGXC4dm57(215470) + AltJavaFileNames[4]))
                {
                    File.Delete(installPath + Resources2.StringTable.e1tGXC4dm57(215484) + AltJavaFileNames[4]);
                }
                // Indexing [5] and [6] requires both name arrays to hold at least seven entries.
                // Otherwise an `IndexOutOfRangeException` is caught below and false is returned.
                switch (strChangedVal)
                {
                    case "64":
                        if (File.Exists(installPath + Resources2.StringTable.e1tGXC4dm57(215514) + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215520) + JavaFileNames[5]))
                        {
                            File.Delete(installPath + Resources2.StringTable.e1tGXC4dm57(215526) + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215532) + JavaFileNames[5]);
                        }
                        if (File.Exists(installPath + Resources2.StringTable.e1tGXC4dm57(215538) + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215544) + JavaFileNames[6]))
                        {
                            File.Delete(installPath + Resources2.StringTable.e1tGXC4dm57(215550) + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215556) + JavaFileNames[6]);
                        }
                        if (blnIsCopy)
                        {
                            foreach (String strFile in AltJavaFileNames)
                            {
                                if (File.Exists(installPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215562) + strFile))
                                {
                                    File.Delete(installPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215568) + strFile);
                                }
                            }
                        }
                        else
                        {
                            foreach (String strFile in JavaFileNames)
                            {
                                if (File.Exists(installPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215574) + strFile))
                                {
                                    File.Delete(installPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215580) + strFile);
                                }
                            }
                        }
                        break;
                    case "32":
                        if (File.Exists(installPath + Resources2.StringTable.e1tGXC4dm57(215586) + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215592) + AltJavaFileNames[5]))
                        {
                            File.Delete(installPath + Resources2.StringTable.e1tGXC4dm57(215598) + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215604) + AltJavaFileNames[5]);
                        }
                        if (File.Exists(installPath + Resources2.StringTable.e1tGXC4dm57(215610) + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215616) + AltJavaFileNames[6]))
                        {
                            File.Delete(installPath + Resources2.StringTable.e1tGXC4dm57(215622) + AltJavaFolderName + Resources2.StringTable.e1tGXC4dm57(215628) + AltJavaFileNames[6]);
                        }
                        if (blnIsCopy)
                        {
                            foreach (String strFile in JavaFileNames)
                            {
                                if (File.Exists(installPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215634) + strFile))
                                {
                                    File.Delete(installPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215640) + strFile);
                                }
                            }
                        }
                        else
                        {
                            foreach (String strFile in AltJavaFileNames)
                            {
                                if (File.Exists(installPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215646) + strFile))
                                {
                                    File.Delete(installPath + JavaFolderName + Resources2.StringTable.e1tGXC4dm57(215652) + strFile);
                                }
                            }
                        }

                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.SYS, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(215658), String.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// When `EmailEnabled` is set, the required fields are checked in this order: From, To,
        /// Subject, Message. The first empty one produces a message, a `SelectJavaItem` call with a
        /// string-table key, focus on that box and a false return. Cc and Bcc are optional and
        /// copied as they are. This method does not set `isChanged`.
        /// </summary>
        private bool ValidateEmailOptions()
        {

            try
            {
                if (EmailEnabled)
                {
                    // The comparison is against `String.Empty` only, so text made of spaces
                    // passes.
                    if (txtFrom.Text == String.Empty)
                    {
                        MessageBox.Show("Please select 'From' address",
                            UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SelectJavaItem(Resources2.StringTable.e1tGXC4dm57(215834));
                        txtFrom.Focus();
                        return false;
                    }
                    if (EmailToTextBox.Text == String.Empty)
                    {
                        MessageBox.Show("Please select 'To' address",
                            UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SelectJavaItem(Resources2.StringTable.e1tGXC4dm57(215982));
                        EmailToTextBox.Focus();
                        return false;
                    }
                    if (EmailSubjectTextBox.Text == String.Empty)
                    {
                        MessageBox.Show("Please enter 'Subject'",
                            UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SelectJavaItem(Resources2.StringTable.e1tGXC4dm57(216068));
                        EmailSubjectTextBox.Focus();
                        return false;
                    }
                    if (EmailMessageTextBox.Text == String.Empty)
                    {
                        MessageBox.Show("Please enter 'Message'",
                            UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SelectJavaItem(Resources2.StringTable.e1tGXC4dm57(216154));
                        EmailMessageTextBox.Focus();
                        return false;
                    }
                }
                if (EmailEnabled)
                {
                    _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_To = EmailToTextBox.Text;
                    _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_From = txtFrom.Text;
                    _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Bcc = EmailBccTextBox.Text;
                    _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Cc = EmailCcTextBox.Text;
                    _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Subject = EmailSubjectTextBox.Text;
                    _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Msg = EmailMessageTextBox.Text;
                }
                // Cleared on every successful return, so a second call without re-enabling skips
                // both the checks and the copying.
                EmailEnabled = false;
                return true;
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.SYS, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(216194), String.Empty, e);
                throw;
            }
        }

        /// <summary>
        /// Maps each checkbox to the string "1" or "0". Unchecking the runtime window also forces
        /// the queue-window value to "0", while checking it leaves the queue value as it was. The
        /// method always marks the view group changed and returns true.
        /// </summary>
        private bool SaveViewOptions()
        {
            try
            {
                if (ShowErrorCheckBox.Checked)
                {
                    _userSetOptions._optView.val_aaOpt_View_ShowError = "1";
                }
                else
                {
                    _userSetOptions._optView.val_aaOpt_View_ShowError = "0";
                }
                if (ShowIntroCheckBox.Checked)
                {
                    _userSetOptions._optView.val_aaOpt_View_ShowIntro = "1";
                }
                else
                {
                    _userSetOptions._optView.val_aaOpt_View_ShowIntro = "0";
                }
                if (RunTimeWindowCheckBox.Checked)
                {
                    _userSetOptions._optView.val_aaOpt_View_RunTimeWin = "1";
                }
                else
                {
                    _userSetOptions._optView.val_aaOpt_View_RunTimeWin = "0";
                    _userSetOptions._optView.val_aaOpt_View_QueWin = "0";
                }
                _userSetOptions._optView.isChanged = true;
                return true;
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.SYS, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(216302), String.Empty, e);
                throw;
            }
        }

        private bool SaveServerSettings()
        {
            try
            {
                // Validation happens only for these two product types with the server enabled;
                // every other case returns true without storing anything.
                if (this.ProductType == ProductTypes.CrossCheck_Studio || this.ProductType == ProductTypes.CrossCheck_Runtime)
                {
                    if (this.ServerEnabled)
                    {

                        // The text is trimmed for the emptiness check, so whitespace-only input is
                        // rejected, but the untrimmed text is what gets stored. The port is
                        // checked only for being empty, not parsed as a number.
                        if (this.IpAddressTextBox.Text.Trim() == String.Empty)
                        {
                            MessageBox.Show("Please enter valid IP Address",
                            UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SelectJavaItem(Resources2.StringTable.e1tGXC4dm57(216406));
                            return false;
                        }
                        else if (this.PortTextBox.Text.Trim() == String.Empty)
                        {
                            MessageBox.Show("Please enter valid port",
                            UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SelectJavaItem(Resources2.StringTable.e1tGXC4dm57(216494));
                            return false;
                        }
                        else
                        {
                            _userSetOptions._optServerSettings.val_aaOpt_ServerSettings_IPAddress = this.IpAddressTextBox.Text;
                            _userSetOptions._optServerSettings.val_aaOpt_ServerSettings_Port = this.PortTextBox.Text;
                            _userSetOptions._optServerSettings.isChanged = true;
                        }

                    }
                }
                
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.SYS, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(216528), String.Empty, e);
                throw;
            }
            return true;
        }

        /// <summary>
        /// The ROI value is accepted only when it parses as an int and is not zero: "abc" and "0"
        /// are rejected, while "-5" is accepted. The text box contents are stored rather than the
        /// parsed number, so " 12" passes the parse and is stored with its spaces.
        /// </summary>
        private bool SaveRoiOptions()
        {
            try
            {
                if (RoiEnabled)
                {
                    int roiValue;
                    if (RoiValueTextBox.Text == String.Empty || !int.TryParse(RoiValueTextBox.Text, out roiValue) || roiValue == 0)
                    {
                        MessageBox.Show("Please enter a valid ROI value",
                            UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SelectJavaItem(Resources2.StringTable.e1tGXC4dm57(216652));
                        RoiValueTextBox.Focus();
                        return false;
                    }
                }

                if (RoiEnabled)
                {
                    _userSetOptions._optROI.val_aaOpt_ROIVal = RoiValueTextBox.Text;
                    _userSetOptions._optROI.isChanged = true;
                }
            }
            catch (Exception e)
            {
                Log.Write(Log.Modules.SYS, Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(216680), String.Empty, e);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Rejects a Start hotkey equal to the Stop or Task Stop hotkey after trimming and ignoring
        /// case. It then normalises empty values and copies changed keys into the hotkey group.
        /// There is no try/catch here, so exceptions go straight to the caller.
        /// </summary>
        private bool SaveHotkeyOptions()
        {
            // Given that the two keys are equal, the middle clause passes only when they are not
            // both `Keys.None`. For example, "F5" and "f5" are rejected, while two "None" values
            // are allowed. Stop is not compared with Task Stop.
            if ((StartHotkey.SelectedKey.Trim() != String.Empty)
               && ((StartHotkey.SelectedKey.Trim() != Keys.None.ToString()) || (StopHotkey.SelectedKey.Trim() != Keys.None.ToString()))
               && (StartHotkey.SelectedKey.Trim().ToLower() == StopHotkey.SelectedKey.Trim().ToLower()))
            {
                MessageBox.Show("Start and Stop hotkeys cannot be the same.",
                           UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SelectJavaItem(Resources2.StringTable.e1tGXC4dm57(216944));
                StopHotkey.Focus();
                return false;

            }

            if ((StartHotkey.SelectedKey.Trim() != String.Empty)
               && ((StartHotkey.SelectedKey.Trim() != Keys.None.ToString()) || (TaskStopHotkey.SelectedKey.Trim() != Keys.None.ToString()))
               && (StartHotkey.SelectedKey.Trim().ToLower() == TaskStopHotkey.SelectedKey.Trim().ToLower()))
            {
                MessageBox.Show("Start and Task Stop hotkeys cannot be the same.",
                          UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SelectJavaItem(Resources2.StringTable.e1tGXC4dm57(217198));
                TaskStopHotkey.Focus();
                return false;

            }


            // Empty Start and Stop selections are turned into the name of `Keys.None`. Task Stop
            // is not normalised here; it is handled below.
            if (StartHotkey.SelectedKey == string.Empty)
            {
                StartHotkey.SelectedKey = Keys.None.ToString();
            }
            if (StopHotkey.SelectedKey == string.Empty)
            {
                StopHotkey.SelectedKey = Keys.None.ToString();
            }

            // A change to Start is detected by comparing with the stored value. Stop and Task Stop
            // rely on flags that are set elsewhere.
            if (StartHotkey.SelectedKey != _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStart)
            {
                IsStartHotkeyChanged = true;
            }
            if (IsStartHotkeyChanged)
            {
                _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStart = StartHotkey.SelectedKey;
            }
            if (IsStopHotkeyChanged)
            {
                _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStop = StopHotkey.SelectedKey;
            }
            if (IsTaskStopHotkeyChanged)
            {
                // An empty Task Stop key is stored as the literal "None", and "Nothing" is
                // replaced by a string-table value. Any other key is stored as it is.
                if (string.IsNullOrEmpty(TaskStopHotkey.SelectedKey))
                {
                    _userSetOptions._optHotkey.val_aaOpt_Hotkey_TaskStop = "None";
                }
                else if (TaskStopHotkey.SelectedKey == "Nothing")
                {
                    _userSetOptions._optHotkey.val_aaOpt_Hotkey_TaskStop = Resources2.StringTable.e1tGXC4dm57(217274);
                }
                else
                {
                    _userSetOptions._optHotkey.val_aaOpt_Hotkey_TaskStop = TaskStopHotkey.SelectedKey;
                }

            }
            // Only the Stop and Task Stop flags are reset. `IsStartHotkeyChanged` is left as it
            // is, so once it is set, later calls keep copying the Start key.
            IsStopHotkeyChanged = false;
            IsTaskStopHotkeyChanged = false;
            return true;
        }
        #endregion
    }
}
