namespace Startup
{
    /// <summary>
    /// Start-up hook that the classes of this program call before their first use. The only set-up it stood for
    /// is the hidden-string table, which here reads each id as its token (Resources2.StringTable), so it has none.
    /// </summary>
    internal static class Bootstrapper
    {
        public static void Initialize()
        {
        }
    }
}
