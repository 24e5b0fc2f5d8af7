namespace Automation.Util
{
    /// <summary>Keys of the product configuration's values.</summary>
    public static class ConfigKeyConstants
    {
        public const string IdleTimeRemainderPopupKey = "IdleTimeRemainderPopup";
    }
}
