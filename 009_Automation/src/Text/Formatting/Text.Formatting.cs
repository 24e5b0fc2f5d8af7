namespace Text.Formatting
{
    internal class SynchronizedFormatter
    {
        /// <summary>
        /// Builds the label while holding the provider's lock.
        /// </summary>
        public static string BuildLabel(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
        {
            lock (CommandLicenseProvider.LicenseKeyProvider.SyncRoot)
            {
                return CommandLicenseProvider.LicenseKeyProvider.FormatLabel(first, third, fourth, second, fifth, sixth);
            }
        }
    }
}
