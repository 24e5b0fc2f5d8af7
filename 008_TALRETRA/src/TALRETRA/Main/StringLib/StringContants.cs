namespace TALRETRA.Main.StringLib
{
    /// <summary>Texts of the create-EXE steps of the task list.</summary>
    public static class StringContants
    {
        public const string ATOMATION_BASEEXEFOLDER = "Exe";
        public const string TASK_IS_NULL = "Task is null";
        public const string ERROR = "Error";
        public const string HiddenImage = "HiddenImage";
    }
}
