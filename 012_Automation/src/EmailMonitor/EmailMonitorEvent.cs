/*
 * Polls mail accounts and runs a task when an account's message count rises. LoadTriggers builds
 * EmailTriggers from the enabled email triggers whose task file exists, and seeds each with a live
 * count from GetMailCount. Start passes StartTimer to gen_monitor_events along with the trigger
 * count. StartTimer creates a one-minute timer whose OnTimerElapsed handler re-checks each trigger
 * once its PollMins interval has passed. EmailTriggers is shared between LoadTriggers and the
 * timer handler under triggerLock, and Stop disposes the timer, drops the list and aborts
 * MonitorThread.
 */
using System;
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
using System.IO;
using Messages;

namespace EmailMonitor
{
    class EmailMonitorEvent : Event
    {
        #region Variables and Properties

        /// <summary>
        /// Null until LoadTriggers runs and again after Stop; each entry's PreviousTotal is the
        /// baseline that OnTimerElapsed compares a fresh count against.
        /// </summary>
        internal List<EmailTrigger> EmailTriggers;
        internal Thread MonitorThread;
        /// <summary>
        /// Null means no timer exists, which is what lets StartTimer create a fresh one after Stop
        /// has disposed the old one.
        /// </summary>
        private System.Timers.Timer pollTimer;
        /// <summary>
        /// Overwritten for every trigger polled in a tick, so it only ever holds the count for the
        /// trigger currently being processed.
        /// </summary>
        private int mailCount;
        /// <summary>
        /// Guards EmailTriggers between LoadTriggers and the Elapsed callback, which a
        /// System.Timers.Timer without a SynchronizingObject raises on a thread-pool thread.
        /// </summary>
        private readonly object triggerLock = new object();

