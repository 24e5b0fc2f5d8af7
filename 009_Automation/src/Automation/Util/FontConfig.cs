namespace Automation.Util
{
    /// <summary>The font family and size the product's controls are drawn in.</summary>
    public static class FontConfig
    {
        public static string FontFamily
        {
            get { return "Verdana"; }
        }

        public static float FontSize
        {
            get { return 8.25F; }
        }
    }
}
