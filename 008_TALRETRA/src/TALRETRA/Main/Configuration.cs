namespace TALRETRA.Main
{
    /// <summary>How this client is set up (product setting Client/Settings/SupportPlugAndPlay).</summary>
    public static class Configuration
    {
        /// <summary>The client runs from a copied folder without an installation of its own.</summary>
        public static bool SupportPlugAndPlay
        {
            get
            {
                bool value;
                return bool.TryParse(Automation.Common.Configuration.ProductConfiguration.GetValue(
                    Automation.Common.Configuration.ProductComponents.Client, "Settings", "SupportPlugAndPlay", "false"), out value) && value;
            }
        }
    }
}
