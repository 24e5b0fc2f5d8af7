namespace TALRETRA.Main
{
    /// <summary>
    /// Image files (beside the program) of the image buttons.
    /// </summary>
    public static class ButtonBitmaps
    {
        public const string CompareTaskFilesButtonIconName = "Compare.png";
        public const string CompareTaskFilesButtonIconName_Disabled = "Compare_Disabled.png";
        public const string RemoveButtonIconName = "Remove.png";
        public const string RemoveButtonIconName_Disabled = "Remove_Disabled.png";
    }
}
