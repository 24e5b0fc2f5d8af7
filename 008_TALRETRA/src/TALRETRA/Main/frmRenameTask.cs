/*
 * Shows a small dialog that renames a task file on disk and carries the rename through to the
 * files and records tied to it. The constructor fills the name box from the current file name. The
 * Save handler validates the entered name, builds the new path with the old folder and extension,
 * and refuses a name already used by another file. If the task has schedules, it first asks for
 * Windows credentials through AuthenticateScheduledTask. It then moves the task file, a linked
 * file and any resource file, writes system-log and ROI entries, and passes old and new paths to
 * the installer before closing with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace TALRETRA.Main
{
    public class frmRenameTask : TALRETRA.CustomControls.AAForm
    {
        /// <summary>
        /// Full path of the task being renamed; the Save handler derives the folder, extension and
        /// old base name from it.
        /// </summary>
        private string taskFilePath = "";
        private IContainer components = null;
        private TALRETRA.CustomControls.AAPanel aaPanel1;
        private TALRETRA.CustomControls.AATextBox aaTxtTaskName;
        private TALRETRA.CustomControls.AACommandButton aaCmdSave;
        private TALRETRA.CustomControls.AACommandButton aaCmdClose;
        public TALRETRA.CustomControls.AALabel aaLabel1;
        public TALRETRA.CustomControls.AALabel aaLabel2;

        /// <summary>
        /// The box starts with the current name minus its extension, because Save always
        /// re-attaches the original extension.
        /// </summary>
        public frmRenameTask(string filePath)
        {
            InitializeComponent();
            taskFilePath = filePath;
            aaTxtTaskName.Text = Path.GetFileNameWithoutExtension(filePath);
            this.Icon = Automation.Common.Routines.GetWindowIcon();
        }

        /// <summary>
        /// Validation failures return early with a message and leave the dialog open; only a rename
        /// that reaches the end sets the OK result.
        /// </summary>
        private void aaCmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (aaTxtTaskName.Text.Trim().Equals(string.Empty))
                {
                    MessageBox.Show(Resources2.StringTable.GetString(115636), Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                string enteredName = aaTxtTaskName.Text.Trim();
                // Rejects the name if any character is one the file system does not allow in a
                // file name, such as '/'.
                char[] invalidChars = Path.GetInvalidFileNameChars();
                foreach (char nameChar in enteredName)
                {
                    if (invalidChars.Contains(nameChar))
                    {
                        MessageBox.Show(Resources2.StringTable.GetString(115702), Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                string taskExtension = Path.GetExtension(taskFilePath);
                // If the user typed the extension too, it is cut off at the last dot so it is not
                // doubled. With task file Old.tsk and the entry "New.TSK", the comparison ignores
                // case, the text becomes "New", and the new path ends in New.tsk.
                if (aaTxtTaskName.Text.ToLower().Trim().EndsWith(taskExtension.ToLower()))
                {
                    aaTxtTaskName.Text = aaTxtTaskName.Text.Trim().Substring(0, aaTxtTaskName.Text.Trim().LastIndexOf('.'));
                }

                string taskFolder = Path.GetDirectoryName(taskFilePath);
                // The new task keeps the original folder and extension, so newFolder and
                // newExtension below match taskFolder and the original extension, the latter
                // ignoring case.
                string newTaskPath = Path.Combine(taskFolder, aaTxtTaskName.Text.Trim() + taskExtension);
                string newResourcePath = "";
                string oldResourcePath = "";
                string oldBaseName = Path.GetFileNameWithoutExtension(taskFilePath);
                string newFolder = Path.GetDirectoryName(newTaskPath);
                string newBaseName = Path.GetFileNameWithoutExtension(newTaskPath);
                string newExtension = Path.GetExtension(newTaskPath).ToLower();

                // The resource file paired with the task depends on the extension. For an
                // extension that matches none of the three branches, both resource paths stay
                // empty, and File.Exists on an empty path is false, so the resource step below is
                // skipped.
                if (newExtension == Automation.Common.EnvironmentVariables.EXT_TASKFILE)
                {
                    oldResourcePath = Path.Combine(taskFolder, oldBaseName + Automation.Common.EnvironmentVariables.EXT_TASK_RES_FILE);
                    newResourcePath = Path.Combine(newFolder, newBaseName + Automation.Common.EnvironmentVariables.EXT_TASK_RES_FILE);
                }
                else if (newExtension == Resources2.StringTable.GetString(115908))
                {
                    oldResourcePath = Path.Combine(taskFolder, oldBaseName + Resources2.StringTable.GetString(115922));
                    newResourcePath = Path.Combine(newFolder, newBaseName + Resources2.StringTable.GetString(115936));
                }
                else if (newExtension == Resources2.StringTable.GetString(115950))
                {
                    oldResourcePath = Path.Combine(taskFolder, oldBaseName + Resources2.StringTable.GetString(115964));
                    newResourcePath = Path.Combine(newFolder, newBaseName + Resources2.StringTable.GetString(115978));
                }

                // Another file with the target name blocks the rename. A name that differs from
                // the current one only in letter case passes, because both paths are compared in
                // lower case.
                if (File.Exists(newTaskPath) && taskFilePath.ToLower() != newTaskPath.ToLower())
                {
                    string existsMessage = Resources2.StringTable.GetString(115992) + Path.GetFileName(taskFilePath)
                        + Resources2.StringTable.GetString(116026) + Path.GetFileName(newTaskPath)
                        + Resources2.StringTable.GetString(116042) + Path.GetFileName(newTaskPath)
                        + Resources2.StringTable.GetString(116074);
                    MessageBox.Show(existsMessage, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    aaTxtTaskName.Focus();
                    return;
                }

                // When the original file is missing, every move is skipped and the dialog still
                // closes with OK.
                if (File.Exists(taskFilePath))
                {
                    string userName = string.Empty;
                    string password = string.Empty;
                    Automation.EventWatcherLibrary.Schedules.Schedule schedule = new Automation.EventWatcherLibrary.Schedules.Schedule();
                    string[] taskSchedules = schedule.GetScheduleListByTask(taskFilePath);
                    // A task with at least one schedule needs credentials first; cancelling the
                    // login returns with nothing renamed.
                    if (taskSchedules != null && taskSchedules.Length > 0 && !AuthenticateScheduledTask(ref userName, ref password))
                        return;

                    File.Move(taskFilePath, newTaskPath);

                    // Builds the linked file's old and new paths. Each task path is taken relative
                    // to the tasks root and placed under that root's parent with a string-table
                    // segment, and its extension is swapped for a string-table suffix. The linked
                    // file is moved only if it exists.
                    string tasksRoot = Automation.Common.Routines.GetApplicationPath() + Resources2.StringTable.GetString(116112) + Resources2.StringTable.GetString(116118);
                    string parentFolder = Directory.GetParent(tasksRoot).ToString();
                    string oldLinkedFile = parentFolder + Resources2.StringTable.GetString(116160) + taskFilePath.Replace(tasksRoot, "");
                    string newLinkedFile = parentFolder + Resources2.StringTable.GetString(116172) + newTaskPath.Replace(tasksRoot, "");
                    oldLinkedFile = oldLinkedFile.Replace(Path.GetFileName(oldLinkedFile), Path.GetFileNameWithoutExtension(oldLinkedFile) + Resources2.StringTable.GetString(116184));
                    newLinkedFile = newLinkedFile.Replace(Path.GetFileName(newLinkedFile), Path.GetFileNameWithoutExtension(newLinkedFile) + Resources2.StringTable.GetString(116196));
                    if (File.Exists(oldLinkedFile))
                        File.Move(oldLinkedFile, newLinkedFile);

                    string logDescription = Path.GetFileName(taskFilePath) + Resources2.StringTable.GetString(116208) + Path.GetFileName(newTaskPath);
                    // Uses log type 1, the only type for which taskFileUpdateInSysLog adds the
                    // details text and the Task subcategory.
                    taskFileUpdateInSysLog(newTaskPath, 1, logDescription);
                    // Errors here are logged inside writeToRoiFile and do not stop the remaining
                    // steps.
                    writeToRoiFile(taskFilePath, newTaskPath);

                    if (File.Exists(oldResourcePath))
                    {
                        // If the paths are equal ignoring case, the file is moved only when the
                        // letter case differs and left alone when the paths are identical.
                        // Otherwise it is copied with overwrite and the old file is then deleted,
                        // so an existing target resource file is replaced.
                        if (oldResourcePath.ToLower() == newResourcePath.ToLower())
                        {
                            if (oldResourcePath != newResourcePath)
                                File.Move(oldResourcePath, newResourcePath);
                        }
                        else
                        {
                            File.Copy(oldResourcePath, newResourcePath, true);
                            // Processes pending window messages between the copy and the delete.
                            Application.DoEvents();
                            File.Delete(oldResourcePath);
                        }
                    }

                    ApplicationSetup.ApplicationInstaller installer = new ApplicationSetup.ApplicationInstaller();
                    // Runs after the task, linked and resource files have reached their new paths.
                    installer.ChangeTaskPath(taskFilePath, newTaskPath);
                }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (PathTooLongException ex)
            {
                // Shows the path-length message with the system detail and returns focus to the
                // name box so the user can shorten the name; the dialog stays open.
                MessageBox.Show(Resources2.StringTable.GetString(116220) + Environment.NewLine + Environment.NewLine + ex.Message, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                aaTxtTaskName.Focus();
            }
            catch (Exception ex)
            {
                // Any other failure shows only the exception message and leaves the dialog open.
                MessageBox.Show(ex.Message, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shows the Windows login dialog for a scheduled task. Only a Yes result counts as
        /// success, and it copies the entered user name and password into the ref arguments. Any
        /// exception is logged and yields false, so the caller abandons the rename.
        /// </summary>
        private bool AuthenticateScheduledTask(ref string sUName,ref string sPass)
        {
            bool isValide =false;
            try
            {
                TALRETRA.Main.WindowLogin.frmWinLogin frmWindowsLogin = new TALRETRA.Main.WindowLogin.frmWinLogin();
                frmWindowsLogin.Text = "More Details";
                frmWindowsLogin.HeaderText = "It is known that selected Task is scheduled.To Save the Changes Authenticate";
                frmWindowsLogin.IsFromSchedule = true;
                if (frmWindowsLogin.ShowDialog() == DialogResult.Yes)
                {
                    sUName = frmWindowsLogin.Username;
                    sPass = frmWindowsLogin.Password;
                    isValide = true;
                }
                frmWindowsLogin.Dispose();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ClassLibrary, Automation.Common.Log.LogTypes.Error, Resources2.StringTable.GetString(116354), string.Empty, ex);
            }
            return isValide;
        }

        /// <summary>
        /// Builds one system-log entry stamped with the current date and time. Its description
        /// joins the details text, the log's comma separator and the file path. For a logType other
        /// than 1, the details text is empty and no subcategory is set.
        /// </summary>
        private void taskFileUpdateInSysLog(string updatedfilePath,int logType,string description)
        {
            Automation.Common.SystemLog.LogXml objSysLog = new Automation.Common.SystemLog.LogXml();
            string strDetails = string.Empty;
            objSysLog.SetDateTime();
            if (logType == 1)
            {
                strDetails = Resources2.StringTable.GetString(116386) + description;
                objSysLog.SysLogSubC = Convert.ToInt32(Automation.Common.SystemLog.SysLogSubCat.Task);
            }
            objSysLog.SysLogMainC = Convert.ToInt32(Automation.Common.SystemLog.SysLogMainCat.Editor);
            objSysLog.Description = strDetails + objSysLog.CommaC + updatedfilePath;
            objSysLog.WriteToSystemLog();
        }

        /// <summary>
        /// Cancel closes the dialog without touching any file.
        /// </summary>
        private void aaCmdClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Records the rename for ROI tracking, with both names turned into relative paths, status
        /// Renamed and an ROI of 0.0. A failure is logged, not rethrown, so the rename still
        /// completes.
        /// </summary>
        private void writeToRoiFile(string oldTaskName, string newTaskName)
        {
            try
            {
                Automation.Common.ROI.ROILogClass roiLogClass = new Automation.Common.ROI.ROILogClass(new Automation.Common.ROI.TaskROIProperty()
                {
                    taskName = Automation.Common.Routines.ConvertToRelativePath(oldTaskName),
                    renameTaskName = Automation.Common.Routines.ConvertToRelativePath(newTaskName),                    
                    taskStatus = Automation.Common.ROI.TaskStatusEnum.Renamed,
                    taskRoi = 0.0
                });
                roiLogClass.WriteToRoiLogFile();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ClassLibrary, Automation.Common.Log.LogTypes.Error, Resources2.StringTable.GetString(116418), string.Empty, ex);
            }
        }

        private void aaTxtTaskName_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Managed components are released only when disposing is true; the base form is disposed
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the dialog layout. Save is the AcceptButton and Cancel is the CancelButton, so
        /// Enter and Escape trigger them, and the name box accepts at most 150 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.aaPanel1 = new TALRETRA.CustomControls.AAPanel();
            this.aaTxtTaskName = new TALRETRA.CustomControls.AATextBox();
            this.aaLabel1 = new TALRETRA.CustomControls.AALabel();
            this.aaLabel2 = new TALRETRA.CustomControls.AALabel();
            this.aaCmdSave = new TALRETRA.CustomControls.AACommandButton();
            this.aaCmdClose = new TALRETRA.CustomControls.AACommandButton();
            this.aaPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaPanel1
            // 
            this.aaPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.aaPanel1.Controls.Add(this.aaLabel2);
            this.aaPanel1.Controls.Add(this.aaLabel1);
            this.aaPanel1.Controls.Add(this.aaTxtTaskName);
            this.aaPanel1.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaPanel1.IsRoundedPanel = true;
            this.aaPanel1.Location = new System.Drawing.Point(6, 5);
            this.aaPanel1.Name = "aaPanel1";
            this.aaPanel1.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.aaPanel1.Size = new System.Drawing.Size(317, 67);
            this.aaPanel1.TabIndex = 0;
            this.aaPanel1.XPosition = 3;
            this.aaPanel1.YPosition = 3;
            // 
            // aaTxtTaskName
            // 
            this.aaTxtTaskName.BackColor = System.Drawing.Color.White;
            this.aaTxtTaskName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aaTxtTaskName.DoNotChangeFont = false;
            this.aaTxtTaskName.EnableF2Support = true;
            this.aaTxtTaskName.F2Form = null;
            this.aaTxtTaskName.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaTxtTaskName.ForeColor = System.Drawing.Color.Black;
            this.aaTxtTaskName.Location = new System.Drawing.Point(77, 32);
            this.aaTxtTaskName.MaxLength = 150;
            this.aaTxtTaskName.Name = "aaTxtTaskName";
            this.aaTxtTaskName.Size = new System.Drawing.Size(220, 20);
            this.aaTxtTaskName.TabIndex = 40;
            this.aaTxtTaskName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aaTxtTaskName_KeyDown);
            // 
            // aaLabel1
            // 
            this.aaLabel1.AutoSize = true;
            this.aaLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel1.DoNotChangeFont = false;
            this.aaLabel1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaLabel1.ForeColor = System.Drawing.Color.Black;
            this.aaLabel1.Location = new System.Drawing.Point(9, 34);
            this.aaLabel1.Name = "aaLabel1";
            this.aaLabel1.Size = new System.Drawing.Size(62, 14);
            this.aaLabel1.TabIndex = 41;
            this.aaLabel1.Text = "Task Name";
            // 
            // aaLabel2
            // 
            this.aaLabel2.AutoSize = true;
            this.aaLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel2.DoNotChangeFont = false;
            this.aaLabel2.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaLabel2.ForeColor = System.Drawing.Color.Black;
            this.aaLabel2.Location = new System.Drawing.Point(9, 15);
            this.aaLabel2.Name = "aaLabel2";
            this.aaLabel2.Size = new System.Drawing.Size(92, 14);
            this.aaLabel2.TabIndex = 42;
            this.aaLabel2.Text = "Enter Task Name";
            // 
            // aaCmdSave
            // 
            this.aaCmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.aaCmdSave.ButtonBackGroundImage = null;
            this.aaCmdSave.ButtonDisableImage = null;
            this.aaCmdSave.ButtonEnabled = true;
            this.aaCmdSave.ButtonText = "Save";
            this.aaCmdSave.ButtonTextFont = null;
            this.aaCmdSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.aaCmdSave.IsDefault = true;
            this.aaCmdSave.Location = new System.Drawing.Point(189, 75);
            this.aaCmdSave.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.aaCmdSave.Name = "aaCmdSave";
            this.aaCmdSave.Size = new System.Drawing.Size(61, 23);
            this.aaCmdSave.TabIndex = 37;
            this.aaCmdSave.Text = "OK";
            this.aaCmdSave.UseVisualStyleBackColor = false;
            this.aaCmdSave.OnButtonClick += new System.EventHandler(this.aaCmdSave_Click);
            // 
            // aaCmdClose
            // 
            this.aaCmdClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.aaCmdClose.ButtonBackGroundImage = null;
            this.aaCmdClose.ButtonDisableImage = null;
            this.aaCmdClose.ButtonEnabled = true;
            this.aaCmdClose.ButtonText = "Cancel";
            this.aaCmdClose.ButtonTextFont = null;
            this.aaCmdClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.aaCmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.aaCmdClose.IsDefault = false;
            this.aaCmdClose.Location = new System.Drawing.Point(256, 75);
            this.aaCmdClose.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.aaCmdClose.Name = "aaCmdClose";
            this.aaCmdClose.Size = new System.Drawing.Size(61, 23);
            this.aaCmdClose.TabIndex = 38;
            this.aaCmdClose.Text = "Cancel";
            this.aaCmdClose.UseVisualStyleBackColor = false;
            this.aaCmdClose.OnButtonClick += new System.EventHandler(this.aaCmdClose_Click);
            // 
            // frmRenameTask
            // 
            this.AcceptButton = this.aaCmdSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.CancelButton = this.aaCmdClose;
            this.ClientSize = new System.Drawing.Size(330, 102);
            this.Controls.Add(this.aaCmdClose);
            this.Controls.Add(this.aaCmdSave);
            this.Controls.Add(this.aaPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRenameTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Task";
            this.aaPanel1.ResumeLayout(false);
            this.aaPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
