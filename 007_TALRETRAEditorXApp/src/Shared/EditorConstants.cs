namespace TALRETRA.EditorX.App
{
    public static class EditorConstants
    {
        /// <summary>Set when the editor runs inside the player; the stand-alone editor leaves it off.</summary>
        public static bool blnPlayerMode = false;
        public const string strEditorAccessTamperError = "The editor's usage record was changed outside the product.";
    }
}
