namespace Automation.Util
{
    /// <summary>Product keys of the product configuration.</summary>
    public static class ProductConstants
    {
        public const string ProductKey_Common = "Common";
    }
}
