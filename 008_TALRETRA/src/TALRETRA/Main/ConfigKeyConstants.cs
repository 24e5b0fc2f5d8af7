namespace TALRETRA.Main
{
    /// <summary>Configuration keys of the client.</summary>
    internal static class ConfigKeyConstants
    {
        public const string IdleTimeRemainderPopupKey = "IdleTimeRemainderPopup";
    }
}
