namespace TALRETRA.EditorX.Controller
{
    public static class UIConstants
    {
        public const string INVALID_ARRAY_FEATURE_MSG = "Array variables are not available in this edition.";

        public static class FileConstants
        {
            public static class FileProperties
            {
                public const string MainDialogHelpKey = "MainDialog";
            }
        }
    }
}
