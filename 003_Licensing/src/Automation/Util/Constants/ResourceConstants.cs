namespace Automation.Util
{
    /// <summary>Images of the client's pop-ups (files beside the executable, read by Routines.GetImage).</summary>
    public static class ResourceConstants
    {
        public const string EDITOR_LOGO_PATH = "Images/EditorLogo.png";
        public const string TASKBOT_LIVECHAT = "Images/LiveChat.png";
    }
}
