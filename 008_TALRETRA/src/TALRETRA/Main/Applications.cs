namespace TALRETRA.Main
{
    /// <summary>The product's licence file as the install-licence dialog names it.</summary>
    public static class Applications
    {
        public const string LicenseName = "License";
        public const string LicenseExt = ".lic";
    }
}
