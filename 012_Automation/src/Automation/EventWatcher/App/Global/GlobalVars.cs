/*
 * Holds the Event Watcher's shared settings as static fields, fills them from application and
 * product configuration, launches task files and turns hotkey window messages into text.
 * Initialize must run first: it sets ProductType, which prefixes the app-settings keys, and
 * computes HotkeyFilePath, which ExecuteTask requires to exist before it launches anything.
 * processMessage writes a readable form of the hotkey into HotkeyText and returns a compact form.
 * Logger forwards status lines to one shared ListViewWriter while ShowEventLog is on and a list
 * view has been assigned. The writer reads ShowEventLog, LogFileName and HeaderSetting back from
 * GlobalVars.
 */
using System;
using System.Text;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Automation.Common.Player;
using Automation.Common;
using LocalizedStrings;
using Messages;
using ListViewLogging;
using Automation.Common.Configuration;

namespace Automation.EventWatcher.App.Global
{
    /// <summary>
    /// Declares all the constants and variables needs for the entire application.
    /// Provides the value of any variable and constants across the application.
    /// </summary>
    public static class GlobalVars
    {
        /// <summary>
        /// Initial value only; SetProductType reassigns it from another table entry, and the
        /// app-settings keys in Initialize and ExecuteTask are built by prefixing this value.
        /// </summary>
        internal static string ProductType = StringTable.GetString(22596);

        /// <summary>
        /// Path of the player application.
        /// </summary>
        internal static string HotkeyFilePath = "";

        /// <summary>
        /// Read from app settings in Initialize and written into the header of the log file that
        /// ListViewWriter creates when the event log window is off.
        /// </summary>
        internal static string HeaderSetting;

        /// <summary>
        /// Path for the trigger file.
        /// </summary>
        internal static string TriggerFilePath = "";

        /// <summary>
        /// Misc. Variables
        /// </summary>
        internal static string ApplicationPath = "";
        /// <summary>
        /// When false, Logger drops window entries and ListViewWriter writes to its log file
        /// instead of the list view.
        /// </summary>
        internal static bool ShowEventLog = false;
        internal static bool EnableTasks = true;
        internal static bool EnableNotifications = true;
        internal static bool ShowHotkeys = true;
        internal static bool EnableTimestamps = true;
        /// <summary>
        /// Stored as a short, so a configured value above 32767 makes Convert.ToInt16 in Initialize
        /// throw.
        /// </summary>
        internal static short PollInterval = 500;
        /// <summary>
        /// Replaced in Initialize from product configuration; it names both the common log file and
        /// the fallback file that ListViewWriter writes in the startup folder.
        /// </summary>
        internal static string LogFileName = StringTable.GetString(22606);
        internal static int EventCounter = 0;
        internal static bool IsProcessing = false;
        internal static int PendingCount = 0;
        /// <summary>
        /// Reset to empty at the start of each processMessage call, then rebuilt.
        /// </summary>
        internal static string HotkeyText = "";
        internal static bool IsHotkeyActive = false;

        /// <summary>
        /// Executes the passed Task in a separate process
        /// </summary>
        public static void ExecuteTask(string taskFilePath, string additionalInfo)
        {
            ExecuteTask(taskFilePath, additionalInfo, false);
        }

        /// <summary>
        /// Nothing runs unless both the player application and the task file exist; otherwise only
        /// an entry with index 0, shown red, is logged. Hotkey launches skip the extension check.
        /// Extensions are compared with case-sensitive string equality, and an extension matching
        /// none of the branches is ignored without any log entry.
        /// </summary>
        public static void ExecuteTask(string taskFilePath, string additionalInfo, bool isFromHotkey)
        {            
            if (File.Exists(HotkeyFilePath) && File.Exists(taskFilePath))
            {
                if (isFromHotkey == true)
                {
                    CommonMethods.Start(taskFilePath, CommonMethods.PlayerSource.HotKey, false);
                    return;
                }

                string taskFileExtension = Path.GetExtension(taskFilePath);

                if (taskFileExtension == EnvironmentVariables.EXT_TASKFILE
                    || taskFileExtension == StringTable.GetString(21306)
                    || taskFileExtension == StringTable.GetString(21320)
                    || taskFileExtension == StringTable.GetString(21330)
                    || taskFileExtension == StringTable.GetString(21342)
                    || taskFileExtension == StringTable.GetString(21356))
                {
                    // Task-type files go through the common player together with the trigger's
                    // extra information.
                    CommonMethods.Start(taskFilePath, CommonMethods.PlayerSource.EventTrigger, additionalInfo);
                }
                else if (taskFileExtension == StringTable.GetString(21370))
                {
                    // Player name comes from app settings keyed by ProductType and is resolved
                    // against the startup folder like HotkeyFilePath; the task path is quoted so a
                    // path with spaces stays one argument.
                    string actualPlayerAppName = Convert.ToString(ConfigurationSettings.AppSettings[ProductType + StringTable.GetString(21384)]);
                    
                    actualPlayerAppName = actualPlayerAppName + StringTable.GetString(21418);

                    Process.Start(Path.Combine(Application.StartupPath, actualPlayerAppName), "\"" + taskFilePath + "\"" + StringTable.GetString(21430));
                }
                else if (taskFileExtension == StringTable.GetString(21444))
                {
                    // The quoted path is started through the shell, so the program associated with
                    // the file opens it.
                    Process.Start("\"" + taskFilePath + "\"");
                }

            }
            else
            {
                Logger.writeEventLogEntry(StringTable.GetString(21456) + EnvironmentVariables.TaskWord + StringTable.GetString(21498), 0);
            }    
        }

