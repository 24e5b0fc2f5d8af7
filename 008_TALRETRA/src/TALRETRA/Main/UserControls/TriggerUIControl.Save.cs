/*
 * Turns the trigger editor's form fields into a trigger object of the selected kind and hands it
 * to the triggers collection, either as a new entry or as a replacement for the one identified by
 * EditID. SaveTrigger is the entry point. In TriggerManager mode it first requires a task and
 * copies the enabled flag and task path into TriggerEnabled and TaskFile, which every per-type
 * save method reads. It then dispatches on the selected trigger type to a validator and a matching
 * save method. Each save method builds the trigger and composes the Desc text from string-table
 * pieces. It calls Add or Edit and treats an integer reply as success, while any other reply is
 * shown to the user as an error.
 */
namespace TALRETRA.Main.UserControls
{
	public partial class TriggerUIControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Returns true only when a branch's validator passes and its save method reports success;
		/// every other path returns false.
		/// </summary>
		private bool SaveTrigger()
		{
			// Stays false for trigger types the switch does not list, so those types save nothing
			// and show no message.
			bool saved = false;
			Automation.EventWatcherLibrary.Triggers.TriggerType triggerType;
			try
			{
				// Only in TriggerManager mode are TriggerEnabled and TaskFile refreshed from the
				// form; in any other parent mode they keep whatever values they already hold when
				// the save methods read them.
				if (this.parentMode == TALRETRA.Main.UserControls.TriggerUIControl.ParentMode.TriggerManager)
				{
					if (this.TaskNameBox.Text.Trim() == string.Empty)
					{
						// The message is a format string whose argument is the application path
						// wrapped in a newline and two string-table pieces. The focus then moves
						// to the task selection button.
						System.Windows.Forms.MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.SelectTaskFromAppPathMsg, System.Environment.NewLine + Resources2.StringTable.GetString(126882) + Automation.Common.Routines.GetApplicationPath() + Resources2.StringTable.GetString(126888)), Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						this.SelectTaskButton.Focus();
						return saved;
					}
					this.TriggerEnabled = this.EnabledCheckBox.Checked;
					// The task path is the product name, then a string-table separator, then the
					// task name as typed.
					this.TaskFile = Automation.Common.Routines.GetProductName(false) + Resources2.StringTable.GetString(126894) + this.TaskNameBox.Text;
				}
				// Unboxing SelectedValue throws if the combo has no selection; the catch below
				// logs that and the method returns false without telling the user.
				triggerType = (Automation.EventWatcherLibrary.Triggers.TriggerType)this.triggerTypeCombo.SelectedValue;
				switch (triggerType)
				{
				case Automation.EventWatcherLibrary.Triggers.TriggerType.Window:
					if (this.ValidateWindowTrigger())
					{
						saved = this.SaveWindowTrigger();
					}
					break;
				case Automation.EventWatcherLibrary.Triggers.TriggerType.File:
					if (this.ValidateFileTrigger())
					{
						saved = this.SaveFileTrigger();
					}
					break;
				case Automation.EventWatcherLibrary.Triggers.TriggerType.Folder:
					if (this.ValidateFolderTrigger())
					{
						saved = this.SaveFolderTrigger();
					}
					break;
				case Automation.EventWatcherLibrary.Triggers.TriggerType.Performance:
					if (this.ValidatePerformanceInput())
					{
						saved = this.SavePerformanceTrigger();
					}
					break;
				case Automation.EventWatcherLibrary.Triggers.TriggerType.Process:
					if (this.ValidateProcessInput())
					{
						saved = this.SaveProcessTrigger();
					}
					break;
				case Automation.EventWatcherLibrary.Triggers.TriggerType.Service:
					if (this.ValidateServiceInput())
					{
						saved = this.SaveServiceTrigger();
					}
					break;
				case Automation.EventWatcherLibrary.Triggers.TriggerType.Email:
					if (this.ValidateEmailInput())
					{
						saved = this.SaveEmailTrigger();
					}
					break;
				}
			}
			catch (System.Exception ex)
			{
				// Exceptions from the save methods are handled inside those methods, so this catch
				// only sees failures from the dispatch itself, such as the cast above or a
				// validator. It logs them without showing a message.
				Automation.Common.Log.Write(Automation.Common.Log.Modules.General, Automation.Common.Log.LogTypes.Exception, Resources2.StringTable.GetString(126900), string.Empty, ex);
			}
			return saved;
		}
		/// <summary>
		/// Window triggers record a window title and an Actions value. Desc is the title wrapped in
		/// two string-table pieces, plus a third piece for Launch or Close only.
		/// </summary>
		private bool SaveWindowTrigger()
		{
			int num = 0;
			string text = string.Empty;
			bool result;
			try
			{
				// A new object is built on every save, including an edit, and Edit receives it as
				// the replacement for the entry with EditID.
				Automation.EventWatcherLibrary.Triggers.WindowTrigger windowTrigger = new Automation.EventWatcherLibrary.Triggers.WindowTrigger();
				windowTrigger.Enabled = this.TriggerEnabled;
				windowTrigger.TaskPath = this.TaskFile;
				windowTrigger.WindowTitle = this.WindowTitleBox.Text;
				windowTrigger.Action = (Automation.EventWatcherLibrary.Actions)this.WindowActionBox.SelectedValue;
				this.Desc = Resources2.StringTable.GetString(126926) + windowTrigger.WindowTitle + Resources2.StringTable.GetString(126942);
				if (windowTrigger.Action == Automation.EventWatcherLibrary.Actions.Launch)
				{
					this.Desc += Resources2.StringTable.GetString(126964);
				}
				else if (windowTrigger.Action == Automation.EventWatcherLibrary.Actions.Close)
				{
					this.Desc += Resources2.StringTable.GetString(126978);
				}
				// Add and Edit both answer with a string; an integer string means success,
				// anything else is an error text to display.
				text = (this.IsAdd ? this.triggers.Add(windowTrigger) : this.triggers.Edit(this.EditID, windowTrigger));
				// For example, a reply of "17" parses, so text becomes empty and num is 17. A
				// reply that is not an integer stays in text, and TryParse leaves num at 0.
				text = (int.TryParse(text, out num) ? string.Empty : text);
				// On Add, EditID takes the parsed id, so a later save from this control goes
				// through Edit for the same entry. A failed Add sets EditID to "0", because num is
				// 0 then. On Edit, EditID is kept as it is.
				this.EditID = (this.IsAdd ? num.ToString() : this.EditID);
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.General, Automation.Common.Log.LogTypes.Exception, Resources2.StringTable.GetString(126994), string.Empty, ex);
				// The exception message takes the place of the reply text, so it is shown in the
				// same message box below. If the throw happened before Add or Edit, EditID is not
				// changed.
				text = ex.Message;
			}
			// Success means nothing is left to report: either an integer reply was cleared or the
			// reply was empty.
			if (string.IsNullOrEmpty(text))
			{
				result = true;
				return result;
			}
			System.Windows.Forms.MessageBox.Show(text, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			result = false;
			return result;
		}
		/// <summary>
		/// File triggers follow the same Add/Edit pattern as the window trigger. Desc appends a
		/// piece for each of the four FileActions values the switch lists, and the file path is
		/// taken as typed, without trimming.
		/// </summary>
		private bool SaveFileTrigger()
		{
			int num = 0;
			string text = string.Empty;
			bool result;
			try
			{
				Automation.EventWatcherLibrary.Triggers.FileTrigger fileTrigger = new Automation.EventWatcherLibrary.Triggers.FileTrigger();
				fileTrigger.Enabled = this.TriggerEnabled;
				fileTrigger.TaskPath = this.TaskFile;
				fileTrigger.FilePath = this.FilePathBox.Text;
				fileTrigger.Action = (Automation.EventWatcherLibrary.FileActions)this.FileActionBox.SelectedValue;
				this.Desc = Resources2.StringTable.GetString(127032) + fileTrigger.FilePath + Resources2.StringTable.GetString(127048);
				// A FileActions value outside these four cases leaves Desc as just the path and
				// its wrapping pieces.
				switch (fileTrigger.Action)
				{
				case Automation.EventWatcherLibrary.FileActions.Deletion:
					this.Desc += Resources2.StringTable.GetString(127072);
					break;
				case Automation.EventWatcherLibrary.FileActions.Modification:
					this.Desc += Resources2.StringTable.GetString(127090);
					break;
				case Automation.EventWatcherLibrary.FileActions.Rename:
					this.Desc += Resources2.StringTable.GetString(127108);
					break;
				case Automation.EventWatcherLibrary.FileActions.Creattion:
					this.Desc += Resources2.StringTable.GetString(127126);
					break;
				}
				// Same reply rule as the window trigger: an integer reply means success and, on
				// Add, becomes the new EditID.
				text = (this.IsAdd ? this.triggers.Add(fileTrigger) : this.triggers.Edit(this.EditID, fileTrigger));
				text = (int.TryParse(text, out num) ? string.Empty : text);
				this.EditID = (this.IsAdd ? num.ToString() : this.EditID);
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.General, Automation.Common.Log.LogTypes.Exception, Resources2.StringTable.GetString(127146), string.Empty, ex);
				text = ex.Message;
			}
			if (string.IsNullOrEmpty(text))
			{
				result = true;
				return result;
			}
			System.Windows.Forms.MessageBox.Show(text, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			result = false;
			return result;
		}
		/// <summary>
		/// Folder triggers also carry the subfolder check box. Desc is built in two layers: an
		/// action part, then an optional subfolder suffix.
		/// </summary>
		private bool SaveFolderTrigger()
		{
			int num = 0;
			string text = string.Empty;
			bool result;
			try
			{
				Automation.EventWatcherLibrary.Triggers.FolderTrigger folderTrigger = new Automation.EventWatcherLibrary.Triggers.FolderTrigger();
				folderTrigger.Enabled = this.TriggerEnabled;
				folderTrigger.TaskPath = this.TaskFile;
				folderTrigger.FolderPath = this.folderPathTextBox.Text;
				folderTrigger.IsSubFolder = this.SubFolderCheckBox.Checked;
				folderTrigger.Action = (Automation.EventWatcherLibrary.FolderActions)this.folderActionCombo.SelectedValue;
				// This default text is kept only for the four directory-contents actions, which
				// append to it. Deletion, Modification and Rename overwrite it with their own
				// prefix and suffix around the folder path.
				this.Desc = Resources2.StringTable.GetString(127180) + folderTrigger.FolderPath + Resources2.StringTable.GetString(127196);
				switch (folderTrigger.Action)
				{
				case Automation.EventWatcherLibrary.FolderActions.Deletion:
					this.Desc = Resources2.StringTable.GetString(127224) + folderTrigger.FolderPath + Resources2.StringTable.GetString(127292);
					break;
				case Automation.EventWatcherLibrary.FolderActions.Modification:
					this.Desc = Resources2.StringTable.GetString(127298) + folderTrigger.FolderPath + Resources2.StringTable.GetString(127366);
					break;
				case Automation.EventWatcherLibrary.FolderActions.Rename:
					this.Desc = Resources2.StringTable.GetString(127372) + folderTrigger.FolderPath + Resources2.StringTable.GetString(127440);
					break;
				case Automation.EventWatcherLibrary.FolderActions.TotalDirectoryContentsRemoved:
					this.Desc += Resources2.StringTable.GetString(127446);
					break;
				case Automation.EventWatcherLibrary.FolderActions.TotalDirectoryContentsAdded:
					this.Desc += Resources2.StringTable.GetString(127464);
					break;
				case Automation.EventWatcherLibrary.FolderActions.PartialDirectoryContentsAdded:
					this.Desc += Resources2.StringTable.GetString(127482);
					break;
				case Automation.EventWatcherLibrary.FolderActions.PartialDirectoryContentsRemoved:
					this.Desc += Resources2.StringTable.GetString(127500);
					break;
				}
				// The subfolder suffix is appended after whichever action text was chosen, so it
				// also follows the replaced texts of the first three cases.
				if (folderTrigger.IsSubFolder)
				{
					this.Desc += Resources2.StringTable.GetString(127520);
				}
				// Same reply rule as the other save methods; the folder path is saved untrimmed,
				// even though the validator trims it when checking for emptiness.
				text = (this.IsAdd ? this.triggers.Add(folderTrigger) : this.triggers.Edit(this.EditID, folderTrigger));
				text = (int.TryParse(text, out num) ? string.Empty : text);
				this.EditID = (this.IsAdd ? num.ToString() : this.EditID);
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.General, Automation.Common.Log.LogTypes.Exception, Resources2.StringTable.GetString(127560), string.Empty, ex);
				text = ex.Message;
			}
			if (string.IsNullOrEmpty(text))
			{
				result = true;
				return result;
			}
			System.Windows.Forms.MessageBox.Show(text, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			result = false;
			return result;
		}
		/// <summary>
		/// Performance triggers store a category, a comparison action and a threshold kept as the
		/// raw text of ValueBox. Desc is assembled as category text, then action text, then the
		/// value, then a unit piece that depends on the category.
		/// </summary>
		private bool SavePerformanceTrigger()
		{
			int num = 0;
			string text = string.Empty;
			bool result;
			try
			{
				Automation.EventWatcherLibrary.Triggers.PerformanceTrigger performanceTrigger = new Automation.EventWatcherLibrary.Triggers.PerformanceTrigger();
				performanceTrigger.Enabled = this.TriggerEnabled;
				performanceTrigger.TaskPath = this.TaskFile;
				performanceTrigger.Category = (Automation.EventWatcherLibrary.PerformanceCategories)this.CategoryBox.SelectedValue;
				performanceTrigger.Action = (Automation.EventWatcherLibrary.PerformaceActions)this.PerformanceActionBox.SelectedValue;
				performanceTrigger.Value = this.ValueBox.Text;
				// A logical-disk trigger also needs a drive.
				if (performanceTrigger.Category == Automation.EventWatcherLibrary.PerformanceCategories.LogicalDisk)
				{
					// With no drive selected the method returns false here, before Add or Edit. No
					// message is shown and Desc is left unchanged.
					if (this.DriveBox.SelectedValue == null)
					{
						result = false;
						return result;
					}
					performanceTrigger.DriveName = this.DriveBox.SelectedValue.ToString();
				}
				// Stays empty for Memory, so for that category nothing follows the value in Desc.
				string value = "";
				switch (performanceTrigger.Category)
				{
				case Automation.EventWatcherLibrary.PerformanceCategories.Process:
					this.Desc = Resources2.StringTable.GetString(127598);
					value = Resources2.StringTable.GetString(127630);
					break;
				case Automation.EventWatcherLibrary.PerformanceCategories.LogicalDisk:
					// Only the logical-disk text includes the drive name, taken from the DriveBox
					// selection above.
					this.Desc = Resources2.StringTable.GetString(127636) + performanceTrigger.DriveName;
					value = Resources2.StringTable.GetString(127688);
					break;
				case Automation.EventWatcherLibrary.PerformanceCategories.Memory:
					this.Desc = Resources2.StringTable.GetString(127698);
					break;
				}
				// This appends to whatever the category switch produced, so the category must be
				// handled first.
				switch (performanceTrigger.Action)
				{
				case Automation.EventWatcherLibrary.PerformaceActions.Exceeds:
					this.Desc += Resources2.StringTable.GetString(127738);
					break;
				case Automation.EventWatcherLibrary.PerformaceActions.Falls:
					this.Desc += Resources2.StringTable.GetString(127762);
					break;
				}
				this.Desc = this.Desc + performanceTrigger.Value + value;
				// Same reply rule as the other save methods: an integer reply means success and,
				// on Add, becomes the new EditID.
				text = (this.IsAdd ? this.triggers.Add(performanceTrigger) : this.triggers.Edit(this.EditID, performanceTrigger));
				text = (int.TryParse(text, out num) ? string.Empty : text);
				this.EditID = (this.IsAdd ? num.ToString() : this.EditID);
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.General, Automation.Common.Log.LogTypes.Exception, Resources2.StringTable.GetString(127786), string.Empty, ex);
				text = ex.Message;
			}
			if (string.IsNullOrEmpty(text))
			{
				result = true;
				return result;
			}
			System.Windows.Forms.MessageBox.Show(text, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			result = false;
			return result;
		}
		/// <summary>
		/// Process triggers record a process name as typed plus a Launch or Close action. Desc
		/// wraps the name in two pieces and appends one more piece for either action.
		/// </summary>
		private bool SaveProcessTrigger()
		{
			int num = 0;
			string text = string.Empty;
			bool result;
			try
			{
				Automation.EventWatcherLibrary.Triggers.ProcessTrigger processTrigger = new Automation.EventWatcherLibrary.Triggers.ProcessTrigger();
				processTrigger.Enabled = this.TriggerEnabled;
				processTrigger.TaskPath = this.TaskFile;
				processTrigger.ProcessName = this.ProcessNameBox.Text;
				processTrigger.Action = (Automation.EventWatcherLibrary.Actions)this.ProcessActionBox.SelectedValue;
				this.Desc = Resources2.StringTable.GetString(127834) + processTrigger.ProcessName + Resources2.StringTable.GetString(127848);
				switch (processTrigger.Action)
				{
				case Automation.EventWatcherLibrary.Actions.Launch:
					this.Desc += Resources2.StringTable.GetString(127870);
					break;
				case Automation.EventWatcherLibrary.Actions.Close:
					this.Desc += Resources2.StringTable.GetString(127886);
					break;
				}
				// Same reply rule as the other save methods.
				text = (this.IsAdd ? this.triggers.Add(processTrigger) : this.triggers.Edit(this.EditID, processTrigger));
				text = (int.TryParse(text, out num) ? string.Empty : text);
				this.EditID = (this.IsAdd ? num.ToString() : this.EditID);
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.General, Automation.Common.Log.LogTypes.Exception, Resources2.StringTable.GetString(127900), string.Empty, ex);
				text = ex.Message;
			}
			if (string.IsNullOrEmpty(text))
			{
				result = true;
				return result;
			}
			System.Windows.Forms.MessageBox.Show(text, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			result = false;
			return result;
		}
		/// <summary>
		/// Service triggers keep two names: the combo's SelectedValue as ServiceName and its
		/// visible text as DisplayName.
		/// </summary>
		private bool SaveServiceTrigger()
		{
			int num = 0;
			string text = string.Empty;
			bool result;
			try
			{
				Automation.EventWatcherLibrary.Triggers.ServiceTrigger serviceTrigger = new Automation.EventWatcherLibrary.Triggers.ServiceTrigger();
				serviceTrigger.Enabled = this.TriggerEnabled;
				serviceTrigger.TaskPath = this.TaskFile;
				// The string cast yields null when no item is selected, and Desc below then holds
				// no name between its two pieces.
				serviceTrigger.ServiceName = (string)this.ServiceNameBox.SelectedValue;
				serviceTrigger.Action = (Automation.EventWatcherLibrary.ServiceActions)this.ServiceActionBox.SelectedValue;
				serviceTrigger.DisplayName = this.ServiceNameBox.Text;
				// Desc uses ServiceName, not the display text shown in the combo, followed by one
				// of four pieces for Start, Pause, Stop or Resume.
				this.Desc = Resources2.StringTable.GetString(127940) + serviceTrigger.ServiceName + Resources2.StringTable.GetString(127954);
				switch (serviceTrigger.Action)
				{
				case Automation.EventWatcherLibrary.ServiceActions.Start:
					this.Desc += Resources2.StringTable.GetString(127976);
					break;
				case Automation.EventWatcherLibrary.ServiceActions.Pause:
					this.Desc += Resources2.StringTable.GetString(127992);
					break;
				case Automation.EventWatcherLibrary.ServiceActions.Stop:
					this.Desc += Resources2.StringTable.GetString(128006);
					break;
				case Automation.EventWatcherLibrary.ServiceActions.Resume:
					this.Desc += Resources2.StringTable.GetString(128024);
					break;
				}
				// Same reply rule as the other save methods.
				text = (this.IsAdd ? this.triggers.Add(serviceTrigger) : this.triggers.Edit(this.EditID, serviceTrigger));
				text = (int.TryParse(text, out num) ? string.Empty : text);
				this.EditID = (this.IsAdd ? num.ToString() : this.EditID);
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.General, Automation.Common.Log.LogTypes.Exception, Resources2.StringTable.GetString(128040), string.Empty, ex);
				text = ex.Message;
			}
			if (string.IsNullOrEmpty(text))
			{
				result = true;
				return result;
			}
			System.Windows.Forms.MessageBox.Show(text, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			result = false;
			return result;
		}
		/// <summary>
		/// Email triggers copy the mail-server settings from the form. Desc is a single fixed
		/// string-table piece with no host or user in it.
		/// </summary>
		private bool SaveEmailTrigger()
		{
			int num = 0;
			// Kept apart from num so the parsed reply id does not overwrite the port already
			// copied into PortNo. Both start at 0, which is the value a failed parse leaves.
			int newId = 0;
			string text = string.Empty;
			bool result;
			try
			{
				Automation.EventWatcherLibrary.Triggers.EmailTrigger emailTrigger = new Automation.EventWatcherLibrary.Triggers.EmailTrigger();
				emailTrigger.Enabled = this.TriggerEnabled;
				emailTrigger.TaskPath = this.TaskFile;
				emailTrigger.Action = (Automation.EventWatcherLibrary.EmailActions)this.EmailActionBox.SelectedValue;
				emailTrigger.HostName = this.HostNameBox.Text;
				// A port that is empty or not a number becomes 0, because TryParse sets its output
				// to 0 on failure.
				int.TryParse(this.PortBox.Text, out num);
				emailTrigger.PortNo = num;
				// The polling interval is passed on as raw text, unparsed.
				emailTrigger.PollMins = this.PollMinsBox.Text;
				emailTrigger.UserName = this.UserNameBox.Text;
				emailTrigger.Password = this.PasswordBox.Text;
				emailTrigger.UseSSL = this.UseSslCheckBox.Checked;
				this.Desc = Resources2.StringTable.GetString(128080);
				// Same reply rule as the other save methods, with newId holding the parsed id.
				text = (this.IsAdd ? this.triggers.Add(emailTrigger) : this.triggers.Edit(this.EditID, emailTrigger));
				text = (int.TryParse(text, out newId) ? string.Empty : text);
				this.EditID = (this.IsAdd ? newId.ToString() : this.EditID);
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.General, Automation.Common.Log.LogTypes.Exception, Resources2.StringTable.GetString(128128), string.Empty, ex);
				text = ex.Message;
			}
			if (string.IsNullOrEmpty(text))
			{
				result = true;
				return result;
			}
			System.Windows.Forms.MessageBox.Show(text, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			result = false;
			return result;
		}
		/// <summary>
		/// Validators check fields in a fixed order and stop at the first failure. Each failure
		/// shows one message and moves the focus to the offending control, and the method returns
		/// true only when every check passes.
		/// </summary>
		private bool ValidateWindowTrigger()
		{
			bool result = false;
			// The title is trimmed before the test, so a title of only spaces counts as empty.
			if (this.WindowTitleBox.Text.Trim() == "")
			{
				System.Windows.Forms.MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.TriggerSelectOrEnterMsg, Resources2.StringTable.GetString(128164)), Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				this.WindowTitleBox.Focus();
			}
			else if (this.WindowActionBox.Text == "")
			{
				System.Windows.Forms.MessageBox.Show(TALRETRA.Main.Properties.Resources.TriggerAction, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				this.WindowActionBox.Focus();
			}
			else
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Same checks as the window validator, for the file path and file action.
		/// </summary>
		private bool ValidateFileTrigger()
		{
			bool result = false;
			// A path of only spaces fails here; whether the file exists is not checked.
			if (this.FilePathBox.Text.Trim() == "")
			{
				System.Windows.Forms.MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.TriggerSelectOrEnterMsg, Resources2.StringTable.GetString(128192)), Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				this.FilePathBox.Focus();
			}
			else if (this.FileActionBox.Text == "")
			{
				System.Windows.Forms.MessageBox.Show(TALRETRA.Main.Properties.Resources.TriggerAction, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				this.FileActionBox.Focus();
			}
			else
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Same two checks for the folder path and folder action. The subfolder check box is not
		/// validated, since either state is allowed.
		/// </summary>
		private bool ValidateFolderTrigger()
		{
			bool result = false;
			// The message is formatted with a folder-specific string-table piece, and the focus
			// goes to the path box.
			if (this.folderPathTextBox.Text.Trim() == "")
			{
				System.Windows.Forms.MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.TriggerSelectOrEnterMsg, Resources2.StringTable.GetString(128214)), Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				this.folderPathTextBox.Focus();
			}
			else if (this.folderActionCombo.Text == "")
			{
				System.Windows.Forms.MessageBox.Show(TALRETRA.Main.Properties.Resources.TriggerAction, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				this.folderActionCombo.Focus();
			}
			else
			{
				result = true;
			}
			return result;
		}
	}
}
