// The global StringTable of 008 (with its Features table): the same hidden-string look-ups as Resources2.StringTable,
// each id reads as the token "S" + id; flags answer from Resources2.StringTable's table.
public static class StringTable
{
    public static string e1tGXC4dm57(int id) { return Resources2.StringTable.GetString(id); }
    public static bool etbGwzCsr0j(int id) { return Resources2.StringTable.etbGwzCsr0j(id); }

    public static class Features
    {
        public static string GetString(int id) { return Resources2.StringTable.GetString(id); }
        public static string e1tGXC4dm57(int id) { return Resources2.StringTable.GetString(id); }
        public static string GetSansMessageFromID(int id) { return Resources2.StringTable.GetString(id); }
        public static bool IsEnabled(int id) { return Resources2.StringTable.etbGwzCsr0j(id); }
        public static bool IsFeatureEnabled(int id) { return Resources2.StringTable.etbGwzCsr0j(id); }
    }
}
