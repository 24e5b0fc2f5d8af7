namespace TALRETRA.Main
{
    /// <summary>Licence file kind offered by the install-licence dialog.</summary>
    public static class AAFileType
    {
        public const string AALICENSEFILTER = "License Files (*" + Applications.LicenseExt + ")|*" + Applications.LicenseExt;
    }
}
