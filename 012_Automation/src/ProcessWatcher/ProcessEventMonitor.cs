/*
 * Polls the named processes of each enabled process trigger about every half second, and runs a
 * trigger's task file when the process appears or disappears, or when its instance count moves in
 * the trigger's direction. LoadTriggers builds the trigger list from the stored collection and
 * seeds each trigger's previous action and current count from a live query. Start hands
 * _listeningProcess and the trigger count to gen_monitor_events, and Stop aborts the thread and
 * drops the list. The list and its per-trigger state are shared with the polling thread, and every
 * access except the count read in Start happens under _triggerLock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using Automation.Common;
using Automation.EventWatcher.App.Global;
using Automation.EventWatcher.App.Event;
using System.Runtime.CompilerServices;

namespace ProcessWatcher
{
    using Automation.EventWatcherLibrary.Triggers;
    using Automation.EventWatcherLibrary;

    internal class ProcessEventMonitor:Event
    {
        /// <summary>
        /// Holds enabled triggers whose task file exists; it is null after Stop, which the polling
        /// loop reads as its signal to exit.
        /// </summary>
        internal List<ProcessTrigger> ProcessTriggers;
        public Thread MonitorThread;
        /// <summary>
        /// Guards ProcessTriggers and the per-trigger state between the polling thread,
        /// LoadTriggers and Stop.
        /// </summary>
        private readonly object _triggerLock = new object();

        public void Stop()
        {
            try
            {
                Logger.writeEventLogEntry(Messages.TaskMessages.GetMessageText(27), 1);

                if (MonitorThread != null)
                {
                    // Abort is skipped for a thread that is already in the Aborted state.
                    if (MonitorThread.ThreadState != System.Threading.ThreadState.Aborted)
                    {
                        MonitorThread.Abort();
                    }
                }

                MonitorThread = null;               

                // Nulling the list under the lock is what ends a poll loop that is still running,
                // because each pass checks for null first.
                lock (_triggerLock)
                {
                    if(ProcessTriggers!=null)
                    {
                        ProcessTriggers.Clear();
                        ProcessTriggers = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ProcessEventWatcher.Dispose.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ProcessEventWatcher.Dispose. " + ex.Message, 0);
            }
        }

        public void LoadTriggers()
        {
            try
            {
                // Holding the lock for the whole rebuild keeps the poll loop from seeing a
                // half-filled list.
                lock (_triggerLock)
                {
                // An existing list is emptied and reused, so a reload replaces every trigger
                // rather than adding to them.
                if (ProcessTriggers == null)
                { ProcessTriggers = new List<ProcessTrigger>(); }
                else
                { ProcessTriggers.Clear(); }

                TriggerCollection objtriggers = new TriggerCollection();

                ITrigger[] arrprocAlerters = objtriggers.GetCollection(TriggerType.process);
                if (null != arrprocAlerters)
                {
                    ProcessTrigger processListener;

                    foreach (ITrigger itrigger in arrprocAlerters)
                    {
                        if (itrigger.Enabled == true)
                        {
                            processListener = (ProcessTrigger)itrigger;
                            // TaskPath is stored relative to the application folder; Path.Combine
                            // returns the second argument unchanged when it is already rooted.
                            processListener.TaskPath = Path.Combine(Automation.EventWatcher.App.Global.GlobalVars.ApplicationPath, processListener.TaskPath);

                            if (File.Exists(processListener.TaskPath) == true)
                            {
                                // Seeding from a live query means the first poll reacts only to a
                                // change after loading, not to the state found at load time;
                                // CurrentProcessCount is filled through the out argument.
                                processListener.PreviousAction = GetProcessAction(processListener.ProcessName, out processListener.CurrentProcessCount);
                                ProcessTriggers.Add(processListener); 
                            }
                            else
                            {
                                Logger.writeEventLogEntry(string.Format(Messages.TaskMessages.GetMessageText(12), Path.GetFileName(processListener.TaskPath), processListener.TaskPath), 0);
                                // A trigger whose task file is missing is deleted from the stored
                                // collection, not just skipped, after its file name and path are
                                // logged.
                                objtriggers.Delete(processListener.Id);
                            }
                        }
                    }
                }

                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ProcessEventWatcher.GetProcessTriggers.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ProcessEventWatcher.GetProcessTriggers. " + ex.Message, 0);
            }
        }

        /// <summary>
        /// Counts the running processes with the given name, after stripping any extension, e.g.
        /// "notepad.exe" queries "notepad". It returns birth when at least one instance is running
        /// and death otherwise. On an exception it returns death, with processCount left at what
        /// was set before the failure (zero if the query itself threw).
        /// </summary>
        private Actions GetProcessAction(string processName, out int processCount)
        {
            processCount = 0;
            try
            {
                System.Diagnostics.Process[] procSet = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(processName));
                processCount = procSet.Length;
                procSet = null;

                if (0 < processCount)
                { return Actions.birth; }                

                return Actions.death;               
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ProcessEventWatcher.GetProcessAction.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ProcessEventWatcher.GetProcessAction. " + ex.Message, 0);
            }
            return Actions.death;
        }   

        public void Start()
        {
            try
            {
                int numTriggers = 0;

                if (null != ProcessTriggers)
                {
                    numTriggers = this.ProcessTriggers.Count;
                }
                else
                {
                    numTriggers = 0;
                }

                // The loop body is passed with the number of loaded triggers; a null list counts
                // as zero.
                gen_monitor_events(ref MonitorThread, numTriggers , _listeningProcess);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ProcessEventWatcher.AlertUser.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ProcessEventWatcher.AlertUser. " + ex.Message, 0);
            }
        }

        /// <summary>
        /// Runs as the poll loop on MonitorThread. Each pass holds the lock while it refreshes
        /// CurrentAction and CurrentProcessCount for every trigger and then decides, trigger by
        /// trigger, whether to run its task. It sleeps 500 ms outside the lock so that LoadTriggers
        /// and Stop can get in.
        /// </summary>
        private void _listeningProcess()
        {
            try
            {
                for (; ; )
                {
                    lock (_triggerLock)
                    {
                    // A null list means Stop has run, and leaving the loop ends the thread.
                    if (ProcessTriggers == null)
                    {
                        break;
                    }
                    // While GlobalVars.IsProcessing is set, the loop increments PendingCount,
                    // empties the list and exits for good rather than skipping a single pass.
                    if (GlobalVars.IsProcessing == true)
                    {
                        GlobalVars.PendingCount++;
                        if (ProcessTriggers == null)
                        {
                            break;
                        }
                        ProcessTriggers.Clear();
                        break;
                    }

                    //---------------------query process counts---------------------------
                    int total = 0;
                    // Counts for all triggers are refreshed before any trigger is evaluated.
                    for (total = 0; total < this.ProcessTriggers.Count; total++)
                    {
                        this.ProcessTriggers[total].CurrentAction = GetProcessAction(this.ProcessTriggers[total].ProcessName, out this.ProcessTriggers[total].CurrentProcessCount);
                    }
                    total = 0; 
                    //---------------------query process counts---------------------------

                    bool shouldTriggerTask = false;
                    for (total = 0; total < this.ProcessTriggers.Count; total++)
                    {
                        try
                        {
                            shouldTriggerTask = false;

                            // First rule: the running or not-running state flipped, and the new
                            // state matches the trigger's Action. PreviousAction is updated on any
                            // flip, whether it matches or not, so the same transition fires only
                            // once.
                            if (this.ProcessTriggers[total].CurrentAction != this.ProcessTriggers[total].PreviousAction)
                            {
                                if (this.ProcessTriggers[total].CurrentAction == this.ProcessTriggers[total].Action)
                                {
                                    shouldTriggerTask = true;
                                }

                                this.ProcessTriggers[total].PreviousAction = this.ProcessTriggers[total].CurrentAction;
                            }
                            // Second rule, checked only when the first did not fire: a drop in
                            // instance count fires a death trigger. A rise fires a birth trigger
                            // only when instances were already running, because a rise from zero
                            // is a state flip that the first rule handles. E.g. 2 -> 3 fires
                            // birth, while 0 -> 1 fires only through the flip.
                            if (false == shouldTriggerTask)
                            {
                                if (this.ProcessTriggers[total].CurrentProcessCount < this.ProcessTriggers[total].PreviousProcessCount)
                                {
                                    if (Actions.death == this.ProcessTriggers[total].Action)
                                    {
                                        shouldTriggerTask = true;
                                    }
                                }
                                else if (this.ProcessTriggers[total].CurrentProcessCount > this.ProcessTriggers[total].PreviousProcessCount)
                                {
                                    if (0 < this.ProcessTriggers[total].PreviousProcessCount)
                                    {
                                        if (Actions.birth == this.ProcessTriggers[total].Action)
                                        {
                                            shouldTriggerTask = true;
                                        }
                                    }
                                }
                            }

                            // The difference is taken before PreviousProcessCount is overwritten,
                            // and it sets how many times the task runs, e.g. a fall from 3 to 1
                            // runs a death trigger's task twice.
                            int processCountDif = Math.Abs(this.ProcessTriggers[total].CurrentProcessCount - this.ProcessTriggers[total].PreviousProcessCount);
                            if (this.ProcessTriggers[total].PreviousProcessCount != this.ProcessTriggers[total].CurrentProcessCount)
                            {
                                this.ProcessTriggers[total].PreviousProcessCount = this.ProcessTriggers[total].CurrentProcessCount;
                            }

                            if (true == shouldTriggerTask)
                            {
                                // When a trigger fires on a count change, the live state can
                                // differ from Action (a death trigger firing on 3 -> 1 still sees
                                // birth), so it is overwritten to make the logged state word match
                                // the trigger.
                                if (this.ProcessTriggers[total].CurrentAction != this.ProcessTriggers[total].Action)
                                {
                                    this.ProcessTriggers[total].CurrentAction = this.ProcessTriggers[total].Action;
                                }

                                string state = @"started";

                                if (this.ProcessTriggers[total].CurrentAction == Actions.death)
                                {
                                    state = @"terminated";
                                }

                                for (int counter = 0; counter < processCountDif; counter++)
                                {
                                    //note: this will result in multiple instance of the task being started if an
                                    //      associated process is with multiple instances
                                    Logger.writeEventLogEntry(string.Format(Messages.TaskMessages.GetMessageText(30), this.ProcessTriggers[total].ProcessName, state), 1);
                                    GlobalVars.ExecuteTask(this.ProcessTriggers[total].TaskPath, this.ProcessTriggers[total].ProcessName);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // An error on one trigger is logged, and the loop moves on to the next
                            // trigger.
                            Log.Write(Log.Modules.windows, Log.LogTypes.error, "ProcessEventWatcher.AlertUser.", string.Empty, ex);
                            Logger.writeEventLogEntry("Exception occured in ProcessEventWatcher.AlertUser. " + ex.Message, 0);                               
                        }
                    }

                    }

                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                // An abort from Stop also surfaces here as an exception and is logged before the
                // thread ends.
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ProcessEventWatcher._listeningProcess.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ProcessEventWatcher._listeningProcess. " + ex.Message, 0);
            }
        }              
    }
}
