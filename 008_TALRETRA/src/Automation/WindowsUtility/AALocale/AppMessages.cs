namespace Automation.WindowsUtility.AALocale
{
    /// <summary>Messages and words the hotkey and file helpers show or parse.</summary>
    public enum AppMessages
    {
        HotKeyCountAs, HotKeyGroup, HotKeyProp, HotKeyPrefix, HotKeyPres, HotKeySub, HotKeyDoubleCtrl, HotKeyTripleCtrl,
        HotKeyCtrlPause, Hotkeyalreadyexists, Launchpad_EncodingNotMatch, MSG_CLOSE_DURING_DEBUG, TOOLTIP_TASK_CLOSE
    }
}
