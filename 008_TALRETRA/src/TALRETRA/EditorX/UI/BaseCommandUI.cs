using System.IO;
using System.Windows.Forms;
using Automation.Common;

namespace TALRETRA.EditorX.UI
{
    /// <summary>
    /// The save dialog of the windows that write a task: asks for the folder and name of the SaveFile it was given
    /// and hands the choice back in SaveFileAfterDialog.
    /// </summary>
    public class BaseCommandUI
    {
        private readonly SaveFile saveFile;

        public SaveFile SaveFileAfterDialog { get; private set; }

        public BaseCommandUI(object command)
        {
            saveFile = command as SaveFile ?? new SaveFile();
        }

        public DialogResult ShowSaveDialog(string title)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                string extension = saveFile.FileType == SaveFile.FileTypes.Report ? EnvironmentVariables.EXT_REPORTFILE
                    : saveFile.FileType == SaveFile.FileTypes.Other ? Path.GetExtension(saveFile.Filename ?? string.Empty)
                    : EnvironmentVariables.EXT_TASKFILE;
                dialog.Title = title;
                dialog.InitialDirectory = string.IsNullOrEmpty(saveFile.DefaultPath) ? Routines.GetApplicationPath() : saveFile.DefaultPath;
                dialog.FileName = saveFile.Filename;
                dialog.DefaultExt = extension;
                if (!string.IsNullOrEmpty(extension))
                    dialog.Filter = "*" + extension + "|*" + extension;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    saveFile.DefaultPath = Path.GetDirectoryName(dialog.FileName);
                    saveFile.Filename = Path.GetFileName(dialog.FileName);
                    SaveFileAfterDialog = saveFile;
                }
                return result;
            }
        }
    }
}
