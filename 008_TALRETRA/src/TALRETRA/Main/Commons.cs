namespace TALRETRA.Main
{
    /// <summary>Names the start-up settings use: the player's own windows, the uninstall marker, cloud settings.</summary>
    public static class Commons
    {
        public const string BotForm = "TALRETRA.Player.exe";
        public const string DieForm = "TALRETRA.Player.Die.exe";
        public const string LogForm = "TALRETRA.Player.Log.exe";
        public const string FILEGUID = "ElveRo.Client";
        public const string CloudFeatureSection = "CloudFeature";
        public const string IsUserSessionUploadEnabled = "IsUserSessionUploadEnabled";
        public const string Exiting = "The application will now exit.";
    }
}
