namespace Automation.EventWatcher.App.Event
{
    /// <summary>
    /// POP3 commands (RFC 1939).
    /// </summary>
    public static class StringsEventWatcher
    {
        public const string eUSER = "USER ";
        public const string ePASS = "PASS ";
        public const string eSTAT = "STAT";
        public const string eRETR = "RETR ";
        public const string eQUIT = "QUIT";
        public const string eDELE = "DELE ";
    }
}
