namespace Automation.EventWatcherLibrary
{
    public enum EmailActions
    {
        ReceivedMailCount
    }
}
