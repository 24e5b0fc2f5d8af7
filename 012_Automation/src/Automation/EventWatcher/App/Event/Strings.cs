namespace Automation.EventWatcher.App.Event
{
    /// <summary>
    /// Messages of the mail checker.
    /// </summary>
    public static class Strings
    {
        public static class MailSetting
        {
            public const string IE_POP3_ACCESS_DENIED = "The mail server refused the user name or password.";
            public const string IE_CONN_REFUSED = "The mail server refused the connection.";
            public const string IE_SERVER_NOT_REACHABLE = "The mail server cannot be reached.";
        }
    }
}
