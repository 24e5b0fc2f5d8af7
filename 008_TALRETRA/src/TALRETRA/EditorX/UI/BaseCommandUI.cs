using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.CommandModel.ParameterModel;

namespace TALRETRA.EditorX.UI
{
    /// <summary>
    /// The save dialog of the windows that write a task: asks for the folder and name of the SaveFile it was given
    /// and hands the choice back in SaveFileAfterDialog; for a command, the window that edits its parameters.
    /// </summary>
    public class BaseCommandUI
    {
        private readonly SaveFile saveFile;
        private readonly ICommand command;

        public SaveFile SaveFileAfterDialog { get; private set; }

        public BaseCommandUI(object command)
        {
            saveFile = command as SaveFile ?? new SaveFile();
            this.command = command as ICommand;
        }

        /// <summary>Edits the command's parameters, one text box each; OK sets them on the command.</summary>
        public DialogResult ShowUI()
        {
            using (Form form = new Form { Text = command.Name, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var boxes = new Dictionary<string, TextBox>();
                int top = 12;
                foreach (IParameter parameter in command.Parameters)
                {
                    form.Controls.Add(new Label { Text = parameter.Name, Location = new Point(12, top + 3), Size = new Size(140, 20) });
                    TextBox box = new TextBox { Text = System.Convert.ToString(parameter.Value), Location = new Point(156, top), Size = new Size(220, 20) };
                    form.Controls.Add(box);
                    boxes[parameter.Name] = box;
                    top += 28;
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(220, top), Size = new Size(75, 26) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(301, top), Size = new Size(75, 26) };
                form.Controls.AddRange(new Control[] { ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.ClientSize = new Size(388, top + 38);
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                    foreach (KeyValuePair<string, TextBox> box in boxes)
                        command.SetParameter(box.Key, box.Value.Text);
                return result;
            }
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
