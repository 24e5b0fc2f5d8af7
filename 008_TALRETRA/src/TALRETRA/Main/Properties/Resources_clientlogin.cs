namespace TALRETRA.Main.Properties
{
    /// <summary>
    /// Image files (beside the program) of the control-room login window's buttons.
    /// </summary>
    internal static class Resources_clientlogin
    {
        internal const string login_btn_active = "login_btn_active.png";
        internal const string cancel_btn_active = "cancel_btn_active.png";
        internal const string autodetect_active = "autodetect_active.png";
        internal const string help_icon = "help_icon.png";
    }
}
