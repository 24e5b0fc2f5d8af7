namespace Automation.Core.CommonFiles.RunSuite
{
    internal static class TestAttributes
    {
        /// <summary>Value type of a test entry that has no value.</summary>
        internal const string UINoValue = "NoValue";
    }
}
