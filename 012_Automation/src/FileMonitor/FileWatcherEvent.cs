/*
 * Watches folders and runs a task when a configured file is created, changed, deleted or renamed.
 * LoadTriggers fills FileTriggers from the enabled file triggers with an existing task file. Start
 * then calls CreateWatchers, which builds one FileSystemWatcher per distinct directory and action
 * through AddWatcher and records its slot in each trigger's WatcherIndex. Folders that do not
 * exist yet go to PendingDirectories and a DirectoryMonitor whose AlertSink is this object, and
 * RefreshWatchers re-arms or adds watchers later. Each handler scans FileTriggers under
 * triggerLock for an exact path and action match and runs the task; Stop releases the watchers,
 * the thread and the monitor.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Management;
using System.Timers;
using Automation.EventWatcher.App.Global;
using Automation.EventWatcher.App.Event;
using System.Collections.Generic;
using SysWinApp = System.Windows.Forms;
using Automation.EventWatcherLibrary;
using Automation.EventWatcherLibrary.Triggers;
using Automation.Common;
using System.Drawing;
using Messages;
using DirectoryWatcher;

namespace FileMonitor
{
    class FileWatcherEvent : Event
    {
        #region Variables and Properties

        /// <summary>
        /// Read by the watcher callbacks on other threads under triggerLock; the handlers treat
        /// null as stopped and return without running anything.
        /// </summary>
        public List<FileTrigger> FileTriggers;
        public Thread WorkerThread;
        /// <summary>
        /// Resized through AddWatcher; a trigger's WatcherIndex points into this array, and -1
        /// means no watcher was created for that trigger.
        /// </summary>
        public FileSystemWatcher[] Watchers;
        /// <summary>
        /// Folders of triggers whose directory was missing when the watchers were built, each
        /// listed once; the constructor creates the list so CreateWatchers can add to it directly.
        /// </summary>
        internal List<string> PendingDirectories;
        /// <summary>
        /// Created on first need by CreateWatchers, with this object as its AlertSink, and stopped
        /// by Stop.
        /// </summary>
        internal DirectoryMonitor DirectoryWatchRunner;
        private readonly object triggerLock = new object();

        /// <summary>
        /// Returns at once when the eO3weXQ9iK check is true. Otherwise it nulls the trigger list
        /// under the lock first, so a handler firing during teardown sees null and runs no task,
        /// then disposes every watcher, aborts the worker thread and stops the directory monitor;
        /// errors are logged and swallowed.
        /// </summary>
        public void Stop()
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(64))
            {
                return;
            }
            try
            {
                Logger.writeEventLogEntry(TaskMessages.GetMessageText(112), 1);
                lock (triggerLock)
                {
                    if (FileTriggers != null)
                    {
                        FileTriggers.Clear();
                        FileTriggers = null;
                    }
                }
                if (Watchers != null)
                {
                    for (int i = 0; i < Watchers.Length; i++)
                    {
                        if (Watchers[i] != null)
                            Watchers[i].Dispose();
                    }
                    // Nulling the array restarts slot numbering, because Array.Resize on a null
                    // array in AddWatcher creates a new one.
                    Watchers = null;
                }
                if (WorkerThread != null)
                {
                    if (WorkerThread.ThreadState != System.Threading.ThreadState.Aborted)
                        WorkerThread.Abort();
                    WorkerThread = null;
                }
                if (DirectoryWatchRunner != null)
                    DirectoryWatchRunner.StopWatching();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(10816), string.Empty, ex);
                Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(10838) + ex.Message, 0);
            }
        }
        /// <summary>
        /// Clears or creates FileTriggers and refills it with the enabled triggers whose task file
        /// exists; triggers whose task file is missing are logged and deleted from the stored
        /// collection.
        /// </summary>
        public void LoadTriggers()
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(68))
            {
                return;
            }
            try
            {
                if (FileTriggers == null)
                {
                    FileTriggers = new List<FileTrigger>();
                }
                else
                {
                    FileTriggers.Clear();
                }
                TriggerCollection triggerCollection = new TriggerCollection();
                ITrigger[] triggers = triggerCollection.GetCollection(TriggerType.File);
                if (triggers != null)
                {
                    FileTrigger fileTrigger;
                    foreach (ITrigger trigger in triggers)
                    {
                        if (trigger.Enabled)
                        {
                            fileTrigger = (FileTrigger)trigger;
                            // TaskPath becomes absolute under ApplicationPath, and this absolute
                            // path is what the event handlers pass to ExecuteTask.
                            trigger.TaskPath = Path.Combine(GlobalVars.ApplicationPath, trigger.TaskPath);
                            if (File.Exists(trigger.TaskPath))
                            {
                                FileTriggers.Add(fileTrigger);
                            }
                            else
                            {
                                Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(12), Path.GetFileName(trigger.TaskPath), trigger.TaskPath), 0);
                                triggerCollection.Delete(trigger.Id);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(10860), string.Empty, ex);
                Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(10886) + ex.Message, 0);
            }
        }
        /// <summary>
        /// Only builds watchers: if LoadTriggers has not filled FileTriggers, CreateWatchers finds
        /// no triggers and does nothing.
        /// </summary>
        public void Start()
        {
            try
            {
                CreateWatchers();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(10908), string.Empty, ex);
                Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(10940) + ex.Message, 0);
            }
        }
        /// <summary>
        /// Rebuilds watchers from scratch. Each trigger shares the watcher of an earlier trigger
        /// with the same folder and action, gets a new one from AddWatcher, or has its missing
        /// folder queued. Example: A (C:\in\a.txt, Created), B (C:\in\b.txt, Created) and C
        /// (C:\in\a.txt, Deleted) give slot 0 to A, none to B since A's watcher already reports
        /// creations in that folder, and slot 1 to C.
        /// </summary>
        private void CreateWatchers()
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(72))
            {
                try
                {
                    if (FileTriggers != null && FileTriggers.Count > 0)
                    {
                        int watcherIndex;

                        // Old watchers are disposed but the array is kept; AddWatcher resizes it
                        // to the number of new slots, starting from one.
                        if (Watchers != null)
                        {
                            for (watcherIndex = 0; watcherIndex < Watchers.Length; watcherIndex++)
                            {
                                if (Watchers[watcherIndex] != null)
                                    Watchers[watcherIndex].Dispose();
                            }
                        }
                        int triggerIndex = 0;
                        int previousIndex = 0;
                        int nextWatcher = 0;
                        while (triggerIndex < FileTriggers.Count)
                        {
                            try
                            {
                                bool alreadyWatched = false;
                                // Reset to -1 so that a trigger that shares a watcher or lacks a
                                // folder is marked as owning none; RefreshWatchers uses this mark
                                // to decide what to re-arm or add.
                                FileTriggers[triggerIndex].WatcherIndex = -1;
                                string directory = Path.GetDirectoryName(FileTriggers[triggerIndex].FilePath);
                                if (!string.IsNullOrEmpty(directory)
                                        && Directory.Exists(directory))
                                {
                                    for (previousIndex = 0; previousIndex < triggerIndex; previousIndex++)
                                    {
                                        // string.Equals is an ordinal, case-sensitive match, so
                                        // C:\In and C:\in count as different folders and each gets
                                        // its own watcher.
                                        if (directory.Equals(Path.GetDirectoryName(FileTriggers[previousIndex].FilePath)) & FileTriggers[previousIndex].Action ==
                                                FileTriggers[triggerIndex].Action)
                                        {
                                            alreadyWatched = true;
                                            break;
                                        }
                                    }
                                    if (alreadyWatched)
                                    {
                                        // The continue skips the increment at the bottom of the
                                        // loop, so the index still advances only once.
                                        triggerIndex++;
                                        continue;
                                    }
                                    if (AddWatcher(nextWatcher,
                                        FileTriggers[triggerIndex],
                                        Path.GetDirectoryName(FileTriggers[triggerIndex].FilePath)))
                                    {
                                        FileTriggers[triggerIndex].WatcherIndex = nextWatcher;
                                    }
                                    // The slot number advances even when AddWatcher returns false,
                                    // so the next watcher never reuses that index.
                                    nextWatcher++;
                                }
                                else
                                {
                                    Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, "", string.Empty, new Exception(LocalizedStrings.StringTable.e7owgJ0jhs(10962) + FileTriggers[triggerIndex].FilePath + LocalizedStrings.StringTable.e7owgJ0jhs(11018)));
                                    Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(11024) + FileTriggers[triggerIndex].FilePath + LocalizedStrings.StringTable.e7owgJ0jhs(11080), 0);
                                    if (!PendingDirectories.Contains(directory))
                                        PendingDirectories.Add(directory);
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(11086), string.Empty, ex);
                                Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(11112) + ex.Message, 0);
                            }
                            triggerIndex++;
                        }
                        // The monitor is reused across calls and is given the whole pending list
                        // each time; AlertSink is set before StartWatching.
                        if (PendingDirectories != null && PendingDirectories.Count > 0)
                        {
                            if (DirectoryWatchRunner == null)
                            {
                                DirectoryWatchRunner = new DirectoryMonitor();
                            }
                            DirectoryWatchRunner.AddDirectories(PendingDirectories);
                            DirectoryWatchRunner.AlertSink = this;
                            DirectoryWatchRunner.StartWatching();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(11134), string.Empty, ex);
                    Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(11160) + ex.Message, 0);
                }
            }
        }
        /// <summary>
        /// Matches on the old full path, so a Renamed trigger names the file as it was before the
        /// rename, and that old path is passed to the task; every matching trigger runs in list
        /// order while the lock is held.
        /// </summary>
        private void OnFileRenamed(object sender, RenamedEventArgs e)
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(76))
            {
                return;
            }
            Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(15), e.OldName, e.Name, e.FullPath), 1);
            int index;
            lock (triggerLock)
            {
                if (FileTriggers == null)
                    return;
                for (index = 0; index <= FileTriggers.Count - 1; index++)
                {
                    // The non-short-circuit & evaluates both tests but gives the same result as
                    // &&; paths must match exactly as strings, including case.
                    if (FileTriggers[index].FilePath == e.OldFullPath & FileTriggers[index].Action == FileActions.Renamed)
                    {
                        GlobalVars.ExecuteTask(((ITrigger)FileTriggers[index]).TaskPath, e.OldFullPath);
                    }
                }
            }
        }

        /// <summary>
        /// For each match, raising is switched off on the sending watcher while the task runs and
        /// back on afterwards, so changes made in that folder during the task are not reported.
        /// </summary>
        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(80))
            {
                return;
            }
            // Specify what is done when a file is changed
            Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(15), e.Name, e.ChangeType, e.FullPath), 1);
            FileSystemWatcher watcher = sender as FileSystemWatcher;
            int index;
            lock (triggerLock)
            {
                if (FileTriggers == null)
                    return;
                for (index = 0; index <= FileTriggers.Count - 1; index++)
                {
                    if (FileTriggers[index].FilePath == e.FullPath & FileTriggers[index].Action == FileActions.Changed)
                    {
                        watcher.EnableRaisingEvents = false;
                        GlobalVars.ExecuteTask(((ITrigger)FileTriggers[index]).TaskPath, e.FullPath);
                        watcher.EnableRaisingEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs every trigger whose FilePath equals the deleted path and whose action is Deleted,
        /// passing that path to the task.
        /// </summary>
        private void OnFileDeleted(object sender, FileSystemEventArgs e)
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(84))
            {
                Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(16), e.Name, e.ChangeType, e.FullPath), 1);
                lock (triggerLock)
                {
                    if (FileTriggers == null)
                        return;
                    for (int index = 0; index <= FileTriggers.Count - 1; index++)
                    {
                        if (FileTriggers[index].FilePath == e.FullPath & FileTriggers[index].Action == FileActions.Deleted)
                        {
                            GlobalVars.ExecuteTask(((ITrigger)FileTriggers[index]).TaskPath, e.FullPath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs every trigger whose FilePath equals the created path and whose action is Created,
        /// passing that path to the task.
        /// </summary>
        private void OnFileCreated(object sender, FileSystemEventArgs e)
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(88))
            {
                Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(16), e.Name, e.ChangeType, e.FullPath), 1);
                lock (triggerLock)
                {
                    if (FileTriggers == null)
                        return;
                    for (int index = 0; index <= FileTriggers.Count - 1; index++)
                    {
                        if (FileTriggers[index].FilePath == e.FullPath & FileTriggers[index].Action == FileActions.Created)
                        {
                            GlobalVars.ExecuteTask(((ITrigger)FileTriggers[index]).TaskPath, e.FullPath);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rechecks every trigger whose folder now exists. A trigger that owns a live watcher has
        /// it switched off for 200 ms and back on. A trigger without one is skipped if an earlier
        /// trigger has the same folder and action, and otherwise gets a new watcher appended after
        /// the existing ones.
        /// </summary>
        public void RefreshWatchers(string changedDirectory)
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(92))
            {
                return;
            }
            string directory = string.Empty;
            bool alreadyWatched = false;

            Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(11182), 1);
            Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(105), FileTriggers.Count), 1);

            for (int triggerIndex = 0; triggerIndex < FileTriggers.Count; triggerIndex++)
            {
                try
                {
                    alreadyWatched = false;
                    directory = Path.GetDirectoryName(FileTriggers[triggerIndex].FilePath);
                    if (!string.IsNullOrEmpty(directory)
                        && Directory.Exists(directory))
                    {
                        int previousIndex;
                        int watcherIndex;
                        if (FileTriggers[triggerIndex].WatcherIndex >= 0)
                        {
                            watcherIndex = FileTriggers[triggerIndex].WatcherIndex;
                            if (Watchers != null
                                    && Watchers.Length > watcherIndex
                                    && Watchers[watcherIndex] != null)
                            {
                                alreadyWatched = true;
                                Watchers[watcherIndex].EnableRaisingEvents = false;
                                // The short pause between disabling and re-enabling makes the
                                // watcher start monitoring its folder again.
                                Thread.Sleep(200);
                                Watchers[watcherIndex].EnableRaisingEvents = true;
                            }
                        }
                        else
                        {
                            for (previousIndex = 0; previousIndex < triggerIndex; previousIndex++)
                            {
                                if (directory.Equals(Path.GetDirectoryName(FileTriggers[previousIndex].FilePath)) & FileTriggers[previousIndex].Action ==
                                        FileTriggers[triggerIndex].Action)
                                {
                                    alreadyWatched = true;
                                    break;
                                }
                            }
                        }
                        if (alreadyWatched)
                            continue;
                        // New watchers go after the last slot, e.g. with three watchers the next
                        // gets index 3, so existing WatcherIndex values stay valid.
                        int nextWatcher = 0;
                        if (Watchers != null)
                        {
                            nextWatcher = Watchers.Length;
                        }
                        if (AddWatcher(nextWatcher,
                            FileTriggers[triggerIndex],
                            directory))
                        {
                            FileTriggers[triggerIndex].WatcherIndex = nextWatcher;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(11326), string.Empty, ex);
                }
            }
        }
        /// <summary>
        /// Resizes Watchers to watcherIndex + 1 entries, which can also shrink it: in
        /// CreateWatchers the first call cuts an older five-slot array to one. It then creates the
        /// watcher and subscribes only the handler for the trigger's action; triggers sharing this
        /// watcher are still served, because each handler scans all triggers. Any exception is
        /// logged and returns false.
        /// </summary>
        private bool AddWatcher(int watcherIndex, FileTrigger fileTrigger, string directory)
        {
            try
            {
                Array.Resize(ref Watchers, watcherIndex + 1);
                Watchers[watcherIndex] = new FileSystemWatcher();
                Watchers[watcherIndex].Path = directory;
                Watchers[watcherIndex].Filter = LocalizedStrings.StringTable.e7owgJ0jhs(11374);
                // Only the folder itself is watched, so files in subfolders never raise events
                // here.
                Watchers[watcherIndex].IncludeSubdirectories = false;
                // Watch changes 
                if (fileTrigger.Action == FileActions.Created)
                {
                    Watchers[watcherIndex].NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.CreationTime;
                    Watchers[watcherIndex].Created += new FileSystemEventHandler(OnFileCreated);
                }
                else if (fileTrigger.Action == FileActions.Deleted)
                {
                    Watchers[watcherIndex].NotifyFilter = NotifyFilters.FileName;
                    Watchers[watcherIndex].Deleted += new FileSystemEventHandler(OnFileDeleted);
                }
                else if (fileTrigger.Action == FileActions.Changed)
                {
                    Watchers[watcherIndex].NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite;
                    Watchers[watcherIndex].Changed += new FileSystemEventHandler(OnFileChanged);
                }
                else if (fileTrigger.Action == FileActions.Renamed)
                {
                    Watchers[watcherIndex].NotifyFilter = NotifyFilters.FileName;
                    Watchers[watcherIndex].Renamed += new RenamedEventHandler(OnFileRenamed);
                }
                // Raising is enabled last, after the path, filter and handler are set, so no event
                // arrives before a subscriber exists.
                Watchers[watcherIndex].EnableRaisingEvents = true;
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(11384), string.Empty, ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Runs the bootstrapper, then creates the pending-folder list that CreateWatchers fills.
        /// </summary>
        public FileWatcherEvent()
        {
            AppBootstrap.Bootstrapper.Run();
            PendingDirectories = new List<string>();
        }
    }
}
