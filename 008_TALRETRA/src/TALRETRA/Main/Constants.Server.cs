namespace TALRETRA.Main
{
    /// <summary>
    /// Names and status texts of the server communication window.
    /// </summary>
    public static partial class Constants
    {
        public const string Tasks = "Tasks";
        public const string TSKEXTENSION = ".atmtp";
        public static readonly string Separator = System.IO.Path.DirectorySeparatorChar.ToString();
        public const string UploadClickString = "";
        public const string DownloadClickString = "";
        public const string UploadloadCompareClientList = "Newer on client";
        public const string UploadCompareBoth = "Up to date";
        public const string UploadCompareServerList = "Newer on server";
        public const string UploadnotLoaded = "Not on both sides";
    }
}
