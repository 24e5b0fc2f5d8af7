namespace TALRETRA.EditorX.Controller
{
    public static class UIConstants
    {
        public const string INVALID_ARRAY_FEATURE_MSG = "Array variables are not available in this edition.";
        public const string FILE_LONG_PATH_VALIDATE_MSG = "The path is too long: the folder must be under 248 characters and the full file name under 260.";

        public static class FileConstants
        {
            public static class FileProperties
            {
                public const string MainDialogHelpKey = "MainDialog";
            }
        }
    }
}
