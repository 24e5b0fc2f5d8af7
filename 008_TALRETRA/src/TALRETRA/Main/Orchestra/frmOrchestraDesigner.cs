using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Automation.Common;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using static Automation.Core.Shared.Enums;

namespace TALRETRA.Main.Orchestra
{
    /// <summary>
    /// One orchestra file (.mtlx) in a window: a slot for each task the product may run side by side (tasks are
    /// dropped on it from the task list), saved back to its file.
    /// </summary>
    public class frmOrchestraDesigner : TALRETRA.CustomControls.AAForm
    {
        private OrchestraPanel orchestraPanel;
        private Button btnSave;
        private string filePath;

        public frmOrchestraDesigner() : this(string.Empty)
        {
        }

        public frmOrchestraDesigner(string filePath)
        {
            InitializeComponent();
            this.filePath = filePath;
            orchestraPanel.BlankImage = Routines.GetImage("Images\\OrchestraBlank.png");
            orchestraPanel.TaskImage = Routines.GetImage("Images\\OrchestraTask.png");
            orchestraPanel.SetOrchestra(new Automation.Core.OrchestraModel.Orchestra());
            orchestraPanel.CreateTemplate();
            if (File.Exists(filePath))
            {
                Task saved = new Task(filePath, TaskOpenModes.Edit);
                foreach (ICommand command in saved.Commands)
                    orchestraPanel.Set(command.Parameters["TASKFILE"].Value.ToString());
                saved.Close();
            }
            Text = string.IsNullOrEmpty(filePath) ? "Orchestra" : Path.GetFileName(filePath);
        }

        internal OrchestraPanel Panel
        {
            get { return orchestraPanel; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                using (SaveFileDialog dialog = new SaveFileDialog { Filter = "*.mtlx|*.mtlx", DefaultExt = ".mtlx", InitialDirectory = Routines.GetApplicationPath() })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    filePath = dialog.FileName;
                }
            }
            string error = orchestraPanel.GetOrchestra().Save(filePath);
            if (!string.IsNullOrEmpty(error))
                MessageBox.Show(error, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                Text = Path.GetFileName(filePath);
        }

        private void InitializeComponent()
        {
            this.orchestraPanel = new OrchestraPanel();
            this.btnSave = new Button();
            this.SuspendLayout();
            this.orchestraPanel.Location = new Point(12, 12);
            this.orchestraPanel.Size = new Size(560, 120);
            this.btnSave.Text = "Save";
            this.btnSave.Location = new Point(487, 140);
            this.btnSave.Size = new Size(85, 26);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.ClientSize = new Size(584, 178);
            this.Controls.Add(this.orchestraPanel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmOrchestraDesigner";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
