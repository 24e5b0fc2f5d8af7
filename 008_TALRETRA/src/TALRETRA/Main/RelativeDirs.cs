namespace TALRETRA.Main
{
    /// <summary>Folders below the product's data folder.</summary>
    public static class RelativeDirs
    {
        public const string Settings = "Settings";
    }
}
