namespace TALRETRA.Main
{
    /// <summary>Product names the client tells apart.</summary>
    public static class GlobalMessages
    {
        public const string OEM_AA = Automation.Common.EnvironmentVariables.ApplicationName;
    }
}
