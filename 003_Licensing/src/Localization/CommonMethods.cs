using System.Drawing;

namespace Localization
{
    internal static class CommonMethods
    {
        /// <summary>The image file of that name beside the program (Automation.Common.Routines.GetImage).</summary>
        internal static Image GetImage(string imageName)
        {
            return Automation.Common.Routines.GetImage(imageName);
        }
    }
}
