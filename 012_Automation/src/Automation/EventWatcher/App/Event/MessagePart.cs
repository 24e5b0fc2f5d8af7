using System.Collections.Generic;

namespace Automation.EventWatcher.App.Event
{
    /// <summary>
    /// One part of a mail message: its header lines and its body.
    /// </summary>
    public class MessagePart
    {
        public Dictionary<string, string> Headers = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
        public string Body = string.Empty;
    }
}
