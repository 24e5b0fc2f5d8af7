/*
 * Partial main-form code that manages folders and task files on disk: it creates, renames and
 * deletes folders under CurrentPath, then keeps task records in step through ApplicationInstaller,
 * writes a Directory entry to the system log, and refreshes the license when the product type is
 * Control. Other handlers open the selected entry of TaskFiles by its extension, show the task
 * context menu with permission-based rights, and install a license before restarting through the
 * client installer. Folder handlers rely on CurrentPath and selectedNode being set by the tree
 * selection, and ExpandToNode shares the isWatchingFiles field as its found flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Common.SystemLog;
using Automation.Resources;
using ApplicationSetup;
using OrchestraDesignerWindows;
using ReportLauncher;

namespace TALRETRA.Main
{
    public partial class frmMain : AAForm, IMessageFilter
    {
        /// <summary>
        /// Asks for a name and creates a subfolder of CurrentPath, logging the creation only once a
        /// folder has actually been created.
        /// </summary>
        private void OnNewFolderClick(object sender, EventArgs e)
        {
            try
            {
                string strNewFoldPath = CurrentPath;
                frmFolderCreateOrRename frmF = new frmFolderCreateOrRename(strNewFoldPath);
                frmF.Text = Global.GetLocaleString(1057);
                // The dialog is shown again after a too-long path so the user can pick a shorter
                // name; the loop ends either on success through break or when the dialog returns
                // anything other than OK.
                do
                {
                    frmF.ShowDialog();

                    if (frmF.DialogResult == DialogResult.OK)
                    {
                        // The path is rebuilt from CurrentPath on each pass, so an earlier
                        // rejected name never carries over into the next attempt.
                        strNewFoldPath = CurrentPath + CommonMethods.PathSeparator + frmF.FolderName;

                        try
                        {
                            // Only PathTooLongException is retried here; any other failure from
                            // CreateDirectory leaves the loop and is logged by the outer catch
                            // without writing a system log entry.
                            Directory.CreateDirectory(strNewFoldPath);
                            break;

                        }
                        catch (PathTooLongException ex)
                        {
                            MessageBox.Show(Global.GetLocaleString(2719) + Environment.NewLine + Environment.NewLine + ex.Message, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                while (frmF.DialogResult == DialogResult.OK);

                // Reaching this point with OK means the break ran, so strNewFoldPath holds the
                // folder just created.
                if (frmF.DialogResult != DialogResult.OK)
                    return;

                if (Routines.GetProductType() == Routines.ProductTypes.Control)
                    GetLicense(Routines.GetCertificateType());

                WriteSystemLog(strNewFoldPath, Convert.ToInt32(SysLogSubCat.Create), string.Empty);

            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, Global.GetLocaleString(968), string.Empty, ex);
            }
        }

        /// <summary>
        /// Depth-first search for the node whose Text equals filename and whose Tag equals
        /// nodePath, both compared case-insensitively. Each node is expanded before its children
        /// are searched and collapsed again if the match is not below it, so only the path to the
        /// match stays open. The isWatchingFiles field acts as the found flag shared across the
        /// recursion: for a match three levels down, each caller sees it true after its recursive
        /// call and returns with its own node left expanded.
        /// </summary>
        private void ExpandToNode(TreeNodeCollection Tnodes, string filename, string nodePath)
        {
            for (int i = 0; i < Tnodes.Count; i++)
            {
                if (Tnodes[i].Text.ToUpper() == filename.ToUpper() && Tnodes[i].Tag.ToString().ToUpper() == nodePath.ToUpper())
                {
                    isWatchingFiles = true;
                    Tnodes[i].Expand();
                    return;
                }
                // Reset before descending so a false value after the recursive call means nothing
                // was found below this node.
                isWatchingFiles = false;
                Tnodes[i].Expand();
                ExpandToNode(Tnodes[i].Nodes, filename, nodePath);
                if (isWatchingFiles)
                    return;
                Tnodes[i].Collapse();
            }
        }

        /// <summary>
        /// Renames the folder at CurrentPath to a new name within the same parent folder, then
        /// moves the stored task paths for its top-level task and meta files.
        /// </summary>
        private void OnRenameFolderClick(object sender, EventArgs e)
        {
            try
            {
                if (selectedNode == null) return;
                frmFolderCreateOrRename frmF = new frmFolderCreateOrRename(CurrentPath);
                frmF.Text = Global.GetLocaleString(1155);
                frmF.FolderName = selectedNode.Text;
                frmF.ShowDialog();

                if (frmF.DialogResult == DialogResult.OK)
                {
                    // GetDirectoryName gives the parent of CurrentPath, so the new folder stays
                    // beside the old one; for a CurrentPath ending in Tasks\Old and the name New,
                    // destFolder becomes Tasks plus the separator plus New.
                    string destFolder = Path.GetDirectoryName(CurrentPath) + CommonMethods.PathSeparator + frmF.FolderName;
                    // If the target already exists nothing is moved; the error is shown only when
                    // the name actually changed, so confirming the unchanged name returns
                    // silently.
                    if (Directory.Exists(destFolder))
                    {
                        if (selectedNode.Text != frmF.FolderName)
                            MessageBox.Show(Global.GetLocaleString(2460), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        if (selectedNode.Text != frmF.FolderName)
                        {
                            // The file list is read before the move because the old path no longer
                            // exists afterwards, yet its entries are still needed to build the old
                            // task paths.
                            string[] files = Directory.GetFiles(CurrentPath);
                            Directory.Move(CurrentPath, destFolder);
                            ApplicationInstaller _objControlRoom = new ApplicationInstaller();
                            for (int index = 0; index < files.Length; index++)
                            {
                                // Only files directly in the folder are passed on; files in
                                // subfolders are moved on disk by Directory.Move but are not given
                                // to ChangeTaskPath.
                                if (Path.GetExtension(files[index]).ToLower().Equals(EnvironmentVariables.EXT_TASKFILE) || Path.GetExtension(files[index]).ToLower().Equals(EnvironmentVariables.EXT_METAFILE))
                                {
                                    _objControlRoom.ChangeTaskPath(Path.Combine(CurrentPath, Path.GetFileName(files[index])), Path.Combine(destFolder, Path.GetFileName(files[index])));
                                }
                            }

                            // The rename message reads old name, the word to, then the new name,
                            // and WriteSystemLog appends it to the rename description.
                            var strMessage = selectedNode.Text + " to " + frmF.FolderName;
                            WriteSystemLog(destFolder, Convert.ToInt32(SysLogSubCat.Rename), strMessage);


                            if (Routines.GetProductType() == Routines.ProductTypes.Control)
                                GetLicense(Routines.GetCertificateType());
                        }
                    }

                }
            }
            catch (PathTooLongException pathEx)
            {
                MessageBox.Show(Global.GetLocaleString(2707) + Environment.NewLine + Environment.NewLine + pathEx.Message, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, Global.GetLocaleString(970), string.Empty, ex);
            }
        }

        /// <summary>
        /// Deletes the folder at CurrentPath after a Yes/No confirmation, then removes the task
        /// records for product files that are gone from disk.
        /// </summary>
        private void DeleteFolder(object sender, EventArgs e)
        {
            try
            {
                if (selectedNode == null) return;
                string selPathToDelete = CurrentPath;
                string DirName = selPathToDelete;
                if (Directory.Exists(DirName))
                {
                    DialogResult result = MessageBox.Show(Global.GetLocaleString(940) + DirName + Global.GetLocaleString(3126), UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // All files, including those in subfolders, are listed before deleting
                        // because afterwards the list could no longer be read.
                        string[] files = Directory.GetFiles(DirName, "*", SearchOption.AllDirectories);
                        bool deleted = DeleteDirectory(DirName);
                        ApplicationInstaller _objControlRoom = new ApplicationInstaller();
                        for (int index = 0; index < files.Length; index++)
                        {
                            // A task record is removed only when the file has a product extension
                            // and no longer exists, so files that survived a partial delete keep
                            // their records.
                            if (EnvironmentVariables.ValidProductExtensions.Contains(Path.GetExtension(files[index]).ToLower()) && !File.Exists(files[index]))
                            {
                                _objControlRoom.DeleteTask(files[index]);
                            }
                        }
                        // Task records are cleaned up even when the delete failed part way; only
                        // the system log entry and the license refresh depend on full success.
                        if (!deleted)
                            return;
                        WriteSystemLog(DirName, Convert.ToInt32(SysLogSubCat.Delete), string.Empty);

                        if (Routines.GetProductType() == Routines.ProductTypes.Control)
                            GetLicense(Routines.GetCertificateType());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, Global.GetLocaleString(1075), string.Empty, ex);
            }
        }

        /// <summary>
        /// Deletes the files in target_dir, recurses into each child folder, then removes
        /// target_dir itself with a recursive Directory.Delete. Returns false at the first file
        /// that cannot be deleted or when the final delete throws, and true only after target_dir
        /// itself was deleted.
        /// </summary>
        public Boolean DeleteDirectory(string target_dir)
        {
            bool result = false;

            try
            {
                result = false;
                //Delete all files in the directory
                string[] files = Directory.GetFiles(target_dir);
                //Delete all child Directories
                string[] dirs = Directory.GetDirectories(target_dir);

                foreach (string file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                        return false;
                    }
                }


                foreach (string dir in dirs)
                {
                    DeleteDirectory(dir);
                }

                // A short pause before removing the folder itself, after its files and subfolders
                // were handled.
                Thread.Sleep(50);

                //Delete the directory
                try
                {
                    Directory.Delete(target_dir, true);
                }
                catch
                {
                    return false;
                }
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Builds one system log entry in the Directory category for a folder create, rename or
        /// delete. The description is the localized action text, plus strFolderMessage for renames,
        /// then the CommaC separator and the folder path. A sub-category other than these three
        /// leaves the description text empty and SysLogSubC unset.
        /// </summary>
        void WriteSystemLog(string strFolderPath, int sytemSubCat, string strFolderMessage)
        {
            LogXml objLogXml1 = new LogXml();
            string sSysLogDesc = string.Empty;
            // The timestamp is set when the entry is built, before its fields are filled and
            // before WriteToSystemLog runs.
            objLogXml1.SetDateTime();

            if (sytemSubCat == Convert.ToInt32(SysLogSubCat.Create))
            {
                sSysLogDesc = Global.GetLocaleString(296);
                objLogXml1.SysLogSubC = Convert.ToInt32(SysLogSubCat.Create);
            }
            else if (sytemSubCat == Convert.ToInt32(SysLogSubCat.Rename))
            {
                sSysLogDesc = Global.GetLocaleString(315) + strFolderMessage;
                objLogXml1.SysLogSubC = Convert.ToInt32(SysLogSubCat.Rename);
            }
            else if (sytemSubCat == Convert.ToInt32(SysLogSubCat.Delete))
            {
                sSysLogDesc = Global.GetLocaleString(205);
                objLogXml1.SysLogSubC = Convert.ToInt32(SysLogSubCat.Delete);
            }


            objLogXml1.SysLogMainC = Convert.ToInt32(SysLogMainCat.Directory);

            objLogXml1.Description = sSysLogDesc + objLogXml1.CommaC + strFolderPath;
            objLogXml1.WriteToSystemLog();
        }

        /// <summary>
        /// Opens the task selected in the list; with no selection, or a selected index beyond the
        /// end of TaskFiles, OpenTaskFile receives an empty string.
        /// </summary>
        void OnTaskSelectionChanged(object sender, EventArgs e)
        {
            string sPath = "";
            if (taskListView.Items.Count > 0 && taskListView.SelectedIndices.Count > 0 && TaskFiles.Count > taskListView.SelectedIndices[0])
            {
                sPath = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();
               

            }

            OpenTaskFile(sPath);
        }

        /// <summary>
        /// Shows the task context menu only when a list item is selected. Create permission is read
        /// from the server only when ClientInfo is set; the Control product type always gets full
        /// menu rights, and other types lose them when create is not permitted. Without ClientInfo
        /// the rights left from an earlier call stay as they are.
        /// </summary>
        private void OnTaskContextMenuOpening(object sender, EventArgs e)
        {
            if (taskListView.Items.Count > 0 && taskListView.SelectedIndices.Count > 0)
            {
                if (Global.ClientInfo != null)
                {
                    createPermitted = Global.svrCommunication.GetCreatePermission();
                    if (!createPermitted && Routines.GetProductType() != Routines.ProductTypes.Control)
                    {
                        SetMenuRights(false);
                    }
                    else
                    {
                        SetMenuRights(true);
                    }
                }

                // The menu is placed at a fixed offset right of the button panel and below the
                // header, so it opens near the toolbar rather than at the mouse.
                taskContextMenu.Show(this, new Point(buttonLayoutPanel.Controls.Container.Right + 70, 40 + buttonLayoutPanel.Controls.Container.Location.Y + headerPanel.Height));
            }
        }

        /// <summary>
        /// Opens the first selected task file with a handler chosen by its extension.
        /// FileInfo.Extension includes the leading dot and is compared case-sensitively, so an
        /// extension in a different case falls through to the shell in the final else. With no
        /// selection the editor opens with an empty path.
        /// </summary>
        private void OnOpenTaskClick2(object sender, EventArgs e)
        {
            try
            {
                if (taskListView.SelectedIndices.Count > 0)
                {
                    string filePath = TaskFiles[taskListView.SelectedIndices[0]].GetLabel();
                    // An empty label means the entry has no file path, and a message is shown
                    // instead of trying to open it.
                    if (filePath.Length > 0)
                    {
                        FileInfo fileInfo = new FileInfo(filePath);
                        if (fileInfo.Extension == EnvironmentVariables.EXT_TASKFILE)
                        {
                            Global.OpenEditor(filePath);
                        }
                        else if (fileInfo.Extension == Resources2.StringTable.GetString(176344))
                        {
                            MessageBox.Show(string.Concat(Resources2.StringTable.GetString(176420), filePath, Resources2.StringTable.GetString(176498)), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else if (fileInfo.Extension == Resources2.StringTable.GetString(176356))
                        {
                            WorkflowWindows.WorkflowLauncher.ShowWorkflow(filePath);
                        }
                        else if (fileInfo.Extension == Resources2.StringTable.GetString(176370))
                        {
                            DesignerWindowRegistry.ShowDesigner(filePath);
                        }
                        else if (fileInfo.Extension == Resources2.StringTable.GetString(176384))
                        {
                            ReportRunner.ShowReport(filePath, false, false);
                        }
                        else if (fileInfo.Extension == Resources2.StringTable.GetString(176398) || fileInfo.Extension == Resources2.StringTable.GetString(176408))
                        {
                            // These two extensions are passed as an argument to a separate program
                            // instead of being opened by the shell.
                            System.Diagnostics.Process.Start(Resources2.StringTable.GetString(176526), filePath);
                        }
                        else
                        {
                            // Any other extension is opened by Process.Start with the file path,
                            // which uses the program registered for that file type.
                            System.Diagnostics.Process.Start(filePath);

                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources2.StringTable.GetString(176270), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    Global.OpenEditor("");
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(Global.GetLocaleString(1070), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, Global.GetLocaleString(1076), string.Empty, exp);
            }
        }

        /// <summary>
        /// Both wrappers forward to the shared open handlers with null sender and event arguments,
        /// so those handlers must not rely on either.
        /// </summary>
        private void OnOpenSelectedFileClick(object sender, EventArgs e)
        {
            OpenSelectedFile(null, null);
        }

        private void OnRunTaskClick(object sender, EventArgs e)
        {
            OnOpenFileClick(null, null);
        }

        private void ShowProductMessage(string Message, MessageBoxIcon messageBoxIcon)
        {
            MessageBox.Show(Message, Routines.GetProductTitle(), MessageBoxButtons.OK,
                                messageBoxIcon);
        }

        /// <summary>
        /// Installs a license after the UAC check passes. An empty or null result means success:
        /// the user is told, the client installer is started and the application exits. Any other
        /// result is shown as an error unless, lowercased, it equals one localized string, which is
        /// then passed over silently. Exceptions are logged and then thrown again to the caller.
        /// </summary>
        private void OnInstallLicenseClick(object sender, EventArgs e)
        {
            try
            {
                if (!Routines.CheckUACStatus(Global.GetLocaleString(336)))
                    return;

                string result = CommonMethods.InstallLicense();

                if (string.IsNullOrEmpty(result))
                {

                    ShowProductMessage(Global.GetLocaleString(374) + Routines.GetProductTitle() + Global.GetLocaleString(2234), MessageBoxIcon.Information);
                    // Both exit flags are set before Application.Exit so the shutdown path lets
                    // the form close while the installer takes over.
                    exitAfterClose = true;
                    System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, Constants.EXE_CLIENTINSTALLER));
                    CommonMethods.allowExitApplication = true;
                    Application.Exit();
                }
                else
                {
                    if (!result.ToLower().Equals(Global.GetLocaleString(4415)))
                        ShowProductMessage(result, MessageBoxIcon.Error);
                }
            }

            catch (Exception ex)
            {
                Log.Write(Log.Modules.Editor, Log.LogTypes.Error, Global.GetLocaleString(2761), string.Empty, ex);

                throw ex;
            }
        }

        /// <summary>
        /// Builds the folder and product menu labels by placing the product title before or after
        /// localized text, so the labels follow the installed product type.
        /// </summary>
        private void UpdateMenuTexts()
        {
            string sProductTile = Automation.Common.Routines.GetProductTitle();

            newFolderMenuItem.Text = sProductTile + Global.GetLocaleString(1067);
            renameFolderMenuItem.Text = Global.GetLocaleString(4290) + sProductTile;
            deleteFolderMenuItem.Text = Global.GetLocaleString(4250) + sProductTile;
            ProductMenuItem.Text = sProductTile + Global.GetLocaleString(4227);
            deleteFolderMenuItem.Text = Global.GetLocaleString(4191) + sProductTile;

        }

        /// <summary>
        /// Builds SearchPatterns from the product's extensions. For the Control product with an
        /// evaluation or N-month evaluation certificate, two entries are removed from the joined
        /// list before it is split. Each resulting entry then gets a localized prefix, so a list of
        /// two extensions becomes two patterns.
        /// </summary>
        private void LoadProductExtensions()
        {
            string allowedExtensions = String.Join(Global.GetLocaleString(4273), Routines.GetProductExensions());

            if (Routines.GetProductType() == Routines.ProductTypes.Control)
            {
                if (Routines.GetCertificateType() == Routines.CertificateTypes.NMonthEvaluation ||
                    Routines.GetCertificateType() == Routines.CertificateTypes.Evaluation)
                {
                    if (allowedExtensions.Contains(Global.GetLocaleString(4283)))
                        allowedExtensions = allowedExtensions.Replace(Global.GetLocaleString(4281), "");
                    if (allowedExtensions.Contains(Global.GetLocaleString(4284)))
                        allowedExtensions = allowedExtensions.Replace(Global.GetLocaleString(4282), "");
                }
            }
            // Splitting on a comma gives one pattern per extension only when the separator joined
            // in above contains a comma; a removed entry can leave an empty item that still gets
            // the prefix.
            SearchPatterns = allowedExtensions.Split(',');

            for (int i = 0; i < SearchPatterns.Length; i++)
            {
                SearchPatterns.SetValue(Global.GetLocaleString(4274) + SearchPatterns[i], i);
            }
        }

        /// <summary>
        /// Loads toolbar images by resource key; the run, edit, create-exe and delete buttons also
        /// get a disabled image, while the other buttons only get an enabled one.
        /// </summary>
        private void LoadButtonImages()
        {
            backImageButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177380));
            copyButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177408));
            backButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177448));
            forwardButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177476));
            RefreshButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177506));

            PlayButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177552));
            PlayButton.DisabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177594));
            EditButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177644));
            EditButton.DisabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177686));
            CreateExeButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177736));
            CreateExeButton.DisabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177786));
            DeleteButton.DisabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177844));
            DeleteButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177876));

            maximizeButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177906));
            aboutButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177950));
            helpButton.EnabledImage = Automation.Common.Routines.GetImage(Resources2.StringTable.GetString(177994));
        }
    }
}
