/*
 * Polls the Windows service named by each enabled service trigger about every 100 ms, and runs the
 * trigger's task file when the service moves into the state the trigger watches for: running,
 * stopped, paused or resumed. LoadTriggers builds the list from the stored collection and seeds
 * each trigger's previous state from a live status read. Start passes _listeningProcess and the
 * trigger count to gen_monitor_events, and Stop aborts the thread and nulls the list, which also
 * ends the loop. GetServiceAction maps ServiceController status onto these states, using the
 * previous state to tell a resume apart from a plain run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Runtime.CompilerServices;
using Automation.Common;
using Automation.EventWatcher.App.Global;
using Automation.EventWatcher.App.Event;

namespace ServiceWatcher
{
    using Automation.EventWatcherLibrary.Triggers;
    using Automation.EventWatcherLibrary;

    internal class ServiceEventMonitor : Event
    {

        /// <summary>
        /// Holds enabled triggers with an existing task file; it is null after Stop, which tells
        /// the polling loop to exit.
        /// </summary>
        internal List<ServiceTrigger> ServiceTriggers;
        public Thread MonitorThread;
        /// <summary>
        /// Guards ServiceTriggers and each trigger's state between the polling thread, LoadTriggers
        /// and Stop.
        /// </summary>
        private readonly object _triggerLock = new object();

        public void Stop()
        {
            try
            {
                Logger.writeEventLogEntry(Messages.TaskMessages.GetMessageText(31), 1);

                if (MonitorThread != null)
                {
                    if (MonitorThread.ThreadState != System.Threading.ThreadState.Aborted)
                    {
                        MonitorThread.Abort();
                    }
                }

                MonitorThread = null;

                // The lock covers only the following if statement, which empties and nulls the
                // list that the loop checks on every pass.
                lock (_triggerLock)
                if (ServiceTriggers != null)
                {
                    ServiceTriggers.Clear();
                    ServiceTriggers = null;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ServiceEventWatcher.Dispose.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ProcessEventWatcher.Dispose. " + ex.Message, 0);
            }
        }

        public void LoadTriggers()
        {
            try
            {
                // The whole rebuild runs under the lock, so the poll loop never walks a partly
                // filled list.
                lock (_triggerLock)
                {
                if (ServiceTriggers == null)
                { ServiceTriggers = new List<ServiceTrigger>(); }
                else
                { ServiceTriggers.Clear(); }

                TriggerCollection objtriggers = new TriggerCollection();

                ITrigger[] arrprocAlerters = objtriggers.GetCollection(TriggerType.service);
                if (null != arrprocAlerters)
                {
                    ServiceTrigger processListener;

                    foreach (ITrigger itrigger in arrprocAlerters)
                    {
                        if (itrigger.Enabled == true)
                        {
                            processListener = (ServiceTrigger)itrigger;
                            processListener.TaskPath = Path.Combine(Automation.EventWatcher.App.Global.GlobalVars.ApplicationPath, processListener.TaskPath);

                            // Seeding assumes running as the prior state, so a service found
                            // running starts out as running, not resumed. The read happens before
                            // the task file check, so it also runs for triggers that are then
                            // deleted.
                            processListener.PreviousAction = GetServiceAction(processListener.ServiceName, ServiceActions.running);

                            if (File.Exists(processListener.TaskPath) == true)
                            {
                                ServiceTriggers.Add(processListener); 
                            }
                            else
                            {
                                Logger.writeEventLogEntry(string.Format(Messages.TaskMessages.GetMessageText(12), Path.GetFileName(processListener.TaskPath), processListener.TaskPath), 0);
                                // A missing task file is logged, and the trigger is deleted from
                                // the stored collection.
                                objtriggers.Delete(processListener.Id);
                            }
                        }
                    }
                }

                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ServiceEventWatcher.GetServiceTriggers.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ServiceEventWatcher.GetServiceTriggers. " + ex.Message, 0);
            }
        }

        /// <summary>
        /// Reads the service's current status. Running maps to resumed when the previous state was
        /// paused or resumed, and to running otherwise; Stopped maps to stoped and Paused to
        /// paused. Any other status, such as a pending start or stop, keeps the default running. On
        /// an exception, e.g. when the status cannot be read, the previous state is returned so
        /// that no transition is reported.
        /// </summary>
        private ServiceActions GetServiceAction(string serviceName, ServiceActions previousAction)
        {
            System.ServiceProcess.ServiceController serv = null;
            ServiceActions serviceAction = ServiceActions.running;

            try
            {
                serv = new System.ServiceProcess.ServiceController(serviceName);

                switch (serv.Status)
                {
                    case System.ServiceProcess.ServiceControllerStatus.Running:

                        // E.g. paused -> Running gives resumed, and resumed -> Running stays
                        // resumed, so a resume fires only once.
                        if (ServiceActions.paused == previousAction || ServiceActions.resumed == previousAction)
                        {
                            serviceAction = ServiceActions.resumed;
                        }
                        else
                        {
                            serviceAction = ServiceActions.running;
                        }
                        break;
                    case System.ServiceProcess.ServiceControllerStatus.Stopped:
                        serviceAction = ServiceActions.stoped;
                        break;
                    case System.ServiceProcess.ServiceControllerStatus.Paused:
                        serviceAction = ServiceActions.paused;
                        break;
                }
            }
            catch (Exception ex)
            {
                serviceAction = previousAction;
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ServiceEventWatcher.GetServiceAction.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ServiceEventWatcher.GetServiceAction. " + ex.Message, 0);               
            }
            finally
            {
                // The controller is disposed whether or not the status read succeeded.
                if (serv != null)
                {
                    serv.Dispose();
                }
                serv = null;

                GC.Collect();
            }

            return serviceAction;
        }

        public void Start()
        {
            try
            {
                int numTriggers = 0;

                if (null != ServiceTriggers)
                {
                    numTriggers = this.ServiceTriggers.Count;
                }
                else
                {
                    numTriggers = 0;
                }

                // A null list is passed as a count of zero.
                gen_monitor_events(ref MonitorThread, numTriggers, _listeningProcess);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ServiceEventWatcher.AlertUser.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ServiceEventWatcher.AlertUser. " + ex.Message, 0);
            }
        }

        /// <summary>
        /// Runs as the poll loop on MonitorThread. Under the lock it reads each service's state and
        /// fires the task when that state changed into the trigger's Action, then it sleeps 100 ms
        /// outside the lock.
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
                    if (ServiceTriggers == null)
                    {
                        break;
                    }
                    // While GlobalVars.IsProcessing is set, the loop increments PendingCount,
                    // empties the list and exits the thread.
                    if (GlobalVars.IsProcessing == true)
                    {
                        GlobalVars.PendingCount++;
                        ServiceTriggers.Clear();
                        break;
                    }

                    int total = 0;

                    for (total = 0; total < this.ServiceTriggers.Count; total++)
                    {
                        try
                        {
                            this.ServiceTriggers[total].CurrentAction = GetServiceAction(this.ServiceTriggers[total].ServiceName, this.ServiceTriggers[total].PreviousAction);

                            //to make the paused event more consistent, we do the following
                            if (ServiceActions.running == this.ServiceTriggers[total].CurrentAction)
                            {
                                if (ServiceActions.paused == this.ServiceTriggers[total].PreviousAction || ServiceActions.resumed == this.ServiceTriggers[total].PreviousAction)
                                {
                                    this.ServiceTriggers[total].CurrentAction = ServiceActions.resumed;
                                }
                            }
                            //to make the paused event more consistent, we do the following

                            if (this.ServiceTriggers[total].CurrentAction != this.ServiceTriggers[total].PreviousAction)
                            {
                                // Fires only on a change into the watched state; PreviousAction is
                                // updated on every change, so a service that stays in that state
                                // fires once. E.g. with Action paused, running -> paused fires,
                                // and paused -> resumed updates the state without firing.
                                if (this.ServiceTriggers[total].CurrentAction == this.ServiceTriggers[total].Action)
                                {
                                    Logger.writeEventLogEntry(string.Format(Messages.TaskMessages.GetMessageText(34), this.ServiceTriggers[total].ServiceName + " with the display name " + this.ServiceTriggers[total].DisplayName, this.ServiceTriggers[total].CurrentAction), 1);
                                    GlobalVars.ExecuteTask(this.ServiceTriggers[total].TaskPath, this.ServiceTriggers[total].ServiceName);
                                }

                                this.ServiceTriggers[total].PreviousAction = this.ServiceTriggers[total].CurrentAction;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // A failure on one service is logged, and polling moves on to the next
                            // trigger.
                            Log.Write(Log.Modules.windows, Log.LogTypes.error, "ServiceEventWatcher._listeningProcess.", string.Empty, ex);
                            Logger.writeEventLogEntry("Exception occured in ServiceEventWatcher._listeningProcess. " + ex.Message, 0);
                        }
                    }

                    }

                    System.Threading.Thread.Sleep(100); 
                }
            }
            catch (Exception ex)
            {
                // An abort from Stop also arrives here as an exception and is logged before the
                // thread ends.
                Log.Write(Log.Modules.windows, Log.LogTypes.error, "ServiceEventWatcher._listeningProcess.", string.Empty, ex);
                Logger.writeEventLogEntry("Exception occured in ServiceEventWatcher._listeningProcess. " + ex.Message, 0);
            }
        }
    }
}
