namespace Automation.DataAnalytics
{
    /// <summary>Names of the analytics attributes listed by the add-variable dialog.</summary>
    public static class customAnalyticsKeywords
    {
        public const string AttributeName = "AttributeName";
        public const string SourceFileName = "SourceFileName";
    }
}
