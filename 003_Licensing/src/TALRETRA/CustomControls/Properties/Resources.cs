using System.Drawing;
using System.Resources;

namespace TALRETRA.CustomControls.Properties
{
    /// <summary>The images of this library (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("TALRETRA.CustomControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap tips
        {
            get { return (Bitmap)ResourceManager.GetObject("tips"); }
        }

        internal static Bitmap help_24
        {
            get { return (Bitmap)ResourceManager.GetObject("help_24"); }
        }
    }
}
