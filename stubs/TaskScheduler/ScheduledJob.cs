// Stand-in for the Windows Task Scheduler: one scheduled job (a .job of the scheduler), saved as XML by ScheduledTasks.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TaskScheduler
{
    public enum JobStatus
    {
        Ready,
        Running,
        Disabled,
        NeverRun,
        NoMoreRuns,
        NotScheduled,
        Terminated,
        NoTriggerTime
    }

    public class ScheduledJob
    {
        public string Name;
        public string ApplicationName;
        public string Parameters;
        public string Comment;
        public string AccountName;
        public int IdleWaitMinutes;
        public bool Disabled;
        public DateTime MostRecentRunTime;
        public List<TaskTrigger> Triggers = new List<TaskTrigger>();

        [XmlIgnore]
        internal string Password;

        public void SetAccountInformation(string accountName, string password)
        {
            AccountName = accountName;
            Password = password;
        }

        /// <summary>The next start of any trigger from now on, or DateTime.MinValue when no time trigger starts it again.</summary>
        [XmlIgnore]
        public DateTime NextRunTime
        {
            get
            {
                DateTime next = DateTime.MinValue;
                foreach (TaskTrigger trigger in Triggers)
                {
                    DateTime run = trigger.GetNextRunTime(DateTime.Now);
                    if (run != DateTime.MinValue && (next == DateTime.MinValue || run < next))
                        next = run;
                }
                return next;
            }
        }

        [XmlIgnore]
        public JobStatus Status
        {
            get
            {
                if (Disabled)
                    return JobStatus.Disabled;
                if (Triggers.Count == 0)
                    return JobStatus.NoTriggerTime;
                if (Triggers.TrueForAll(t => t.IsTimeTrigger) && NextRunTime == DateTime.MinValue)
                    return JobStatus.NoMoreRuns;
                return MostRecentRunTime == DateTime.MinValue ? JobStatus.NeverRun : JobStatus.Ready;
            }
        }
    }
}
