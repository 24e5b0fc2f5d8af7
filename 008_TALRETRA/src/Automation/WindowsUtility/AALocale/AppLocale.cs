using System.Collections.Generic;

namespace Automation.WindowsUtility.AALocale
{
    /// <summary>
    /// English texts of AppMessages. A hotkey reads "Ctrl + Alt + Shift + Windows + key": the modifier words and
    /// the "+" that joins them are what CommonMethods.GetHotkeyModifier looks for.
    /// </summary>
    public static class AppLocale
    {
        private static readonly Dictionary<AppMessages, string> texts = new Dictionary<AppMessages, string>
        {
            { AppMessages.HotKeyCountAs, "+" },
            { AppMessages.HotKeyGroup, "+" },
            { AppMessages.HotKeyProp, "Ctrl" },
            { AppMessages.HotKeyPrefix, "Alt" },
            { AppMessages.HotKeyPres, "Windows" },
            { AppMessages.HotKeySub, "Shift" },
            { AppMessages.HotKeyDoubleCtrl, "Double Ctrl" },
            { AppMessages.HotKeyTripleCtrl, "Triple Ctrl" },
            { AppMessages.HotKeyCtrlPause, "Ctrl + Pause" },
            { AppMessages.Hotkeyalreadyexists, "The hotkey {0} is already in use. Please choose another one." },
            { AppMessages.Launchpad_EncodingNotMatch, "The encoding of the file does not match the selected encoding." },
            { AppMessages.MSG_CLOSE_DURING_DEBUG, "The task is being debugged. Stop debugging before closing it." },
            { AppMessages.TOOLTIP_TASK_CLOSE, "Close" },
        };

        public static string GetString(AppMessages message)
        {
            return texts[message];
        }
    }
}
