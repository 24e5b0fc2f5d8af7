namespace TALRETRA.PlayerControls.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [LicenseProvider(typeof(Licensing.ActivatingLicenseProvider)), DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("TALRETRA.PlayerControls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap b_large
        {
            get
            {
                object obj = ResourceManager.GetObject("b_large", resourceCulture);
                return (Bitmap) obj;
            }
        }

        internal static Bitmap help_24
        {
            get
            {
                object obj = ResourceManager.GetObject("help_24", resourceCulture);
                return (Bitmap) obj;
            }
        }

        internal static Bitmap Line
        {
            get
            {
                object obj = ResourceManager.GetObject("Line", resourceCulture);
                return (Bitmap) obj;
            }
        }

        internal static Bitmap tips
        {
            get
            {
                object obj = ResourceManager.GetObject("tips", resourceCulture);
                return (Bitmap) obj;
            }
        }

        static Resources()
        {
            LicenseManager.Validate(typeof(Resources));
        }
    }
}
