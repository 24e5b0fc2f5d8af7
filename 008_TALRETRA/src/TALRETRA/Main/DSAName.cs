namespace TALRETRA.Main
{
    /// <summary>Kinds of DSA files as the task list names them (frmMain reads them through its DSAName field).</summary>
    public class DSANameTexts
    {
        public readonly string DSAName = "DSA";
        public readonly string CommandFile = "Command File";
        public readonly string Custom = "Custom";
        public readonly string TaskImportFile = "Task Import File";
        public readonly string TaskQueueFile = "Task Queue File";
    }
}
