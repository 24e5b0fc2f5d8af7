using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Localization
{
    internal static class CommonMethods
    {
        /// <summary>The image file of that name in the program's folder, or null when there is none.</summary>
        internal static Image GetImage(string imageName)
        {
            if (string.IsNullOrEmpty(imageName))
            {
                return null;
            }
            string path = Path.Combine(Application.StartupPath, imageName);
            return File.Exists(path) ? Image.FromFile(path) : null;
        }
    }
}
