using System.Collections.Generic;

namespace Automation.EventWatcher.App.Event
{
    /// <summary>
    /// A mail message fetched from the server, split into headers and parts.
    /// </summary>
    public class EmailParser
    {
        public Dictionary<string, string> Headers;
        public List<MessagePart> Parts;

        public EmailParser(string rawMessage)
        {
            Headers = Utility.ParsePart(rawMessage).Headers;
            Parts = Utility.ParseMessageParts(rawMessage);
        }
    }
}
