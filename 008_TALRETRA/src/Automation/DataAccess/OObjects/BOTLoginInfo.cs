namespace Automation.DataAccess.OObjects
{
    /// <summary>Signals of the bot-store sign-in sent to the client's windows (WM_COPYDATA text).</summary>
    public enum BOTLoginInfo
    {
        LOGIN_COOKIE_SENT_INDICATION
    }
}
