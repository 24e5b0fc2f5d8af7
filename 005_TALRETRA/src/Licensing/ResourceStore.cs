namespace Licensing
{
    /// <summary>Holds this process's LicenseClient and the licence bytes the provider accepted.</summary>
    internal class ResourceStore
    {
        private static readonly LicenseClient client = new LicenseClient();
        private static byte[] licenseBytes;

        internal static object GetInstance() { return client; }

        internal static LicenseClient GetLicenseManager() { return client; }

        internal static void Release(byte[] data) { licenseBytes = data; }

        /// <summary>Gives the licence up: the accepted bytes are dropped.</summary>
        internal static void ReleaseLicense() { licenseBytes = null; }
    }
}
