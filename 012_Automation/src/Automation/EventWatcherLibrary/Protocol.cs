namespace Automation.EventWatcherLibrary
{
    public enum Protocol
    {
        POP3,
        IMAP
    }
}