        /// <summary>
        /// Tears down in order: the timer is disposed first so no new ticks are raised, then the
        /// trigger list is dropped, then the monitor thread is aborted unless it is already in the
        /// Aborted state; any exception is logged to both logs and swallowed.
        /// </summary>
        public void Stop()
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(52))
            {
                try
                {
                    Logger.writeEventLogEntry(TaskMessages.GetMessageText(35), 1);
                    if (pollTimer != null)
                    {
                        pollTimer.Dispose();
                        // Clearing the reference lets a later StartTimer build a new timer instead
                        // of keeping the disposed one.
                        pollTimer = null;
                    }
                    if (EmailTriggers != null)
                    {
                        EmailTriggers.Clear();
                        EmailTriggers = null;
                    }

                    if (MonitorThread != null)
                    {
                        if (MonitorThread.ThreadState != System.Threading.ThreadState.Aborted)
                            MonitorThread.Abort();
                        MonitorThread = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(10516), string.Empty, ex);
                    Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(10538) + ex.Message, 0);
                }
            }
        }
        /// <summary>
        /// Rebuilds EmailTriggers under triggerLock from the stored email triggers, keeping only
        /// enabled ones whose task file exists. Each kept trigger is queried once, so CurrentTotal
        /// and PreviousTotal both start at the live count; mail already present at load time
        /// therefore never fires a task. Triggers whose task file is missing are deleted from the
        /// stored collection.
        /// </summary>
        public void LoadTriggers()
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(56))
            {
                lock (triggerLock)
                try
                {
                    // One timestamp is shared by every trigger loaded in this pass, so all their
                    // poll intervals are measured from the same moment.
                    DateTime now = DateTime.Now;
                    if (EmailTriggers == null)
                    {
                        EmailTriggers = new List<EmailTrigger>();
                    }
                    else
                    {
                        EmailTriggers.Clear();
                    }
                    TriggerCollection triggerCollection = new TriggerCollection();
                    ITrigger[] triggers = triggerCollection.GetCollection(TriggerType.Email);
                    if (triggers != null)
                    {
                        EmailTrigger emailTrigger;
                        foreach (ITrigger trigger in triggers)
                        {
                            if (trigger.Enabled)
                            {
                                emailTrigger = (EmailTrigger)trigger;
                                // TaskPath is made absolute under ApplicationPath, e.g.
                                // tasks\a.xml becomes ApplicationPath\tasks\a.xml; a path that is
                                // already rooted is returned unchanged by Path.Combine.
                                trigger.TaskPath = Path.Combine(GlobalVars.ApplicationPath, trigger.TaskPath);
                                if (File.Exists(trigger.TaskPath))
                                {
                                    // A failed check returns -1, so PreviousTotal also becomes -1
                                    // and the next successful poll cannot fire, because
                                    // OnTimerElapsed requires PreviousTotal >= 0.
                                    emailTrigger.CurrentTotal = GetMailCount(emailTrigger.HostName, emailTrigger.PortNo, emailTrigger.UseSSL, emailTrigger.UserName, emailTrigger.Password, emailTrigger.Protocol);
                                    emailTrigger.LastRetrievalTime = now;
                                    emailTrigger.PreviousTotal = emailTrigger.CurrentTotal;
                                    EmailTriggers.Add(emailTrigger);
                                }
                                else
                                {
                                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(12), Path.GetFileName(trigger.TaskPath), trigger.TaskPath), 0);
                                    // The trigger is removed from storage rather than only
                                    // skipped, so a later LoadTriggers will not find it again.
                                    triggerCollection.Delete(trigger.Id);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(10560), string.Empty, ex);
                    Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(10586) + ex.Message, 0);
                }
            }
        }
        /// <summary>
        /// Start passes MonitorThread by ref so that gen_monitor_events can assign the thread that
        /// Stop later aborts; a null list is reported as zero triggers.
        /// </summary>
        public void Start()
        {
            try
            {
                int triggerCount = 0;
                if (EmailTriggers != null)
                {
                    triggerCount = EmailTriggers.Count;
                }
                else
                {
                    triggerCount = 0;
                }

                gen_monitor_events(ref MonitorThread, triggerCount, new ThreadStart(StartTimer));
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(10608), string.Empty, ex);
                Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(10640) + ex.Message, 0);
            }
        }

        #endregion

        #region Object Help Functions

        /// <summary>
        /// Creates the timer only when none exists, so repeated calls never stack timers. The 60000
        /// ms interval caps polling at once a minute, so a PollMins below one still polls only
        /// every minute, and AutoReset defaults to true, so the timer keeps ticking after this
        /// thread method returns.
        /// </summary>
        private void StartTimer()
        {
            if (pollTimer == null)
            {
                pollTimer = new System.Timers.Timer(60000);
                pollTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
                pollTimer.Enabled = true;
                pollTimer.Start();
            }
        }
        /// <summary>
        /// Each tick polls every trigger whose PollMins interval has elapsed and runs its task if
        /// the count rose. Example: PollMins "5" with the last retrieval 3 minutes ago skips the
        /// trigger; at 5 minutes or more it is polled, and a count rising from 10 to 12 fires the
        /// task once and sets PreviousTotal to 12.
        /// </summary>
        private void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (LocalizedStrings.StringTable.eO3weXQ9iK(60))
            {
                try
                {
                    // While a task is processing, the list is emptied and the tick is only counted
                    // in PendingCount; within this class, only LoadTriggers refills the list
                    // afterwards.
                    if (GlobalVars.IsProcessing)
                    {
                        lock (triggerLock)
                        if (EmailTriggers != null)
                            EmailTriggers.Clear();
                        GlobalVars.PendingCount++;
                        return;
                    }
                    lock (triggerLock)
                    if (EmailTriggers != null)
                    {
                        int index = 0;
                        double pollMinutes = 0;
                        DateTime now = DateTime.Now;
                        while (index < EmailTriggers.Count)
                        {
                            try
                            {
                                // A PollMins that does not parse skips the interval test, so that
                                // trigger is polled on every tick.
                                if (Double.TryParse(EmailTriggers[index].PollMins, out pollMinutes))
                                {
                                    if ((now - EmailTriggers[index].LastRetrievalTime).TotalMinutes < pollMinutes)
                                    {
                                        index++;
                                        continue;
                                    }
                                }
                                // The time is stamped before the server call, so a slow or failing
                                // call still waits a full interval before the next attempt.
                                EmailTriggers[index].LastRetrievalTime = now;
                                mailCount = GetMailCount(EmailTriggers[index].HostName, EmailTriggers[index].PortNo, EmailTriggers[index].UseSSL, EmailTriggers[index].UserName, EmailTriggers[index].Password, EmailTriggers[index].Protocol);
                                // Fires only on an increase; a drop just lowers the baseline, and
                                // a -1 baseline left by a failed check stops the first good count
                                // afterwards from being taken as new mail.
                                if ((mailCount > EmailTriggers[index].PreviousTotal) && (EmailTriggers[index].PreviousTotal >= 0))
                                {
                                    Logger.writeEventLogEntry(TaskMessages.GetMessageText(37) + string.Format(LocalizedStrings.StringTable.e7owgJ0jhs(10662), EnvironmentVariables.TaskWord) + ((ITrigger)EmailTriggers[index]).TaskPath, 1);
                                    // Host and port are joined with no separator, e.g. host
                                    // imaphost and port 993 give imaphost993.
                                    GlobalVars.ExecuteTask(((ITrigger)EmailTriggers[index]).TaskPath, EmailTriggers[index].HostName + "" + EmailTriggers[index].PortNo);
                                }
                                // Stored even when the check returned -1, which blocks the
                                // following tick from firing.
                                EmailTriggers[index].PreviousTotal = mailCount;
                            }
                            catch (Exception ex)
                            {
                                Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(10698), string.Empty, ex);
                                Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(10718) + ex.Message, 0);
                            }
                            index++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(10742), string.Empty, ex);
                    Logger.writeEventLogEntry(LocalizedStrings.StringTable.e7owgJ0jhs(10762) + ex.Message, 0);
                    // The timer is restarted here only if it is stopped and no task is processing.
                    if (!pollTimer.Enabled && !GlobalVars.IsProcessing)
                    {
                        Logger.writeEventLogEntry(TaskMessages.GetMessageText(38), 1);
                        pollTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new MailChecker for one account and returns the total that CheckMail writes to
        /// its out parameter. An error text that CheckMail returns goes to the event log while the
        /// total is still returned; an exception is logged and leaves the total at whatever
        /// CheckMail set, -1 if nothing.
        /// </summary>
        private int GetMailCount(string hostName, int portNo, bool useSsl, string userName, string password, Protocol protocol)
        {
            // -1 is the failure value that OnTimerElapsed recognises through its PreviousTotal >=
            // 0 test.
            Int32 mailTotal = -1;
            MailChecker mailChecker = new MailChecker();
            mailChecker.SetServer(hostName);
            mailChecker.SetPassword(password);
            mailChecker.SetPort(portNo);
            mailChecker.SetProtocol(protocol);
            mailChecker.SetUserName(userName);
            mailChecker.SetUseSsl(useSsl);
            try
            {
                string errorMessage = mailChecker.CheckMail(out mailTotal);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    Logger.writeEventLogEntry(errorMessage, 0);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.ProjectDetails, Log.LogTypes.Error, LocalizedStrings.StringTable.e7owgJ0jhs(10784), string.Empty, ex);
            }
            mailChecker = null;
            return mailTotal;
        }

        #endregion

        public EmailMonitorEvent()
        {
            AppBootstrap.Bootstrapper.Run();
        }
    }
}
