namespace Licensing2
{
    /// <summary>A resource referenced by a task: its part name and whether it was found.</summary>
    internal class LicenseInfo
    {
        public LicenseInfo(string licenseKey)
        {
            LicenseKey = licenseKey;
        }

        public string LicenseKey { get; set; }

        public bool IsLicensed { get; set; }
    }
}
