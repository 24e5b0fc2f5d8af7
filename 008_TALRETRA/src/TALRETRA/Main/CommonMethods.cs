/*
 * Static helpers for the application's forms, plus a list view subclass. CommonMethods handles
 * several jobs: hot-key work (collecting keys already taken, parsing a display string into
 * modifiers and a key, probing whether a key can be registered), file-encoding checks, a
 * plain-text log file, list sorting, license installation, start folders for file dialogs, window
 * activation and process checks. Many of its methods catch their own exceptions and report failure
 * through a return string, a log entry or a fallback path instead of throwing. Hot-key probing
 * runs GetHotkeyModifier and then the register and unregister wrappers, and IsValidEncoding
 * combines SetFileEncoding with GetEncoding. CustomCheckedListView carries one flag across its
 * mouse, key and check events.
 */
using Automation.Util.Configuration;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.Common.Player;
using Automation.Core;
using Automation.EventWatcherLibrary.Triggers;
using Automation.Util;
using Automation.Util.Constants;
using Automation.WindowsUtility.AALocale;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;
using MouseKeyboardLibrary;
using Automation.Resources;
using TALRETRA.CustomControls;

using TALRETRA.Main;
using Automation.WindowsUtility;

namespace TALRETRA.Main
{
    public static class CommonMethods
    {

        #region [Variable]
        public static frmLoading loadingForm;
        public static bool allowExitApplication = false;
        /// <summary>
        /// Computed once, when the class is first used: the application path joined with the
        /// product name. The dialog-path helpers below use it as their base folder and their
        /// fallback.
        /// </summary>
        public static string CurrAppPath = Path.Combine(Routines.GetApplicationPath(), Routines.GetProductName(false));
        public static System.Threading.Mutex MutexAppPathChange;
        public static string AAFont;

        /// <summary>
        /// A one-character string holding the platform's directory separator, for building paths by
        /// concatenation.
        /// </summary>
        public static readonly string PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
        public static bool isFromAutologin = false;
        public static int LogOfforLocked = 0;
        #endregion

        #region [HotKey]

        // user32's hotkeys through their stand-in (stubs/User32/HotKeys.cs), which calls user32 on Windows.
        public static bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk) { return User32StandIn.HotKeys.Register(hWnd, id, (int)fsModifiers, vk); }
        /// <summary>
        /// Returns the int result of the underlying unregister call unchanged; IsRegisteredHotkey
        /// ignores it.
        /// </summary>
        public static int UnregisterHotKey(IntPtr hWnd, int id) { return User32StandIn.HotKeys.Unregister(hWnd, id); }

        // user32's window activation through its stand-in (stubs/User32/Foreground.cs), which calls user32 on Windows.
        public static bool SetForegroundWindow(int hWnd) { return Foreground.SetForegroundWindow(new IntPtr(hWnd)); }
        public static void SwitchToThisWindow(IntPtr hWnd, bool fAltTab) { Foreground.SwitchToThisWindow(hWnd, fAltTab); }
        public static bool BringWindowToTop(IntPtr hWnd) { return Foreground.BringWindowToTop(hWnd); }

