namespace TALRETRA.Main
{
    /// <summary>Image files (under the program folder) that the client's pop-ups show.</summary>
    internal static class ResourceConstants
    {
        public const string EDITOR_LOGO_PATH = "Images\\EditorLogo.png";
        public const string TASKBOT_LIVECHAT = "Images\\LiveChat.png";
    }
}
