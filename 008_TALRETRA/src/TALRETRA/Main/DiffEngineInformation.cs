using System.Drawing;

namespace TALRETRA.Main
{
    /// <summary>
    /// Shared settings of the compare views.
    /// </summary>
    public static class DiffEngineInformation
    {
        public static Font customFont = new Font(FontFamily.GenericSansSerif, 8.25F);
    }
}