        /// <summary>
        /// Returns every hot-key string to treat as taken: the fixed Predefined list first, then
        /// keys of saved hot-key triggers, then the three task-recorder keys from configuration.
        /// Duplicates are kept. As a side effect, it deletes any hot-key trigger whose task file no
        /// longer exists.
        /// </summary>
        public static string[] GetAssignedHotKeys()
        {
            string mDoubleClick = AppLocale.GetString(AppMessages.HotKeyDoubleCtrl);
            string mTripleClick = AppLocale.GetString(AppMessages.HotKeyTripleCtrl);
            string mCtrlPause = AppLocale.GetString(AppMessages.HotKeyCtrlPause);
            string[] existing = null;


            TriggerCollection tc = new TriggerCollection();
            ITrigger[] collection = tc.GetCollection(TriggerType.HotKey);
            // Three extra slots are reserved after the trigger keys for the Start, Stop and
            // TaskStop recorder keys written below.
            int start = 3;
            int i = 0;
            if (collection != null)
            {
                int count = collection.Length;
                // The recorder keys are written from index count on, so a deleted trigger leaves
                // its own slot j null and does not shift the array.
                i = count;
                existing = new string[count + start];
                for (int j = 0; j < count; j++)
                {
                    HotKeyTrigger trigger = (HotKeyTrigger)collection[j];
                    ((ITrigger)trigger).TaskPath = Path.Combine(Routines.GetApplicationPath(), ((ITrigger)trigger).TaskPath);
                    if (!File.Exists(((ITrigger)trigger).TaskPath))
                    {
                        // Removes the stale trigger from the collection. Its slot stays null and
                        // is filtered out further down.
                        tc.Delete(((ITrigger)trigger).Id);
                        continue;
                    }

                    existing[j] = trigger.Key;
                }
            }
            else
            {
                existing = new string[start];
            }

            // Each recorder key is read from configuration, falling back to the HotKeyTrigger
            // default when it is not set.
            existing[i++] = ProductConfiguration.GetValue(ProductComponents.Core, Settings.ComponentTaskRecorder, ((AAOptionEnums)AAOptionEnums.Start).ToString(), HotKeyTrigger.StartHotKey);
            existing[i++] = ProductConfiguration.GetValue(ProductComponents.Core, Settings.ComponentTaskRecorder, ((AAOptionEnums)AAOptionEnums.Stop).ToString(), HotKeyTrigger.StopHotKey);
            existing[i++] = ProductConfiguration.GetValue(ProductComponents.Core, Settings.ComponentTaskRecorder, ((AAOptionEnums)AAOptionEnums.TaskStop).ToString(), HotKeyTrigger.TasksHotKey);
            // This drops the null slots left by deleted triggers and any empty configured value.
            // For example, with two triggers where one file is missing, [k1, null, start, stop,
            // tasks] becomes four entries.
            if (existing.Any(string.IsNullOrEmpty)) existing = existing.Where(val => !string.IsNullOrEmpty(val)).ToArray();

            string[] Predefined = new string[] { "Pause", "Scroll", "F5", "F8", "F9", mDoubleClick, mTripleClick,
                mCtrlPause,"Ctrl + F1", "Ctrl + F2", "Ctrl + F3", "Ctrl + F4", "Ctrl + F5", "Ctrl + F6", "Ctrl + F7",
                "Ctrl + F8", "Ctrl + F9", "Ctrl + F10", "Ctrl + F11", "Ctrl + F12", "Ctrl + Shift + F1",
                "Ctrl + Shift + F2", "Ctrl + Shift + F3", "Ctrl + Shift + F4", "Ctrl + Shift + F5", "Ctrl + Shift + F6",
                "Ctrl + Shift + F7", "Ctrl + Shift + F8", "Ctrl + Shift + F9", "Ctrl + Shift + F10", "Ctrl + Shift + F11",
                "Ctrl + Shift + F12" };
            if (existing == null) return Predefined;
            return Predefined.Concat(existing).ToArray();
        }

