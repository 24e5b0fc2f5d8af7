namespace TALRETRA.Main
{
    /// <summary>Parameters of the Excel/Word commands that name the document session a command works on.</summary>
    internal static class ExcelCommandHelper
    {
        internal const string WORD_PARAM = "IsWord";
        internal const string WORDAPP_PARAM = "Session";
        internal const string COMMON_CONNECTION = "Default";
    }
}
