/*
 * Supplies the fixed font family name, Verdana, that the controls use for their default fonts; the
 * type is license-validated when first used.
 */
namespace TALRETRA.PlayerControls
{
    using TALRETRA.PlayerControls.Properties;
    using System.ComponentModel;
    using System.Drawing;

    [LicenseProvider(typeof(Licensing.ActivatingLicenseProvider))]
    public static class FontConfig
    {
        public static string FontFamily
        {
            get
            {
                return "Verdana";
            }
        }

        static FontConfig()
        {
            LicenseManager.Validate(typeof(FontConfig));
        }
    }
}
