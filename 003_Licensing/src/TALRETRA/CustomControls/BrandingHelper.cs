namespace TALRETRA.CustomControls
{
    /// <summary>The product's name as its message boxes show it (Automation.Common.Routines.GetProductName).</summary>
    public static class BrandingHelper
    {
        public static string ProductName
        {
            get { return Automation.Common.Routines.GetProductName(false); }
        }
    }
}