        /// <summary>
        /// Starts a task file through the player as a quick command. It returns an empty string on
        /// success, otherwise a message that callers can show: file missing, start refused, or the
        /// exception text.
        /// </summary>
        public static string PlayTask(string filepath)
        {
            try
            {

                if (!File.Exists(filepath))
                    return "can't launch task, file not found: " + filepath;
                if (!Automation.Common.Player.CommonMethods.Start(filepath, Automation.Common.Player.CommonMethods.PlayerSource.QuickCommand, false))
                {
                    return "can't launch task, " + filepath;
                }

                return "";
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AAOneNotePad, Log.LogTypes.Error, ex.StackTrace, string.Empty, ex);
                return ex.Message;
            }

        }


        #endregion

        #region File Encoding

        /// <summary>
        /// Returns an empty string when the file's detected encoding equals the encoding chosen by
        /// encodingTypeId. Otherwise it returns a localized mismatch message, or the read error
        /// from GetEncoding if the file could not be opened.
        /// </summary>
        public static string IsValidEncoding(string filePath, int encodingTypeId)
        {
            Encoding fileEncoding = SetFileEncoding(encodingTypeId);
            Encoding returnEncodingType;
            string res = GetEncoding(filePath, out returnEncodingType);
            if (string.IsNullOrEmpty(res))
            {
                // This is a reference comparison of Encoding objects. It matches because both
                // sides come from the same static Encoding properties.
                bool isEncodingOK = returnEncodingType == fileEncoding;
                if (!isEncodingOK)
                {
                    res = AppLocale.GetString(AppMessages.Launchpad_EncodingNotMatch);
                }
            }
            return res;
        }

        /// <summary>
        /// Maps an EncodingType id to an Encoding. Any id outside the three cases gives
        /// Encoding.Default.
        /// </summary>
        public static Encoding SetFileEncoding(int encodingTypeId)
        {
            Encoding currentEncoding = Encoding.Default;
            switch (encodingTypeId)
            {
                case (int)EncodingType.Default:
                    currentEncoding = Encoding.Default;
                    break;
                case (int)EncodingType.Unicode:
                    currentEncoding = Encoding.Unicode;
                    break;
                case (int)EncodingType.UTF8:
                    currentEncoding = Encoding.UTF8;
                    break;
            }
            return currentEncoding;
        }

        /// <summary>
        /// Detects the encoding from the first five bytes, and the first matching prefix wins. The
        /// out value stays Encoding.Default when no prefix matches or the read fails, and the
        /// return value is the error message, or empty.
        /// </summary>
        private static string GetEncoding(string filePath, out Encoding returnEncodingType)
        {
            string errorMessage = string.Empty;
            returnEncodingType = Encoding.Default;
            // The buffer starts out zero-filled. A file shorter than five bytes leaves the unread
            // bytes at zero, so an empty file matches no prefix and reports Default.
            byte[] first5Bytes = new byte[5];
            try
            {
                // FileShare.ReadWrite lets the check read a file that another process still has
                // open for writing.
                using (FileStream filestream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    filestream.Read(first5Bytes, 0, 5);
                }
                if (first5Bytes[0] == 0xef && first5Bytes[1] == 0xbb && first5Bytes[2] == 0xbf)
                { returnEncodingType = Encoding.UTF8; }
                else if (first5Bytes[0] == 0xfe && first5Bytes[1] == 0xff)
                { returnEncodingType = Encoding.Unicode; }
                else if (first5Bytes[0] == 0xff && first5Bytes[1] == 0xfe)
                { returnEncodingType = Encoding.Unicode; }
                else if (first5Bytes[0] == 0 && first5Bytes[1] == 0 && first5Bytes[2] == 0xfe && first5Bytes[3] == 0xff)
                { returnEncodingType = Encoding.UTF32; }
                else if (first5Bytes[0] == 0x2b && first5Bytes[1] == 0x2f && first5Bytes[2] == 0x76)
                { returnEncodingType = Encoding.UTF7; }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AAOneNotePad, Log.LogTypes.Error, ex.StackTrace, string.Empty, ex);
                errorMessage = ex.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Appends one line, "timestamp , text", to the log file in the application folder,
        /// creating the file if it is absent. Failures are only logged and never thrown.
        /// </summary>
        public static void LogInfoToFile(string strLogText)
        {
            try
            {
                StreamWriter logFileWriter;
                // The path is built by string concatenation, not Path.Combine, so the result
                // depends on how GetApplicationPath ends.
                string logFilePath = Routines.GetApplicationPath() + Constants.LOG_FILENAME;

                if (!File.Exists(logFilePath))
                    logFileWriter = new StreamWriter(logFilePath);
                else
                    logFileWriter = File.AppendText(logFilePath);

                logFileWriter.WriteLine(DateTime.Now + " , " + strLogText);
                logFileWriter.Flush();
                logFileWriter.Close();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AAOneNotePad, Log.LogTypes.Error, ex.StackTrace, string.Empty, ex);
            }
        }

        /// <summary>
        /// Deletes that same log file if it exists. Errors are logged and swallowed.
        /// </summary>
        public static void DeleteLogFile()
        {
            try
            {
                string logFilePath = Routines.GetApplicationPath() + Constants.LOG_FILENAME;

                if (File.Exists(logFilePath))
                {
                    File.Delete(logFilePath);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AAOneNotePad, Log.LogTypes.Error, ex.StackTrace, string.Empty, ex);
            }
        }

        /// <summary>
        /// Sorts a ListView on sortColumn with a ListViewComparer. When isNewSortOrder is true, it
        /// flips between ascending and descending and redraws the header icons. When isNewColumn is
        /// true, it starts over with a fresh comparer and ascending order.
        /// </summary>
        public static void SortDateTimeListByColumn(ListView lstViewControl, int sortColumn, bool isNewSortOrder, bool isNewColumn = false)
        {
            try
            {
                int SortedIndex = -1;
                ListViewComparer Sorter;
                // An empty list only gets an initial ascending state and icons, and then the
                // method returns without a comparer.
                if (lstViewControl.Items.Count == 0)
                {
                    if (lstViewControl.Sorting == SortOrder.None)
                    {
                        lstViewControl.Sorting = SortOrder.Ascending;
                        LVSort.SetSortIcons(lstViewControl, ref SortedIndex, sortColumn);
                    }
                    return;
                }

                if (isNewSortOrder)
                {
                    if (isNewColumn)
                    {
                        // Resetting to None first makes the toggle below land on Ascending for a
                        // newly clicked column.
                        lstViewControl.Sorting = SortOrder.None;
                    }

                    if (lstViewControl.Items.Count >= 0)
                    {
                        if (lstViewControl.Sorting == SortOrder.Ascending)
                        {
                            lstViewControl.Sorting = SortOrder.Descending;
                        }
                        else
                        {
                            lstViewControl.Sorting = SortOrder.Ascending;
                        }
                    }
                }

                // The existing comparer is reused while the column stays the same, so any state it
                // holds survives repeated sorts.
                if (lstViewControl.ListViewItemSorter == null || isNewColumn)
                {
                    Sorter = new ListViewComparer();
                }
                else
                {
                    Sorter = (ListViewComparer)lstViewControl.ListViewItemSorter;
                }

                if (isNewSortOrder)
                {
                    LVSort.SetSortIcons(lstViewControl, ref SortedIndex, sortColumn);
                }

                Sorter.SortColumn = sortColumn;
                lstViewControl.ListViewItemSorter = Sorter;

                // After sorting, this focuses the first selected item and scrolls it into view.
                if (lstViewControl.SelectedIndices.Count > 0)
                {
                    lstViewControl.Items[lstViewControl.SelectedIndices[0]].Focused = true;
                    lstViewControl.Items[lstViewControl.SelectedIndices[0]].EnsureVisible();
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AAOneNotePad, Log.LogTypes.Error, ex.StackTrace, string.Empty, ex);
            }
        }

        #endregion
        #region "Install License"

        /// <summary>
        /// Lets the user pick a license file and copies it over the license in the startup folder.
        /// It returns an empty string on success, or a message for cancel, a bad extension, a
        /// missing file, the same file as the target, or an exception.
        /// </summary>
        public static string InstallLicense()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
                try
                {
                    ofd.CheckPathExists = true;
                    ofd.Filter = AAFileType.AALICENSEFILTER;
                    ofd.Title = "Select " + Applications.LicenseName + "  File...";
                    if (ofd.ShowDialog() == DialogResult.Cancel) return "Installation Cancelled";
                    if (String.IsNullOrEmpty(ofd.FileName) || ofd.FileName.Equals("") || !ofd.FileName.EndsWith(Applications.LicenseExt))
                        return "Invalid File Selected";

                    if (!File.Exists(ofd.FileName)) return "File not found";

                    string sSourceLicenseFilePath = ofd.FileName;
                    string sDestLicenseFilePath = Path.Combine(Application.StartupPath, Routines.GetLicenseName());

                    // The case-insensitive comparison stops a file from being copied onto itself,
                    // which would otherwise delete the source on the next step.
                    if (sSourceLicenseFilePath.ToLower().Equals(sDestLicenseFilePath.ToLower())) return "Please select a different file";

                    // The editor and the player are stopped before the old license is deleted and
                    // replaced.
                    StopIfEditoRunning();
                    if (File.Exists(sDestLicenseFilePath)) File.Delete(sDestLicenseFilePath);
                    Application.DoEvents();
                    File.Copy(sSourceLicenseFilePath, sDestLicenseFilePath, true);
                    Application.DoEvents();
                    int error = 0;
                    // Checks up to five times (error 0 to 4), 500 ms apart, for the copied file.
                    // Leaving the loop also reaches the final empty-string return.
                    do
                    {
                        if (File.Exists(sDestLicenseFilePath)) return "";
                        System.Threading.Thread.Sleep(500);
                        error++;
                    } while (error <= 4);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            return string.Empty;
        }


        /// <summary>
        /// Returns true if any running process name equals processname, ignoring case. A null name
        /// is treated as empty. An exception while enumerating is logged and gives false.
        /// </summary>
        public static bool GetProcesses(string processname = "")
        {
            bool Result = false;
            Process[] processes = Process.GetProcesses();
            try
            {
                foreach (Process p in processes)
                {
                    ProcessThreadCollection ptc = p.Threads;
                    if (p.ProcessName.ToLower() == (processname ?? "").ToLower())
                        return true;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Launchpad, Log.LogTypes.Error, "LaunchPad.Common - ", ex.Message);

            }
            return Result;
        }
        #endregion
        #region regeister hotkeys

        /// <summary>
        /// Turns a hot-key display string into modifier flags and a Keys value. If parsing throws,
        /// keys becomes Keys.None and modifiers stays None, because the modifiers are only set
        /// after the key has parsed.
        /// </summary>
        public static void GetHotkeyModifier(string hotKey, out KeyModifiers modifiers, out Keys keys)
        {
            modifiers = KeyModifiers.None;
            try
            {
                if (hotKey.IndexOf(AppLocale.GetString(AppMessages.HotKeyCountAs)) >= 0)
                {
                    // The key is the text after the last group marker; this slicing skips only one
                    // character past where the marker is found. If there is no marker, LastIndexOf
                    // gives -1 and the whole string is used.
                    string key = hotKey.Substring(hotKey.LastIndexOf(AppLocale.GetString(AppMessages.HotKeyGroup)) + 1).Trim();
                    if (key.Length >= 2)
                    {
                        keys = (Keys)Enum.Parse(typeof(Keys), key, true);
                    }
                    else
                    {
                        // A single character is parsed through its uppercase character code as a
                        // number string. For example, "a" becomes 65, which Enum.Parse reads as
                        // Keys.A.
                        keys = (Keys)Enum.Parse(typeof(Keys), Convert.ToString((int)char.ToUpper(key[0])));
                    }
                }
                else
                {
                    keys = (Keys)Enum.Parse(typeof(Keys), hotKey, true);
                }

                if (hotKey.IndexOf(AppLocale.GetString(AppMessages.HotKeyProp)) >= 0)
                {
                    // Control is assigned rather than OR-ed, so it must stay the first modifier
                    // check. The later checks add Alt, Windows and Shift on top of it.
                    modifiers = KeyModifiers.Control;
                }
                if (hotKey.IndexOf(AppLocale.GetString(AppMessages.HotKeyPrefix)) >= 0)
                {
                    modifiers |= KeyModifiers.Alt;
                }
                if (hotKey.IndexOf(AppLocale.GetString(AppMessages.HotKeyPres)) >= 0)
                {
                    modifiers |= KeyModifiers.Windows;
                }
                if (hotKey.IndexOf(AppLocale.GetString(AppMessages.HotKeySub)) >= 0)
                {
                    modifiers |= KeyModifiers.Shift;
                }
            }
            catch (Exception ex)
            {
                keys = Keys.None;
                Log.Write(Log.Modules.Launchpad, Log.LogTypes.Error, "LaunchPad.Common - ", ex.Message);
            }
        }

        /// <summary>
        /// Probes whether newHotkey is free by registering it under id 0 on the given window and
        /// unregistering it right away. It returns true, and shows a message, only when
        /// registration fails. An exception is logged and leaves the result false.
        /// </summary>
        public static bool IsRegisteredHotkey(IntPtr handle, string newHotkey)
        {
            bool IsRegisteredHotkey = false;
            int key = 0;
            try
            {
                KeyModifiers modifiers;
                Keys keys;
                GetHotkeyModifier(newHotkey, out modifiers, out keys);

                bool isRegistered = RegisterHotKey(handle, key, modifiers, keys);
                if (isRegistered)
                {
                    UnregisterHotKey(handle, key);
                }
                else
                {
                    IsRegisteredHotkey = true;
                    MessageBox.Show(string.Format(AppLocale.GetString(AppMessages.Hotkeyalreadyexists), newHotkey), UiStrings.ProductTitle);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Launchpad, Log.LogTypes.Error, "LaunchPad.Common - ", ex.Message);
            }
            return IsRegisteredHotkey;
        }
        #endregion

        #region "Multiple OS"

        /// <summary>
        /// Works out a start folder for a file dialog from a stored path. The text is cut at the
        /// first comma, reduced to its directory unless it already starts with CurrAppPath, then
        /// resolved against CurrAppPath. The Settings folder is used when the result is empty,
        /// missing, or an exception occurs, for example on null input.
        /// </summary>
        public static string GetInitialDirectoryPathForFileDialog(string fullPath)
        {
            string dirPath = fullPath;
            try
            {

                if (dirPath.Contains(","))
                {
                    dirPath = dirPath.Substring(0, dirPath.IndexOf(","));
                }

                if (!string.IsNullOrEmpty(dirPath) && !dirPath.StartsWith(CurrAppPath))
                {
                    dirPath = Path.GetDirectoryName(dirPath);
                }

                if (!string.IsNullOrEmpty(dirPath))
                {
                    // Path.Combine returns dirPath unchanged when it is rooted. For example,
                    // "Tasks\a.txt,x" becomes "Tasks" and then CurrAppPath\Tasks.
                    dirPath = Path.Combine(CurrAppPath, dirPath);
                }
                else
                {
                    dirPath = Path.Combine(CurrAppPath, RelativeDirs.Settings);
                }

                if (!Directory.Exists(dirPath))
                {
                    dirPath = Path.Combine(CurrAppPath, RelativeDirs.Settings);
                }
            }
            catch
            {
                dirPath = Path.Combine(CurrAppPath, RelativeDirs.Settings);
            }
            return dirPath;
        }

        /// <summary>
        /// Returns directoryPath if it names an existing folder, and otherwise the Settings folder
        /// under CurrAppPath.
        /// </summary>
        public static string GetSelectedPathForFolderDialog(string directoryPath)
        {
            string dirPath = directoryPath;
            try
            {
                if (string.IsNullOrEmpty(dirPath) || !Directory.Exists(dirPath))
                {
                    dirPath = Path.Combine(CurrAppPath, RelativeDirs.Settings);
                }
            }
            catch
            {
                dirPath = Path.Combine(CurrAppPath, RelativeDirs.Settings);
            }
            return dirPath;
        }

        #endregion

        /// <summary>
        /// Reports false only when LmCompatibilityLevel under the Lsa key equals the int 1 and the
        /// current user is not in the Administrators role. Every other outcome returns true.
        /// </summary>
        public static bool HasAdminRights()
        {
            try
            {
                string _RegKeyName = "SYSTEM\\CurrentControlSet\\Control\\Lsa";

                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(_RegKeyName, false);
                bool LSAval = false;
                // A missing key or value makes this call throw, so the catch returns true. The
                // finally block still closes the key before that return takes effect.
                try { LSAval = regkey.GetValue("LmCompatibilityLevel").Equals(1); }
                catch { return true; }
                finally { if (regkey != null) regkey.Close(); }

                if (LSAval)
                {
                    System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent()); // from System.Security.Principal
                    bool isElevated = principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator); // from System.Security.Principal
                    if (!isElevated) return false;
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Returns false after showing the OS restriction dialog modally when the license file
        /// check fails, and true otherwise.
        /// </summary>
        public static bool IsSystemCompatible()
        {

            if (!Routines.IsLicenseFileValid(false))
            {
                frmOSRestrictionDialog frmOS = new frmOSRestrictionDialog();
                frmOS.ShowDialog();
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Activates a window through a fixed sequence: set foreground, pump messages, a key press
        /// and release of Keys.None, switch to the window, then bring it to the top.
        /// </summary>
        public static void ActivateWindowByHandle(IntPtr handle)
        {
            SetForegroundWindow((int)handle);
            Application.DoEvents();
            KeyboardSimulator.KeyDown(Keys.None);
            KeyboardSimulator.KeyUp(Keys.None);
            SwitchToThisWindow(handle, true);
            BringWindowToTop(handle);
        }

        /// <summary>
        /// Stops the editor by sending it a "Stop" request and waiting one second, and ends the
        /// player process outright. Both are looked up in the startup folder, and any error is
        /// ignored.
        /// </summary>
        private static void StopIfEditoRunning()
        {
            try
            {
                System.Diagnostics.Process P = Routines.GetProcessByName(Application.StartupPath, "Shell.exe", false);
                if (P != null)
                {
                    Global.OpenEditor("Stop");
                    System.Threading.Thread.Sleep(1000);
                    Application.DoEvents();
                }

                P = Routines.GetProcessByName(Application.StartupPath, Constants.PLAYER_PROCESS_NAME, false);
                if (P != null)
                {
                    P.Kill();
                    Application.DoEvents();
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Opens the ask-expert web link that matches the license type: community, starter or paid.
        /// Any other product type opens nothing, and errors are ignored.
        /// </summary>
        public static void OpenAskExpertLink()
        {
            try
            {
                if (Routines.GetProductType() == Routines.ProductTypes.CommunityLicense)
                    Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Launchpad, WebLinksConfiguration.LinkName.AskExpertCommunityEdition));
                else if (Routines.GetProductType() == Routines.ProductTypes.StarterLicense)
                    Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Launchpad, WebLinksConfiguration.LinkName.AskExpertStarterEdition));
                else if (Routines.GetProductType() == Routines.ProductTypes.PaidLicense)

                    Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Launchpad, WebLinksConfiguration.LinkName.AskExpertEnterpriseEdition));
            }
            catch { }
        }
    }


    /// <summary>
    /// A list view that ignores the check-box toggle caused by a left double-click, while mouse
    /// single clicks and the keyboard still toggle items as usual.
    /// </summary>
    public class CustomCheckedListView : AAListView
    {
        /// <summary>
        /// Set by a left double-click and cleared after one suppressed check or on any key press.
        /// </summary>
        private bool ignoreNextCheck = false;

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (ignoreNextCheck)
            {
                // Keeping the current value cancels the toggle. Because the base method is
                // skipped, the ItemCheck event is not raised for this change.
                ice.NewValue = ice.CurrentValue;
                ignoreNextCheck = false;
            }
            else
                base.OnItemCheck(ice);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only presses with a click count above one set the flag, so a single click toggles
            // normally.
            if (e.Button == MouseButtons.Left && e.Clicks > 1)
                ignoreNextCheck = true;
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Clearing the flag here lets a keyboard toggle go through even if a double-click set
            // it earlier without being consumed.
            ignoreNextCheck = false;
            base.OnKeyDown(e);
        }

    }
}
