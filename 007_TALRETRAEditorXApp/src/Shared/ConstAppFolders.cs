namespace TALRETRA.EditorX.App
{
    /// <summary>Image folder and arrow images of the editor.</summary>
    public static class ConstAppFolders
    {
        public const string IMG = "IMG";
        public const string DOWNARROW = "DownArrow.png";
        public const string RIGHTARROW = "RightArrow.png";
    }
}
