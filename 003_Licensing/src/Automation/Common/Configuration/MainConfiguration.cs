namespace Automation.Common.Configuration
{
    /// <summary>Section and keys of the client's start-up settings (ProductComponents.Main).</summary>
    public static class MainConfiguration
    {
        public const string Section = "StartUp";
        public const string ShowWelcomePage = "ShowWelcomePage";
    }
}
