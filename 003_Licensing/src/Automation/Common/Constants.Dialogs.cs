namespace Automation.Common
{
    // Messages of the hotkey picker.
    public static partial class Constants
    {
        public const string HOT_KEY_IN_USED_BRIKET = "The hotkey {0} is already in use. Please choose another one.";
        public const string HOTKEY_SETTING_ERROR = "Error while setting the hotkey";
    }
}
