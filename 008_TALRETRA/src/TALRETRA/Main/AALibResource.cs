namespace TALRETRA.Main
{
    /// <summary>
    /// Hidden messages of the Windows-login dialogs: the text behind each id is not known, so each reads as the
    /// fixed token "S" + id, like the other hidden-string look-ups.
    /// </summary>
    internal static class AALibResource
    {
        internal static string Getx432() { return Resources2.StringTable.GetString(432); }
        internal static string Getx434() { return Resources2.StringTable.GetString(434); }
        internal static string Getx436() { return Resources2.StringTable.GetString(436); }
        internal static string Getx438() { return Resources2.StringTable.GetString(438); }
    }
}
