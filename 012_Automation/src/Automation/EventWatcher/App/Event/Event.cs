/*
 * Keeps one instance of each kind of watcher (window, service, performance, file, folder, email,
 * process and pop-up) and brings them up or tears them down as a group. monitor_all creates
 * whichever watchers are missing and reuses the others. For each watcher it loads triggers, then
 * either starts the watcher when at least one trigger exists or aborts its worker thread when the
 * list is empty. dispose_all stops every existing watcher and clears the references, so the next
 * monitor_all builds fresh instances. Both public entry points are gated by string-table flags,
 * and they log errors to the module log and the event log instead of rethrowing them.
 */
using System;
using System.Threading;
using Automation.Common;
using Automation.EventWatcherLibrary;
using Automation.EventWatcher.App.Global;

namespace Automation.EventWatcher.App.Event
{
    public class Event
    {
        #region Class Constants And Variables
        /// <summary>
        /// Each watcher field is null until monitor_all creates it, and dispose_all sets it back to
        /// null; the null checks in both methods depend on this, so a watcher is built at most once
        /// between teardowns.
        /// </summary>
        private WindowWatch.WindowWatchMonitor windowWatchMonitor;

        /// <summary>
        /// Created only when GlobalMembers reports service triggers as available, so it can stay
        /// null for the whole life of this object.
        /// </summary>
        private ServiceWatcher.ServiceEventMonitor serviceEventMonitor;

        private PerformanceMonitoring.PerformanceWatcher performanceWatcher;

        private FileMonitor.FileWatcherEvent fileWatcherEvent;

        private FolderWatchMonitor.FolderWatcher folderWatcher;

        /// <summary>
        /// Like the service watcher, this is created only when email triggers are available and may
        /// remain null.
        /// </summary>
        private EmailMonitor.EmailMonitorEvent emailMonitorEvent;

        private ProcessWatcher.ProcessEventMonitor processEventMonitor;

        private PopUpBlocker.PopUpCloser popUpCloser;

        private string guid;

        private bool is_mark_for_deletion;

