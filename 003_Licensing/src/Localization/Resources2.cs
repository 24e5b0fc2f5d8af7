namespace Localization
{
    /// <summary>
    /// The hidden-string table of this assembly. A hidden string is not decoded: it reads as a fixed token
    /// made from its id alone ("S" + id), the same everywhere.
    /// </summary>
    internal static class Resources2
    {
        internal static string eyVAkdTosJ(string id)
        {
            return "S" + id;
        }

        internal static string GetString(int id)
        {
            return "S" + id;
        }

        /// <summary>A protected value stays as it is: hidden data is not decoded.</summary>
        internal static object enPAImnx9p(object value)
        {
            return value;
        }
    }
}
