/*
 * A WinForms user control for viewing and editing a task's properties: its triggers, its
 * schedules, its hotkey, digit-only inputs and option toggles. Each trigger row keeps its event id
 * in Tag and its name in SubItems[1]. Deleting a trigger or changing whether it is enabled goes
 * through the TriggerCollection in taskTriggers, and an empty returned message counts as success.
 * On success the row is updated, the trigger editor is reloaded through EditSelectedTrigger, and
 * WriteSysLog records the action against _taskFilePath. The schedule buttons link scheduleControl
 * to scheduleListView on first use before calling into it.
 */
namespace TALRETRA.Main
{
	using TALRETRA.CustomControls;
	using TaskManager;
	using Automation.Common;
	using Automation.Core.TaskModel;
	using Automation.EventWatcherLibrary.Triggers;
	using DevExpress.XtraNavBar;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	public partial class PropertiesControl : UserControl
	{
		private short focusedFieldIndex;
		private short reservedShortTwo;
		internal PropertiesControl.TabPageName CurrentTab;
		internal TaskRecord taskRecord;
		private bool isInitialized;
		private bool createExeMode;
		private ITask task;
		private AAListView activeTasksListView;
		/// <summary>
		/// The file path passed to WriteSysLog for every trigger deletion, enable and disable made
		/// in this control.
		/// </summary>
		public string _taskFilePath;
		public int TotalMouseClick;
		public int TotalKeystrock;
		public int TotalClick;
		public string LastRunTime;
		/// <summary>
		/// Holds the task's triggers. Delete and ChangeEnableStatus each return a message string,
		/// and the handlers treat a null or empty one as success.
		/// </summary>
		private TriggerCollection taskTriggers;
		/// <summary>
		/// While true, OnItemCheck returns at once, so check-state changes made while the list is
		/// being filled neither prompt the user nor change or log anything.
		/// </summary>
		private bool isLoadingTriggers;
		private Font listFont;
		private Cursor handCursor;
		private List<PropertiesControl.LogPropertyEntry> pendingItems = new List<PropertiesControl.LogPropertyEntry>();
		public bool ScriptFlag;
		private Color borderColor;
		private Color panelBorderColor;
		/// <summary>
		/// Backing delegate for the OnTaskPropertyUpdated event, which adds and removes handlers
		/// here.
		/// </summary>
		private PropertiesControl.TaskPropertyUpdated taskPropertyUpdated;
		/// <summary>
		/// Backing delegate for the OnMouseClick event.
		/// </summary>
		private MouseEventHandler mouseClick;
		private IContainer components;
		private Panel mainPanel;
		private AALabel titleLabel;
		private AALabel nameLabel;
		private AALabel lastRunLabel;
		private AALabel sourceLabel;
		private AALabel pathLabel;
		private AALabel descriptionLabel;
		private AALabel priorityLabel;
		private AACheckBox enabledCheckBox;
		private AACombobox queueCombo;
		private AACommandButton browseButton;
		private AACommandButton iconButtonOne;
		private AACommandButton cancelButton;
		private Panel generalPanel;
		private AALabel fileLabel;
		private AALabel folderLabel;
		private AALabel ownerLabel;
		private AALabel createdLabel;
		private AALabel descriptionValueLabel;
		private AALabel statusLabelValue;
		private AALabel lastRunValueLabel;
		private AALabel priorityValueLabel;
		private AALabel retryCountLabel;
		private AALabel delayLabel;
		private AATextBox emailAddressTextBox;
		private AALabel commentLabel;
		private AATextBox commentTextBox;
		private AATextBox authorTextBox;
		private AATextBox versionTextBox;
		private AALabel startLabel;
		private AALabel endLabel;
		private AALabel intervalLabel;
		private AALabel repeatLabel;
		private AALabel timeoutLabel;
		private AALabel limitLabel;
		private AACheckBox delayCheckBox;
		private AATextBox delayValueTextBox;
		private AALabel delayUnitLabel;
		private AATextBox delayUnitTextBox;
		private AALabel delayNoteLabel;
		private AACheckBox retryCheckBox;
		private AALabel retryLabel;
		private AALabel retryUnitLabel;
		private AACheckBox emailNotifyCheckBox;
		private AALabel limitNoteLabel;
		private AACommandButton iconButtonTwo;
		private AATextBox limitValueTextBox;
		private AACommandButton limitApplyButton;
		private AACommandButton limitResetButton;
		private AALabel hoursLabel;
		private AALabel minutesLabel;
		private AALabel secondsLabel;
		private AACheckBox protectCheckBox;
		private AACheckBox lockCheckBox;
		private AALabel weekdayLabel;
		private AALabel monthLabel;
		private AATextBox hoursTextBox;
		private AATextBox minutesTextBox;
		private AACommandButton applyButton;
		private AACommandButton resetButton;
		private Panel sidePanel;
		private AALabel searchLabel;
		private AATextBox searchTextBox;
		private AALabel filterLabel;
		private AALabel groupLabel;
		private AATextBox groupTextBox;
		private AAListView scheduleListView;
		private ColumnHeader scheduleNameHeader;
		private ColumnHeader scheduleTimeHeader;
		private ColumnHeader scheduleStatusHeader;
		private UserControls.ScheduleUIControl scheduleControl;
		private CustomCheckedListView taskListView;
		private ColumnHeader taskNameHeader;
		private ColumnHeader taskPathHeader;
		private UserControls.HotkeyControl hotkeyControl;
		private AALabel hotkeyLabel;
		private UserControls.TriggerUIControl triggerControl;
		private AALabel triggerLabel;
		private Panel generalTabPanel;
		private Panel hotkeyPanel;
		private Panel schedulePanelTop;
		private Panel notificationTabPanel;
		private Panel hotkeyTabPanel;
		private Panel securityTabPanel;
		private Panel menuPanel;
		private Panel contentPanel;
		private PictureBox logoPictureBox;
		private Panel footerPanel;
		private Panel detailsPanel;
		public TableLayoutPanel tableLayoutPanel1;
		private Panel optionsPanel;
		private AACommandButton addTaskButton;
		private AACommandButton editTaskButton;
		private Panel noTasksPanel;
		private AACommandButton deleteTaskButton;
		private AACommandButton moveTaskButton;
		private Panel radioPanel;
		private Label radioHeaderLabel;
		private Label radioFooterLabel;
		private Panel radioGroupPanel;
		private RadioButton radioOption1;
		private RadioButton radioOption2;
		private RadioButton radioOption3;
		private RadioButton radioOption4;
		private RadioButton radioOption5;
		private RadioButton radioOption6;
		private RadioButton radioOption7;
		private Panel separatorPanel;
		private AALineControl separatorLine;
		private AALabel separatorLabel;
		private AACheckBox option1CheckBox;
		private AACheckBox option2CheckBox;
		private Panel optionsFooterPanel;
		private AALabel optionsNoteLabel;
		private AACommandButton addTriggerButton;
		private AALabel hintLabel;
		private AALabel certificateLabel;
		private Panel statusPanel;
		/// <summary>
		/// Backs SelectedTabIndex and starts at 0. Setting it only stores the number; it does not
		/// switch any panel.
		/// </summary>
		private int selectedTabIndexValue = 0;

		public PropertiesControl()
		{
			// These fields are set before InitializeComponent. The list font takes its family name
			// from the string table at 8 points.
			this.taskRecord = new TaskRecord();
			this.listFont = new Font(StringTable.Features.GetString(251142), 8F);
			this.borderColor = Color.FromArgb(175, 175, 137);
			this.panelBorderColor = Color.Transparent;
			this.InitializeComponent();
			// Runs after InitializeComponent, once the designer code has created the controls.
			this.SetButtonImages();
		}

		/// <summary>
		/// Sets trigger's certificate type
		/// </summary>
		public Automation.Common.Routines.CertificateTypes TriggerCertificateType
		{
			// This property can only be written. It passes the certificate type to the trigger
			// editor, then reloads the trigger list so the entries reflect the new type.
			set
			{
				this.triggerControl.TriggerCertificateType = value;
				this.RefreshTriggerList();
			}
		}

		public ITask Task
		{
			get { return this.task; }
			set { this.task = value; }
		}

		public AAListView ActiveTasksListView
		{
			get { return this.activeTasksListView; }
			set { this.activeTasksListView = value; }
		}

		public int SelectedTabIndex
		{
			get { return this.selectedTabIndexValue; }
			set { this.selectedTabIndexValue = value; }
		}

		/// <summary>
		/// Returns the State of a HotKeyTextBox
		/// </summary>
		public bool IsHotKeyTextBoxFocused
		{
			// Forwards the hotkey editor's focus state, so a caller can tell whether key presses
			// are going into the hotkey box.
			get { return this.hotkeyControl.IsTextBoxFocused; }
		}

		public Color BorderColor
		{
			get { return this.borderColor; }
			set { this.borderColor = value; }
		}

		public Color TabBorderColor
		{
			get { return this.panelBorderColor; }
			set
			{
				// Unlike BorderColor, which only stores its value, this setter also calls Refresh
				// so the control repaints with the new color straight away.
				this.panelBorderColor = value;
				this.Refresh();
			}
		}

		public event PropertiesControl.TaskPropertyUpdated OnTaskPropertyUpdated
		{
			add { this.taskPropertyUpdated += value; }
			remove { this.taskPropertyUpdated -= value; }
		}

		public event MouseEventHandler OnMouseClick
		{
			add { this.mouseClick += value; }
			remove { this.mouseClick -= value; }
		}

		private void OnResizeLayout3(object sender, EventArgs e)
		{
			// Sizes the search box to fill the side panel below the separator, minus 20 pixels.
			// For example, a panel 300 high with the separator at 100 gives 300 − 100 − 20 = 180.
			this.searchTextBox.Height = this.sidePanel.Height - this.separatorLine.Top - 20;
		}

		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
		}

