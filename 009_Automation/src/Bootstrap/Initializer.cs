namespace Bootstrap
{
    /// <summary>Start-up hooks of the 009 classes: the programs' one start-up hook (AppBootstrap.Bootstrapper).</summary>
    internal static class Initializer
    {
        internal static void Initialize() { AppBootstrap.Bootstrapper.Run(); }

        internal static void StartMethod() { AppBootstrap.Bootstrapper.Run(); }

        internal static void Run() { AppBootstrap.Bootstrapper.Run(); }
    }
}
