using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Automation.EventWatcher.App.Event
{
    public static class Utility
    {
        /// <summary>
        /// Splits a raw message into its header block and body.
        /// </summary>
        public static MessagePart ParsePart(string text)
        {
            MessagePart part = new MessagePart();
            string[] halves = Regex.Split(text, @"\r?\n\r?\n");
            string lastKey = null;
            foreach (string line in halves[0].Split('\n'))
            {
                string header = line.TrimEnd('\r');
                if (lastKey != null && header.Length > 0 && char.IsWhiteSpace(header[0]))
                    part.Headers[lastKey] += " " + header.Trim();
                else if (header.IndexOf(':') > 0)
                {
                    lastKey = header.Substring(0, header.IndexOf(':')).Trim();
                    part.Headers[lastKey] = header.Substring(header.IndexOf(':') + 1).Trim();
                }
            }
            part.Body = halves.Length > 1 ? string.Join(Environment.NewLine + Environment.NewLine, halves, 1, halves.Length - 1) : string.Empty;
            return part;
        }

        /// <summary>
        /// The parts of a multipart message, or the message as its only part.
        /// </summary>
        public static List<MessagePart> ParseMessageParts(string text)
        {
            List<MessagePart> parts = new List<MessagePart>();
            MessagePart message = ParsePart(text);
            string contentType;
            Match boundary = message.Headers.TryGetValue("Content-Type", out contentType)
                ? Regex.Match(contentType, "boundary=\"?([^\";]+)\"?", RegexOptions.IgnoreCase) : Match.Empty;
            if (!boundary.Success)
            {
                parts.Add(message);
                return parts;
            }
            foreach (string section in message.Body.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                string trimmed = section.Trim('\r', '\n');
                if (trimmed.Length > 0 && trimmed != "--")
                    parts.Add(ParsePart(trimmed));
            }
            return parts;
        }
    }
}
