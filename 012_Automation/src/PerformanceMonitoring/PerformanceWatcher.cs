/*
 * Watches CPU load, free disk space and a process count against configured thresholds, and runs a
 * trigger's task file when a reading crosses its threshold in the chosen direction.
 * EvaluateTriggers loads the enabled SYSTEM_PERFORMANCE triggers and records where each reading
 * starts. StartMonitoring then hands a polling loop to gen_monitor_events, and that loop compares
 * a fresh reading with the stored one on every pass. A static Check flag guarded by checkLock lets
 * only one of EvaluateTriggers, a polling pass or the trigger cleanup in StopMonitoring touch the
 * triggers list at a time. The three Get/Check helpers take the readings, and each one logs its
 * own failures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Timers;
using System.ServiceProcess;

using Automation.Common;
using Automation.EventWatcher.App.Event;
using Automation.EventWatcherLibrary.Triggers;
using Automation.EventWatcher.App.Global;
using System.Management;
using Automation.EventWatcherLibrary;
using Messages;



namespace PerformanceMonitoring
{    
    using App = Automation.EventWatcher.App;
    /// <summary>
    /// Derives from Event, which supplies gen_monitor_events and starts the polling thread. The
    /// triggers list is shared between the caller's thread and that polling thread.
    /// </summary>
    class PerformanceWatcher : Event
    {
        bool m_Log = true;
        bool m_ErrorLog = true;
        bool m_BusinessErrorLog = true;

        /// <summary>
        /// Holds the triggers being watched, each carrying its PreviousAction state. Only
        /// EvaluateTriggers fills it. The polling loop and StopMonitoring clear it or set it to
        /// null.
        /// </summary>
        public List<PerformanceTrigger> triggers = null;
        /// <summary>
        /// StartMonitoring passes this to gen_monitor_events by ref, so the thread that runs
        /// gen_start_monitoring_events can be stored here. StopMonitoring aborts it.
        /// </summary>
        public Thread PerformanceCheckThread = null;
        public System.Timers.Timer pollTimer = null;             
        float Cpu_Usage=0;
        /// <summary>
        /// Created on the first CPU reading and reused afterwards, so each later NextValue call
        /// compares against the sample taken on the previous call.
        /// </summary>
        PerformanceCounter pc;
        /// <summary>
        /// These WMI objects are kept between GetDiskSpaceInformation calls, and the query text is
        /// rewritten for each drive. The result collection is disposed and cleared at the end of
        /// every call.
        /// </summary>
        ManagementObjectCollection collection;
        ManagementObjectSearcher searcher;
        SelectQuery query;
        /// <summary>
        /// Loop index of the polling pass, kept as a field and reset to 0 at the start of each
        /// pass.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Static, so the gate is shared by every PerformanceWatcher in the process. While it is
        /// true, one party owns the triggers list, and the others wait on checkLock until it is
        /// pulsed back to false.
        /// </summary>
        static bool Check;
        static readonly object checkLock = new object();

       

        /// <summary>
        /// Logs message 23 first. It then disposes the timer, aborts the polling thread and waits
        /// for the gate before emptying and dropping the trigger list. Any failure is logged to the
        /// module log and the event log and is not rethrown.
        /// </summary>
        public void StopMonitoring()
        {

            try
            {
                
                App.Global.Logger.writeEventLogEntry(TaskMessages.GetMessageText(23), 1);
                {
                    if (pollTimer != null)
                        pollTimer.Dispose();

                    // The thread is aborted unless it is already in the Aborted state. The field
                    // is then cleared, so a second StopMonitoring call skips this block.
                    if (PerformanceCheckThread != null)
                    {
                        if (PerformanceCheckThread.ThreadState != System.Threading.ThreadState.Aborted)
                        {
                            PerformanceCheckThread.Abort();
                        }
                        PerformanceCheckThread = null;
                    }
                    // Waits for any pass or evaluation still holding the gate to finish, so the
                    // list is not cleared while it is in use. This method only waits for Check to
                    // be false and never sets it itself.
                    lock (checkLock)
                    {
                        while (Check)
                        {
                            Monitor.Wait(checkLock);
                        }
                        if (triggers != null)
                        {
                            triggers.Clear();
                            triggers = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Automation.Common.Log.Modules.PERFORMANCEWATCHER, Automation.Common.Log.LogTypes.ERR, "Stop", string.Empty, ex);
                App.Global.Logger.writeEventLogEntry("Performance Watch Service Stop " + ex.Message, 0);
            }
                    
        }


        #region Constructor

        public PerformanceWatcher()
        {
            m_ErrorLog = true;
            m_Log = true;
            m_BusinessErrorLog = true;
        }

        #endregion Constructor

        
        /// <summary>
        /// Builds the trigger list and gives each trigger a starting PreviousAction from a reading
        /// taken now. Because of that baseline, a threshold that is already crossed at startup does
        /// not run the task on the first poll. Must complete before StartMonitoring, which reads
        /// the list's count.
        /// </summary>
        public void EvaluateTriggers()
        {
            try
            {
                                
                // Takes the gate so a polling pass cannot read the list while it is rebuilt. The
                // gate is released after the outer catch, so it is freed even when loading fails.
                lock (checkLock)
                {
                    while (Check)
                    {
                        Monitor.Wait(checkLock);
                    }
                    Check = true;
                }
                
                // Reuses the existing list if there is one, so the polling thread's reference
                // stays valid. It starts empty before triggers are added again.
                if (triggers == null)
                {
                    triggers = new List<PerformanceTrigger>();
                }
                else
                {
                    triggers.Clear();
                }

                TriggerCollection triggerCollection = new TriggerCollection();

                // When the collection returns null, the list is left empty and StartMonitoring
                // later passes a count of 0.
                ITrigger[] configuredTriggers = triggerCollection.GetCollection(TriggerType.SYSTEM_PERFORMANCE);
                if (configuredTriggers != null)
                {
                    #region CPU,RAM,HDD Usage Check

                    foreach (ITrigger trigger in configuredTriggers)
                    {
                        if (trigger.Enabled)
                        {
                            try
                            {
                            // The cast throws for a trigger that is not a PerformanceTrigger. The
                            // inner catch logs it and moves on to the next trigger. The next line
                            // rewrites TaskPath as relative to the application folder, and
                            // Path.Combine leaves it unchanged when it is already rooted.
                            PerformanceTrigger pfmTrigger = (PerformanceTrigger)trigger;
                            ((ITrigger)pfmTrigger).TaskPath = Path.Combine(App.Global.GlobalVars.ApplicationPath, ((ITrigger)pfmTrigger).TaskPath);
                            if (File.Exists(((ITrigger)pfmTrigger).TaskPath))
                            {
                                // The starting state follows the polling loop's rule. Below the
                                // threshold gives Execution and above it gives Exceed. At exactly
                                // the threshold the state is set opposite to the trigger's Action,
                                // so equality counts as not yet crossed. Example: Action Exceed,
                                // Value "80", CPU 80 gives Execution.
                                switch (pfmTrigger.Category)
                                {
                                    case PerformanceCategories.CPU:                                        
                                        float cpuUsage = GetCpuPercentage();

                                        
                                        // float.Parse uses the current culture, so a Value that
                                        // does not parse throws here, and only this trigger is
                                        // logged and skipped.
                                        if (cpuUsage < float.Parse(pfmTrigger.Value))
                                        {
                                            pfmTrigger.PreviousAction = PerformaceActions.Execution;
                                        }
                                        else if (cpuUsage.Equals(float.Parse(pfmTrigger.Value)))
                                        {
                                            if (pfmTrigger.Action.Equals(PerformaceActions.Exceed))
                                            {
                                                pfmTrigger.PreviousAction = PerformaceActions.Execution;
                                            }
                                            else
                                            {
                                                pfmTrigger.PreviousAction = PerformaceActions.Exceed;
                                            }
                                        }
                                        else
                                        {
                                            pfmTrigger.PreviousAction = PerformaceActions.Exceed;
                                        }
                                        
                                        break;
                                    case PerformanceCategories.HDDUsage:
                                        // A negative result means the drive was not found or the
                                        // lookup failed. In that case continue drops the trigger
                                        // from the list entirely, and it is not watched until the
                                        // next evaluation.
                                        float result = GetDiskSpaceInformation(pfmTrigger.DriveName);
                                        if (result < 0)
                                            continue;
                                        if (result < float.Parse(pfmTrigger.Value))
                                        {
                                            pfmTrigger.PreviousAction = PerformaceActions.Execution;
                                        }
                                        else if (result.Equals(float.Parse(pfmTrigger.Value)))
                                        {
                                            if (pfmTrigger.Action.Equals(PerformaceActions.Exceed))
                                            {
                                                pfmTrigger.PreviousAction = PerformaceActions.Execution;
                                            }
                                            else
                                            {
                                                pfmTrigger.PreviousAction = PerformaceActions.Exceed;
                                            }
                                        }
                                        else
                                        {
                                            pfmTrigger.PreviousAction = PerformaceActions.Exceed;
                                        }
                                        
                                        break;
                                    case PerformanceCategories.MemoryUsage:
                                        // Here the threshold is compared with the count returned
                                        // by MemoryUsageCheck, and the value is parsed as an int.
                                        int currentProcess = MemoryUsageCheck();
                                        if (currentProcess < int.Parse(pfmTrigger.Value))
                                        {
                                            pfmTrigger.PreviousAction = PerformaceActions.Execution;
                                        }
                                        else if (currentProcess == int.Parse(pfmTrigger.Value))
                                        {
                                            if (pfmTrigger.Action.Equals(PerformaceActions.Exceed))
                                            {
                                                pfmTrigger.PreviousAction = PerformaceActions.Execution;
                                            }
                                            else
                                            {
                                                pfmTrigger.PreviousAction = PerformaceActions.Exceed;
                                            }
                                        }
                                        else
                                        {
                                            pfmTrigger.PreviousAction = PerformaceActions.Exceed;
                                        }
                                        break;
                                }
                                // A trigger joins the watch list only when its task file exists
                                // and its category case did not skip it.
                                triggers.Add(pfmTrigger);                
                            }
                            else
                            {
                                // When the task file is missing, message 12 is logged with the
                                // file name and the full path, and the trigger is deleted from the
                                // stored configuration, not just from this run.
                                App.Global.Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(12), Path.GetFileName(((ITrigger)pfmTrigger).TaskPath), ((ITrigger)pfmTrigger).TaskPath), 0);
                                triggerCollection.Delete(((ITrigger)pfmTrigger).Id);
                            }
                            }
                            catch (Exception ex)
                            {
                                Log.Write(Automation.Common.Log.Modules.PERFORMANCEWATCHER, Automation.Common.Log.LogTypes.ERR, "gen_init_monitor", string.Empty, ex);
                                App.Global.Logger.writeEventLogEntry("gen_init_monitor - " + ex.Message, 0);
                            }
                        }
                    }
                    #endregion CPU,RAM,HDD Usage Check

                }               
            }
            catch (Exception ex)
            {
                Log.Write(Automation.Common.Log.Modules.PERFORMANCEWATCHER, Automation.Common.Log.LogTypes.ERR, "gen_init_monitor", string.Empty, ex);
                App.Global.Logger.writeEventLogEntry("gen_init_monitor - " + ex.Message, 0);
            }
            // Clears the gate and wakes every waiter, which may be the polling thread or
            // StopMonitoring.
            lock (checkLock)
            {
                Check = false;
                Monitor.PulseAll(checkLock);
            }
        }

        /// <summary>
        /// Passes the current trigger count, or 0 when EvaluateTriggers has not built a list,
        /// together with the polling loop entry point to the base class. Errors are logged and not
        /// rethrown.
        /// </summary>
        public void StartMonitoring()
        {            
            try
            {
                int val = 0;
                if (triggers != null)
                {
                    val = triggers.Count;
                }
                else
                {
                    val = 0;
                }

                gen_monitor_events(ref PerformanceCheckThread, val, new ThreadStart(gen_start_monitoring_events));
            }
            catch (Exception ex)
            {
                Log.Write(Automation.Common.Log.Modules.PERFORMANCEWATCHER, Automation.Common.Log.LogTypes.ERR, "Start", string.Empty, ex);
                App.Global.Logger.writeEventLogEntry("Performance Watch Start() " + ex.Message, 0);
            }
        }


        
        /// <summary>
        /// Runs passes about every half second until a pass breaks out. Each pass takes the gate,
        /// reads the current values into CurrentAction, then runs the task of every trigger whose
        /// state just changed to its Action. The thread ends when GlobalVars.IsProcessing is set,
        /// when the list is empty, or when it is aborted.
        /// </summary>
        void gen_start_monitoring_events()
        {
            while (true)
            {
                try
                {
                    try
                    {
                        // Waits while EvaluateTriggers or another pass holds the list. The finally
                        // block below always releases the gate again.
                        lock (checkLock)
                        {
                            while (Check)
                            {
                                Monitor.Wait(checkLock);
                            }
                            Check = true;
                        }

                        // While other processing is under way, the loop drops its triggers, adds
                        // one to PendingCount and ends the thread. Both finally blocks still run,
                        // and the sleep is skipped because IsProcessing is true.
                        if (GlobalVars.IsProcessing)
                        {
                            if (triggers != null)
                            {
                                triggers.Clear();
                            }
                            GlobalVars.PendingCount++;
                            break;
                        }

                        // An empty list ends the thread. A null list only skips the checks, and
                        // the loop keeps polling.
                        if (triggers != null)
                        {
                            if (triggers.Count == 0)
                            {
                                break;
                            }
                        }
                        if (triggers != null)
                        {
                            #region CPU,HDD and Memory Usage Check
                            // Negative starting values mark the CPU and count readings as not yet
                            // taken. Each is therefore measured at most once per pass, however
                            // many triggers share the category. Disk space is read again for every
                            // HDD trigger, since each may name a different drive.
                            float cpuPercent = -1;
                            float hddSpace = -2;
                            int currentProcess = -1;
                            i = 0;
                            for (; i <= triggers.Count - 1; i++)
                            {
                                try
                                {
                                    switch (triggers[i].Category)
                                    {
                                        case PerformanceCategories.CPU:
                                            if (cpuPercent < 0)
                                            {
                                                cpuPercent = GetCpuPercentage();
                                            }
                                            if (triggers != null)
                                            {
                                                // Above the threshold gives Exceed and below it
                                                // gives Execution. At exactly the threshold the
                                                // state is opposite to the trigger's Action.
                                                // Example: Action Execution, Value "20", CPU 20
                                                // gives Exceed, so the task runs only once CPU drops
                                                // to 19.9 or lower.
                                                if (cpuPercent > Convert.ToSingle(triggers[i].Value))
                                                {
                                                    triggers[i].CurrentAction = PerformaceActions.Exceed;
                                                }
                                                else if (cpuPercent.Equals(float.Parse(triggers[i].Value)))
                                                {
                                                    if (triggers[i].Action.Equals(PerformaceActions.Exceed))
                                                    {
                                                        triggers[i].CurrentAction = PerformaceActions.Execution;
                                                    }
                                                    else
                                                    {
                                                        triggers[i].CurrentAction = PerformaceActions.Exceed;
                                                    }
                                                }
                                                else
                                                {
                                                    triggers[i].CurrentAction = PerformaceActions.Execution;
                                                }
                                            }
                                            break;
                                        case PerformanceCategories.HDDUsage:
                                            // A result of -1 means the drive was not found or the
                                            // lookup failed. Continue then leaves this trigger's
                                            // CurrentAction as it was, so no change can be
                                            // detected for it on this pass.
                                            hddSpace = GetDiskSpaceInformation(triggers[i].DriveName);
                                            if (hddSpace == -1)
                                                continue;
                                            if (triggers != null)
                                            {
                                                if (Convert.ToSingle(hddSpace) > Convert.ToSingle(triggers[i].Value))
                                                {
                                                    triggers[i].CurrentAction = PerformaceActions.Exceed;
                                                }
                                                else if (hddSpace.Equals(float.Parse(triggers[i].Value)))
                                                {
                                                    if (triggers[i].Action.Equals(PerformaceActions.Exceed))
                                                    {
                                                        triggers[i].CurrentAction = PerformaceActions.Execution;
                                                    }
                                                    else
                                                    {
                                                        triggers[i].CurrentAction = PerformaceActions.Exceed;
                                                    }
                                                }
                                                else
                                                {
                                                    triggers[i].CurrentAction = PerformaceActions.Execution;
                                                }
                                            }
                                            break;
                                        case PerformanceCategories.MemoryUsage:
                                            // The process count is compared as a float for
                                            // "greater than" and as a parsed int for equality.
                                            if (currentProcess < 0)
                                            {
                                                currentProcess = MemoryUsageCheck();
                                            }
                                            if (triggers != null)
                                            {
                                                if (currentProcess > Convert.ToSingle(triggers[i].Value))
                                                {
                                                    triggers[i].CurrentAction = PerformaceActions.Exceed;
                                                }
                                                else if (currentProcess.Equals(int.Parse(triggers[i].Value)))
                                                {
                                                    if (triggers[i].Action.Equals(PerformaceActions.Exceed))
                                                    {
                                                        triggers[i].CurrentAction = PerformaceActions.Execution;
                                                    }
                                                    else
                                                    {
                                                        triggers[i].CurrentAction = PerformaceActions.Exceed;
                                                    }
                                                }
                                                else
                                                {
                                                    triggers[i].CurrentAction = PerformaceActions.Execution;
                                                }
                                            }
                                            break;

                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Write(Automation.Common.Log.Modules.PERFORMANCEWATCHER, Automation.Common.Log.LogTypes.ERR, "gen_start_monitoring_events", string.Empty, ex);
                                    App.Global.Logger.writeEventLogEntry("Performance Watch Thread - CPU,HDD and Memory Changes - " + ex.Message, 0);
                                }
                                // Rechecked after every trigger, so the pass stops if the list was
                                // set to null while it was running.
                                if (triggers == null)
                                {
                                    break;
                                }
                            }
                        }
                        #endregion CPU,HDD and Memory Usage Check
                        if (triggers != null)
                        {
                            // A trigger runs its task only on a change of state into its Action.
                            // Example: Action Exceed, Value "80", stored Execution. A reading of
                            // 90 gives Exceed, which differs from the stored state and matches
                            // Action, so the task runs. A reading of 95 on the next pass changes
                            // nothing. A reading of 40 switches the state back without running
                            // anything, ready for the next crossing.
                            for (int j = 0; j < triggers.Count; j++)
                            {
                                if (triggers == null)
                                    break;
                                try
                                {
                                    if (triggers[j].CurrentAction != triggers[j].PreviousAction)
                                    {
                                        if (triggers[j].CurrentAction == triggers[j].Action)
                                        {
                                            #region Performance Custom Task
                                            string logMsg = "";
                                            string title = "";
                                            // Builds the event log text from the direction, the
                                            // category and the threshold. Example: an HDD trigger
                                            // on drive C with Value "500" and Action Execution
                                            // logs "HDD Free Space in C drive go below 500MB".
                                            if (triggers[j].Action == PerformaceActions.Exceed)
                                            {
                                                title = " exceed " + triggers[j].Value;
                                            }
                                            else if (triggers[j].Action == PerformaceActions.Execution)
                                            {
                                                title = " go below " + triggers[j].Value;
                                            }

                                            if (triggers[j].Category.Equals(PerformanceCategories.CPU))
                                            {
                                                logMsg = "CPU Performance Custom Task";
                                                title = "CPU Usage" + title + "%";
                                            }
                                            else if (triggers[j].Category.Equals(PerformanceCategories.HDDUsage))
                                            {
                                                logMsg = "HDD Performance Custom Task";
                                                title = "HDD Free Space in " + triggers[j].DriveName + " drive" + title + "MB";
                                            }
                                            else if (triggers[j].Category.Equals(PerformanceCategories.MemoryUsage))
                                            {
                                                logMsg = "Memory Performance Custom Task";
                                                title = "Free physical Usage" + title + "MB";
                                            }
                                            App.Global.Logger.writeEventLogEntry(title, 1);
                                            // The task path was already resolved against
                                            // ApplicationPath in EvaluateTriggers, and logMsg
                                            // names the category for GlobalVars.ExecuteTask.
                                            GlobalVars.ExecuteTask(((ITrigger)triggers[j]).TaskPath, logMsg);
                                            
                                            #endregion Performance Custom Task
                                        }
                                        // The new state is stored whenever it changed, whether or
                                        // not a task ran. If ExecuteTask throws, this line is
                                        // skipped, so the same change is detected again on the
                                        // next pass.
                                        triggers[j].PreviousAction = triggers[j].CurrentAction;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Write(Automation.Common.Log.Modules.PERFORMANCEWATCHER, Automation.Common.Log.LogTypes.ERR, "gen_start_monitoring_events", string.Empty, ex);
                                    App.Global.Logger.writeEventLogEntry("Performance Watch Thread - Execute task" + ex.Message, 0);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Write(Automation.Common.Log.Modules.PERFORMANCEWATCHER, Automation.Common.Log.LogTypes.ERR, "gen_start_monitoring_events", string.Empty, ex);
                        App.Global.Logger.writeEventLogEntry("Performance Watch Start() - Performance Watch Thread execution - " + ex.Message, 0);
                    }
                    finally
                    {
                        // Releases the gate even when the pass threw or broke out of the loop, so
                        // StopMonitoring and EvaluateTriggers are not left waiting.
                        lock (checkLock)
                        {
                            Check = false;
                            Monitor.PulseAll(checkLock);
                        }
                    }

                }
                finally
                {
                    // Throttles the loop to about two passes a second. The sleep is skipped when
                    // IsProcessing is set, which is also the case that ends the loop.
                    if (!GlobalVars.IsProcessing)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }

            }
          
        }

        #region CPU, HDD and Memory Usage
        
        /// <summary>
        /// Returns total processor time as a percentage from the "% Processor Time" counter for the
        /// "_Total" instance. Readings of exactly 0 or 100 are treated as doubtful and sampled
        /// again. Every call sleeps at least 700 ms, and an exception is logged and then rethrown
        /// to the caller.
        /// </summary>
        float GetCpuPercentage()
        {
            try
            {
                // The counter is kept between calls because a rate counter needs an earlier
                // sample. The first NextValue of a new counter returns 0, which the retry branch
                // below then samples again.
                if (pc == null)
                {
                    pc = new PerformanceCounter();
                }
                pc.CategoryName = "Processor";
                pc.CounterName = "% Processor Time";
                pc.InstanceName = "_Total";


                float cpuUsage = pc.NextValue();
                Thread.Sleep(200);


                // On a first reading of 0, the counter is sampled again every 500 ms while the
                // value is 0 or 100. The retry check happens after each sample, so the loop takes
                // at most 12 further samples (about 6 s) and then keeps the last one, even if it
                // is still 0 or 100.
                if (cpuUsage == 0)
                {
                    
                    int retryCount = 0;
                    float value1 = pc.NextValue();

                    
                    while (value1 == 0 | value1 == 100)
                    {                        
                        Thread.Sleep(500);
                        value1 = pc.NextValue();
                        if (retryCount > 10)
                        {
                            break;
                        }
                        retryCount++;
                    }

                    cpuUsage = value1;
                }
                else if (cpuUsage == 100)
                {
                    // A first reading of 100 is resampled the same way, but only while it stays at
                    // 100. A later 0 is accepted.
                    int retryCount = 0;
                    float value1 = pc.NextValue();

                    while (value1 == 100)
                    {
                        Thread.Sleep(500);
                        value1 = pc.NextValue();
                        if (retryCount > 10)
                        {
                            break;
                        }
                        retryCount++;
                    }

                    cpuUsage = value1;
                }

                return cpuUsage;
            }
            catch (Exception ex)
            {
                Log.Write(Automation.Common.Log.Modules.PERFORMANCEWATCHER, Automation.Common.Log.LogTypes.ERR, "GetCpuPercentage", string.Empty, ex);
                App.Global.Logger.writeEventLogEntry("GetCpuPercentage " + ex.Message, 0);
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, adding another half second to every call
                // before forcing a garbage collection.
                System.Threading.Thread.Sleep(500);
                GC.Collect();
            }
            return 0;
        }


      
        /// <summary>
        /// Returns free space in megabytes on the first ready drive whose name starts with the
        /// given text. It returns -1 when no such drive exists or anything throws, and 0 when the
        /// reported free space is zero or less.
        /// </summary>
        float GetDiskSpaceInformation(string pDriveLetter)
        {
            
            string caption;
            double freeSpace;
            bool diskExists;
            DriveInfo matchedDrive = null;
            try
            {
                
                diskExists = false;
                // Matching is case-insensitive, so "c" finds "C:\". A null argument throws here
                // and the catch returns -1. An empty argument matches the first ready drive, and
                // the Substring below then throws, which also ends in -1.
                pDriveLetter = pDriveLetter.ToUpper();
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.IsReady && drive.Name.ToUpper().StartsWith(pDriveLetter))
                    {
                        diskExists = true;
                        matchedDrive = drive;
                        break;
                    }
                }

                if (diskExists)
                {
                    // Only the first character is kept and a colon is added to form a caption such
                    // as "C:". Any longer text the caller passed is dropped from the query.
                    caption = pDriveLetter.Substring(0, 1) + ":";
                    freeSpace = 0;
                    try
                    {
                    // The query and searcher objects are created once and retargeted on later
                    // calls instead of being rebuilt.
                    if (query == null)
                    {
                        query = new SelectQuery("SELECT FreeSpace FROM Win32_LogicalDisk WHERE Caption='" + caption + "'");
                    }
                    else
                    {
                        query.QueryString = "SELECT FreeSpace FROM Win32_LogicalDisk WHERE Caption='" + caption + "'";
                    }
                    if (searcher == null)
                    {
                        searcher = new ManagementObjectSearcher(query);
                    }
                    else
                    {
                        searcher.Query = query;
                    }
                    collection = searcher.Get();
                    // FreeSpace from Win32_LogicalDisk is in bytes. When the caption appears more
                    // than once, the last row read wins, and each row is disposed once it has been
                    // read.
                    foreach (ManagementObject data in collection)
                    {
                        using (data)
                        {
                            freeSpace = Convert.ToDouble(data.Properties["FreeSpace"].Value.ToString());
                        }
                    }
                    }
                    catch (NotImplementedException)
                    {
                        // No WMI (Mono): the drive found above tells its free space.
                        freeSpace = matchedDrive.TotalFreeSpace;
                    }
                    // Bytes become megabytes by dividing by 1024 twice. Example: 5,368,709,120
                    // bytes gives 5120.
                    if (freeSpace <= 0)
                    {
                        return 0;
                    }
                    else
                    {
                        return (Convert.ToSingle(freeSpace) / 1024 / 1024);
                    }
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Automation.Common.Log.Modules.PERFORMANCEWATCHER, Automation.Common.Log.LogTypes.ERR, "GetDiskSpaceInformation", string.Empty, ex);
                App.Global.Logger.writeEventLogEntry("GetDiskSpaceInformation " + ex.Message, 0);
            }
            finally
            {
                // The result collection is disposed on every path so that the next call starts
                // with no collection held over.
                if (collection != null)
                {
                    collection.Dispose();
                    collection = null;
                }
                GC.Collect();
            }
            return -1;
        }


        /// <summary>
        /// Despite its name, this returns a number of processes and does not measure memory. It
        /// counts every process and subtracts those whose main module lies in the same folder as
        /// GlobalVars.HotkeyFilePath and whose name matches one of the two configured names.
        /// Example: with 120 processes and 2 matches it returns 118.
        /// </summary>
        int MemoryUsageCheck()
        {
            int processCount = 0;
            string path = string.Empty;
            string processPath = string.Empty;
            string processName = string.Empty;
            // Process folders are compared with this folder as exact strings, so any difference in
            // case or form counts as another folder.
            string myExecutreprPath = Path.GetDirectoryName(GlobalVars.HotkeyFilePath);
            bool skipProcess = false;

            foreach (Process currentProcess in Process.GetProcesses())
            {
                processCount++;
                skipProcess = false;
                try
                {
                    // Reading Modules can throw for processes the service cannot inspect. The
                    // empty catch swallows that, and such a process stays counted.
                    if (currentProcess.Modules != null && currentProcess.Modules[0] != null)
                    {
                        path = currentProcess.Modules[0].FileName;
                        processPath = Path.GetDirectoryName(path);
                        if (!processPath.Equals(myExecutreprPath))
                        {
                            continue;
                        }
                        else
                        {
                            processName = Path.GetFileNameWithoutExtension(path).ToLower();


                            // The setting keys are the product type followed by "ProcessName1" or
                            // "ProcessName2", and the names are lowercased so they match the
                            // lowercased file name without its extension.
                            string processName1 = Convert.ToString(System.Configuration.ConfigurationSettings.AppSettings[GlobalVars.ProductType + "ProcessName1"]).ToLower();
                            string processName2 = Convert.ToString(System.Configuration.ConfigurationSettings.AppSettings[GlobalVars.ProductType + "ProcessName2"]).ToLower();

                            if (processName == processName1 || processName == processName2)
                            {
                                skipProcess = true;
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Each Process object is disposed as soon as it has been inspected. A matched
                    // process is then taken back off the count, so it is counted once and removed
                    // once.
                    currentProcess.Dispose();
                }
                if (skipProcess)
                    processCount -= 1;
            }
            GC.Collect();
            return processCount;
        }

        #endregion CPU, HDD and Memory Usage
    }

   
}
