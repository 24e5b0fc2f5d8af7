using System.IO;

namespace Helpers
{
    /// <summary>
    /// The description shown for a repository file in the server communication lists.
    /// </summary>
    public class FileTypeResolver
    {
        public string GetFileTypeDescription(string fileName)
        {
            switch (Path.GetExtension(fileName ?? string.Empty).ToLower())
            {
                case ".atmx": return "Task";
                case ".mbot": return "MetaBot";
                case ".wlgx": return "Workflow";
                case ".rptx": return "Report";
                case ".xls":
                case ".xlsx": return "Excel";
                case ".dll": return "DLL";
                default: return "File";
            }
        }
    }
}
