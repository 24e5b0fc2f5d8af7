namespace TALRETRA.EditorX.App
{
    /// <summary>Titles of the editor's error messages.</summary>
    internal static class ErrorMessages
    {
        internal const string title_OpenTask = "Open Task";
    }
}
