using System.Collections.Generic;

namespace LocalizedStrings
{
    /// <summary>
    /// Answers the event watcher's hidden strings and flags. The texts are not in this code: a hidden string
    /// reads as a fixed token made from its id ("S" + id). GetString and e7owgJ0jhs are one look-up under two
    /// names, as are GetFlag and eO3weXQ9iK.
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// Hidden flags, each set to the value under which the code around it does its work.
        /// </summary>
        private static readonly Dictionary<int, bool> Flags = new Dictionary<int, bool>
        {
            { 44, true },   // Event.dispose_all: stop the monitors
            { 48, false },  // Event.monitor_all: start the monitors
            { 52, true },   // EmailMonitorEvent.Stop
            { 56, true },   // EmailMonitorEvent.LoadTriggers
            { 60, true },   // EmailMonitorEvent poll
            { 64, false },  // FileWatcherEvent.Stop
            { 68, false },  // FileWatcherEvent.LoadTriggers
            { 72, true },   // FileWatcherEvent.CreateWatchers
            { 76, false },  // FileWatcherEvent renamed
            { 80, false },  // FileWatcherEvent changed
            { 84, true },   // FileWatcherEvent deleted
            { 88, true },   // FileWatcherEvent created
            { 92, false },  // FileWatcherEvent.RefreshWatchers
            { 112, false }, // PopUpCloser.CheckExeWindows
            { 116, true },  // DirectoryMonitor.StartWatching
            { 120, false }, // DirectoryMonitor.ApplicationStarted
            { 228, false }, // HotKeyTriggerRegistry.RefreshHotKeyTriggers
        };

        public static string GetString(int id)
        {
            return "S" + id;
        }

        public static string e7owgJ0jhs(int id)
        {
            return GetString(id);
        }

        public static bool GetFlag(int id)
        {
            bool value;
            return Flags.TryGetValue(id, out value) && value;
        }

        public static bool eO3weXQ9iK(int id)
        {
            return GetFlag(id);
        }
    }
}
