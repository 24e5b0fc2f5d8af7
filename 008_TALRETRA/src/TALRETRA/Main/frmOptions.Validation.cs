/*
 * Validates and saves the options dialog's settings, then records what changed in the system log.
 * ValidateOptions runs a fixed chain of validate-and-save steps and stops at the first one that
 * reports failure. LogOptionChanges compares the values held in _userGetOptions with those in
 * _userSetOptions and writes one system-log entry per changed group or setting. When asked, it
 * logs only an application path change instead. IsPasswordValid checks a string against regular
 * expressions and literal strings taken from Resources2.StringTable, and two small helpers toggle
 * the action button and the hotkey panel.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Automation.Common;
using Automation.Common.SystemLog;
using static Automation.Common.Routines;
using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
    public partial class frmOptions : AAForm
    {
        #region Private methods

        /// <summary>
        /// Returns true only when every section validates and saves; callers can treat false as
        /// "keep the dialog open". The steps are joined by early returns, so a failure in one
        /// section leaves the earlier sections already saved and the later ones untouched.
        /// </summary>
        private bool ValidateOptions()
        {
            try
            {
                // Auto-login comes first, so a rejected auto-login entry stops the chain before
                // any email, hotkey or other section is written.
                if (!ValidateAndSaveAutoLogin())
                    return false;
                // The email options are only validated here; their values are saved by the next
                // step, so bad input never reaches the save.
                if (!ValidateEmailOptions())
                    return false;
                if (!ValidateAndSaveEmailSettings())
                    return false;
                // From here on the steps are named as saves only, but each can still return false
                // and stop the chain.
                if (!SaveHotkeyOptions())
                    return false;
                if (!SaveRoiOptions())
                    return false;
                if (!SaveViewOptions())
                    return false;
                if (!SaveAdvancedSettings())
                    return false;
                if (!SaveServerSettings())
                    return false;
                if (!SaveRuntimeSettings())
                    return false;
                // Java settings are the last step, so they are saved only if every earlier section
                // succeeded.
                if (!SaveJavaSettings())
                    return false;
            }
            catch (Exception ex)
            {
                // An exception from any step is logged before the user sees it, so the log keeps
                // the full exception even if the message box is dismissed.
                Log.Write(Log.Modules.MainUI, Log.LogTypes.Error, Constants.AAFormException, String.Empty, ex);
                MessageBox.Show(ex.Message, Constants.AAFormExceptionCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The exception is rethrown after the message box, so the caller gets both the
                // user-facing message and the exception and must handle it too.
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Writes to the system log
        /// </summary>
        /// <param name="bBypassOptionsOnlyProd">When true, only a change of the application path is logged</param>
        private void LogOptionChanges(bool bBypassOptionsOnlyProd)
        {
            // The Basic edition writes no option-change entries at all, and the shared logXml
            // field is not touched in that case.
            if (Parameters.AAEdition == Editions.Basic)
            {
                return;
            }

            // strAdd stays empty only if the LogXml constructor throws; after that it holds the
            // prefix used by most entries below.
            String strAdd = "";

            try
            {
                // A fresh LogXml is made on every call, so each call starts with its own
                // description, date, time and category.
                logXml = new Automation.Common.SystemLog.LogXml();
                strAdd = "Options.";
                logXml.SetDateTime();
                // Every entry written by this call shares the Settings main category and the time
                // stamp set on the line above.
                logXml.SysLogMainC = Convert.ToInt32(SysLogMainCat.Settings);
                // false logs every changed option group; true skips all of them and checks only
                // the application path in the else branch.
                if (bBypassOptionsOnlyProd == false)
                {
                    #region logging data
                    //email notification
                    if (_userGetOptions._optEmailNotification.val_aaOpt_EmailNotification_From != _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_From ||
                        _userGetOptions._optEmailNotification.val_aaOpt_EmailNotification_To != _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_To ||
                        _userGetOptions._optEmailNotification.val_aaOpt_EmailNotification_Cc != _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Cc ||
                        _userGetOptions._optEmailNotification.val_aaOpt_EmailNotification_Bcc != _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Bcc ||
                        _userGetOptions._optEmailNotification.val_aaOpt_EmailNotification_Subject != _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Subject ||
                        _userGetOptions._optEmailNotification.val_aaOpt_EmailNotification_Msg != _userSetOptions._optEmailNotification.val_aaOpt_EmailNotification_Msg)
                    {
                        // Any difference among the six notification fields gives one entry with no
                        // values in it and no "Options." prefix; for example, changing both To and
                        // Subject still writes a single entry.
                        logXml.Description = logXml.EmailTemplateC;
                        logXml.WriteToSystemLog();
                    }
                    //email settings
                    if (_userGetOptions._optEmailSettings.val_aaOpt_ExchangeServer != _userSetOptions._optEmailSettings.val_aaOpt_ExchangeServer ||
                        _userGetOptions._optEmailSettings.val_aaOpt_HostServer != _userSetOptions._optEmailSettings.val_aaOpt_HostServer ||
                        _userGetOptions._optEmailSettings.val_aaOpt_PassWord != _userSetOptions._optEmailSettings.val_aaOpt_PassWord ||
                        _userGetOptions._optEmailSettings.val_aaOpt_port != _userSetOptions._optEmailSettings.val_aaOpt_port ||
                        _userGetOptions._optEmailSettings.val_aaOpt_ShowGreenImage != _userSetOptions._optEmailSettings.val_aaOpt_ShowGreenImage ||
                        _userGetOptions._optEmailSettings.val_aaOpt_User != _userSetOptions._optEmailSettings.val_aaOpt_User ||
                        _userGetOptions._optEmailSettings.val_aaOpt_UseSSL != _userSetOptions._optEmailSettings.val_aaOpt_UseSSL)
                    {
                        // The seven email-setting fields are also folded into one entry, and none
                        // of their values are written to it, including the password.
                        logXml.Description = logXml.EmailSettingC;
                        logXml.WriteToSystemLog();
                    }
                    //hotkeys
                    if (_userGetOptions._optHotkey.val_aaOpt_Hotkey_RecStart != _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStart)
                    {
                        // Each hotkey is compared and logged on its own, and the new value is
                        // appended through ToString.
                        logXml.Description = logXml.HotkeyStartRecC + _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStart.ToString();
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optHotkey.val_aaOpt_Hotkey_RecStop != _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStop)
                    {
                        logXml.Description = logXml.HotkeyStopRecC + _userSetOptions._optHotkey.val_aaOpt_Hotkey_RecStop.ToString();
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optHotkey.val_aaOpt_Hotkey_TaskStop != _userSetOptions._optHotkey.val_aaOpt_Hotkey_TaskStop)
                    {
                        logXml.Description = logXml.HotkeyStopTaskC + _userSetOptions._optHotkey.val_aaOpt_Hotkey_TaskStop.ToString();
                        logXml.WriteToSystemLog();
                    }
                    //advanced
                    if (_userGetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseMove !=
                        _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseMove)
                    {
                        // These flags are stored as strings and the comparison is case-sensitive,
                        // so only "true" gives the On text and only "false" the Off text.
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseMove == "true")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.RecMouseMoveC + logXml.OnC;
                        }
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseMove == "false")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.RecMouseMoveC + logXml.OffC;
                        }
                        // If the new value is neither exact string, Description keeps whatever was
                        // assigned last before this write.
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseClicks !=
                        _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseClicks)
                    {
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseClicks == "true")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.RecMouseClickC + logXml.OnC;
                        }
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordMouseClicks == "false")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.RecMouseClickC + logXml.OffC;
                        }
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordKeystrokes !=
                        _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordKeystrokes)
                    {
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordKeystrokes == "true")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.RecKeyStrokesC + logXml.OnC;
                        }
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_RecordKeystrokes == "false")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.RecKeyStrokesC + logXml.OffC;
                        }
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord !=
                        _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord)
                    {
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord == "true")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.CapScreenRecC + logXml.OnC;
                        }
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord == "false")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.CapScreenRecC + logXml.OffC;
                        }
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optAdvanceSettings.val_aaOpt_Advanced_EditOnDoubleClick !=
                        _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EditOnDoubleClick)
                    {
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EditOnDoubleClick == "true")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.EditOnDblClkC + logXml.OnC;
                        }
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EditOnDoubleClick == "false")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.EditOnDblClkC + logXml.OffC;
                        }
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optAdvanceSettings.val_aaOpt_Advanced_EnableLogging !=
                        _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EnableLogging)
                    {
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EnableLogging == "true")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.EnableSysLog + logXml.OnC;
                        }
                        if (_userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_EnableLogging == "false")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.EnableSysLog + logXml.OffC;
                        }
                        logXml.WriteToSystemLog();
                    }
                    //record-save defined ROI settings
                    if (_userGetOptions._optROI.val_aaOpt_ROIVal !=
                       _userSetOptions._optROI.val_aaOpt_ROIVal)
                    {
                        // The ROI entry puts the new ROI value between the settings text and the
                        // displayed text.
                        logXml.Description = strAdd + logXml.CommaC +
                            logXml.RoiSettingsC + _userSetOptions._optROI.val_aaOpt_ROIVal + logXml.DisplayedC;
                        logXml.WriteToSystemLog();
                    }
                    //server-client server ip address 
                    if (_userGetOptions._optServerSettings.val_aaOpt_ServerSettings_IPAddress !=
                       _userSetOptions._optServerSettings.val_aaOpt_ServerSettings_IPAddress ||
                        _userGetOptions._optServerSettings.val_aaOpt_ServerSettings_Port !=
                       _userSetOptions._optServerSettings.val_aaOpt_ServerSettings_Port)
                    {
                        // An IP address change, a port change or both write the same single entry,
                        // with no address or port in it.
                        logXml.Description = strAdd + logXml.CommaC + logXml.ServerSettingC;
                        logXml.WriteToSystemLog();
                    }
                    //runtime settings
                    if (_userGetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutCheck !=
                       _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutCheck)
                    {
                        // The timeout check flag follows the same "true"/"false" rule as the
                        // advanced flags.
                        if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutCheck == "true")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.IntTimeOutC + logXml.OnC;
                        }
                        if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutCheck == "false")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.IntTimeOutC + logXml.OffC;
                        }
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutValue !=
                      _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_IETimeoutValue)
                    {
                        // A timeout value change is logged without the old or new number.
                        logXml.Description = strAdd + logXml.CommaC + logXml.IntTimeOutChangeC;
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay !=
                       _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay)
                    {
                        if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay == "true")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.CapScreenPlayC + logXml.OnC;
                        }
                        if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay == "false")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.CapScreenPlayC + logXml.OffC;
                        }
                        logXml.WriteToSystemLog();
                    }
                    if (_userGetOptions._optRuntimeSettings.val_aaOpt_Runtime_RunTaskAsAdmin !=
                       _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_RunTaskAsAdmin)
                    {
                        if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_RunTaskAsAdmin == "true")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.RunAsAdminC + logXml.OnC;
                        }
                        if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_RunTaskAsAdmin == "false")
                        {
                            logXml.Description = strAdd + logXml.CommaC + logXml.RunAsAdminC + logXml.OffC;
                        }
                        logXml.WriteToSystemLog();
                    }
                    // The startup path entry is written only while the new check flag is "true";
                    // turning the flag off is never logged here.
                    if (_userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTaskCheck == "true")
                    {
                        // With the flag on, either turning it on or changing the path with it
                        // already on writes the entry.
                        if (_userGetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTaskCheck !=
                                _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTaskCheck ||
                            _userGetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTask !=
                                _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTask)
                        {
                            // The entry ends with the new path followed by the On text.
                            logXml.Description = strAdd + logXml.CommaC + logXml.StartInPathC +
                                Resources2.StringTable.GetString(217844) +
                                _userSetOptions._optRuntimeSettings.val_aaOpt_Runtime_StartupPathToPlayTask +
                                logXml.OnC;
                            logXml.WriteToSystemLog();
                        }
                    }
                    #endregion
                }
                else //only application path in the log
                {
                    // Only the application path is compared in this branch, and the entry carries
                    // the new path followed by the changed text.
                    if (_userGetOptions._optAdvanceSettings.val_aaOpt_Advanced_ApplicationPath !=
                        _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_ApplicationPath)
                    {
                        logXml.Description = strAdd + logXml.CommaC + logXml.ApplicationPathC +
                            Resources2.StringTable.GetString(217856) +
                            _userSetOptions._optAdvanceSettings.val_aaOpt_Advanced_ApplicationPath +
                            logXml.ChangedC;
                        logXml.WriteToSystemLog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while logging are written to the error log and swallowed, so a logging
                // problem never stops the options from being applied.
                Log.Write(Log.Modules.MainUI, Log.LogTypes.Error, Constants.SysLogException, String.Empty, ex);
            }
        }

        /// <summary>
        /// Returns false for an empty or all-whitespace string, or when it breaks any of the
        /// pattern rules below, and true otherwise. Exceptions are logged and rethrown, including
        /// those from Trim when password is null.
        /// </summary>
        private bool IsPasswordValid(string password)
        {
            // The rules below use only entries 1 to 4 and 6 to 9 of this array. Entries 3 and 4
            // serve both as regular expressions and as literal text to remove.
            string[] patterns = new string[]
            {
                Resources2.StringTable.GetString(217916),
                Resources2.StringTable.GetString(217934),
                Resources2.StringTable.GetString(217962),
                Resources2.StringTable.GetString(217976),
                Resources2.StringTable.GetString(218000),
                Resources2.StringTable.GetString(218024),
                Resources2.StringTable.GetString(218034),
                Resources2.StringTable.GetString(218046),
                Resources2.StringTable.GetString(218060),
                Resources2.StringTable.GetString(218076)
            };
            try
            {
                if (password.Trim() == String.Empty)
                    return false;

                // Entry 3 is a regex that must match exactly once; zero matches or two or more
                // both fail.
                Regex rgxPattern = new Regex(patterns[3], RegexOptions.Singleline);
                MatchCollection objMatches = rgxPattern.Matches(password);
                if (objMatches.Count > 1 || objMatches.Count < 1)
                    return false;

                // Entry 4 is held to the same exactly-once rule, and it is checked against the
                // original string, not the reduced one.
                rgxPattern = new Regex(patterns[4], RegexOptions.Singleline);
                objMatches = rgxPattern.Matches(password);
                if (objMatches.Count > 1 || objMatches.Count < 1)
                    return false;

                // Every literal occurrence of entries 1 to 4 is removed in that order, so the
                // follower scan below only sees what is left. Removing one entry can join text
                // into a new occurrence of a later one.
                string strText = password;
                strText = strText.Replace(patterns[1], "");
                strText = strText.Replace(patterns[2], "");
                strText = strText.Replace(patterns[3], "");
                strText = strText.Replace(patterns[4], "");

                //strings that must not directly follow patterns 6 to 9
                string[][] forbiddenFollowers = new string[][]
                {
                    new string[] { Resources2.StringTable.GetString(218092), patterns[2], patterns[3], patterns[4], Resources2.StringTable.GetString(218102), Resources2.StringTable.GetString(218112), Resources2.StringTable.GetString(218124), Resources2.StringTable.GetString(218138) },
                    new string[] { Resources2.StringTable.GetString(218152), patterns[2], patterns[3], patterns[4], Resources2.StringTable.GetString(218162), Resources2.StringTable.GetString(218172), Resources2.StringTable.GetString(218184), Resources2.StringTable.GetString(218198) },
                    new string[] { Resources2.StringTable.GetString(218212), patterns[2], patterns[3], patterns[4], Resources2.StringTable.GetString(218222), Resources2.StringTable.GetString(218232), Resources2.StringTable.GetString(218244), Resources2.StringTable.GetString(218258) },
                    new string[] { Resources2.StringTable.GetString(218272), patterns[2], patterns[3], patterns[4], Resources2.StringTable.GetString(218282), Resources2.StringTable.GetString(218292), Resources2.StringTable.GetString(218304), Resources2.StringTable.GetString(218318) }
                };

                // Entries 6 to 9 are searched one after another, each from the start of the
                // reduced string.
                for (int searchIndex = 6; searchIndex <= 9; searchIndex++)
                {
                    bool bDone = false;
                    int position = 0;
                    // Each pass of this loop handles one occurrence of the current entry and then
                    // moves past it, until IndexOf finds no more.
                    while (!bDone)
                    {
                        if (strText.IndexOf(patterns[searchIndex], position) == -1)
                        {
                            bDone = true;
                        }
                        else
                        {
                            // The occurrence is found again to get its position; this is the same
                            // position the check above found.
                            position = strText.IndexOf(patterns[searchIndex], position);
                            // Every entry from 6 to 9 that also starts at this position is
                            // checked, not only the one being searched for, so overlapping entries
                            // each get their follower rule applied.
                            for (int checkIndex = 6; checkIndex <= 9; checkIndex++)
                            {
                                if (strText.IndexOf(patterns[checkIndex], position) == position)
                                {
                                    // The follower must start exactly where the matched entry
                                    // ends; for example, an entry of length 3 found at index 5 is
                                    // checked for followers starting at index 8.
                                    int nextPosition = position + patterns[checkIndex].Length;
                                    foreach (string follower in forbiddenFollowers[checkIndex - 6])
                                    {
                                        // IndexOf starting at nextPosition returns nextPosition
                                        // only when the follower begins right there, so one hit is
                                        // enough to reject the whole string.
                                        if (strText.IndexOf(follower, nextPosition) == nextPosition)
                                            return false;
                                    }
                                }
                            }
                            // The scan goes on from the end of the found occurrence, so
                            // occurrences of the same entry that overlap it are not visited.
                            position += patterns[searchIndex].Length;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged under the email address exception constant and rethrown
                // unchanged.
                Log.Write(Log.Modules.MainUI, Log.LogTypes.Error, Constants.EmailAddrException, String.Empty, e);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Sets the action button's ButtonEnabled property, enabling or disabling it according to
        /// aStatus.
        /// </summary>
        private void EnableDisable(bool aStatus)
        {
            actionButton.ButtonEnabled = aStatus;
        }

        /// <summary>
        /// The hotkey panel is shown only for the StudioX and SelfLearning product types and hidden
        /// for all others. This should run whenever ProductType may have changed.
        /// </summary>
        private void UpdatePanelVisibility()
        {
            if (ProductType == ProductTypes.StudioX || ProductType == ProductTypes.SelfLearning)
            {
                hotkeyPanel.Visible = true;
            }
            else
            {
                hotkeyPanel.Visible = false;
            }
        }

        #endregion
    }
}
