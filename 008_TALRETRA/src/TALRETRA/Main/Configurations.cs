namespace TALRETRA.Main
{
    /// <summary>Look of the navigation bar.</summary>
    public static class Configurations
    {
        public const string NavigationSkin = "Office 2010 Blue";
    }
}
