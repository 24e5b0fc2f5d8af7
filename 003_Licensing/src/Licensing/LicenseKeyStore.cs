namespace eKxx9vUlCntrNmBZid
{
    /// <summary>Holds this process's LicenseHolder and the licence bytes the provider accepted.</summary>
    internal static class LicenseKeyStore
    {
        private static readonly eEh01SaIioco9XWS2j.LicenseHolder holder = new eEh01SaIioco9XWS2j.LicenseHolder();
        private static byte[] licenseBytes;

        internal static object ei63wELuEi()
        {
            return holder;
        }

        internal static void e6I3UtcyZh(byte[] data)
        {
            licenseBytes = data;
        }
    }
}
