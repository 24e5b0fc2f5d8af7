namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Hidden resource strings of the add-variable dialog; each reads as a fixed token made from
    /// its id (e.g. "S50987").
    /// </summary>
    public static class ResourceReader
    {
        public static string GetResString(int id)
        {
            return "S" + id;
        }
    }
}
