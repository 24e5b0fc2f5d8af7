namespace Automation.Util
{
    /// <summary>
    /// The product's user-interface font.
    /// </summary>
    public static class FontConfig
    {
        public static string FontFamily = "Verdana";
        public static float FontSize = 8.25f;
    }
}
