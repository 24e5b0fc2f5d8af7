/*
 * Holds the process-wide Unicode switch that AAListView and AATextBox copy when constructed. It
 * also has a helper that returns a new 8-point Arial Unicode MS font when the switch is on and
 * null otherwise.
 */
namespace TALRETRA.CustomControls
{
    using TALRETRA.PlayerControls.Properties;
    using System.ComponentModel;
    using System.Drawing;

    [LicenseProvider(typeof(Licensing.ActivatingLicenseProvider))]
    public static class CustomControlCommon
    {
        public static bool TURN_ON_UNICODE_SUPPORT;

        public static Font GET_PRODUCT_FONT()
        {
            if (TURN_ON_UNICODE_SUPPORT)
            {
                return new Font("Arial Unicode MS", 8f);
            }
            return null;
        }

        static CustomControlCommon()
        {
            LicenseManager.Validate(typeof(CustomControlCommon));
        }
    }
}
