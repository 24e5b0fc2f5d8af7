namespace TALRETRA.EditorX.CommonTypes
{
    /// <summary>
    /// Hidden strings of the editor's start-up: the texts are not in the sources, so each reads as a
    /// fixed token made from its id (e.g. "S7600").
    /// </summary>
    public static class StringTable
    {
        public static string Get(int id)
        {
            return "S" + id;
        }
    }
}
