using System.IO;

namespace TALRETRA.EditorX.UI
{
    /// <summary>
    /// What a save dialog chose: folder, file name and kind, and for tasks the password and its options.
    /// </summary>
    public class SaveFile
    {
        public enum FileTypes { TaskFile, Task, Workflow, Report, Other }

        private string defaultPath = string.Empty;

        /// <summary>The chosen folder; its last part is kept as the folder name.</summary>
        public string DefaultPath
        {
            get { return defaultPath; }
            set
            {
                defaultPath = value ?? string.Empty;
                FolderName = Path.GetFileName(defaultPath.TrimEnd(Path.DirectorySeparatorChar, '\\'));
            }
        }

        public string FolderName { get; set; }
        public string Filename { get; set; }
        public FileTypes FileType { get; set; }
        public string Password { get; set; } = string.Empty;
        public bool WhileEditingTask { get; set; }
        public bool WhileRunningTask { get; set; }
        public bool CreateDesktopShortcut { get; set; }
        public bool IsCopy { get; set; }
    }
}
