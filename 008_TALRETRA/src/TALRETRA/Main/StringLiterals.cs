namespace TALRETRA.Main
{
    /// <summary>
    /// Hidden string constants of the properties panel: the text behind each is not known, so each reads as the
    /// fixed token made from its name, like the other hidden-string look-ups.
    /// </summary>
    internal static class StringLiterals
    {
        internal const string CONSTUC_4034_26 = "CONSTUC_4034_26";
        internal const string CONSTUC_4553_31 = "CONSTUC_4553_31";
        internal const string CONSTUC_4553_52 = "CONSTUC_4553_52";
        internal const string CONSTUC_4572_13 = "CONSTUC_4572_13";
        internal const string CONSTUC_4572_49 = "CONSTUC_4572_49";
        internal const string CONSTUC_4596_26 = "CONSTUC_4596_26";
        internal const string CONSTUC_8376_41 = "CONSTUC_8376_41";
        internal const string CONSTUC_8398_29 = "CONSTUC_8398_29";
        internal const string CONSTUC_8749_48 = "CONSTUC_8749_48";
        internal const string CONSTUC_8791_41 = "CONSTUC_8791_41";
    }
}