        /// <summary>
        /// Returns hotkey based on passed Message
        /// </summary>
        public static string processMessage(Message msg)
        {
            // Returns an empty string if anything fails, including a key code that Int16.Parse
            // cannot hold; HotkeyText keeps whatever was appended before the failure.
            string retString = "";
            try
            {
                Logger.writeEventLogEntry(TaskMessages.GetMessageText(50), 1);
                string ctrlAltShft = "";
                HotkeyText = "";
                Int64 key1, key2, tmp;
                // The low 16 bits of LParam are compared with the modifier combinations below;
                // e.g. LParam 0x00700002 gives key1 = 2.
                key1 = msg.LParam.ToInt32() & 65535;
                key2 = msg.LParam.ToInt32() / 65535;
                key2 = Convert.ToInt32((double)Math.Ceiling(Math.Floor((double)key2)));
                // tmp masks key2 to 16 bits and is the value parsed as the key further down.
                tmp = key2 & 65535;
                // Each check is exact equality on key1, not a bit test, so only a combination
                // listed here sets a modifier prefix; any other value leaves ctrlAltShft empty and
                // the key alone is reported.
                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Control)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21564);
                    HotkeyText += StringTable.GetString(21582);
                }

                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Alt)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21588);
                    HotkeyText += StringTable.GetString(21604);
                }

                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Shift)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21610);
                    HotkeyText += StringTable.GetString(21630);
                }

                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Alt | frmEventWatcher.KeyModifiers.Control)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21636);
                    HotkeyText += StringTable.GetString(21666);
                }

                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Control | frmEventWatcher.KeyModifiers.Windows)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21674);
                    HotkeyText += StringTable.GetString(21704);
                }

                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Control | frmEventWatcher.KeyModifiers.Shift)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21712);
                    HotkeyText += StringTable.GetString(21746);
                }

                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Alt | frmEventWatcher.KeyModifiers.Shift)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21754);
                    HotkeyText += StringTable.GetString(21786);
                }

                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Alt | frmEventWatcher.KeyModifiers.Windows)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21794);
                    HotkeyText += StringTable.GetString(21822);
                }

                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Alt | frmEventWatcher.KeyModifiers.Control | frmEventWatcher.KeyModifiers.Shift)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21830);
                    HotkeyText += StringTable.GetString(21876);
                }

                if (key1.Equals(Convert.ToInt64(frmEventWatcher.KeyModifiers.Control | frmEventWatcher.KeyModifiers.Shift | frmEventWatcher.KeyModifiers.Windows)) == true)
                {
                    ctrlAltShft = StringTable.GetString(21886);
                    HotkeyText += StringTable.GetString(21932);
                }
                // Enum.Parse accepts the numeric string and yields that Keys value even when it is
                // not a named member.
                Keys cKey = (Keys)Enum.Parse(typeof(Keys), Convert.ToString(Int16.Parse(tmp.ToString())));
                // Function keys append their name, e.g. F5; every other key is appended as the
                // character with the same code, e.g. Keys.A (65) becomes 'A'.
                if (cKey == Keys.F1)
                    ctrlAltShft += Keys.F1.ToString();
                else if (cKey == Keys.F2)
                    ctrlAltShft += Keys.F2.ToString();
                else if (cKey == Keys.F3)
                    ctrlAltShft += Keys.F3.ToString();
                else if (cKey == Keys.F4)
                    ctrlAltShft += Keys.F4.ToString();
                else if (cKey == Keys.F5)
                    ctrlAltShft += Keys.F5.ToString();
                else if (cKey == Keys.F6)
                    ctrlAltShft += Keys.F6.ToString();
                else if (cKey == Keys.F7)
                    ctrlAltShft += Keys.F7.ToString();
                else if (cKey == Keys.F8)
                    ctrlAltShft += Keys.F8.ToString();
                else if (cKey == Keys.F9)
                    ctrlAltShft += Keys.F9.ToString();
                else if (cKey == Keys.F10)
                    ctrlAltShft += Keys.F10.ToString();
                else if (cKey == Keys.F11)
                    ctrlAltShft += Keys.F11.ToString();
                else if (cKey == Keys.F12)
                    ctrlAltShft += Keys.F12.ToString();
                else
                    ctrlAltShft += (char)cKey;
 
           
                // HotkeyText gets the key through a format string, while the returned value is the
                // compact prefix-plus-key form.
                HotkeyText+=String.Format(StringTable.GetString(21942), cKey);
                Logger.writeEventLogEntry(String.Format(TaskMessages.GetMessageText(51), ctrlAltShft), 1);
                retString = ctrlAltShft;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.EventWatcher, Log.LogTypes.Debug, StringTable.GetString(21960), string.Empty, ex);
                Logger.writeEventLogEntry(StringTable.GetString(21992) + ex.Message, 0);
            }
            return retString;
        }

        /// <summary>
        /// Initializes all the constants and variables
        /// </summary>
        public static void Initialize()
        {
            // Order matters: ProductType must be set before the app-settings lookups, and
            // LogFileName before Log.LogFilePath. Any exception stops the remaining assignments,
            // leaving those fields at their earlier values, and is only written to the debug log.
            try
            {
                SetProductType();

                // Each GetValue call passes the component plus three table strings; the result
                // replaces the field's initial value.
                LogFileName = ProductConfiguration.GetValue(ProductComponents.EventWatcherConsole,
                    StringTable.GetString(22014), StringTable.GetString(22032), StringTable.GetString(22058));

                Log.LogFilePath = Path.Combine(Routines.GetApplicationPath(), LogFileName);

                HeaderSetting = Convert.ToString(ConfigurationSettings.AppSettings[ProductType + StringTable.GetString(22132)]);
                string playerAppName = Convert.ToString(ConfigurationSettings.AppSettings[ProductType + StringTable.GetString(22162)]);
                playerAppName = playerAppName + StringTable.GetString(22194);
                ApplicationPath = Routines.GetApplicationPath();

                TriggerFilePath = Path.Combine(ApplicationPath, Automation.Common.EnvironmentVariables.TriggerFileName);

                // ExecuteTask checks that this path exists before launching anything.
                HotkeyFilePath = Path.Combine(Application.StartupPath, playerAppName);

                // Convert.ToBoolean throws on text other than true or false, which skips every
                // setting after it.
                ShowEventLog = Convert.ToBoolean(ProductConfiguration.GetValue(ProductComponents.EventWatcherConsole,
                    StringTable.GetString(22206), StringTable.GetString(22224), StringTable.GetString(22254)));

                EnableTasks = Convert.ToBoolean(ProductConfiguration.GetValue(ProductComponents.EventWatcherConsole,
                    StringTable.GetString(22268), StringTable.GetString(22286), StringTable.GetString(22318)));

                EnableNotifications = Convert.ToBoolean(ProductConfiguration.GetValue(ProductComponents.EventWatcherConsole,
                    StringTable.GetString(22330), StringTable.GetString(22348), StringTable.GetString(22382)));

                ShowHotkeys = Convert.ToBoolean(ProductConfiguration.GetValue(ProductComponents.EventWatcherConsole,
                    StringTable.GetString(22394), StringTable.GetString(22412), StringTable.GetString(22442)));

                EnableTimestamps = Convert.ToBoolean(ProductConfiguration.GetValue(ProductComponents.EventWatcherConsole,
                    StringTable.GetString(22454), StringTable.GetString(22472), StringTable.GetString(22494)));

                PollInterval = Convert.ToInt16(ProductConfiguration.GetValue(ProductComponents.EventWatcherConsole,
                    StringTable.GetString(22506), StringTable.GetString(22524), StringTable.GetString(22556)));
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EventWatcher, Automation.Common.Log.LogTypes.Debug, StringTable.GetString(22564), string.Empty, ex);
            }
        }

        /// <summary>
        /// Called first by Initialize because the later lookups prefix their keys with ProductType.
        /// </summary>
        public static void SetProductType()
        {
            ProductType = StringTable.GetString(22588);
        }

        /// <summary>
        /// Writes an Info-level entry to the common log under the EventWatcher module.
        /// </summary>
        public static void LogInfoToFile(string methodName, string data)
        {
            Automation.Common.Log.Write(Automation.Common.Log.Modules.EventWatcher, Automation.Common.Log.LogTypes.Info, methodName, data);
        }
    } //class

    /// <summary>
    /// Static front end: one ListViewWriter serves all calls and targets whichever ListView has
    /// been assigned to listView.
    /// </summary>
    public class Logger
    {
        private static ListViewWriter _writeLog = new ListViewWriter();
        public static System.Windows.Forms.ListView listView = null;
        /// <summary>
        /// index is passed on as the image index, and 0 makes the row red in ListViewWriter.
        /// Nothing is written while ShowEventLog is off or no list view is set.
        /// </summary>
        public static void writeEventLogEntry(String content, int index)
        {
            
            if (global::Automation.EventWatcher.App.Global.GlobalVars.ShowEventLog == true && listView != null)
            {
                _writeLog.Write(listView, content, index);
                // Processing pending window messages five times lets the list view repaint while
                // work continues on the UI thread.
                for (int i = 1; i <= 5; i++)
                    Application.DoEvents();
            }
        }
        public static void clearLog()
        {
            if (listView != null)
            {
                _writeLog.Clear();
            }

        }

        /// <summary>
        /// Returns the writer's result, which is empty on success and the exception message on
        /// failure, or empty when no list view is set.
        /// </summary>
        public static string saveLog(string strFilePath)
        {
            if (listView != null)
            {
                return _writeLog.Save(strFilePath);
            }
            else
                return "";
        } 
    } //Logger class

} //namespace
