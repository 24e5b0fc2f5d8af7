namespace TALRETRA.Main
{
    /// <summary>Section name under which each AppRegKeys value is kept.</summary>
    public static class AppRegistryKeys
    {
        public static string GetKey(AppRegKeys key)
        {
            return key.ToString();
        }
    }
}