		private void OnPlaceholderClick(object sender, EventArgs e)
		{
		}

		private void OnPlaceholderChanged(object sender, EventArgs e)
		{
		}

		private void RefreshTaskView()
		{
			this.OnHotkeyChanged();
		}

		private void OnAddScheduleClick(object sender, EventArgs e)
		{
			// The schedule control needs a list to work on, so the schedule list view is attached
			// on first use. The edit and delete handlers repeat this check.
			if (this.scheduleControl.ScheduleList == null)
				this.scheduleControl.ScheduleList = this.scheduleListView;

			// IsEdit false puts the schedule editor in add mode before the type selection is
			// reset.
			this.scheduleControl.IsEdit = false;
			this.scheduleControl.ResetScheduleTypeSelection(true);
		}

		private void OnDeleteScheduleClick(object sender, EventArgs e)
		{
			if (this.scheduleControl.ScheduleList == null)
				this.scheduleControl.ScheduleList = this.scheduleListView;

			this.scheduleControl.DeleteSchedule();

			// After a delete, the list display is toggled. If any rows remain, the first one is
			// selected.
			this.ToggleDisplayScheduleList();

			if (this.scheduleListView.Items.Count > 0)
			{
				this.scheduleListView.Items[0].Selected = true;
			}
		}

		private void OnEditScheduleClick(object sender, EventArgs e)
		{
			if (this.scheduleControl.ScheduleList == null)
				this.scheduleControl.ScheduleList = this.scheduleListView;

			// Edit mode is set before OnEdit, so the editor loads the chosen schedule for changing
			// rather than adding.
			this.scheduleControl.IsEdit = true;
			this.scheduleControl.OnEdit();

			this.ToggleDisplayScheduleList();

			this.scheduleListView.Focus();

			this.scheduleControl.RefreshView();
		}

