/*
 * Handles the main form's File and Help menu commands, the task list's double-click, the
 * context-menu upload to the server, a column-width tweak and search-prefix matching. The two
 * file-open handlers share one openFileDialog and the isBusy guard. Each rebuilds the dialog's
 * filter, brackets the dialog with SuppressTrayMenu and RestoreTrayMenu, and routes the chosen
 * file by its extension to a player, editor, designer, report runner or the shell. The Help link
 * handlers pick a configured URL by the current product type and open it with Process.Start.
 */
using WorkflowWindows;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.EventWatcher;
using Automation.Resources;
using Automation.Util;
using Automation.Util.Configuration;
using Automation.SSO;
using Macros;
using OrchestraDesignerWindows;
using ReportLauncher;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Data;
using System.Reflection;
using System.ServiceModel;
using System.Web.Services;

using WProcess = System.Diagnostics.Process;
using DevExpress.XtraEditors;



namespace TALRETRA.Main
{
   public partial class frmMain : AAForm, IMessageFilter
    {

        /// <summary> Invoked when the File/Play menu is clicked. Opens an explorer dialog, that let's user select the file to play.
        /// </summary>
        private void OnOpenTaskClick( object sender, EventArgs e )
        {
            // Any exception from the dialog or the launched action is logged below and not
            // rethrown, so the menu click never surfaces an error to the user.
            try
            {
                // While the form is busy the click is ignored, and the tray menu is left as it is.
                if ( this.isBusy )
                    return;

                // The tray menu stays suppressed while the modal dialog is open and is restored
                // after the chosen file is dispatched.
                SuppressTrayMenu();
               
                // The filter is rebuilt on every click because OnOpenFileClick writes a different
                // filter into the same shared dialog. Each entry is a "description|patterns" pair,
                // and the first pair becomes the dialog's default.
                this.openFileDialog.Filter = "All supported (*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE + ", *.atmx, *.zip, *.app, *.aab)|*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE + ";*.atmx;*.zip;*.app;*.aab";
                this.openFileDialog.Filter += "|CheetahTask Files (*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE + ")|*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE;
                this.openFileDialog.Filter += "|ElveRo Task Files (*.atmx)|*.atmx";
                this.openFileDialog.Filter += "|Zip Files (*.zip)|*.zip";
                this.openFileDialog.Filter += "|Bundle Files (*.app)|*.app";

                // The extra filter entry is offered only when Routines.MTPCount is above one.
                if (Routines.MTPCount > 1)
                {
                    this.openFileDialog.Filter += "|FileLockers (*.aab)|*.aab";
                }

