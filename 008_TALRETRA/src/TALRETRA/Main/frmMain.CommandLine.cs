/*
 * Handles the main window's command line and several task-list actions. A start, or a later start
 * forwarded through OnNewInstanceMessage, sends a file path in the second argument.
 * HandleCommandLineArgs routes it by extension to a report, workflow, designer or task launch,
 * blocking some types for community products without a valid certificate. A secured mode reads
 * autologin state that ProcessAutologinArg writes into shared CommonMethods fields. The rest of
 * the file builds task-list columns from settings entries, using the searchText and
 * CurrentColumnDefinition fields shared with MatchColumnEntry. It also runs the new-task dialog
 * and tool choices, deletes a task file with its companion file and a system log entry, and
 * creates a Startup-folder shortcut.
 */
using TALRETRA.CustomControls;
using ApplicationSetup;
using Automation;
using Automation.Common;
using Automation.Common.Configuration;
using Automation.Common.SystemLog;
using Automation.Resources;
using Automation.Util.Configuration;
using OrchestraDesignerWindows;
using ReportLauncher;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WorkstationPower;

namespace TALRETRA.Main
{
	public partial class frmMain : AAForm, IMessageFilter
	{
		/// <summary>
		/// Index 0 is only logged and index 1 is the file to open; with fewer than two entries
		/// nothing is dispatched, but the loading form is still closed.
		/// </summary>
		private void HandleCommandLineArgs(string[] commandLineArgs)
		{
			if (commandLineArgs != null && commandLineArgs.Length >= 2)
			{
				string weblink = "Use system configuration in order to access EULA URL" + WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Client, WebLinksConfiguration.LinkName.BuyLicense);
				// Read once and reused by each gate below, which blocks opening when the product
				// is community and the certificate is neutral or expired.
				Routines.CertificateTypes certificateType = Routines.GetCertificateType();
				// The extension is lowercased before matching, so the case labels match only in
				// lowercase form.
				switch (Path.GetExtension(commandLineArgs[1]).ToLower())
				{
				case ".aab":
					// The third argument picks the mode; when it is absent the value is null, no
					// case matches, and the file is not opened.
					switch (commandLineArgs.Length > 2 ? commandLineArgs[2] : null)
					{
					case "NORMAL":
						if (Routines.GetProductType() == Routines.ProductTypes.Community && (certificateType == Routines.CertificateTypes.Neutral || certificateType == Routines.CertificateTypes.Expired))
						{
							MessageBox.Show(string.Format(weblink, "open bot"), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							ExitApplication();
						}
						else
						{
							ReportRunner.ShowReport(commandLineArgs[1], false, true);
						}
						break;
					// Same gate and launch as NORMAL, but LOCKED also clears IsStartupPending
					// while NORMAL leaves it set.
					case "LOCKED":
						if (Routines.GetProductType() == Routines.ProductTypes.Community && (certificateType == Routines.CertificateTypes.Neutral || certificateType == Routines.CertificateTypes.Expired))
						{
							MessageBox.Show(string.Format(weblink, "open bot"), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							ExitApplication();
						}
						else
						{
							ReportRunner.ShowReport(commandLineArgs[1], false, true);
						}
						IsStartupPending = false;
						break;
					case "SECURED":
					case "LOCKED&READONLY":
					{
						// The remote session check runs only when the autologin option is not
						// "true" (absent counts as "false") and CheckLicenseStatus passes.
						if (ProductConfiguration.GetValue(ProductComponents.EditorX, "AutoLogin", AAOptionEnums.Autologin.ToString(), "false") != "true" && CheckLicenseStatus())
						{
							Log.Write(Log.Modules.PackageOptions, Log.LogTypes.INFO, "Checking for Remote Desktop Session", "Number of arguments of code" + commandLineArgs.Length + " " + commandLineArgs[0]);
							// When that process is running, the path is handed to the session
							// controller for a scheduled autologin, except paths under a Resources
							// folder, and the application exits.
							if (CommonMethods.GetProcesses("Owin.exe"))
							{
								if (commandLineArgs.Length != 0 && !commandLineArgs[1].Contains("\\Resources\\"))
								{
									SessionController.ScheduleAutologin(commandLineArgs[1], CommonMethods.LogOfforLocked);
								}
								Log.Write(Log.Modules.PackageOptions, Log.LogTypes.INFO, "Before going to application log for remote desktop check", "With CommandLine");
								ExitApplication();
							}
						}
						// Must run before the branch below, because it sets the static
						// isFromAutologin flag and LogOfforLocked value that the branch reads.
						ProcessAutologinArg(commandLineArgs[1]);
						if (!CommonMethods.isFromAutologin)
						{
							Log.Write(Log.Modules.Main, Log.LogTypes.INFO, "Open in Secured Mode - LOCK = TRUE", "With CommandLine");
							ReportRunner.LaunchReport(commandLineArgs[1], true, false);
						}
						else
						{
							// Keeps only the text after the FILENAME marker, e.g.
							// "...FILENAMEC:\bots\a.aab" gives "C:\bots\a.aab"; if the marker is
							// missing, IndexOf returns -1 and the text from index 7 on is used.
							string text = commandLineArgs[1].Substring(commandLineArgs[1].IndexOf("FILENAME") + "FILENAME".Length);
							Log.Write(Log.Modules.Main, Log.LogTypes.INFO, "After commandlineArgs(1) getting filename without ReadonlyMode", "With CommandLine" + text);
							ReportRunner.LaunchReport(text, true, false);
							Log.Write(Log.Modules.Main, Log.LogTypes.INFO, "After global openeditor command to object recorder - LOCK = FALSE", "With CommandLine");
							// The session action runs only after the launch, and the flag is then
							// reset so a later command line is not treated as an autologin.
							SessionController.ExecuteSessionAction(CommonMethods.LogOfforLocked);
							CommonMethods.isFromAutologin = false;
						}
						IsStartupPending = false;
						break;
					}
					}
					break;
				case ".atd":
					if (Routines.GetProductType() == Routines.ProductTypes.Community && (certificateType == Routines.CertificateTypes.Neutral || certificateType == Routines.CertificateTypes.Expired))
					{
						MessageBox.Show(string.Format(weblink, "open bot"), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						ExitApplication();
					}
					else
					{
						WorkflowWindows.WorkflowLauncher.ShowWorkflow(commandLineArgs[1]);
					}
					IsStartupPending = false;
					break;
				// Designer files open without the license gate.
				case ".aao":
					DesignerWindowRegistry.ShowDesigner(commandLineArgs[1]);
					IsStartupPending = false;
					break;
				case EnvironmentVariables.EXT_TASKFILE:
					RunStartupAction(commandLineArgs[1], false, false, false);
					IsStartupPending = false;
					break;
				}
			}
			// Runs on every call, with or without arguments, so a loading form never outlives
			// startup handling.
			if (CommonMethods.loadingForm != null)
			{
				((Form)CommonMethods.loadingForm).Close();
			}
		}

		/// <summary>A second start's command line: the window comes forward and handles it as its own.</summary>
		internal void OnNewInstanceMessage(object sender, string[] message)
		{
			// Restoring first makes the window visible before the forwarded arguments open
			// anything.
			OnRestoreFromTray(sender, EventArgs.Empty);
			HandleCommandLineArgs(message);
		}

		/// <summary>
		/// Acts only on arguments containing RESTART_MACHINE, which also guarantees enough
		/// characters for Substring(2, 1). The character at index 2 selects the mode: "1" gives
		/// LogOfforLocked 1, and any other character gives 2.
		/// </summary>
		private void ProcessAutologinArg(string e)
		{
			if (e.Contains("RESTART_MACHINE"))
			{
				CommonMethods.isFromAutologin = true;
				Log.Write(Log.Modules.Main, Log.LogTypes.INFO, "###autologin${0} {1}", "## isFromAutologin = " + CommonMethods.isFromAutologin + " " + e.Substring(2, 1));
				if (e.Substring(2, 1) == "1")
				{
					CommonMethods.LogOfforLocked = 1;
				}
				else
				{
					CommonMethods.LogOfforLocked = 2;
				}
				Log.Write(Log.Modules.Main, Log.LogTypes.INFO, "Logoff Aganist process status in Main", "Before getting arg1: AutologinStatus" + CommonMethods.LogOfforLocked);
			}
		}

		/// <summary>
		/// Rebuilds the task list columns. If the stored column list is empty, the settings file is
		/// created and its default list used. Each entry is read as "name|width@...$position"; for
		/// example "Status|0@$2" is placed second, named Status, with width 0 replaced by 150.
		/// </summary>
		private void LoadTaskListColumns()
		{
			taskListView.Clear();
			DisplayColumns displayColumns = new DisplayColumns();
			ColumnNames = displayColumns.GetColurmList();
			if (ColumnNames.Count == 0)
			{
				displayColumns.CheckAndCreateSettingsXMLFile(SettingsFilePath);
				ColumnNames = displayColumns.columnlist;
			}
			ColumnKeys = new string[ColumnNames.Count];
			if (ColumnNames.Count > 0)
			{
				for (int i = 0; i < ColumnNames.Count; i++)
				{
					// searchText is what MatchColumnEntry compares against. Because Exists stops
					// at the first true result, CurrentColumnDefinition still holds the matching
					// entry afterwards.
					searchText = (i + 1).ToString();
					if (ColumnNames.Exists(new Predicate<string>(MatchColumnEntry)))
					{
						string[] array = CurrentColumnDefinition.Trim().Split('|');
						string[] array2 = array[1].Trim().Split('@');
						if (CurrentColumnDefinition.Contains("$"))
						{
							// The column is added at width zero, and its width is set next by key.
							taskListView.Columns.Add(array[0], array[0], 0, HorizontalAlignment.Left, array[0]);
							if (Convert.ToInt32(array2[0]) == 0)
							{
								taskListView.Columns[array[0]].Width = 150;
							}
							else
							{
								taskListView.Columns[array[0]].Width = Convert.ToInt32(array2[0]);
							}
						}
						// Positions without a matching entry leave their ColumnKeys slot null.
						ColumnKeys[i] = array[0];
					}
				}
			}
			// Mono fills the last column by enumerating the items at every layout, which a virtual list refuses: there
			// the column keeps its width.
			if (taskListView.Columns.Count > 0 && Type.GetType("Mono.Runtime") == null)
			{
				// Width -2 autosizes the column, and for the last column the list view stretches
				// it over the remaining width.
				taskListView.Columns[taskListView.Columns.Count - 1].Width = -2;
			}
		}

		/// <summary>
		/// Compares everything after the first '$' with searchText; any miss clears
		/// CurrentColumnDefinition, so a stale definition is never left behind.
		/// </summary>
		private bool MatchColumnEntry(string e)
		{
			if (e.Contains('$'))
			{
				if (e.Length > 0 && e.Substring(e.IndexOf("$") + 1) == searchText)
				{
					CurrentColumnDefinition = e;
					return true;
				}
				CurrentColumnDefinition = "";
				return false;
			}
			CurrentColumnDefinition = "";
			return false;
		}

		private void UpdateMenuTexts2()
		{
			ProductMenuItem.Text = UiStrings.ProductTitle + " Editor";
			deleteFolderMenuItem.Text = "Run " + UiStrings.ProductTitle;
		}

		private void CreateSettingsFileIfMissing()
		{
			new DisplayColumns().CheckAndCreateSettingsXMLFile(SettingsFilePath);
		}

		/// <summary>
		/// The form reference has to be set before the recorder starts so the recorder can reach
		/// the main window.
		/// </summary>
		private void StartWebRecorderSession()
		{
			TALRETRA.Main.WebRecorder.WebRecorder.ObjMainForm = this;
			TALRETRA.Main.WebRecorder.WebRecorder.StartWebRecorder();
		}

		/// <summary>
		/// On failure the error is logged and the main form is made visible again.
		/// </summary>
		private void OpenObjectRecorder()
		{
			try
			{
				frmObjectRecorder frmObjectRecorder = new frmObjectRecorder(this);
				((Form)frmObjectRecorder).ShowDialog();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Main, Log.LogTypes.Exception, "Error in loading Object Recorder. ", string.Empty, ex);
				((Control)this).Visible = true;
			}
		}

		/// <summary>
		/// Server communication and deployment only refresh the permitted buttons; adaptor sync
		/// refreshes them and then opens its manager; other tools do nothing here.
		/// </summary>
		private void OnToolSelected(ToolsControl.Tools e)
		{
			switch (e)
			{
			case ToolsControl.Tools.ServerCommunication:
			case ToolsControl.Tools.DeploymentManager:
				ShowPermittedButtons();
				break;
			case ToolsControl.Tools.TriggerManager:
				ShowTriggerManager();
				break;
			case ToolsControl.Tools.ScheduleManager:
				ShowScheduleManager();
				break;
			case ToolsControl.Tools.CumulusIntegration:
				ShowCumulusIntegration();
				break;
			case ToolsControl.Tools.SynchronizeAdaptors:
				ShowPermittedButtons();
				ShowAppDnaManager();
				break;
			}
		}

		private void ClearScheduleManager()
		{
			scheduleManagerForm = null;
		}

		private void OnNewTaskClick(object e, EventArgs i)
		{
			ShowNewTaskDialog();
		}

		/// <summary>
		/// The dialog reports the chosen button through ButtonText; any other text, such as after
		/// closing the dialog, starts nothing.
		/// </summary>
		private void ShowNewTaskDialog()
		{
			frmCreateNewTask frmCreateNewTask = new frmCreateNewTask();
			((Form)frmCreateNewTask).ShowDialog();
			switch (frmCreateNewTask.ButtonText)
			{
			case "Editor":
				Global.OpenEditor("");
				break;
			case "Smart Recorder":
				StartRecording();
				break;
			case "Recorder":
				OpenObjectRecorder();
				break;
			case "WebRecorder":
				StartWebRecorderSession();
				break;
			}
		}

		private void OnNewTaskMenuClick(object e, EventArgs i)
		{
			ShowNewTaskDialog();
		}

		/// <summary>
		/// Deletes the given task file after confirmation. An empty path shows a message and a
		/// missing file returns silently. The confirmation text depends on the exact-case
		/// extension, and No is the default button.
		/// </summary>
		private void OpenTaskFile(string e)
		{
			if (e.Equals(string.Empty))
			{
				MessageBox.Show("Please enter a valid path.", UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				if (!File.Exists(e))
				{
					return;
				}
				DialogResult dialogResult = DialogResult.No;
				if (Path.GetExtension(e).Equals(EnvironmentVariables.EXT_TASKFILE))
				{
					dialogResult = MessageBox.Show(string.Format("Are you sure you want to delete {0}?\nThis will only remove the bot from the task list. It will remain as a .atmx file on the hard disk.", Path.GetFileName(e)), "Delete Bot Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				}
				else if (Path.GetExtension(e).Equals(".aakx"))
				{
					dialogResult = MessageBox.Show(string.Format("Are you sure you want to delete {0}?\nThis will only remove the workflow from the task list. It will remain as a .aakx file on the hard disk.", Path.GetFileName(e)), "Delete Learning Instance Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				}
				else if (Path.GetExtension(e).Equals(".rpt"))
				{
					dialogResult = MessageBox.Show(string.Format("Are you sure you want to delete {0}?\nThis will only remove the report from the task list. It will remain as a .rpt file on the hard disk.", Path.GetFileName(e)), "Delete Report Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				}
				else if (Path.GetExtension(e).Equals(".atdz"))
				{
					dialogResult = MessageBox.Show(string.Format("Are you sure you want to delete {0}?\nThis will only remove the package from the task list. It will remain as a .atdz file on the hard disk.", Path.GetFileName(e)), "Delete Package Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				}
				else if (Path.GetExtension(e).Equals(".aabapi") || Path.GetExtension(e).Equals(".aasap"))
				{
					dialogResult = MessageBox.Show(string.Format("Are you sure you want to delete {0}?\nThis will only remove the SAP configurations from the task list. It will remain as a .aasap file on the hard disk.", Path.GetFileName(e)), "Delete SAP Configurations Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				}
				else if (Path.GetExtension(e).Equals(".aasaf"))
				{
					dialogResult = MessageBox.Show(string.Format("Are you sure you want to delete {0}?\nThis will only remove the Salesforce configurations from the task list. It will remain as a .aasaf file on the hard disk.", Path.GetFileName(e)), "Delete Salesforce Configurations Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				}
				else
				{
					dialogResult = MessageBox.Show("Are you sure you want to delete " + Path.GetFileName(e), "Task Copy", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				}
				if (dialogResult != DialogResult.Yes)
				{
					return;
				}
				// DeleteTask is called here and again after the files are removed.
				ApplicationInstaller installer = new ApplicationInstaller();
				installer.DeleteTask(e);
				// The companion path comes from the lowercased extension: a task file gets its
				// resource sibling, .aakx gets .aal, and .atdz gets "_Details.json" (e.g.
				// C:\b\x.atdz gives C:\b\x_Details.json). Other extensions have no companion, so
				// only the file itself is deleted.
				string text = "";
				string strB = Path.GetExtension(e).ToLower();
				if (!(strB == EnvironmentVariables.EXT_TASKFILE))
				{
					if (!(strB == ".aakx"))
					{
						if (strB == ".atdz")
						{
							text = Path.Combine(Path.GetDirectoryName(e), Path.GetFileNameWithoutExtension(e) + "_Details.json");
						}
					}
					else
					{
						text = Path.Combine(Path.GetDirectoryName(e), Path.GetFileNameWithoutExtension(e) + ".aal");
					}
				}
				else
				{
					text = Path.Combine(Path.GetDirectoryName(e), Path.GetFileNameWithoutExtension(e) + EnvironmentVariables.EXT_TASK_RES_FILE);
				}
				// The companion is removed first and only if present. Any failure stops the
				// remaining steps, including both log writes, and is shown to the user.
				try
				{
					if (File.Exists(text))
					{
						File.Delete(text);
					}
					File.Delete(e);
					installer.DeleteTask(e);
					WriteTaskDeleteLog(e, string.Empty, string.Empty);
					WriteRoiLog(e);
				}
				catch (Exception ex)
				{
					Log.Write(Log.Modules.Main, Log.LogTypes.Exception, "Error While Deleting Task", string.Empty, ex);
					MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Builds the system log description from the type derived from the file's extension, the
		/// delete marker, a comma and the name set by SetFileNameAndPath. Errors are only logged,
		/// so a failed log never surfaces as a failed delete.
		/// </summary>
		private void WriteTaskDeleteLog(string e, string i, string k)
		{
			try
			{
				LogXml logXml = new LogXml();
				string text = string.Empty;
				logXml.SetDateTime();
				logXml.SysLogSubC = Convert.ToInt32(SysLogSubCat.TaskDelete);
				string text2 = logXml.SetFileNameAndPath(e, i);
				string text3 = logXml.SetSysLogMainType(Path.GetExtension(logXml.FileRelPath).Trim().ToLower());
				text = text3 + logXml.DeleteC + logXml.CommaC + text2;
				logXml.Description = text;
				logXml.WriteToSystemLog();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Main, Log.LogTypes.Exception, "Error While processing Deletion SystemLog!", string.Empty, ex);
			}
		}

		/// <summary>
		/// Uses only the first selected task and does nothing if its label is empty; the shortcut
		/// goes to the user's Startup folder, named after the task file name plus ".lnk".
		/// </summary>
		private void OnCreateStartupShortcutClick(object e, EventArgs i)
		{
			if (((ListView)taskListView).SelectedIndices.Count > 0)
			{
				if (TaskFiles[((ListView)taskListView).SelectedIndices[0]].GetLabel().Length > 0)
				{
					AACommandExClass aACommandExClass = new AACommandExClass();
					string path = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\" + Path.GetFileName(TaskFiles[((ListView)taskListView).SelectedIndices[0]].FileName) + ".lnk";
					aACommandExClass.CreateShortcut(TaskFiles[((ListView)taskListView).SelectedIndices[0]].GetLabel(), path);
				}
			}
			else
			{
				// With no selection the message includes the current folder and the selected tree
				// node's path.
				MessageBox.Show("No File is selected. Hence cannot create shortcut to " + CurrentFolder + "TaskDir" + selectedNode.FullPath, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