		private void OnResetTriggerClick(object sender, EventArgs e)
		{
			this.triggerControl.ResetControlValues();
			this.triggerControl.SelectTriggerTypeCombo();
		}

		/// <summary>
		/// Deletes a trigger. The target is the first selected row, or the first row if nothing is
		/// selected. Its Tag gives the event id for deletion, and SubItems[1] gives the name
		/// written to the system log.
		/// </summary>
		private void OnDeleteTaskClick(object sender, EventArgs e)
		{
			try
			{
				string fileName = string.Empty;

				if (this.taskListView.Items.Count > 0)
				{
					string eventId = "";
					int selectedItemIndex = 0;


					if (this.taskListView.SelectedItems.Count > 0)
					{
						eventId = this.taskListView.SelectedItems[0].Tag.ToString();
						selectedItemIndex = this.taskListView.SelectedItems[0].Index;
						fileName = this.taskListView.SelectedItems[0].SubItems[1].Text;
					}
					else
					{
						eventId = this.taskListView.Items[0].Tag.ToString();
						selectedItemIndex = 0;
						fileName = this.taskListView.Items[0].SubItems[1].Text;
					}


					// Button2 makes No the default answer.
					var r = MessageBox.Show(string.Format(TALRETRA.Main.Properties.Resources.DeleteMsg, "Trigger"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (r == DialogResult.Yes)
					{
						string iReturnValue = this.taskTriggers.Delete(eventId);
						// A non-empty message means the delete did not succeed. In that case the
						// row stays and nothing is shown or logged.
						if (iReturnValue == "")
						{
							this.taskListView.Items.Remove(this.taskListView.Items[selectedItemIndex]);
							WriteSysLog(_taskFilePath, string.Empty, fileName);

							// With no triggers left, the list and the no-tasks panel are both
							// hidden and the editor is cleared. Otherwise the first row is
							// selected and loaded into the editor.
							if (this.taskListView.Items.Count == 0)
							{
								this.taskListView.Visible = false;
								this.noTasksPanel.Visible = false;
								this.triggerControl.ResetControlValues();
							}
							else
							{
								this.taskListView.Items[0].Selected = true;
								this.EditSelectedTrigger();

								this.taskListView.Items[0].Focused = true;
								this.taskListView.Focus();
							}
						}
					}
					else
					{
						// On No, focus goes back to the selected row, or to the first row if none
						// is selected, and the list scrolls to it.
						if (this.taskListView.SelectedIndices.Count == 0)
						{
							selectedItemIndex = 0;
						}
						else
						{
							selectedItemIndex = this.taskListView.SelectedIndices[0];
						}
						this.taskListView.Items[selectedItemIndex].Focused = true;
						this.taskListView.Items[selectedItemIndex].EnsureVisible();
						this.taskListView.Focus();
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged under the current method's name and is not rethrown.
				Log.Write(Log.Modules.Control, Log.LogTypes.Error, new StackFrame(0).GetMethod().Name, string.Empty, ex);
			}
		}

		/// <summary>
		/// Builds one system log entry for a trigger action. The subcategory code and action text
		/// come from the switch, and Delete is the default. Any other subcategory value leaves the
		/// code unset and the action text empty. The description takes the form TriggerC + action +
		/// CommaC + trigger name + CommaC + the path returned by SetFileNameAndPath. Errors are
		/// logged and swallowed.
		/// </summary>
		private void WriteSysLog(string filePath, string relativePath, string triggerName, Automation.Common.SystemLog.SysLogSubCat subCategory = Automation.Common.SystemLog.SysLogSubCat.Delete)
		{
			try
			{
				var iSysLogObj = new Automation.Common.SystemLog.LogXml();
				string sDetail = string.Empty;
				iSysLogObj.SetDateTime();

				switch (subCategory)
				{
					case Automation.Common.SystemLog.SysLogSubCat.Delete:
						iSysLogObj.SysLogSubC = Convert.ToInt32(Automation.Common.SystemLog.SysLogSubCat.Delete);
						sDetail = iSysLogObj.DeleteC;
						break;
					case Automation.Common.SystemLog.SysLogSubCat.EnableTrigger:
						iSysLogObj.SysLogSubC = Convert.ToInt32(Automation.Common.SystemLog.SysLogSubCat.EnableTrigger);
						sDetail = iSysLogObj.EnableC;
						break;
					case Automation.Common.SystemLog.SysLogSubCat.DisableTrigger:
						iSysLogObj.SysLogSubC = Convert.ToInt32(Automation.Common.SystemLog.SysLogSubCat.DisableTrigger);
						sDetail = iSysLogObj.DisableC;
						break;
				}

				var fileNameAndPath = iSysLogObj.SetFileNameAndPath(filePath, relativePath);
				// The main log type comes from the lower-cased extension of FileRelPath, which
				// SetFileNameAndPath has just filled in from the given paths.
				iSysLogObj.SetSysLogMainType(Path.GetExtension(iSysLogObj.FileRelPath).Trim().ToLower());
				sDetail = iSysLogObj.TriggerC + sDetail + iSysLogObj.CommaC + triggerName + iSysLogObj.CommaC + fileNameAndPath;
				iSysLogObj.Description = sDetail;
				iSysLogObj.WriteToSystemLog();

			}
			catch (Exception exc)
			{
				Log.Write(Log.Modules.Control, Log.LogTypes.Error, "SaveSystemLog:AddToSystemLog", string.Empty, exc);
			}
		}

		/// <summary>
		/// ItemCheck fires before the box changes state. Setting NewValue back to CurrentValue
		/// therefore cancels the click. Only disabling asks for confirmation; enabling goes
		/// straight to the trigger collection.
		/// </summary>
		private void OnItemCheck(object sender, ItemCheckEventArgs e)
		{
			try
			{
				if (this.isLoadingTriggers == true)
				{
					return;
				}
				var isEnabled = (e.NewValue == CheckState.Checked) ? true : false;

				//check for unchecking the trigger
				if (isEnabled == false)
				{
					// Button1 makes Yes the default answer. Answering No keeps the trigger
					// checked.
					if (System.Windows.Forms.MessageBox.Show(Properties.Resources.DisableTriggerAlert, Properties.Resources.DisableTriggerCapton,
						System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
						System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
					{
						e.NewValue = e.CurrentValue;
						return;
					}
				}
				// The status change is sent as an array holding just this row's event id.
				string[] eventIds = { this.taskListView.Items[e.Index].Tag.ToString() };
				string iReturnMessage = this.taskTriggers.ChangeEnableStatus(eventIds, isEnabled);
				// Both null and empty count as success here. Any other text is shown as an error,
				// and the check state is reverted.
				if (iReturnMessage != "" && !string.IsNullOrEmpty(iReturnMessage))
				{
					System.Windows.Forms.MessageBox.Show(Properties.Resources.ErrorChangingTriggerStatus + iReturnMessage,
						Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
					e.NewValue = e.CurrentValue;
				}
				else
				{
					// On success the changed row becomes selected and is loaded into the editor.
					// Then an Enable or Disable entry is logged, depending on the new state.
					this.taskListView.Items[e.Index].Selected = true;
					this.EditSelectedTrigger();
					var fileName = this.taskListView.Items[e.Index].SubItems[1].Text;

					if (isEnabled)
					{
						WriteSysLog(_taskFilePath, string.Empty, fileName, Automation.Common.SystemLog.SysLogSubCat.EnableTrigger);
					}
					else
					{
						WriteSysLog(_taskFilePath, string.Empty, fileName, Automation.Common.SystemLog.SysLogSubCat.DisableTrigger);
					}
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Control, Log.LogTypes.Error, new StackFrame(0).GetMethod().Name, string.Empty, ex);
			}
		}

		private void OnTaskSelectionChanged(object sender, EventArgs e)
		{
			this.EditSelectedTrigger();
		}

		/// <summary>
		/// Reloads the trigger list first. If a row is still selected afterwards, it gets focus and
		/// is scrolled into view; with no selection, only the reload happens.
		/// </summary>
		private void FocusSelectedItem()
		{
			this.RefreshTriggerList();
			if (this.taskListView.SelectedIndices.Count > 0)
			{
				this.taskListView.Focus();
				this.taskListView.Items[this.taskListView.SelectedIndices[0]].Focused = true;
				this.taskListView.Items[this.taskListView.SelectedIndices[0]].EnsureVisible();
			}
		}

		/// <summary>
		/// Setting Handled to true swallows the key. So the box accepts exactly the keys
		/// IsDigitKeyAllowed approves, and the next five handlers follow the same rule.
		/// </summary>
		private void OnMinutesKeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.IsDigitKeyAllowed(e) == true)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void OnHoursKeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.IsDigitKeyAllowed(e) == true)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void OnSecondsKeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.IsDigitKeyAllowed(e) == true)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void OnIntervalKeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.IsDigitKeyAllowed(e) == true)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void OnCountKeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.IsDigitKeyAllowed(e) == true)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void OnLimitKeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.IsDigitKeyAllowed(e) == true)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Reacts to delayCheckBox. Checking it enables both text boxes, fills them with fixed
		/// default texts and focuses the first. Unchecking puts fixed placeholder texts back and
		/// disables both boxes.
		/// </summary>
		private void OnOptionCheckedChanged(object sender, EventArgs e)
		{
			if (this.delayCheckBox.Checked)
			{
				this.delayValueTextBox.Enabled = true;
				this.delayUnitTextBox.Enabled = true;
				this.delayValueTextBox.Text = "8080";
				this.delayUnitTextBox.Text = "127.0.0.1";
				this.delayValueTextBox.Focus();
				this.delayValueTextBox.SelectionLength = 0;
			}
			else
			{
				this.delayValueTextBox.Text = "0000";
				this.delayUnitTextBox.Text = "Source IP Address";
				this.delayValueTextBox.Enabled = false;
				this.delayUnitTextBox.Enabled = false;
			}
		}

		/// <summary>
		/// Reacts to emailNotifyCheckBox. When enabled, the limit box's whole text is selected, so
		/// typing replaces it.
		/// </summary>
		private void OnDelayCheckedChanged(object sender, EventArgs e)
		{
			if (this.emailNotifyCheckBox.Checked)
			{
				this.limitValueTextBox.Enabled = true;
				this.limitValueTextBox.SelectionStart = 0;
				this.limitValueTextBox.SelectionLength = this.limitValueTextBox.Text.Length;
			}
			else
			{
				this.limitValueTextBox.Enabled = false;
			}
		}

		/// <summary>
		/// Only acts when the file's extension, lower-cased and with its dot, matches the task-file
		/// extension or one of two extensions from the string table. Any other path does nothing.
		/// </summary>
		public void SaveGenralTab(string filepath)
		{
			if (Path.GetExtension(filepath).ToLower().Equals(Automation.Common.EnvironmentVariables.EXT_TASKFILE) ||
				  Path.GetExtension(filepath).ToLower().Equals(StringTable.Features.GetString(251470)) ||
				  Path.GetExtension(filepath).ToLower().Equals(StringTable.Features.GetString(251484)))
			{
				// A new TaskRecord is filled from the controls. The queue combo's index becomes
				// the priority, and the enabled checkbox sets the run-with-similar-windows flag.
				var objManageClass = new TaskRecord();
				objManageClass.SetFilePath(filepath);

				objManageClass.SetPriorityType(Convert.ToInt32(this.queueCombo.SelectedIndex));
				objManageClass.SetIsRunWithSimilarWindows(this.enabledCheckBox.Checked);
				objManageClass.SetPassword(this.descriptionValueLabel.Text);
				objManageClass.Status = this.statusLabelValue.Text;
				objManageClass.LastRunTime = this.lastRunLabel.Text;
				// The three counts are parsed from label text with Convert.ToInt32. Empty or
				// non-numeric text throws a FormatException, which this method does not catch.
				objManageClass.SetTotalMouseClicks(Convert.ToInt32(this.priorityValueLabel.Text));
				objManageClass.SetTotalKeystrokes(Convert.ToInt32(this.delayLabel.Text));
				objManageClass.SetTotalClicks(Convert.ToInt32(this.retryCountLabel.Text));
			}
		}
	}
}
