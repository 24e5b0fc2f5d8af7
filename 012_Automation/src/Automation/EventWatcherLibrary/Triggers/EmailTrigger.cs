using System;

namespace Automation.EventWatcherLibrary.Triggers
{
    public class EmailTrigger : Trigger
    {
        public string HostName { get; set; } = string.Empty;
        public int PortNo { get; set; }
        public bool UseSSL { get; set; }
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public Protocol Protocol { get; set; }
        public EmailActions Action { get; set; }
        public string PollMins { get; set; } = string.Empty;
        public int CurrentTotal;
        public int PreviousTotal;
        public DateTime LastRetrievalTime;
    }
}
