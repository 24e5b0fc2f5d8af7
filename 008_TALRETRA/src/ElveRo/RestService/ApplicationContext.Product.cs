namespace ElveRo.RestService
{
    public static partial class AARestService
    {
        public static partial class ApplicationContext
        {
            // The installed product as the REST service reports it (set at start-up from Automation.Common.Routines).
            public static string ProductType { get; set; }
            public static string CertificateType { get; set; }
            public static string ProductVersion { get; set; }
            public static string IsTrialVersion { get; set; }
            public static string BuildNumber { get; set; }
        }
    }
}
