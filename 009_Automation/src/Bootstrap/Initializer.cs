namespace Bootstrap
{
    /// <summary>Start-up hooks of the assembly; nothing needs initialising in this build.</summary>
    internal static class Initializer
    {
        internal static void Initialize() { }

        internal static void StartMethod() { }

        internal static void SLV0fFIsptsZtjvFft17() { }
    }
}
