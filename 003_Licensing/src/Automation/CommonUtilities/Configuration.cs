using Automation.Common;

namespace Automation.CommonUtilities
{
    /// <summary>Names of the product's installable parts.</summary>
    public static class Configuration
    {
        /// <summary>The product as installed (its product name).</summary>
        public static string ProductName_PROJECTION
        {
            get { return Routines.GetProductName(false); }
        }
    }
}
