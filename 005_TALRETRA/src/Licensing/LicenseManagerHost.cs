namespace Licensing
{
    /// <summary>The host the wrappers reach the store through; its ResourceStore is the one store.</summary>
    internal static class LicenseManagerHost
    {
        internal class ResourceStore : Licensing.ResourceStore
        {
        }
    }
}
