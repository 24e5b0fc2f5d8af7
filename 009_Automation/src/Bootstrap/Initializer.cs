namespace Bootstrap
{
    /// <summary>Start-up hooks of the 009 classes: the programs' one start-up hook (AppBootstrap.Bootstrapper).</summary>
    internal static class Initializer
    {
        internal static void Initialize() { AppBootstrap.Bootstrapper.SLV0fFIsptsZtjvFft17(); }

        internal static void StartMethod() { AppBootstrap.Bootstrapper.SLV0fFIsptsZtjvFft17(); }

        internal static void SLV0fFIsptsZtjvFft17() { AppBootstrap.Bootstrapper.SLV0fFIsptsZtjvFft17(); }
    }
}
