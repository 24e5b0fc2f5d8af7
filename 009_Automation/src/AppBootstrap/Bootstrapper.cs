namespace AppBootstrap
{
    /// <summary>
    /// The start-up hook the programs call before their first work (008 and 012 name it Bootstrapper,
    /// 009 Bootstrap.Initializer: one hook). The product has nothing to prepare in it.
    /// </summary>
    public static class Bootstrapper
    {
        public static void Run()
        {
        }
    }
}