                // This is reset to false each time because OnOpenFileClick leaves the shared
                // dialog with Multiselect set to true.
                this.openFileDialog.Multiselect = false;
                if ( openFileDialog.ShowDialog() == DialogResult.OK )
                {
                    string file = openFileDialog.FileName;
                    FileInfo fi = new FileInfo(file);
                    // string.Equals is ordinal and case-sensitive, so an extension that differs
                    // from a constant only in letter case matches no branch and goes to the final
                    // Process.Start.
                    if ( fi.Extension.Equals( Automation.Common.EnvironmentVariables.EXT_TASKFILE ) )
                    {
                        CommonMethods.PlayTask(file);
                    }
                    else if ( fi.Extension.Equals( Automation.Common.EnvironmentVariables.EXT_TASKFILE_UI ) )
                    {
                        // The shell opens this file with whatever program is associated with its
                        // extension, instead of the player.
                        WProcess.Start(file);
                    }
                    else if ( fi.Extension.Equals( Automation.Common.EnvironmentVariables.EXT_TASKFILE_ATMX ) )
                    {
                        CommonMethods.PlayTask(file);
                    }
                    else if (fi.Extension.Equals(Automation.Common.EnvironmentVariables.EXT_BUNDLE_AAB))
                    {
                        CommonMethods.PlayTask(file);
                    }
                    else if ( fi.Extension.Equals( Automation.Common.EnvironmentVariables.EXT_TASKFILE_ZIP ) )
                    {
                        // Zip files go to the report runner instead of the task player.
                        ReportRunner.ShowReport(file, false, true);
                    }
                    else
                    {
                        // Any unmatched extension is handed to the shell's default association.
                        WProcess.Start(file);
                    }

                }
                // This is reached both after a dispatch and when the dialog is cancelled.
                RestoreTrayMenu();

            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.MainForm, Log.LogTypes.Error, "Failed to start the player (GClass59.FilePlayMenu_Click).", "", ex);
            }
        }

        /// <summary> Invoked when the File/Edit menu is clicked. Opens an explorer dialog, that let's user select the file to edit. 
        /// </summary>
        private void OnOpenFileClick( object sender, EventArgs e )
        {
            // Errors are only logged. The log message is the same as in the play handler apart
            // from the handler name in it.
            try
            {
                if (this.isBusy)
                    return;

                SuppressTrayMenu();
                // This dialog offers the bot agent type but not the UI task type. The UI branch
                // below still guards against a UI file if one is chosen.
                this.openFileDialog.Filter = "All supported (*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE + ", *.atmx, *.zip, *"+ Automation.Common.EnvironmentVariables.EXT_BOT+")|*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE + ";*.atmx;*.zip;*" + Automation.Common.EnvironmentVariables.EXT_BOT;
                this.openFileDialog.Filter += "|CheetahTask Files (*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE + ")|*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE;
                this.openFileDialog.Filter += "|ElveRo Task Files (*.atmx)|*.atmx";
                this.openFileDialog.Filter += "|Zip Files (*.zip)|*.zip";
                this.openFileDialog.Filter += "|Bot Agent (*" + Automation.Common.EnvironmentVariables.EXT_BOT + ")|*" + Automation.Common.EnvironmentVariables.EXT_BOT;

                if (Routines.MTPCount > 1)
                {
                    this.openFileDialog.Filter += "|FileLockers (*.aab)|*.aab";
                }

                // Multiselect is turned off for the dialog and turned back on once a file has been
                // chosen.
                this.openFileDialog.Multiselect = false;


                if ( openFileDialog.ShowDialog() == DialogResult.OK )
                {
                    var fileName = openFileDialog.FileName;
                    // The shared dialog is left in multi-select mode for later users. Both open
                    // handlers set it back to false before showing it.
                    this.openFileDialog.Multiselect = true;
                    // If the chosen path no longer exists, nothing is opened and the handler falls
                    // through to RestoreTrayMenu.
                    if (File.Exists(fileName))
                    {
                        var selectedTaskFile = new FileInfo(fileName);
                        // Some branches use Contains, which matches when the constant appears
                        // anywhere in the extension, and others use Equals. Branch order therefore
                        // decides which action wins when one extension constant is contained in
                        // another.
                        if (selectedTaskFile.Extension.Contains(Automation.Common.EnvironmentVariables.EXT_TASKFILE))
                        {
                            Global.OpenEditor(selectedTaskFile.FullName);
                        }
                        else if(selectedTaskFile.Extension.Contains(Automation.Common.EnvironmentVariables.EXT_TASKFILE_UI))
                        {
                            MessageBox.Show("File [" + fileName + "] is UI file and cannot be edited", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Every early return restores the tray menu first, so it is not left
                            // suppressed.
                            RestoreTrayMenu();
                            return;
                        }
                        else if(selectedTaskFile.Extension.Equals(Automation.Common.EnvironmentVariables.EXT_TASKFILE_ATMX))
                        {
                            WorkflowLauncher.ShowWorkflow(selectedTaskFile.FullName);
                        }
                        else if (selectedTaskFile.Extension.Equals(Automation.Common.EnvironmentVariables.EXT_BOT))
                        {
                            DesignerWindowRegistry.ShowDesigner(selectedTaskFile.FullName);
                        }
                        else if (selectedTaskFile.Extension.Equals(Automation.Common.EnvironmentVariables.EXT_BUNDLE_AAB))
                        {
                            // The same report runner used by the play handler opens these bundles,
                            // with a different final flag.
                            ReportRunner.ShowReport(fileName, false, false);
                        }
                        else if (selectedTaskFile.Extension.Contains(Automation.Common.EnvironmentVariables.EXT_TASKFILE_ZIP) || selectedTaskFile.Extension.Contains(Automation.Common.EnvironmentVariables.EXT_TASKFILE_UIZIP))
                        {
                            // Zip archives are shown in Explorer instead of being opened for
                            // editing.
                            WProcess.Start("explorer.exe", fileName);
                        }
                        else
                        {
                            MessageBox.Show("Invalid file type; cannot open or edit this file.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            RestoreTrayMenu();
                            return;
                        }
                    }
                }
                RestoreTrayMenu();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.MainForm, Log.LogTypes.Error, "Failed to start the player (GClass59.FileEditMenu_Click).", "", ex);
            }
        }

        /// <summary> Invoked when the Help/Contents menu is clicked. Opens the help page.
        /// </summary>
        private void OnHelpContentsClick( object sender, EventArgs e )
        {
            // The help topic number is passed through as it stands. The Help/Topic handler below
            // makes the identical call.
            Routines.ShowHelp( 5009, false, 0, Routines.GetHelpFilePath() );
        }

        /// <summary>
        /// Runs OnRecordClick with null sender and arguments, so that handler must not depend on
        /// either. The tray menu is suppressed around the call, and nothing happens while the form
        /// is busy.
        /// </summary>
        private void OnCreateTaskClick( object sender, EventArgs e )
        {
            if ( isBusy )
            {
                return;
            }


            SuppressTrayMenu();
            OnRecordClick( null, null );
            RestoreTrayMenu();
        }

        /// <summary>
        /// Behind the same busy guard and tray bracketing, this handler only calls OnAboutClick
        /// with null arguments.
        /// </summary>
        private void OnSaveTaskClick( object sender, EventArgs e )
        {
            if ( isBusy )
            {
                return;
            }


            SuppressTrayMenu();
            OnAboutClick( null, null );
            RestoreTrayMenu();
        }

        /// <summary>
        /// Behind the same busy guard and tray bracketing, this handler only calls
        /// OnMenuItemClicked with null arguments.
        /// </summary>
        private void OnDeleteTaskClick(object sender, EventArgs e)
        {
            if ( isBusy )
            {
                return;
            }


            SuppressTrayMenu();
            OnMenuItemClicked( null, null );
            RestoreTrayMenu();
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            // All exit handling is left to ExitApplication.
            ExitApplication();
        }

        private void OnHelpTopicClick( object sender, EventArgs e )
        {
            Routines.ShowHelp( 5009, false, 0, Routines.GetHelpFilePath() );
        }

        /// <summary> This method will be invoked when user clicks on "Help / Download tutorial" menu.
        /// </summary>
        private void OnWebLinkClick( object sender, EventArgs e )
        {
            // The URL comes from WebLinksConfiguration and is opened through the shell, which
            // normally uses the default browser.
            WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkDesktopTutorial));
        }

        /// <summary> This method will be invoked when user clicks on "Tools / Recorder" menu.
        /// </summary>
        private void OnEditTaskClick( object sender, EventArgs e )
        {
            // Unlike OnCreateTaskClick, this makes no isBusy check and does not suppress the tray
            // menu around OnRecordClick.
            OnRecordClick(null, null);
        }

        /// <summary> This method will be invoked when user clicks on "Help / ElveRo.com" menu.
        /// </summary>
        private void OnSupportLinkClick( object sender, EventArgs e )
        {
            WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkDesktopMainWeb));
        }

        /// <summary> This method will be invoked when user clicks on "Help / Ask expert" menu.
        /// </summary>
        private void OnProductLinkAClick( object sender, EventArgs e )
        {
            // Every case uses ComponentName.Desktop and only the link name changes with the
            // product type. Agent and any other type fall to default and open nothing.
            switch (Routines.GetProductType())
            {
                case Routines.ProductTypes.Desktop:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkDesktopAskExpert));
                    break;
                case Routines.ProductTypes.Server:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkCROAskExpert));
                    break;
                case Routines.ProductTypes.Runtime:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkPlayerAskExpert));
                    break;
                default:
                    break;
            }
        }

        private void OnProductLinkBClick( object sender, EventArgs e )
        {
            // Here Agent has its own link. Any product type not listed opens nothing.
            switch (Routines.GetProductType())
            {
                case Routines.ProductTypes.Desktop:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkDesktopCommunity));
                    break;
                case Routines.ProductTypes.Server:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkCROCommunity));
                    break;
                case Routines.ProductTypes.Runtime:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkPlayerCommunity));
                    break;
                case Routines.ProductTypes.Agent:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkBotAgentCommunity));
                    break;
                default:
                    break;
            }
        }

        /// <summary> This method will be invoked when user clicks on "Help / Ask our experts" menu.
        /// </summary>
        private void OnAskExpertClick( object sender, EventArgs e )
        {
            // Which link this opens is decided entirely inside CommonMethods.OpenAskExpertLink.
            CommonMethods.OpenAskExpertLink();
        }

        /// <summary> This method will be invoked when user clicks on "Help / Support" menu.
        /// </summary>
        private void OnProductLinkCClick( object sender, EventArgs e )
        {
            // The same per-product switch as the community link. Desktop, Server, Runtime and
            // Agent each map to their own support link name, and other types open nothing.
            switch (Routines.GetProductType())
            {
                case Routines.ProductTypes.Desktop:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkDesktopSupport));
                    break;
                case Routines.ProductTypes.Server:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkCROSupport));
                    break;
                case Routines.ProductTypes.Runtime:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkPlayerSupport));
                    break;
                case Routines.ProductTypes.Agent:
                    WProcess.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Desktop, WebLinksConfiguration.LinkName.HyperlinkBotAgentSupport));
                    break;
                default:
                    break;
            }
        }

        private void OnTaskListDoubleClick( object sender, MouseEventArgs e )
        {
            // The setting defaults to "True", and only the exact string "False" turns it off. Any
            // other value, including "false", counts as enabled.
            if (ProductConfiguration.GetValue(ProductComponents.Designer, Constants.gRegVAR_DESIGNER_REGKEY_EVENTS, AAOptionEnums.EditOnDoubleClick.ToString(), "True") != "False")
            {
                // When the setting is enabled but createPermitted is false, the double-click does
                // nothing. It does not fall back to OpenSelectedFile.
                if (createPermitted)
                {
                    OnOpenTaskClick2(null, null);
                }
            }
            else
            {
                OpenSelectedFile(null, null);
            }
        }

        

        /// <summary> This method will invoked when user clicks on ADM upload button from context menu
        /// </summary>
        private void UploadtoADMServerToolStripItem_Click(object sender, EventArgs e)
        {
            // When Routines.IsIPEnabled is true the upload is refused with an informational
            // message, before the selection is even checked.
            if (Routines.IsIPEnabled == true)
            {
                MessageBox.Show(UiStrings.StartupMessage, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The upload needs at least one selected row in the task list. Otherwise the user gets
            // an informational message and nothing is sent.
            if ((taskListView.SelectedIndices.Count == 0))
            {
                MessageBox.Show(Automation.Common.Constants.gMessagesToUserAccessControl, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The communication type is set before login. It stays Upload even when login is
            // cancelled or the upload fails.
            Global.commType = CommunicationType.Upload;
            try
            {
                string _subServerPath = string.Empty;
                if (!Global.IsOnline)
                {
                    // When not online, the user must log in first. A failed or cancelled login
                    // ends the handler silently.
                    if (!Global.svrCommunication.ProcessUserLogin(false))
                    {
                        return;
                    }
                }
                // The target folder comes from selectedNode's Tag, converted to a relative path. A
                // null selectedNode or Tag throws here, and the catch below logs it.
                _subServerPath = selectedNode.Tag.ToString();
                _subServerPath = Routines.ConvertToRelativePath(_subServerPath);
                // Only the first selected row's text is uploaded, even when several rows are
                // selected.
                if (!Global.svrCommunication.UploadFileToServer(taskListView.Items[taskListView.SelectedIndices[0]].Text, _subServerPath, true))
                {
                    return;
                }
                // The buttons are refreshed only after a successful upload.
                ShowPermittedButtons();
            }
            catch (Exception _e)
            {
                // StackFrame(0) gives the current method, so the log entry is labelled with this
                // handler's own name.
                Log.Write(Log.Modules.MainForm, Log.LogTypes.Error, new StackFrame(0).GetMethod().Name, "", _e);
            }
        }

        /// <summary> Setting the column width for the columns in the task list view control
                /// This makes the last column width adjust to the size of the view
        /// </summary>
        private void SetListViewColumnWidth()
        {
            //Setting the required the last column width adjust to the view
            if (taskListView.Columns.Count == 13)
            {
                // Each call shortens the last column again, so repeated calls add up. For example,
                // a 200-pixel last column in a 13-column view becomes 185, then 170. Any other
                // column count leaves the widths unchanged.
                taskListView.Columns[taskListView.Columns.Count - 1].Width = taskListView.Columns[taskListView.Columns.Count - 1].Width - 15;
            }
            else if(taskListView.Columns.Count == 1)
            {
                // A single-column view loses 5 pixels on its only column. For example, 120 becomes
                // 115.
                taskListView.Columns[taskListView.Columns.Count - 1].Width = taskListView.Columns[taskListView.Columns.Count - 1].Width - 5;
            }
        }

        /// <summary> Checks whether the file name starts with the current search text, ignoring case.
        /// </summary>
        private bool MatchesSearchText(MacroProfile file)
        {
            try
            {
                // The prefix length is the trimmed search text's length. For searchText " Rep "
                // and FileName "Report.atmx", the length is 3, the prefix is "Rep", and both sides
                // lower to "rep", so the method returns true. An empty or all-space search text
                // gives an empty prefix, which matches every file.
                string prefix = file.FileName.Substring(0, searchText.Trim().Length);
                // The comparison uses culture-sensitive ToLower on both sides, and the search text
                // is trimmed before comparing.
                if (prefix.ToLower().Equals(searchText.ToLower().Trim()))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.MainForm, Log.LogTypes.Error, "Failed to match the file name against the search text.", "", ex);
                // A file name shorter than the trimmed search text makes Substring throw
                // ArgumentOutOfRangeException, and a null name or search text throws as well. Each
                // case is logged and treated as no match.
                return false;
            }
        }
    }
}
