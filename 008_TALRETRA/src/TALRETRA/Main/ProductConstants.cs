namespace TALRETRA.Main
{
    /// <summary>Configuration sections of the product.</summary>
    internal static class ProductConstants
    {
        public const string ProductKey_Common = "Common";
    }
}
