namespace TALRETRA.EditorX
{
    /// <summary>Texts of the add-variable dialog's list and analytics values.</summary>
    public static class ImageEditorUI
    {
        public const string frmAddVariable_DELETE_VALUE = "Delete the selected value?";
        public const string frmAddVariable_NOT_AVAILABLE = "Not available";
    }
}
