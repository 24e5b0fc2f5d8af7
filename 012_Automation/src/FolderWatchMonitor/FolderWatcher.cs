/*
 * Runs tasks when files or folders change, driven by the enabled folder triggers in the trigger
 * store. LoadTriggers fills the shared trigger list. Start then goes through Process_Triggers,
 * which builds one FileSystemWatcher per distinct watch path and action, and hands every watch
 * path to a DirectoryMonitor. The handlers test each event against every trigger under triggerLock
 * and run the matching task. Repair restarts or adds watchers for one folder path, and Stop clears
 * the triggers and disposes the watchers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Threading;
using Automation.EventWatcher.App.Event;
using Automation.EventWatcher.App.Global;
using Automation.EventWatcherLibrary;
using Automation.EventWatcherLibrary.Triggers;
using Automation.Common;
using DirectoryWatcher;
using LocalizedStrings;
using Messages;

namespace FolderWatchMonitor
{
    /// <summary>
    /// Watches folders for the stored folder triggers and starts their tasks on matching file
    /// system events.
    /// </summary>
    internal class FolderWatcher : Automation.EventWatcher.App.Event.Event
    {
        /// <summary>
        /// Enabled triggers whose task file exists. Stop sets this to null, and the event handlers
        /// check for null before each loop step.
        /// </summary>
        internal List<FolderTrigger> Triggers;
        internal Thread WatcherThread;
        /// <summary>
        /// Watchers indexed by FolderTrigger.WatcherIndex. A slot may hold a disposed watcher or
        /// null, so every reader checks the length and null first.
        /// </summary>
        private FileSystemWatcher[] gblWatcher;
        /// <summary>
        /// Held by every event handler for its whole loop, including the task runs. Stop also takes
        /// it to clear the list, so clearing waits for running handlers to finish.
        /// </summary>
        private readonly object triggerLock = new object();
        /// <summary>
        /// Watch paths passed to the DirectoryMonitor. Both existing and missing folders are added
        /// here, at most once each.
        /// </summary>
        internal List<string> PendingPaths;
        internal DirectoryMonitor Notifier;

        public FolderWatcher()
        {
            PendingPaths = new List<string>();
        }

        /// <summary>
        /// Tears down in a fixed order. The trigger list is emptied first, so handlers that fire
        /// during disposal find nothing to run. Then the watchers, the thread and the monitor are
        /// stopped.
        /// </summary>
        public void Stop()
        {
            try
            {
                Logger.writeEventLogEntry(TaskMessages.GetMessageText(17), 1);
                // The lock covers only the following if statement, which clears and nulls the
                // trigger list.
                lock (triggerLock)
                if (Triggers != null)
                {
                    Triggers.Clear();
                    Triggers = null;
                }
                if (gblWatcher != null)
                {
                    for (int index = 0; index < gblWatcher.Length; index++)
                    {
                        if (gblWatcher[index] != null)
                            gblWatcher[index].Dispose();
                    }
                    // Nulling the array makes a later CreateFileWatcher call start from a fresh
                    // array.
                    gblWatcher = null;
                }
                if (WatcherThread != null)
                {
                    if (WatcherThread.ThreadState != System.Threading.ThreadState.Aborted)
                        WatcherThread.Abort();
                    WatcherThread = null;
                }
                if (Notifier != null)
                {
                    Notifier.StopWatching();
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.GenericEvent, Log.LogTypes.Error, StringTable.GetString(11408), string.Empty, exp);
                Logger.writeEventLogEntry(StringTable.GetString(11430) + exp.Message, 0);
            }
        }

        /// <summary>
        /// Rebuilds Triggers from the stored folder triggers and keeps only the enabled ones whose
        /// task file exists. It must run before Start, or Process_Triggers finds no triggers and
        /// creates nothing.
        /// </summary>
        public void LoadTriggers()
        {
            try
            {
                if (Triggers == null)
                {
                    Triggers = new List<FolderTrigger>();
                }
                else
                {
                    Triggers.Clear();
                }

                TriggerCollection AllTriggers = new TriggerCollection();
                ITrigger[] triggerList = AllTriggers.GetCollection(TriggerType.FolderTrigger);
                string folderPath = string.Empty;

                if (triggerList != null)
                {
                    foreach (ITrigger trigger in triggerList)
                    {
                        if (trigger.Enabled == true)
                        {
                            FolderTrigger objTrigger = (FolderTrigger)trigger;
                            // Relative task paths resolve against the application folder. If
                            // TaskPath is already rooted, Path.Combine returns it unchanged.
                            objTrigger.TaskPath = System.IO.Path.Combine(GlobalVars.ApplicationPath, objTrigger.TaskPath);

                            // Trailing backslashes are stripped so the matching in IsActionOccured
                            // works. For example, "C:\Data\" becomes "C:\Data", which equals
                            // Path.GetDirectoryName("C:\Data\a.txt"), and StartsWith then tests
                            // against "C:\Data\".
                            folderPath = objTrigger.FolderPath.Trim();
                            if (folderPath.EndsWith(@"\"))
                            {
                                folderPath = folderPath.TrimEnd(new char[] { '\\' });
                            }
                            objTrigger.FolderPath = folderPath;

                            if (File.Exists(objTrigger.TaskPath))
                            {
                                Triggers.Add(objTrigger);
                            }
                            else
                            {
                                Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(12), Path.GetFileName(objTrigger.TaskPath), objTrigger.TaskPath), 0);
                                // A trigger whose task file is missing is removed from the store
                                // as well, so it does not come back on the next load.
                                AllTriggers.Delete(objTrigger.Id);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.GenericEvent, Log.LogTypes.Error, StringTable.GetString(11458), string.Empty, exp);
                Logger.writeEventLogEntry(StringTable.GetString(11484) + exp.Message, 0);
            }
        }

        public void Start()
        {			
            try
            {
                Process_Triggers();
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.GenericEvent, Log.LogTypes.Error, StringTable.GetString(11506), string.Empty, exp);
                Logger.writeEventLogEntry(StringTable.GetString(11538) + exp.Message, 0);
            }
        }

        /// <summary>
        /// Disposes any old watchers and creates new ones. Triggers that share a watch path and an
        /// action share one watcher. This works because every handler loops over all triggers, not
        /// only the one that created the watcher.
        /// </summary>
        private void Process_Triggers()
        {
            try
            {
                if (Triggers != null && Triggers.Count > 0)
                {
                    int i = 0;
                    int watcherCount = 0;

                    // The disposed watchers stay in the array. The first CreateFileWatcher call
                    // resizes the array to length 1, and later calls grow it back one slot at a
                    // time, replacing the old entries.
                    if (gblWatcher != null)
                    {
						for (i = 0; i < gblWatcher.Length; i++)
						{
							if (gblWatcher[i] != null)
							{
								gblWatcher[i].Dispose();
							}
						}
                    }

                    string watchFolderPath = string.Empty;
                    string sWFPath = string.Empty;
                    bool bIsDuplicate = false;

                    for (i = 0; i < Triggers.Count; i++)
                    {
                        try
                        {
                            bIsDuplicate = false;
                            // -1 marks a trigger with no watcher of its own. This covers
                            // duplicates, missing folders and failed creations, and Repair relies
                            // on this value.
                            Triggers[i].WatcherIndex = -1;

							watchFolderPath = GetFolderToWatchPath(Triggers[i].Action, Triggers[i].FolderPath);
							// An action not handled by GetFolderToWatchPath gives an empty path,
							// and that trigger gets no watcher and is not tracked.
							if (string.IsNullOrEmpty(watchFolderPath))
							{
								bIsDuplicate = true;
							}
							else if (!Directory.Exists(watchFolderPath))
							{
								// A missing folder cannot be watched yet. Its path is still
								// tracked in PendingPaths, and Repair can create the watcher later
								// for that path.
								bIsDuplicate = true;
								Logger.writeEventLogEntry(string.Format(StringTable.GetString(11560), watchFolderPath), 0);
								if (!PendingPaths.Contains(watchFolderPath))
								{
									PendingPaths.Add(watchFolderPath);
								}
							}
							else
							{
								// Only earlier triggers are checked, so the first trigger with a
								// given path and action owns the watcher. For example, triggers 0
								// and 2 both use CreateFile on "C:\In", so trigger 2 is skipped
								// and trigger 0's watcher serves both.
								for (int j = 0; j < i; j++)
								{
									sWFPath = GetFolderToWatchPath(Triggers[j].Action, Triggers[j].FolderPath);
									if (!string.IsNullOrEmpty(sWFPath) && sWFPath == watchFolderPath && Triggers[j].Action == Triggers[i].Action)
									{
										bIsDuplicate = true;
										break;
									}
								}

                                if (!PendingPaths.Contains(watchFolderPath))
                                    PendingPaths.Add(watchFolderPath);
							}
							
                            if (bIsDuplicate == true)
                                continue;

                            // WatcherIndex is set only on success. watcherCount still advances
                            // after a failure, so the slot used by that attempt is not reused by
                            // the next trigger.
                            if (CreateFileWatcher(watcherCount, Triggers[i], watchFolderPath))
                            {
                                Triggers[i].WatcherIndex = watcherCount;
                            }
                            
                            watcherCount++;
                        }
                        catch (Exception exp)
                        {
                            Log.Write(Log.Modules.GenericEvent, Log.LogTypes.Error, StringTable.GetString(11662), string.Empty, exp);
                            Logger.writeEventLogEntry(StringTable.GetString(11688) + exp.Message, 0);
                        }                        
                    }

                    // The monitor gets every tracked path and reports to this object through
                    // ChangeSink. It is created once and reused on later calls.
                    if (PendingPaths != null && PendingPaths.Count > 0)
                    {
                        if (Notifier == null)
                        {
                            Notifier = new DirectoryMonitor();
                        }

                        Notifier.AddDirectories(PendingPaths);
                        Notifier.ChangeSink = this;
                        Notifier.StartWatching();                        
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Write(Log.Modules.GenericEvent, Log.LogTypes.Error, StringTable.GetString(11712), string.Empty, exp);
                Logger.writeEventLogEntry(StringTable.GetString(11738) + exp.Message, 0);
            }
        }

        /// <summary>
        /// Maps a trigger to the directory its watcher observes. File actions watch FolderPath
        /// itself. Folder actions watch the parent, because a folder's own creation, rename or
        /// deletion is reported by its parent. For example, CreateFolder on "C:\Data\In" watches
        /// "C:\Data".
        /// </summary>
        private string GetFolderToWatchPath(FolderActions action, string folderPath)
        {
            string watchFolderPath = string.Empty;

            switch (action)
            {
                case FolderActions.CreateFile:
                case FolderActions.DeleteFile:
                case FolderActions.RenameFile:
                case FolderActions.ModifyFile:
                case FolderActions.AllFile:
                    watchFolderPath = folderPath;
                    break;
                case FolderActions.CreateFolder:
                case FolderActions.RenameFolder:
                case FolderActions.DeleteFolder:
                    watchFolderPath = System.IO.Path.GetDirectoryName(folderPath);
                    break;
                default:
                    watchFolderPath = string.Empty;
                    break;
            }

            return watchFolderPath;
        }

        //Rename file event
        private void FileRenamed(object source, RenamedEventArgs e)
        {
            int i = 0;

            // The null check sits in the loop condition, so a Stop that runs between events ends
            // the loop cleanly.
            lock (triggerLock)
            for (i = 0; Triggers != null && i <= Triggers.Count - 1; i++)
            {
                // Matching uses the new path, but the task is given the old path.
                if (IsActionOccured(Triggers[i], e.FullPath, FolderActions.RenameFile))
                {
                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(22), e.OldFullPath, e.FullPath), 1);
                    GlobalVars.ExecuteTask(Triggers[i].TaskPath, e.OldFullPath);
                }
            }
        }

        //Modify file event
        private void FileChanged(object source, FileSystemEventArgs e)
        {
            int i = 0;

            lock (triggerLock)
            for (i = 0; Triggers != null && i <= Triggers.Count - 1; i++)
            {
                if (IsActionOccured(Triggers[i], e.FullPath, FolderActions.ModifyFile))
                {
                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(16), e.Name, e.ChangeType, Triggers[i].FolderPath), 1);
                    GlobalVars.ExecuteTask(Triggers[i].TaskPath, e.FullPath);
                }
            }
        }


        //Delete file event
        private void FileDeleted(object source, FileSystemEventArgs e)
        {
            int i = 0;

            lock (triggerLock)
            for (i = 0; Triggers != null && i <= Triggers.Count - 1; i++)
            {
                if (IsActionOccured(Triggers[i], e.FullPath, FolderActions.DeleteFile))
                {
                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(16), e.Name, e.ChangeType, Triggers[i].FolderPath), 1);
                    GlobalVars.ExecuteTask(Triggers[i].TaskPath, e.FullPath);
                }
            }
        }

        //Create file event
        private void FileCreated(object source, FileSystemEventArgs e)
        {
            int i = 0;

            lock (triggerLock)
            for (i = 0; Triggers != null && i <= Triggers.Count - 1; i++)
            {
                if (IsActionOccured(Triggers[i], e.FullPath, FolderActions.CreateFile))
                {
                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(16), e.Name, e.ChangeType, Triggers[i].FolderPath), 1);
                    GlobalVars.ExecuteTask(Triggers[i].TaskPath, e.FullPath);
                }
            }
        }

        //Rename folder event
        private void FolderRenamed(object source, RenamedEventArgs e)
        {
            int i = 0;

            lock (triggerLock)
            for (i = 0; Triggers != null && i <= Triggers.Count - 1; i++)
            {
                // The trigger names the folder as it was before renaming, so the match uses
                // OldFullPath.
                if (IsActionOccured(Triggers[i], e.OldFullPath, FolderActions.RenameFolder))
                {
                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(22), e.OldFullPath, e.FullPath), 1);
                    GlobalVars.ExecuteTask(Triggers[i].TaskPath, e.OldFullPath);
                }
            }
        }

        //All event
        private void FolderAll(object source, FileSystemEventArgs e)
        {
            int i = 0;

            lock (triggerLock)
            for (i = 0; Triggers != null && i <= Triggers.Count - 1; i++)
            {
                if (IsActionOccured(Triggers[i], e.FullPath, FolderActions.AllFile))
                {
                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(16), e.Name, e.ChangeType, Triggers[i].FolderPath), 1);
                    GlobalVars.ExecuteTask(Triggers[i].TaskPath, e.FullPath);
                }
            }
        }

        //Delete folder event
        private void FolderDeleted(object source, FileSystemEventArgs e)
        {
            int i = 0;

            lock (triggerLock)
            for (i = 0; Triggers != null && i <= Triggers.Count - 1; i++)
            {
                if (IsActionOccured(Triggers[i], e.FullPath, FolderActions.DeleteFolder))
                {
                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(16), e.Name, e.ChangeType, Triggers[i].FolderPath), 1);
                    GlobalVars.ExecuteTask(Triggers[i].TaskPath, e.FullPath);
                }
            }
        }

        //Create folder event
        private void FolderCreated(object source, FileSystemEventArgs e)
        {
            int i = 0;

            lock (triggerLock)
            for (i = 0; Triggers != null && i <= Triggers.Count - 1; i++)
            {
                if (IsActionOccured(Triggers[i], e.FullPath, FolderActions.CreateFolder))
                {
                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(16), e.Name, e.ChangeType, Triggers[i].FolderPath), 1);
                    GlobalVars.ExecuteTask(Triggers[i].TaskPath, e.FullPath);
                }
            }
        }

        /// <summary>
        /// Reacts to a change for one watch path, which must equal a value GetFolderToWatchPath
        /// returns. Triggers on other paths are left alone. It reads Triggers.Count without a null
        /// check, so it needs LoadTriggers to have run first.
        /// </summary>
        public void Repair(string folderPath)
        {
            Logger.writeEventLogEntry("Inside Repair() event. Try to recreate file watcher.", 1);
            Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(106), Triggers.Count), 1);

            bool bIsDuplicate = false;
            int iWatcherIndex = 0;
            string sFolderPath = string.Empty;

            for (int j = 0; j < Triggers.Count; j++)
            {
                try
                {
                    bIsDuplicate = false;
                    if (GetFolderToWatchPath(Triggers[j].Action, Triggers[j].FolderPath).Equals(folderPath))
                    {
                        // A trigger that owns a live watcher has that watcher turned off and on
                        // again after a 200 ms pause, which restarts it on the same folder.
                        if (Triggers[j].WatcherIndex >= 0)
                        {
                            iWatcherIndex = Triggers[j].WatcherIndex;

                            if (gblWatcher != null && gblWatcher.Length > iWatcherIndex && gblWatcher[iWatcherIndex] != null)
                            {
                                bIsDuplicate = true;
                                gblWatcher[iWatcherIndex].EnableRaisingEvents = false;
                                Thread.Sleep(200);
                                gblWatcher[iWatcherIndex].EnableRaisingEvents = true;
                            }
                        }
                        else
                        {
                            // A trigger without a watcher is skipped if an earlier trigger has the
                            // same path and action, since that earlier trigger was handled first
                            // in this loop. For example, triggers 1 and 3 on a folder that used to
                            // be missing: trigger 1 gets a new watcher and trigger 3 shares it.
                            for (int k = 0; k < j; k++)
                            {
                                sFolderPath = GetFolderToWatchPath(Triggers[k].Action, Triggers[k].FolderPath);
                                if (!string.IsNullOrEmpty(sFolderPath) && sFolderPath == folderPath && Triggers[k].Action == Triggers[j].Action)
                                {
                                    bIsDuplicate = true;
                                    break;
                                }
                            }
                        }

                        if (bIsDuplicate == true)
                        {
                            continue;
                        }

                        // New watchers are appended after every existing slot, so indexes held by
                        // other triggers stay valid.
                        iWatcherIndex = 0;
                        if (gblWatcher != null)
                        {
                            iWatcherIndex = gblWatcher.Length;
                        }
                        if (CreateFileWatcher(iWatcherIndex, Triggers[j], folderPath))
                        {
                            Triggers[j].WatcherIndex = iWatcherIndex;
                        }
                    }
                }
                catch (Exception exp)
                {
                    Log.Write(Log.Modules.GenericEvent, Log.LogTypes.Error, StringTable.GetString(11906), string.Empty, exp);
                }
            }
        }

        /// <summary>
        /// Creates and starts the watcher in slot iWatcherIndex, growing the array to iWatcherIndex
        /// + 1. Array.Resize keeps existing elements up to that length and drops any beyond it.
        /// Events come from the whole subtree, and IsActionOccured narrows them to the trigger's
        /// scope. It returns false on any exception, after logging it.
        /// </summary>
        private bool CreateFileWatcher(int iWatcherIndex, FolderTrigger objTrigger, string folderPath)
        {
            try
            {
                System.Array.Resize<FileSystemWatcher>(ref gblWatcher, iWatcherIndex + 1);
                gblWatcher[iWatcherIndex] = new FileSystemWatcher();
                gblWatcher[iWatcherIndex].Path = folderPath;
                gblWatcher[iWatcherIndex].Filter = StringTable.GetString(11958);
                gblWatcher[iWatcherIndex].IncludeSubdirectories = true;

                //Create file event
                if (objTrigger.Action == FolderActions.CreateFile)
                {
                    gblWatcher[iWatcherIndex].NotifyFilter = NotifyFilters.FileName | NotifyFilters.CreationTime;
                    gblWatcher[iWatcherIndex].Created += new FileSystemEventHandler(FileCreated);
                }
                //Delete file event
                else if (objTrigger.Action == FolderActions.DeleteFile)
                {
                    gblWatcher[iWatcherIndex].NotifyFilter = NotifyFilters.FileName;
                    gblWatcher[iWatcherIndex].Deleted += new FileSystemEventHandler(FileDeleted);
                }
                //Modify file event
                else if (objTrigger.Action == FolderActions.ModifyFile)
                {
                    gblWatcher[iWatcherIndex].NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size;
                    gblWatcher[iWatcherIndex].Changed += new FileSystemEventHandler(FileChanged);
                }
                //Rename file event
                else if (objTrigger.Action == FolderActions.RenameFile)
                {
                    gblWatcher[iWatcherIndex].NotifyFilter = NotifyFilters.FileName;
                    gblWatcher[iWatcherIndex].Renamed += new RenamedEventHandler(FileRenamed);
                }
                //Create folder event
                else if (objTrigger.Action == FolderActions.CreateFolder)
                {
                    gblWatcher[iWatcherIndex].NotifyFilter = NotifyFilters.DirectoryName | NotifyFilters.CreationTime;
                    gblWatcher[iWatcherIndex].Created += new FileSystemEventHandler(FolderCreated);
                }
                //Delete folder event
                else if (objTrigger.Action == FolderActions.DeleteFolder)
                {
                    gblWatcher[iWatcherIndex].NotifyFilter = NotifyFilters.DirectoryName;
                    gblWatcher[iWatcherIndex].Deleted += new FileSystemEventHandler(FolderDeleted);
                }
                //All event
                else if (objTrigger.Action == FolderActions.AllFile)
                {
                    // Created, Deleted, Renamed and Changed all go to FolderAll. NotifyFilter is
                    // assigned again before Changed is hooked, and the value in effect is whatever
                    // was assigned last.
                    gblWatcher[iWatcherIndex].NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
                    gblWatcher[iWatcherIndex].Created += new FileSystemEventHandler(FolderAll);
                    gblWatcher[iWatcherIndex].Deleted += new FileSystemEventHandler(FolderAll);
                    gblWatcher[iWatcherIndex].Renamed += new RenamedEventHandler(FolderAll);
                    gblWatcher[iWatcherIndex].NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size;
                    gblWatcher[iWatcherIndex].Changed += new FileSystemEventHandler(FolderAll);
                }
                //Rename folder event
                else if (objTrigger.Action == FolderActions.RenameFolder)
                {
                    gblWatcher[iWatcherIndex].NotifyFilter = NotifyFilters.DirectoryName;
                    gblWatcher[iWatcherIndex].Renamed += new RenamedEventHandler(FolderRenamed);
                }

                // Events are raised only after Path, Filter, NotifyFilter and the handlers are all
                // set.
                gblWatcher[iWatcherIndex].EnableRaisingEvents = true;
                return true;
            }
            catch (Exception exp)
            {
                // The slot may already hold a partly set up watcher. Callers leave WatcherIndex at
                // -1 when this returns false.
                Log.Write(Log.Modules.GenericEvent, Log.LogTypes.Error, StringTable.GetString(11968), string.Empty, exp);
                return false;
            }
        }

        /// <summary>
        /// True when the trigger's action equals the event kind and the path falls in the trigger's
        /// scope. The string comparisons are case-sensitive, so the path must match FolderPath's
        /// casing exactly. For actions that map to an empty watch path, the result is always false.
        /// </summary>
        private bool IsActionOccured(FolderTrigger task, string path, FolderActions action)
        {
            bool actionOccured = false;

            if (task.Action == action)
            {
                switch (action)
                {
                    case FolderActions.CreateFile:
                    case FolderActions.DeleteFile:
                    case FolderActions.RenameFile:
                    case FolderActions.ModifyFile:
                    case FolderActions.AllFile:
                        // With subfolders enabled, a path at any depth under FolderPath matches.
                        // For example, with FolderPath "C:\In", the path "C:\In\a\b.txt" matches.
                        // Without subfolders, only the files directly in FolderPath match, so
                        // "C:\In\a\b.txt" fails because its directory is "C:\In\a".
                        if (task.IsSubFolder)
                        {
                            if (path.StartsWith(task.FolderPath + Path.DirectorySeparatorChar))
                            {
                                actionOccured = true;
                            }
                        }
                        else
                        {
                            string dir = Path.GetDirectoryName(path);
                            if (dir.Equals(task.FolderPath))
                            {
                                actionOccured = true;
                            }
                        }
                        break;
                    case FolderActions.CreateFolder:
                    case FolderActions.RenameFolder:
                    case FolderActions.DeleteFolder:
                        // Folder actions match only the trigger's own folder, not its siblings
                        // under the same watched parent.
                        if (path.Equals(task.FolderPath))
                        {
                            actionOccured = true;
                        }
                        break;
                }
            }

            return actionOccured;
        }
    }
}