        #endregion
        #region Class Functions and subroutines
        /// <summary>
        /// Only the guid needs setting here; every watcher reference starts null by language
        /// default, which makes the first monitor_all create them.
        /// </summary>
        public Event()
        {
            guid = "";
        }
        /// <summary>
        /// Acts only when the string-table flag checked below is set. It stops each watcher that
        /// exists and then nulls all eight references. Because the stops and the clearing share one
        /// try, an exception from any stop call skips the remaining stops and the clearing, so
        /// every reference stays in place.
        /// </summary>
        public void dispose_all()
        {
            if (LocalizedStrings.StringTable.GetFlag(44))
            {
                try
                {
                    // The performance watcher and the pop-up closer stop through StopMonitoring,
                    // while the other watchers use Stop.
                    if (windowWatchMonitor != null)
                    {
                        windowWatchMonitor.Stop();
                    }

                    if (serviceEventMonitor != null)
                    {
                        serviceEventMonitor.Stop();
                    }

                    if (performanceWatcher != null)
                    {
                        performanceWatcher.StopMonitoring();
                    }

                    if (fileWatcherEvent != null)
                    {
                        fileWatcherEvent.Stop();
                    }

                    if (folderWatcher != null)
                    {
                        folderWatcher.Stop();
                    }

                    if (emailMonitorEvent != null)
                    {
                        emailMonitorEvent.Stop();
                    }

                    if (processEventMonitor != null)
                    {
                        processEventMonitor.Stop();
                    }

                    if (popUpCloser != null)
                    {
                        popUpCloser.StopMonitoring();
                    }

                    // Clearing the references after stopping makes the null checks in monitor_all
                    // and monitor_popups create new watcher instances on their next run instead of
                    // reusing stopped ones.
                    windowWatchMonitor = null;
                    serviceEventMonitor = null;
                    performanceWatcher = null;
                    fileWatcherEvent = null;
                    folderWatcher = null;
                    emailMonitorEvent = null;
                    processEventMonitor = null;
                    popUpCloser = null;
                }
                catch (Exception er)
                {
                    Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8428), string.Empty, er);
                    Logger.writeEventLogEntry(LocalizedStrings.StringTable.GetString(8454) + er.Message, 0);
                }
            }
        }
        /// <summary>
        /// Keeps a caller-owned thread in step with a trigger count, and the ref parameter writes
        /// the new or cleared thread back into the caller's field. For example, count 3 with
        /// tThread null creates and starts one thread, and a later call with count 0 aborts it and
        /// sets the field to null.
        /// </summary>
        protected void gen_monitor_events(ref Thread tThread, int count, ThreadStart threadStart)
        {
            try
            {
                if (count > 0)
                {
                    // A thread that already exists is left running, so repeated calls with a
                    // positive count never start a second thread.
                    if (tThread == null)
                    {
                        tThread = new Thread(threadStart);
                        tThread.Start();
                    }
                }
                else
                {
                    // A count of zero or any negative value takes this branch; with no existing
                    // thread it does nothing.
                    if (tThread != null)
                    {
                        tThread.Abort();
                        // Nulling the reference lets a later positive count start a fresh thread
                        // through the branch above.
                        tThread = null;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8476), string.Empty, e);
                Logger.writeEventLogEntry(e.Source + LocalizedStrings.StringTable.GetString(8516) + e.Message, 0);
            }
        }
        /// <summary>
        /// Can run repeatedly, because existing watchers are reused and only missing ones are
        /// created. Every watcher then reloads its triggers, so which watchers run follows the
        /// current trigger configuration. Any exception outside the per-watcher abort handlers
        /// lands in the outer catch and skips every step after it, including pop-up handling.
        /// </summary>
        public void monitor_all()
        {
            // When this flag is set, the method returns before creating, starting or stopping
            // anything.
            if (LocalizedStrings.StringTable.GetFlag(48))
            { return; }

            try
            {
                if (windowWatchMonitor == null)
                {
                    windowWatchMonitor = new WindowWatch.WindowWatchMonitor();
                }

                if (serviceEventMonitor == null && GlobalMembers.IsServiceTriggerAvailable())
                {
                    serviceEventMonitor = new ServiceWatcher.ServiceEventMonitor();
                }

                if (performanceWatcher == null)
                {
                    performanceWatcher = new PerformanceMonitoring.PerformanceWatcher();
                }

                if (fileWatcherEvent == null)
                {
                    fileWatcherEvent = new FileMonitor.FileWatcherEvent();
                }

                if (folderWatcher == null)
                {
                    folderWatcher = new FolderWatchMonitor.FolderWatcher();
                }

                if (emailMonitorEvent == null && GlobalMembers.IsEmailTriggerAvailable())
                {
                    emailMonitorEvent = new EmailMonitor.EmailMonitorEvent();
                }

                if (processEventMonitor == null)
                {
                    processEventMonitor = new ProcessWatcher.ProcessEventMonitor();
                }

                // Each watcher follows the same sequence. It loads its triggers, then starts and
                // logs the trigger count when there is at least one. Otherwise it aborts and
                // clears its worker thread so nothing keeps running for an empty list. A null
                // trigger list leaves the watcher neither started nor stopped.
                processEventMonitor.LoadTriggers();
                if (processEventMonitor.ProcessTriggers != null)
                {
                    if (processEventMonitor.ProcessTriggers.Count > 0)
                    {
                        processEventMonitor.Start();
                        Logger.writeEventLogEntry(String.Format(Messages.TaskMessages.GetMessageText(108), processEventMonitor.ProcessTriggers.Count), 1);
                    }
                    else
                    {
                        // The abort has its own try, so a failure here is logged and the remaining
                        // watchers are still handled.
                        try
                        {
                            if (processEventMonitor.MonitorThread != null)
                            {
                                processEventMonitor.MonitorThread.Abort();
                                processEventMonitor.MonitorThread = null;
                            }
                        }
                        catch (Exception processExcep)
                        {
                            Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8538), string.Empty, processExcep);
                        }
                    }
                }

                // The file watcher follows the same pattern, with its worker thread exposed as
                // WorkerThread.
                fileWatcherEvent.LoadTriggers();
                if (fileWatcherEvent.FileTriggers != null)
                {
                    if (fileWatcherEvent.FileTriggers.Count > 0)
                    {
                        fileWatcherEvent.Start();
                        Logger.writeEventLogEntry(String.Format(Messages.TaskMessages.GetMessageText(105), fileWatcherEvent.FileTriggers.Count), 1);
                    }
                    else
                    {
                        try
                        {
                            if (fileWatcherEvent.WorkerThread != null)
                            {
                                fileWatcherEvent.WorkerThread.Abort();
                                fileWatcherEvent.WorkerThread = null;
                            }
                        }
                        catch (Exception fileExcep)
                        {
                            Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8564), string.Empty, fileExcep);
                        }
                    }
                }

                // The folder watcher keeps its list in Triggers and its thread in WatcherThread.
                folderWatcher.LoadTriggers();
                if (folderWatcher.Triggers != null)
                {
                    if (folderWatcher.Triggers.Count > 0)
                    {
                        folderWatcher.Start();
                        Logger.writeEventLogEntry(String.Format(Messages.TaskMessages.GetMessageText(106), folderWatcher.Triggers.Count), 1);
                    }
                    else
                    {
                        try
                        {
                            if (folderWatcher.WatcherThread != null)
                            {
                                folderWatcher.WatcherThread.Abort();
                                folderWatcher.WatcherThread = null;
                            }
                        }
                        catch (Exception folderExcep)
                        {
                            Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8590), string.Empty, folderExcep);
                        }
                    }
                }

                // The window watcher starts through StartMonitoring, and its thread field is the
                // lower-case monitorThread.
                windowWatchMonitor.LoadTriggers();
                if (windowWatchMonitor.Triggers != null)
                {
                    if (windowWatchMonitor.Triggers.Count > 0)
                    {
                        windowWatchMonitor.StartMonitoring();
                        Logger.writeEventLogEntry(String.Format(Messages.TaskMessages.GetMessageText(102), windowWatchMonitor.Triggers.Count), 1);
                    }
                    else
                    {
                        try
                        {
                            if (windowWatchMonitor.monitorThread != null)
                            {
                                windowWatchMonitor.monitorThread.Abort();
                                windowWatchMonitor.monitorThread = null;
                            }
                        }
                        catch (Exception windowExcep)
                        {
                            Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8616), string.Empty, windowExcep);
                        }
                    }
                }

                // Availability is checked again here because serviceEventMonitor is created only
                // under this same condition.
                if (GlobalMembers.IsServiceTriggerAvailable())
                {
                    serviceEventMonitor.LoadTriggers();
                    if (serviceEventMonitor.ServiceTriggers != null)
                    {
                        if (serviceEventMonitor.ServiceTriggers.Count > 0)
                        {
                            serviceEventMonitor.Start();
                            Logger.writeEventLogEntry(String.Format(Messages.TaskMessages.GetMessageText(103), serviceEventMonitor.ServiceTriggers.Count), 1);
                        }
                        else
                        {
                            try
                            {
                                if (serviceEventMonitor.MonitorThread != null)
                                {
                                    serviceEventMonitor.MonitorThread.Abort();
                                    serviceEventMonitor.MonitorThread = null;
                                }
                            }
                            catch (Exception serviceExcep)
                            {
                                Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8642), string.Empty, serviceExcep);
                            }
                        }
                    }
                }

                // The performance watcher evaluates its triggers rather than loading them, and its
                // list is the lower-case triggers field.
                performanceWatcher.EvaluateTriggers();
                if (performanceWatcher.triggers != null)
                {
                    if (performanceWatcher.triggers.Count > 0)
                    {
                        performanceWatcher.StartMonitoring();
                        Logger.writeEventLogEntry(String.Format(Messages.TaskMessages.GetMessageText(104), performanceWatcher.triggers.Count), 1);
                    }
                    else
                    {
                        try
                        {
                            if (performanceWatcher.PerformanceCheckThread != null)
                            {
                                performanceWatcher.PerformanceCheckThread.Abort();
                                performanceWatcher.PerformanceCheckThread = null;
                            }
                        }
                        catch (Exception performanceExcep)
                        {
                            Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8668), string.Empty, performanceExcep);
                        }
                    }
                }

                // This is guarded by the same availability check that decided whether
                // emailMonitorEvent was created.
                if (GlobalMembers.IsEmailTriggerAvailable())
                {
                    emailMonitorEvent.LoadTriggers();
                    if (emailMonitorEvent.EmailTriggers != null)
                    {
                        if (emailMonitorEvent.EmailTriggers.Count > 0)
                        {
                            emailMonitorEvent.Start();
                            Logger.writeEventLogEntry(String.Format(Messages.TaskMessages.GetMessageText(107), emailMonitorEvent.EmailTriggers.Count), 1);
                        }
                        else
                        {
                            try
                            {
                                if (emailMonitorEvent.MonitorThread != null)
                                {
                                    emailMonitorEvent.MonitorThread.Abort();
                                    emailMonitorEvent.MonitorThread = null;
                                }
                            }
                            catch (Exception emailExcep)
                            {
                                Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8694), string.Empty, emailExcep);
                            }
                        }
                    }
                }

                // Pop-up handling runs last and is also public, so it can be refreshed on its own
                // without reloading the other watchers.
                monitor_popups();
            }
            catch (Exception eAll)
            {
                Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8720), string.Empty, eAll);
                Logger.writeEventLogEntry(LocalizedStrings.StringTable.GetString(8746) + eAll.Message, 0);
            }
        }
        /// <summary>
        /// Creates the pop-up closer on first use and refreshes its title list through
        /// UpdateCRCollectionBox. It then starts monitoring when the list has entries, or aborts
        /// the monitor thread when the list is empty. It has no flag gate and no outer try, so
        /// exceptions from creation or the refresh reach the caller, which is the outer catch when
        /// monitor_all calls it. A null title list leaves the closer unchanged.
        /// </summary>
        public void monitor_popups()
        {
            if (popUpCloser == null)
            {
                popUpCloser = new PopUpBlocker.PopUpCloser();
            }

            popUpCloser.UpdateCRCollectionBox();
            if (popUpCloser.popUpTitles != null)
            {
                if (popUpCloser.popUpTitles.Count > 0)
                {
                    popUpCloser.StartMonitoring();
                }
                else
                {
                    try
                    {
                        if (popUpCloser.monitorThread != null)
                        {
                            popUpCloser.monitorThread.Abort();
                            popUpCloser.monitorThread = null;
                        }
                    }
                    catch (Exception er)
                    {
                        Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(8768), string.Empty, er);
                    }
                }
            }
        }
        #endregion
    }
}
