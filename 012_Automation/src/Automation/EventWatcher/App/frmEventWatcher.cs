/*
 * A Windows Forms window that starts and stops event watching: it registers global hot keys from a
 * trigger registry, starts task monitoring through an event object, and watches the trigger file
 * and a tasks folder for changes. Start registers hot keys, starts monitoring, then creates both
 * file watchers; Stop undoes these in the same order and disposes the watchers so the next Start
 * rebuilds them. A change to the trigger file unregisters and re-imports every hot key on the UI
 * thread. Pressed hot keys arrive through the message filter, which looks up and runs the matching
 * task. When GlobalVars.ShowEventLog is off, the form builds no controls and stays hidden.
 */
#pragma warning disable CS0109
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Automation.EventWatcher.App.Global;
using Automation.EventWatcherLibrary;
using Automation.EventWatcherLibrary.Triggers;
using System.IO;
using Automation.Common;
using FontConfig = Automation.Util.FontConfig;
using HotKeys;
using Messages;

namespace Automation.EventWatcher.App
{
	/// <summary>
	/// Acts as the main window and also as an application-wide message filter. While any hot key is
	/// registered, every message on the UI thread passes through PreFilterMessage.
	/// </summary>
	public class frmEventWatcher : Form, IMessageFilter
	{
		// user32's hotkeys through their stand-in (stubs/User32/HotKeys.cs), which calls user32 on Windows.
		private static bool RegisterHotKey(IntPtr hwnd, int id, KeyModifiers modifiers, Keys key) { return User32StandIn.HotKeys.Register(hwnd, id, (int)modifiers, key); }
		private static int UnregisterHotKey(IntPtr hwnd, int id) { return User32StandIn.HotKeys.Unregister(hwnd, id); }
		/// <summary>
		/// The Win32 WM_HOTKEY message (0x0312), which the system posts to the registering window
		/// when a registered key combination is pressed.
		/// </summary>
		private const int WM_HOTKEY = 786;
		/// <summary>
		/// Watches only the trigger file itself. It is null until the first Start, and it is
		/// disposed and set back to null by Stop.
		/// </summary>
		private FileSystemWatcher triggerFileWatcher;
		/// <summary>
		/// Watches the tasks folder. It is null until the first Start and reset to null by Stop, so
		/// the null checks in the Monitor methods create each watcher at most once per run.
		/// </summary>
		private FileSystemWatcher taskFilePath;
		/// <summary>
		/// Created lazily and then kept across Start/Stop cycles. Stop calls dispose_all on it but
		/// never clears the reference.
		/// </summary>
		private Automation.EventWatcher.App.Event.Event _event;
		/// <summary>
		/// The registry of hot-key triggers. Its hotKeyTriggers list is what gets registered, and
		/// the same list is later walked to unregister every id.
		/// </summary>
		private HotKeyTriggerRegistry _xmlParser;
		/// <summary>
		/// id, modifiers and key are scratch values: Register and UnRegister write them just before
		/// invoking funcRegister or funcUnRegister, which read them back on the UI thread.
		/// </summary>
		private int id;
		private KeyModifiers modifiers;
		private Keys key;
		/// <summary>
		/// Set the first time LoadControls starts watching automatically, so a second load does not
		/// start it again.
		/// </summary>
		private bool blnInit;
		public delegate void delRegister();
		/// <summary>
		/// Bound to funcRegister and funcUnRegister in the constructor, so Control.Invoke can run
		/// them on the thread that owns the window handle.
		/// </summary>
		public delRegister objRegister;
		public delegate void delUnRegister();
		public delUnRegister objUnRegister;
		private delegate void RefreshHotKeysDelegate();
		public static bool autoStarted = true;
		/// <summary>
		/// The flag values match the Win32 RegisterHotKey modifiers (MOD_ALT 1, MOD_CONTROL 2,
		/// MOD_SHIFT 4, MOD_WIN 8) and combine with bitwise OR; for example Ctrl+Alt gives 3.
		/// </summary>
		public enum KeyModifiers
		{
			None = 0x0,
			Alt = 0x1,
			Control = 0x2,
			Shift = 0x4,
			Windows = 0x8
		}
		public frmEventWatcher()
		{
			// In visible mode, InitializeComponent builds the controls and wires Load itself. In
			// hidden mode no controls exist, so Load is wired by hand and the form is minimized
			// and kept off the taskbar.
			if (GlobalVars.ShowEventLog)
			{
				this.InitializeComponent();
				this.Icon = Routines.GetWindowIcon();
				this.Text = Routines.GetProductTitle() + " - Event Configuration";
			}
			else
			{
				this.Load += this.frmEventWatcher_Load;
				this.WindowState = FormWindowState.Minimized;
				this.ShowInTaskbar = false;
			}
			this.objRegister = this.funcRegister;
			this.objUnRegister = this.funcUnRegister;
			Application.DoEvents();
		}
		/// <summary>
		/// In hidden mode this is the only route into LoadControls, and from there into the
		/// automatic Start.
		/// </summary>
		private void frmEventWatcher_Load(object sender, EventArgs e)
		{
			this.LoadControls();
		}
		public void LoadControls()
		{
			try
			{
				// The trigger file path is fixed here, before any Start. MonitorTriggerFile and
				// the watcher both depend on it.
				GlobalVars.TriggerFilePath = Path.Combine(Routines.GetApplicationPath(), EnvironmentVariables.TriggerFileName);
				Application.DoEvents();
				if (GlobalVars.ShowEventLog)
				{
					this.Cursor = Cursors.WaitCursor;
					// Hands the log list to Logger, which then writes entries into this view.
					Logger.listView = this.logListView;
					this.cmdStart.Enabled = true;
					this.cmdStop.Enabled = false;
					this.cmdCloseWatcher.Enabled = true;
					this.logListView.Visible = true;
					this.triggerListView.Visible = false;
					Application.DoEvents();
					string imagePath = Convert.ToString(ConfigurationSettings.AppSettings[GlobalVars.ProductType + ".ProductLogo"]);
					this.logoPictureBox.Image = Routines.GetImage(imagePath);
					this.logoPictureBox.SizeMode = PictureBoxSizeMode.Normal;
					Application.DoEvents();
					this.Visible = true;
					// With an ESL certificate and a license file that fails validation, the
					// restriction dialog is shown and the form closes. The automatic start below
					// is then skipped by the return.
					if (Routines.GetCertificateType() == Routines.CertificateTypes.ESL && !Routines.IsLicenseFileValid(false))
					{
						frmOSRestrictionDialog frmOSRestrictionDialog = new frmOSRestrictionDialog();
						frmOSRestrictionDialog.ShowDialog();
						this.Close();
						return;
					}
				}
				else
				{
					this.Visible = false;
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				Logger.writeEventLogEntry("Error occurred while creating the control: " + ex.Message, 0);
			}
			finally
			{
				if (GlobalVars.ShowEventLog)
				{
					this.Cursor = Cursors.Default;
				}
				Application.DoEvents();
			}
			// Starts watching automatically once, and only when timestamps are enabled and no hot
			// key is marked active. blnInit guards against a repeated Load.
			if (GlobalVars.EnableTimestamps && !this.blnInit && !GlobalVars.IsHotkeyActive)
			{
				this.blnInit = true;
				this.cmdStart_Click();
			}
		}
		/// <summary>
		/// Switches the log links and both option panels together. Start and Stop disable them
		/// while they work and enable them afterwards.
		/// </summary>
		private void contolEnableDiasible(bool enable)
		{
			this.clearLogLink.Enabled = enable;
			this.hideLink.Enabled = enable;
			this.saveLogLink.Enabled = enable;
			this.modePanel.Enabled = enable;
			this.filterPanel.Enabled = enable;
		}
		/// <summary>
		/// Start sequence: hot keys first (when shown), then task monitoring (when enabled), then
		/// the file watchers. Every control access is gated on ShowEventLog, because in hidden mode
		/// the controls were never created.
		/// </summary>
		private void cmdStart_Click()
		{
			try
			{
				if (GlobalVars.ShowEventLog)
				{
					this.Cursor = Cursors.WaitCursor;
					// IsProcessing is cleared on start; cmdStop_Click sets it back to true.
					GlobalVars.IsProcessing = false;
					this.cmdStart.Enabled = false;
					this.cmdStop.Enabled = false;
					this.cmdCloseWatcher.Enabled = false;
					this.contolEnableDiasible(false);
				}
				Logger.writeEventLogEntry(TaskMessages.GetMessageText(113), 1);
				if (GlobalVars.ShowHotkeys)
				{
					Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(114), GlobalVars.HeaderSetting), 1);
					// Returns how many triggers were actually registered. The log line reports
					// that count next to the total number of triggers read.
					int count = this.ImportHotKeysTriggers();
					Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(115), this._xmlParser.hotKeyTriggers.Count, count), 1);
				}
				else
				{
					Logger.writeEventLogEntry(TaskMessages.GetMessageText(116), 1);
				}
				if (GlobalVars.EnableTasks)
				{
					Logger.writeEventLogEntry(TaskMessages.GetMessageText(117), 1);
					// The event object is reused if it already exists, so restarting after a Stop
					// calls monitor_all on the same instance.
					if (this._event == null)
					{
						this._event = new Automation.EventWatcher.App.Event.Event();
					}
					this._event.monitor_all();
				}
				else
				{
					Logger.writeEventLogEntry(TaskMessages.GetMessageText(118), 1);
				}
				Application.DoEvents();
				// The watchers are created after hot keys and monitoring, so a trigger-file change
				// cannot reach an event object that is still missing.
				this.MonitorTriggerFile();
				Application.DoEvents();
				if (GlobalVars.ShowEventLog)
				{
					this.cmdStart.Enabled = false;
					this.cmdStop.Enabled = true;
					this.cmdCloseWatcher.Enabled = false;
					this.contolEnableDiasible(true);
					this.Visible = GlobalVars.ShowEventLog;
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				Logger.writeEventLogEntry("Error occurred while starting the Event Watcher: " + ex.Message, 0);
				// On failure the buttons return to the stopped state, so the user can try Start
				// again or close the window.
				if (GlobalVars.ShowEventLog)
				{
					this.cmdStart.Enabled = true;
					this.cmdStop.Enabled = false;
					this.cmdCloseWatcher.Enabled = true;
				}
			}
			finally
			{
				if (GlobalVars.ShowEventLog)
				{
					this.Cursor = Cursors.Default;
				}
			}
		}
		/// <summary>
		/// Button handler that forwards to the parameterless overload, which LoadControls also
		/// calls directly.
		/// </summary>
		private void cmdStart_Click(object sender, EventArgs e)
		{
			this.cmdStart_Click();
		}
		private void FillTriggerfilePath(string _Path, string _DefualtContent)
		{
			try
			{
				// An existing trigger file is left as it is; only a missing file is created by
				// GlobalMembers.CreateTriggerXmlFile.
				if (File.Exists(_Path))
				{
					return;
				}
				GlobalMembers.CreateTriggerXmlFile(_Path);
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				Logger.writeEventLogEntry("Error occurred while initializing files: " + ex.Message, 0);
			}
		}
		/// <summary>
		/// Makes sure the trigger file exists, then watches it only when tasks or hot keys are
		/// enabled. The tasks-folder watcher is set up in every case.
		/// </summary>
		private void MonitorTriggerFile()
		{
			this.FillTriggerfilePath(GlobalVars.TriggerFilePath, "<Triggers></Triggers>");
			if (GlobalVars.EnableTasks || GlobalVars.ShowHotkeys)
			{
				if (this.triggerFileWatcher == null)
				{
					this.triggerFileWatcher = new FileSystemWatcher();
					this.triggerFileWatcher.IncludeSubdirectories = false;
					// Directory plus file name filter restricts the watcher to the single trigger
					// file. Changes to attributes, size or last-write time raise Changed.
					this.triggerFileWatcher.Path = Path.GetDirectoryName(GlobalVars.TriggerFilePath);
					this.triggerFileWatcher.Filter = Path.GetFileName(GlobalVars.TriggerFilePath);
					this.triggerFileWatcher.NotifyFilter = (NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite);
					this.triggerFileWatcher.EnableRaisingEvents = true;
					FileSystemEventHandler value = new FileSystemEventHandler(this.triggerFileWatcher_Changed);
					this.triggerFileWatcher.Changed += value;
				}
			}
			this.MonitorTaskFilePath();
		}
		/// <summary>
		/// Watches the product's tasks folder, which is the x64 subfolder for the EventWatcher64
		/// product type. Changes there trigger monitor_popups.
		/// </summary>
		private void MonitorTaskFilePath()
		{
			if (this.taskFilePath == null)
			{
				string fileName = "Tasks\\";
				if (GlobalVars.ProductType.Equals("EventWatcher64", StringComparison.OrdinalIgnoreCase))
				{
					fileName = "Tasks\\x64\\";
				}
				// The path ends in a backslash. For example, "...\Tasks\x64\" gives the directory
				// "...\Tasks\x64" and an empty file name, and FileSystemWatcher treats an empty
				// filter as matching all files.
				string text = Path.Combine(Path.Combine(Routines.GetApplicationPath(), Routines.GetProductName(false)), fileName);
				this.taskFilePath = new FileSystemWatcher();
				this.taskFilePath.IncludeSubdirectories = false;
				this.taskFilePath.Path = Path.GetDirectoryName(text);
				this.taskFilePath.Filter = Path.GetFileName(text);
				this.taskFilePath.NotifyFilter = (NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite);
				this.taskFilePath.EnableRaisingEvents = true;
				FileSystemEventHandler value = new FileSystemEventHandler(this.taskFilePath_Changed);
				this.taskFilePath.Changed += value;
			}
		}
		/// <summary>
		/// FileSystemWatcher raises this on a thread-pool thread. It creates the event object if
		/// Start has not, then refreshes popup monitoring.
		/// </summary>
		private void taskFilePath_Changed(object sender, FileSystemEventArgs e)
		{
			if (this._event == null)
			{
				Logger.writeEventLogEntry(TaskMessages.GetMessageText(55), 1);
				this._event = new Automation.EventWatcher.App.Event.Event();
			}
			this._event.monitor_popups();
		}
		/// <summary>
		/// Runs on a thread-pool thread, so the hot-key refresh is marshalled to the UI thread with
		/// Invoke because hot keys belong to the window's thread. monitor_all then runs on the
		/// watcher thread. A single save can raise Changed more than once, repeating this whole
		/// sequence.
		/// </summary>
		private void triggerFileWatcher_Changed(object sender, FileSystemEventArgs e)
		{
			this.Invoke(new frmEventWatcher.RefreshHotKeysDelegate(this.invokeonTriggerChanged));
			if (GlobalVars.EnableTasks)
			{
				Logger.writeEventLogEntry(TaskMessages.GetMessageText(119), 1);
				if (this._event == null)
				{
					Logger.writeEventLogEntry(TaskMessages.GetMessageText(55), 1);
					this._event = new Automation.EventWatcher.App.Event.Event();
				}
				this._event.monitor_all();
			}
		}
		private void cmdCloseWatcher_Click(object sender, EventArgs e)
		{
			// After confirmation, stops watching before closing. Stop leaves cmdStop disabled, so
			// the FormClosing handler does not stop a second time.
			if (MessageBox.Show("Event Watcher will be closed", GlobalVars.HeaderSetting, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.cmdStop_Click();
				this.Close();
			}
		}
		private void cmdStop_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(TaskMessages.GetMessageText(120), "Event Watcher", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.cmdStop_Click();
			}
		}
		private void frmEventWatcher_Resize(object sender, EventArgs e)
		{
			this.AdjustColumnsWidth(false);
		}
		/// <summary>
		/// cmdStop.Enabled serves as the "running" flag. Closing while running releases hot keys,
		/// monitoring and watchers first.
		/// </summary>
		private void frmEventWatcher_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.cmdStop.Enabled)
			{
				this.cmdStop_Click();
			}
		}
		private void clearLogLink_Click(object sender, EventArgs e)
		{
			Logger.clearLog();
		}
		private void saveLogLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// An empty log shows a message instead of the dialog. An existing target file is
			// refused rather than overwritten.
			if (this.logListView.Items.Count > 0)
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = "Save Event Watcher Log file";
				saveFileDialog.Filter = "Text Files (*.txt)|*.txt";
				saveFileDialog.FileName = string.Format("EventWatcher_Log_{0}.txt", DateTime.Now.ToString("yyyMMdd_hhmmss"));
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				if (saveFileDialog.FileName.Trim().Length > 0)
				{
					if (File.Exists(saveFileDialog.FileName))
					{
						MessageBox.Show(TaskMessages.GetMessageText(57), "Event Watcher Log", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					string text = "";
					// A non-empty return from saveLog is shown as an error text; an empty return
					// means the save went through.
					text = Logger.saveLog(saveFileDialog.FileName);
					if (!string.IsNullOrEmpty(text))
					{
						MessageBox.Show(text, "Event Watcher", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
			}
			else
			{
				MessageBox.Show("No log details has been saved to save.", "Event Watcher Log", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		private void clearLogLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (MessageBox.Show(TaskMessages.GetMessageText(58), "Event Watcher Log", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Logger.clearLog();
			}
		}
		/// <summary>
		/// Only hides the window; watching, hot keys and file watchers keep running.
		/// </summary>
		private void hideLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (MessageBox.Show(TaskMessages.GetMessageText(59), "Event Watcher", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.Visible = false;
			}
		}
		/// <summary>
		/// With columnCreate true, rebuilds the columns of whichever list is active for the current
		/// mode; with false (on resize), only rescales existing columns when the count matches that
		/// mode. Widths are fractions of the list width. At 1044 px, the log columns are
		/// 0.1789×1044≈187 and 0.7927×1044≈828.
		/// </summary>
		private void AdjustColumnsWidth(bool columnCreate = true)
		{
			// Only "event log + show all" uses logListView. Every other combination shows
			// triggerListView, including the filtered log views.
			if (this.eventLogRadio.Checked && this.showAllRadio.Checked)
			{
				this.logListView.Visible = true;
				this.triggerListView.Visible = false;
				this.logListView.View = View.Details;
				this.logListView.FullRowSelect = true;
				this.logListView.MultiSelect = false;
				this.logListView.HideSelection = false;
				// The log list keeps its rows when its columns are rebuilt, but the trigger list
				// loses its rows, because the filter and mode handlers refill it after this call.
				if (columnCreate)
				{
					this.logListView.Columns.Clear();
				}
			}
			else
			{
				this.logListView.Visible = false;
				this.triggerListView.Visible = true;
				this.triggerListView.View = View.Details;
				this.triggerListView.FullRowSelect = true;
				this.triggerListView.MultiSelect = false;
				this.triggerListView.HideSelection = false;
				if (columnCreate)
				{
					this.triggerListView.Items.Clear();
					this.triggerListView.Columns.Clear();
				}
			}
			if (this.eventLogRadio.Checked)
			{
				if (this.showAllRadio.Checked)
				{
					if (columnCreate)
					{
						this.logListView.Columns.Add("Time Stamp", Convert.ToInt32(this.logListView.Width * 0.1789));
						this.logListView.Columns.Add("Description", Convert.ToInt32(this.logListView.Width * 0.7927));
						return;
					}
					// On resize, the count check skips rescaling when the columns on screen belong
					// to a different layout.
					if (this.logListView.Columns.Count == 2)
					{
						this.logListView.Columns[0].Width = Convert.ToInt32(this.logListView.Width * 0.1789);
						this.logListView.Columns[1].Width = Convert.ToInt32(this.logListView.Width * 0.7927);
						return;
					}
				}
				else
				{
					if (columnCreate)
					{
						this.triggerListView.Columns.Add("Time Stamp", Convert.ToInt32(this.triggerListView.Width * 0.1789));
						this.triggerListView.Columns.Add("Description", Convert.ToInt32(this.triggerListView.Width * 0.7927));
						return;
					}
					if (this.triggerListView.Columns.Count == 2)
					{
						this.triggerListView.Columns[0].Width = Convert.ToInt32(this.triggerListView.Width * 0.1789);
						this.triggerListView.Columns[1].Width = Convert.ToInt32(this.triggerListView.Width * 0.7927);
						return;
					}
				}
			}
			else if (this.hotKeysRadio.Checked)
			{
				if (columnCreate)
				{
					// The hot-key layout has four columns (Id, key, task path, exe path), in the
					// same order the hot-keys branch of HandleChange_FilterType adds subitems.
					this.triggerListView.Columns.Add("Operator", Convert.ToInt32(this.triggerListView.Width * 0.05), HorizontalAlignment.Center);
					this.triggerListView.Columns.Add("Key", Convert.ToInt32(this.triggerListView.Width * 0.1), HorizontalAlignment.Left);
					this.triggerListView.Columns.Add(EnvironmentVariables.TaskWord, Convert.ToInt32(this.triggerListView.Width * 0.4), HorizontalAlignment.Left);
					this.triggerListView.Columns.Add("Action", Convert.ToInt32(this.triggerListView.Width * 0.4), HorizontalAlignment.Left);
					return;
				}
				if (this.triggerListView.Columns.Count == 4)
				{
					this.triggerListView.Columns[0].Width = Convert.ToInt32(this.triggerListView.Width * 0.05);
					this.triggerListView.Columns[1].Width = Convert.ToInt32(this.triggerListView.Width * 0.1);
					this.triggerListView.Columns[2].Width = Convert.ToInt32(this.triggerListView.Width * 0.4);
					this.triggerListView.Columns[3].Width = Convert.ToInt32(this.triggerListView.Width * 0.4);
					return;
				}
			}
			else if (this.triggersRadio.Checked)
			{
				if (columnCreate)
				{
					// The trigger layout has five columns, filled by GetTriggersList as Id,
					// trigger kind, description, enabled state and task path.
					this.triggerListView.Columns.Add("Operator", Convert.ToInt32(this.triggerListView.Width * 0.05), HorizontalAlignment.Center);
					this.triggerListView.Columns.Add("Key", Convert.ToInt32(this.triggerListView.Width * 0.1), HorizontalAlignment.Left);
					this.triggerListView.Columns.Add("Trigger Window", Convert.ToInt32(this.triggerListView.Width * 0.3), HorizontalAlignment.Left);
					this.triggerListView.Columns.Add("Action", Convert.ToInt32(this.triggerListView.Width * 0.1), HorizontalAlignment.Left);
					this.triggerListView.Columns.Add(EnvironmentVariables.TaskWord, Convert.ToInt32(this.triggerListView.Width * 0.4), HorizontalAlignment.Left);
					return;
				}
				if (this.triggerListView.Columns.Count == 5)
				{
					this.triggerListView.Columns[0].Width = Convert.ToInt32(this.triggerListView.Width * 0.05);
					this.triggerListView.Columns[1].Width = Convert.ToInt32(this.triggerListView.Width * 0.1);
					this.triggerListView.Columns[2].Width = Convert.ToInt32(this.triggerListView.Width * 0.3);
					this.triggerListView.Columns[3].Width = Convert.ToInt32(this.triggerListView.Width * 0.1);
					this.triggerListView.Columns[4].Width = Convert.ToInt32(this.triggerListView.Width * 0.4);
				}
			}
		}
		/// <summary>
		/// Wired to Click on each mode radio, so it acts only on the button that became checked.
		/// Both panels are disabled while the list is rebuilt and always re-enabled in finally.
		/// </summary>
		private void HandleChange_FilterType(object sender, EventArgs e)
		{
			RadioButton radioButton = (RadioButton)sender;
			if (!radioButton.Checked)
			{
				return;
			}
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.modePanel.Enabled = false;
				this.filterPanel.Enabled = false;
				if (this.eventLogRadio.Checked)
				{
					this.clearLogLink.Visible = true;
					this.saveLogLink.Visible = true;
					// Setting Checked in code raises no Click, so rdoMode_Change does not run
					// here. The columns are rebuilt directly on the next line instead.
					this.showAllRadio.Checked = true;
					this.filterPanel.Visible = true;
					this.AdjustColumnsWidth(true);
				}
				else if (this.hotKeysRadio.Checked)
				{
					this.clearLogLink.Visible = false;
					this.saveLogLink.Visible = false;
					this.filterPanel.Visible = false;
					this.AdjustColumnsWidth(true);
					// The registry is built on first use and reread only when its list is empty,
					// so this view can show a list loaded earlier by Start.
					if (this._xmlParser == null)
					{
						this._xmlParser = new HotKeyTriggerRegistry();
						this._xmlParser.RefreshHotKeyTriggers();
					}
					else if (this._xmlParser.hotKeyTriggers.Count == 0)
					{
						this._xmlParser.RefreshHotKeyTriggers();
					}
					ListViewItem listViewItem = null;
					for (int i = 0; i <= this._xmlParser.hotKeyTriggers.Count - 1; i++)
					{
						listViewItem = this.triggerListView.Items.Add(((ITrigger)this._xmlParser.hotKeyTriggers[i]).Id);
						listViewItem.SubItems.Add(this._xmlParser.hotKeyTriggers[i].Key);
						listViewItem.SubItems.Add(((ITrigger)this._xmlParser.hotKeyTriggers[i]).TaskPath);
						listViewItem.SubItems.Add(this._xmlParser.hotKeyTriggers[i].ExePath);
					}
				}
				else if (this.triggersRadio.Checked)
				{
					this.clearLogLink.Visible = false;
					this.saveLogLink.Visible = false;
					this.filterPanel.Visible = false;
					this.AdjustColumnsWidth(true);
					this.GetTriggersList();
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				this.Cursor = Cursors.Default;
				MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.modePanel.Enabled = true;
				this.filterPanel.Enabled = true;
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Once the log reaches GlobalVars.PollInterval rows, it is saved to a timestamped file in
		/// the startup folder. The log is cleared only when saveLog returns an empty string.
		/// </summary>
		private void logListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (this.logListView.Items.Count >= GlobalVars.PollInterval)
			{
				string text = "";
				text = Logger.saveLog(Application.StartupPath + string.Format("\\EventWatcherLog{0}.txt", DateTime.Now.ToString("yyyyMMdd_HHmmss")));
				if (string.IsNullOrEmpty(text))
				{
					Logger.clearLog();
					Logger.writeEventLogEntry("Log files has been cleared and saved in " + Application.StartupPath, 1);
				}
			}
		}
		/// <summary>
		/// Wired to Click on the filter radios. "Show all" just brings back the full log list; the
		/// other two copy matching log rows into the trigger list.
		/// </summary>
		private void rdoMode_Change(object sender, EventArgs e)
		{
			RadioButton radioButton = (RadioButton)sender;
			if (!radioButton.Checked)
			{
				return;
			}
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.modePanel.Enabled = false;
				this.filterPanel.Enabled = false;
				if (this.showAllRadio.Checked)
				{
					this.AdjustColumnsWidth(true);
				}
				else if (this.showRedRadio.Checked)
				{
					this.AdjustColumnsWidth(true);
					ListViewItem listViewItem = null;
					for (int i = 0; i <= this.logListView.Items.Count - 1; i++)
					{
						// Copies rows whose image index is 0, in red, keeping the timestamp text
						// and the description subitem.
						if (this.logListView.Items[i].ImageIndex == 0)
						{
							listViewItem = this.triggerListView.Items.Add(this.logListView.Items[i].Text, 0);
							listViewItem.ForeColor = Color.Red;
							listViewItem.SubItems.Add(this.logListView.Items[i].SubItems[1].Text);
						}
					}
				}
				else if (this.showFilteredRadio.Checked)
				{
					this.AdjustColumnsWidth(true);
					ListViewItem listViewItem = null;
					for (int i = 0; i <= this.logListView.Items.Count - 1; i++)
					{
						// Copies rows whose description starts with "ERROR" (case-sensitive),
						// shown in black with image index 1.
						if (this.logListView.Items[i].SubItems[1].Text.StartsWith("ERROR"))
						{
							listViewItem = this.triggerListView.Items.Add(this.logListView.Items[i].Text, 1);
							listViewItem.ForeColor = Color.Black;
							listViewItem.SubItems.Add(this.logListView.Items[i].SubItems[1].Text);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				this.Cursor = Cursors.Default;
				MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.modePanel.Enabled = true;
				this.filterPanel.Enabled = true;
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Fills the trigger list by kind: window, file, folder, performance and process triggers,
		/// then service and email triggers only when those are available. Each row sits in its own
		/// try, so a failed cast or property read logs the message and skips just that trigger.
		/// </summary>
		public void GetTriggersList()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				TriggerCollection triggerCollection = new TriggerCollection();
				foreach (ITrigger triggerWindow in triggerCollection.GetCollection(TriggerType.TriggerWindow))
				{
					try
					{
						WindowTrigger windowTrigger = (WindowTrigger)triggerWindow;
						ListViewItem listViewItem = this.triggerListView.Items.Add(triggerWindow.Id, string.Empty);
						listViewItem.SubItems.Add("Window Trigger");
						listViewItem.SubItems.Add(string.Format("{0} ({1})", windowTrigger.WindowTitle, windowTrigger.Action.ToString()));
						listViewItem.SubItems.Add((triggerWindow.Enabled ? "Enabled" : "Disabled"));
						listViewItem.SubItems.Add(triggerWindow.TaskPath);
					}
					catch (Exception exWindow)
					{
						Logger.writeEventLogEntry(exWindow.Message, 0);
					}
				}
				foreach (ITrigger triggerFile in triggerCollection.GetCollection(TriggerType.TriggerFile))
				{
					try
					{
						FileTrigger fileTrigger = (FileTrigger)triggerFile;
						ListViewItem listViewItem = this.triggerListView.Items.Add(triggerFile.Id);
						listViewItem.SubItems.Add("File Trigger");
						listViewItem.SubItems.Add(string.Format("{0} ({1})", fileTrigger.FilePath, fileTrigger.Action.ToString()));
						listViewItem.SubItems.Add((triggerFile.Enabled ? "Enabled" : "Disabled"));
						listViewItem.SubItems.Add(triggerFile.TaskPath);
					}
					catch (Exception exFile)
					{
						Logger.writeEventLogEntry(exFile.Message, 0);
					}
				}
				foreach (ITrigger triggerFolder in triggerCollection.GetCollection(TriggerType.TriggerFolder))
				{
					try
					{
						FolderTrigger folderTrigger = (FolderTrigger)triggerFolder;
						ListViewItem listViewItem = this.triggerListView.Items.Add(triggerFolder.Id);
						listViewItem.SubItems.Add("Folder Trigger");
						listViewItem.SubItems.Add(string.Format("{0} ({1})", folderTrigger.FolderPath, folderTrigger.Action.ToString()));
						listViewItem.SubItems.Add((triggerFolder.Enabled ? "Enabled" : "Disabled"));
						listViewItem.SubItems.Add(triggerFolder.TaskPath);
					}
					catch (Exception exFolder)
					{
						Logger.writeEventLogEntry(exFolder.Message, 0);
					}
				}
				foreach (ITrigger triggerPerformance in triggerCollection.GetCollection(TriggerType.TriggerPerformance))
				{
					try
					{
						PerformanceTrigger performanceTrigger = (PerformanceTrigger)triggerPerformance;
						ListViewItem listViewItem = this.triggerListView.Items.Add(triggerPerformance.Id);
						listViewItem.SubItems.Add("Performace Trigger");
						// Any action other than IsEqualOrAbove is shown as "<=". For example, CPU,
						// IsEqualOrAbove and 80 give "CPU >=80%"; Disk on drive C with 10 gives
						// "Free Space on Drive C: <=10%".
						string text = performanceTrigger.Action == PerformaceActions.IsEqualOrAbove ? ">=" : "<=";
						if (performanceTrigger.Category == PerformanceCategories.CPU)
						{
							text = "CPU " + text + performanceTrigger.Value + "%";
						}
						else if (performanceTrigger.Category == PerformanceCategories.Disk)
						{
							text = "Free Space on Drive " + performanceTrigger.DriveName + ": " + text + performanceTrigger.Value + "%";
						}
						else if (performanceTrigger.Category == PerformanceCategories.Memory)
						{
							text = "Memory " + text + performanceTrigger.Value + "MB";
						}
						listViewItem.SubItems.Add(text);
						listViewItem.SubItems.Add((triggerPerformance.Enabled ? "Enabled" : "Disabled"));
						listViewItem.SubItems.Add(triggerPerformance.TaskPath);
					}
					catch (Exception exPerformance)
					{
						Logger.writeEventLogEntry(exPerformance.Message, 0);
					}
				}
				foreach (ITrigger triggerProcess in triggerCollection.GetCollection(TriggerType.TriggerProcess))
				{
					try
					{
						ProcessTrigger processTrigger = (ProcessTrigger)triggerProcess;
						ListViewItem listViewItem = this.triggerListView.Items.Add(triggerProcess.Id);
						listViewItem.SubItems.Add("Process Trigger");
						// Every action other than IsStarted is labelled "Is Closed".
						if (processTrigger.Action == Actions.IsStarted)
						{
							listViewItem.SubItems.Add(string.Format("{0} (Is Started)", processTrigger.ProcessName));
						}
						else
						{
							listViewItem.SubItems.Add(string.Format("{0} (Is Closed)", processTrigger.ProcessName));
						}
						listViewItem.SubItems.Add((triggerProcess.Enabled ? "Enabled" : "Disabled"));
						listViewItem.SubItems.Add(triggerProcess.TaskPath);
					}
					catch (Exception ex)
					{
						Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
						Logger.writeEventLogEntry(ex.Message, 0);
					}
				}
				if (GlobalMembers.IsServiceTriggerAvailable())
				{
					foreach (ITrigger triggerService in triggerCollection.GetCollection(TriggerType.TriggerService))
					{
						try
						{
							ServiceTrigger serviceTrigger = (ServiceTrigger)triggerService;
							ListViewItem listViewItem = this.triggerListView.Items.Add(triggerService.Id);
							listViewItem.SubItems.Add("Service Trigger");
							// An action that matches none of the four branches adds no description
							// subitem, so the enabled state and task path shift one column to the
							// left.
							if (serviceTrigger.Action == ServiceActions.IsInstalled)
							{
								listViewItem.SubItems.Add(string.Format("{0} (Is Installed)", serviceTrigger.ServiceName + " - " + serviceTrigger.DisplayName));
							}
							else if (serviceTrigger.Action == ServiceActions.NotInstalled)
							{
								listViewItem.SubItems.Add(string.Format("{0} (Not Installed)", serviceTrigger.ServiceName + " - " + serviceTrigger.DisplayName));
							}
							else if (serviceTrigger.Action == ServiceActions.IsStarted)
							{
								listViewItem.SubItems.Add(string.Format("{0} (Is Running)", serviceTrigger.ServiceName + " - " + serviceTrigger.DisplayName));
							}
							else if (serviceTrigger.Action == ServiceActions.IsStopped)
							{
								listViewItem.SubItems.Add(string.Format("{0} (Is Stopped)", serviceTrigger.ServiceName + " - " + serviceTrigger.DisplayName));
							}
							listViewItem.SubItems.Add((triggerService.Enabled ? "Enabled" : "Disabled"));
							listViewItem.SubItems.Add(triggerService.TaskPath);
						}
						catch (Exception ex2)
						{
							Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex2);
							Logger.writeEventLogEntry(ex2.Message, 0);
						}
					}
				}
				if (GlobalMembers.IsEmailTriggerAvailable())
				{
					foreach (ITrigger triggerMail in triggerCollection.GetCollection(TriggerType.TriggerMail))
					{
						try
						{
							EmailTrigger emailTrigger = (EmailTrigger)triggerMail;
							ListViewItem listViewItem = this.triggerListView.Items.Add(triggerMail.Id);
							listViewItem.SubItems.Add("Email Trigger");
							listViewItem.SubItems.Add(string.Format("Received mail in mailbox - {0}", emailTrigger.UserName));
							listViewItem.SubItems.Add((triggerMail.Enabled ? "Enabled" : "Disabled"));
							listViewItem.SubItems.Add(triggerMail.TaskPath);
						}
						catch (Exception ex3)
						{
							Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex3);
							Logger.writeEventLogEntry(ex3.Message, 0);
						}
					}
				}
			}
			catch (Exception ex4)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex4);
				this.Cursor = Cursors.Default;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Returns the number of hot keys registered. Triggers whose task file does not exist are
		/// logged and skipped, and Register returns false for unparsable keys (Keys.None) or failed
		/// registrations. An exception, such as a non-numeric Id or a key text that will not parse,
		/// ends the loop and returns the count so far.
		/// </summary>
		private int ImportHotKeysTriggers()
		{
			int num = 0;
			try
			{
				if (this._xmlParser == null)
				{
					this._xmlParser = new HotKeyTriggerRegistry();
				}
				// Rereads the triggers on every import, so after a trigger-file change the list
				// reflects the new file contents.
				this._xmlParser.RefreshHotKeyTriggers();
				if (this._xmlParser != null)
				{
					KeyModifiers keyModifiers;
					Keys keys;
					foreach (HotKeyTrigger hotKeyTrigger in this._xmlParser.hotKeyTriggers)
					{
						bool flag = File.Exists(((ITrigger)hotKeyTrigger).TaskPath);
						if (flag)
						{
							this.ParseHotKeys(hotKeyTrigger.Key, out keyModifiers, out keys);
							// The trigger Id, converted to int, becomes the hot-key id.
							// UnRegisterHotKeysTriggers later uses the same conversion to release
							// it.
							if (this.Register(keys, keyModifiers, Convert.ToInt32(((ITrigger)hotKeyTrigger).Id)))
							{
								num++;
							}
						}
						else
						{
							Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(85), hotKeyTrigger.Key, ((ITrigger)hotKeyTrigger).TaskPath), 0);
						}
					}
				}
				else
				{
					Logger.writeEventLogEntry(TaskMessages.GetMessageText(86), 1);
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				Logger.writeEventLogEntry("ImportHotKeysTriggers Error : " + ex.Message, 0);
			}
			return num;
		}
		/// <summary>
		/// Releases every hot key in the registry's current list. invokeonTriggerChanged calls this
		/// before re-importing, so the ids released are the ones registered from the previous file
		/// contents.
		/// </summary>
		private void UnRegisterHotKeysTriggers()
		{
			try
			{
				if (this._xmlParser != null)
				{
					foreach (HotKeyTrigger hotKeyTrigger in this._xmlParser.hotKeyTriggers)
					{
						this.UnRegister(Convert.ToInt32(((ITrigger)hotKeyTrigger).Id));
						Application.DoEvents();
					}
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				Logger.writeEventLogEntry("UnRegisterHotKeysTriggers Error : " + ex.Message, 0);
			}
		}
		/// <summary>
		/// The key is the text after the last '+'. A single character is upper-cased and parsed
		/// through its code ("Shift+a" gives 'A' = 65, which is Keys.A); longer text is parsed by
		/// name ("Ctrl+Alt+F5" gives Keys.F5). Modifiers come from ^ or "Ctrl+", % or "Alt+", # and
		/// $ or "Shift+". Text without '+' is parsed whole as a key name.
		/// </summary>
		private void ParseHotKeys(string strKeys, out KeyModifiers modifiers, out Keys keys)
		{
			modifiers = KeyModifiers.None;
			if (strKeys.IndexOf('+') >= 0)
			{
				string text = strKeys.Substring(strKeys.LastIndexOf('+') + 1).Trim();
				if (text.Length >= 2)
				{
					keys = (Keys)Enum.Parse(typeof(Keys), text, true);
				}
				else
				{
					// A trailing '+' leaves empty text, and text[0] then throws, which ends
					// ImportHotKeysTriggers early.
					keys = (Keys)Enum.Parse(typeof(Keys), Convert.ToString((int)char.ToUpper(text[0])));
				}
			}
			else
			{
				keys = (Keys)Enum.Parse(typeof(Keys), strKeys, true);
			}
			if (strKeys.IndexOf("^") >= 0 || strKeys.Contains("Ctrl+"))
			{
				modifiers = KeyModifiers.Control;
			}
			if (strKeys.IndexOf("%") >= 0 || strKeys.Contains("Alt+"))
			{
				modifiers |= KeyModifiers.Alt;
			}
			if (strKeys.IndexOf("#") >= 0)
			{
				modifiers |= KeyModifiers.Windows;
			}
			if (strKeys.IndexOf("$") >= 0 || strKeys.Contains("Shift+"))
			{
				modifiers |= KeyModifiers.Shift;
			}
		}
		/// <summary>
		/// Runs on the UI thread through Invoke from the watcher. It unregisters every hot key and
		/// registers again from the reread trigger file.
		/// </summary>
		private void invokeonTriggerChanged()
		{
			if (GlobalVars.ShowHotkeys)
			{
				Logger.writeEventLogEntry(TaskMessages.GetMessageText(87), 1);
				this.UnRegisterHotKeysTriggers();
				Application.DoEvents();
				int num = this.ImportHotKeysTriggers();
				Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(115), this._xmlParser.hotKeyTriggers.Count, num), 1);
			}
		}
		/// <summary>
		/// Runs on the UI thread via Invoke and reads the id, modifiers and key fields that
		/// Register has just set.
		/// </summary>
		public void funcRegister()
		{
			if (!RegisterHotKey(base.Handle, this.id, this.modifiers, this.key))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}
		/// <summary>
		/// Returns false for Keys.None without registering anything. Otherwise it stores the
		/// values, adds this form as a message filter and registers on the UI thread. A
		/// Win32Exception thrown by funcRegister comes back through Invoke and is logged here, and
		/// the result is false.
		/// </summary>
		public bool Register(Keys key, KeyModifiers modifier, int id)
		{
			try
			{
				if (key == Keys.None)
				{
					return false;
				}
				this.id = id;
				this.modifiers = modifier;
				this.key = key;
				// Each call adds the filter again, and each UnRegister removes one; this keeps
				// PreFilterMessage receiving WM_HOTKEY while hot keys are registered.
				Application.AddMessageFilter(this);
				this.Invoke(this.objRegister);
				Application.DoEvents();
				return true;
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				Logger.writeEventLogEntry("| > Register - Error occurred while processing: " + ex.Message, 0);
			}
			return false;
		}
		public void funcUnRegister()
		{
			UnregisterHotKey(base.Handle, this.id);
		}
		/// <summary>
		/// Returns a boxed bool: true once the unregister call has run, false if an exception was
		/// logged.
		/// </summary>
		public object UnRegister(int id)
		{
			try
			{
				this.id = id;
				Application.RemoveMessageFilter(this);
				this.Invoke(this.objUnRegister);
				return true;
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				Logger.writeEventLogEntry("| > UnRegister - Error occurred while processing: " + ex.Message, 0);
			}
			return false;
		}
		/// <summary>
		/// Returns true only for WM_HOTKEY, so the message is consumed even when no task matches or
		/// the lookup throws. Every other message returns false and is dispatched normally. In
		/// hidden mode it also re-hides the form whenever it has become visible.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			bool result;
			try
			{
				if (!GlobalVars.ShowEventLog && base.Visible)
				{
					base.Visible = false;
				}
				if (m.Msg == WM_HOTKEY)
				{
					try
					{
						if (m.Msg == WM_HOTKEY)
						{
							// The message is turned into key text. A fresh registry is read on
							// every press, so the task path comes from the current trigger file.
							string text = GlobalVars.processMessage(m);
							if (!string.IsNullOrEmpty(text))
							{
								HotKeyTriggerRegistry registry = new HotKeyTriggerRegistry();
								registry.RefreshHotKeyTriggers();
								string text2 = registry.GetTaskPathByKey(text);
								// Only a non-blank task path is run. A lookup failure lands in the
								// inner catch and is logged with its source.
								if (text2.Trim().Length > 0)
								{
									GlobalVars.ExecuteTask(text2, "Event : HotKey", true);
									Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(56), text2), 1);
								}
							}
						}
					}
					catch (Exception ex)
					{
						Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
						Logger.writeEventLogEntry(string.Format("| > PreFilterMessage - Error occurred while validate hotkey key >> {0} Reason : {1}", ex.Source, ex.Message), 0);
					}
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex2)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex2);
				Logger.writeEventLogEntry("| >  PreFilterMessage - Error occurred while processing: " + ex2.Message, 0);
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Stop order: hot keys are unregistered first, then monitoring is disposed, then both
		/// watchers are disposed and set to null so the next Start creates them again.
		/// </summary>
		private void cmdStop_Click()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.cmdStart.Enabled = false;
				this.cmdStop.Enabled = false;
				this.cmdCloseWatcher.Enabled = false;
				this.contolEnableDiasible(false);
				Application.DoEvents();
				// Set to true on stop, the opposite of the value cmdStart_Click writes.
				GlobalVars.IsProcessing = true;
				if (GlobalVars.ShowHotkeys)
				{
					this.UnRegisterHotKeysTriggers();
				}
				if (GlobalVars.EnableTasks && this._event != null)
				{
					this._event.dispose_all();
				}
				Application.DoEvents();
				if (this.triggerFileWatcher != null)
				{
					this.triggerFileWatcher.Dispose();
					this.triggerFileWatcher = null;
				}
				if (this.taskFilePath != null)
				{
					this.taskFilePath.Dispose();
					this.taskFilePath = null;
				}
				// The buttons are restored to the stopped state only when every step succeeded;
				// after an exception they stay disabled.
				this.cmdStart.Enabled = true;
				this.cmdStop.Enabled = false;
				this.cmdCloseWatcher.Enabled = true;
				this.contolEnableDiasible(true);
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.Core, Log.LogTypes.Error, "Internal Error", string.Empty, ex);
				Logger.writeEventLogEntry("| > cmdStop_Click - Error occurred while processing: " + ex.Message, 0);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Disposes the designer component container, which holds the tooltip, before the base form
		/// cleanup.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		/// <summary>
		/// Builds the visible-mode controls. Both list views are docked to fill the same area, and
		/// AdjustColumnsWidth shows one and hides the other. The event-log and show-all radios
		/// start checked, and the mode and filter radios are wired to Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.logListView = new ListView();
			this.cmdCloseWatcher = new Button();
			this.cmdStop = new Button();
			this.cmdStart = new Button();
			this.bottomPanel = new Panel();
			this.hideLink = new LinkLabel();
			this.saveLogLink = new LinkLabel();
			this.clearLogLink = new LinkLabel();
			this.headerPanel = new Panel();
			this.logoPictureBox = new PictureBox();
			this.subtitleLabel = new Label();
			this.titleLabel = new Label();
			this.optionsPanel = new Panel();
			this.modePanel = new Panel();
			this.modeLabel = new Label();
			this.eventLogRadio = new RadioButton();
			this.triggersRadio = new RadioButton();
			this.hotKeysRadio = new RadioButton();
			this.filterPanel = new Panel();
			this.filterLabel = new Label();
			this.showAllRadio = new RadioButton();
			this.showFilteredRadio = new RadioButton();
			this.showRedRadio = new RadioButton();
			this.triggerListView = new ListView();
			this.toolTip = new ToolTip(this.components);
			this.bottomPanel.SuspendLayout();
			this.headerPanel.SuspendLayout();
			((ISupportInitialize)this.logoPictureBox).BeginInit();
			this.optionsPanel.SuspendLayout();
			this.modePanel.SuspendLayout();
			this.filterPanel.SuspendLayout();
			this.SuspendLayout();
			this.logListView.Dock = DockStyle.Fill;
			this.logListView.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.logListView.Location = new Point(0, 125);
			this.logListView.Name = "logListView";
			this.logListView.Size = new Size(1044, 435);
			this.logListView.TabIndex = 0;
			this.logListView.UseCompatibleStateImageBehavior = false;
			this.cmdCloseWatcher.Font = new Font(FontConfig.FontFamily, 8.25f);
			this.cmdCloseWatcher.Location = new Point(261, 8);
			this.cmdCloseWatcher.Name = "cmdCloseWatcher";
			this.cmdCloseWatcher.Size = new Size(121, 27);
			this.cmdCloseWatcher.TabIndex = 2;
			this.cmdCloseWatcher.Text = "";
			this.toolTip.SetToolTip(this.cmdCloseWatcher, "");
			this.cmdCloseWatcher.UseVisualStyleBackColor = true;
			this.cmdCloseWatcher.Click += new EventHandler(this.cmdCloseWatcher_Click);
			this.cmdStop.Font = new Font(FontConfig.FontFamily, 8.25f);
			this.cmdStop.Location = new Point(134, 8);
			this.cmdStop.Name = "cmdStop";
			this.cmdStop.Size = new Size(121, 27);
			this.cmdStop.TabIndex = 1;
			this.cmdStop.Text = "";
			this.toolTip.SetToolTip(this.cmdStop, "");
			this.cmdStop.UseVisualStyleBackColor = true;
			this.cmdStop.Click += new EventHandler(this.cmdStop_Click);
			this.cmdStart.Font = new Font(FontConfig.FontFamily, 8.25f);
			this.cmdStart.Location = new Point(7, 8);
			this.cmdStart.Name = "cmdStart";
			this.cmdStart.Size = new Size(121, 27);
			this.cmdStart.TabIndex = 0;
			this.cmdStart.Text = "";
			this.toolTip.SetToolTip(this.cmdStart, "");
			this.cmdStart.UseVisualStyleBackColor = true;
			this.cmdStart.Click += new EventHandler(this.cmdStart_Click);
			this.bottomPanel.BorderStyle = BorderStyle.FixedSingle;
			this.bottomPanel.Controls.Add(this.hideLink);
			this.bottomPanel.Controls.Add(this.saveLogLink);
			this.bottomPanel.Controls.Add(this.clearLogLink);
			this.bottomPanel.Controls.Add(this.cmdStart);
			this.bottomPanel.Controls.Add(this.cmdStop);
			this.bottomPanel.Controls.Add(this.cmdCloseWatcher);
			this.bottomPanel.Dock = DockStyle.Bottom;
			this.bottomPanel.Location = new Point(0, 560);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new Size(1044, 43);
			this.bottomPanel.TabIndex = 0;
			this.hideLink.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.hideLink.AutoSize = true;
			this.hideLink.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.hideLink.Location = new Point(948, 15);
			this.hideLink.Name = "hideLink";
			this.hideLink.Size = new Size(83, 13);
			this.hideLink.TabIndex = 5;
			this.hideLink.TabStop = true;
			this.hideLink.Text = "";
			this.hideLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.hideLink_LinkClicked);
			this.saveLogLink.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.saveLogLink.AutoSize = true;
			this.saveLogLink.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.saveLogLink.Location = new Point(817, 15);
			this.saveLogLink.Name = "saveLogLink";
			this.saveLogLink.Size = new Size(58, 13);
			this.saveLogLink.TabIndex = 3;
			this.saveLogLink.TabStop = true;
			this.saveLogLink.Text = "";
			this.saveLogLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.saveLogLink_LinkClicked);
			this.clearLogLink.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.clearLogLink.AutoSize = true;
			this.clearLogLink.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.clearLogLink.Location = new Point(882, 15);
			this.clearLogLink.Name = "clearLogLink";
			this.clearLogLink.Size = new Size(59, 13);
			this.clearLogLink.TabIndex = 4;
			this.clearLogLink.TabStop = true;
			this.clearLogLink.Text = "";
			this.clearLogLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.clearLogLink_LinkClicked);
			this.headerPanel.BackColor = Color.FromArgb(210, 210, 190);
			this.headerPanel.Controls.Add(this.logoPictureBox);
			this.headerPanel.Controls.Add(this.subtitleLabel);
			this.headerPanel.Controls.Add(this.titleLabel);
			this.headerPanel.Dock = DockStyle.Top;
			this.headerPanel.Location = new Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new Size(1044, 69);
			this.headerPanel.TabIndex = 9;
			this.logoPictureBox.Location = new Point(7, 7);
			this.logoPictureBox.Name = "logoPictureBox";
			this.logoPictureBox.Size = new Size(298, 55);
			this.logoPictureBox.TabIndex = 2;
			this.logoPictureBox.TabStop = false;
			this.subtitleLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.subtitleLabel.AutoSize = true;
			this.subtitleLabel.Font = new Font(FontConfig.FontFamily, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.subtitleLabel.Location = new Point(756, 30);
			this.subtitleLabel.Name = "subtitleLabel";
			this.subtitleLabel.Size = new Size(276, 14);
			this.subtitleLabel.TabIndex = 1;
			this.subtitleLabel.Text = "";
			this.titleLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new Font(FontConfig.FontFamily, 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.titleLabel.ForeColor = Color.Black;
			this.titleLabel.Location = new Point(841, 9);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new Size(197, 19);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "";
			this.optionsPanel.BorderStyle = BorderStyle.FixedSingle;
			this.optionsPanel.Controls.Add(this.modePanel);
			this.optionsPanel.Controls.Add(this.filterPanel);
			this.optionsPanel.Dock = DockStyle.Top;
			this.optionsPanel.Location = new Point(0, 69);
			this.optionsPanel.Name = "optionsPanel";
			this.optionsPanel.Size = new Size(1044, 56);
			this.optionsPanel.TabIndex = 10;
			this.modePanel.Controls.Add(this.modeLabel);
			this.modePanel.Controls.Add(this.eventLogRadio);
			this.modePanel.Controls.Add(this.triggersRadio);
			this.modePanel.Controls.Add(this.hotKeysRadio);
			this.modePanel.Dock = DockStyle.Fill;
			this.modePanel.Location = new Point(0, 0);
			this.modePanel.Name = "modePanel";
			this.modePanel.Size = new Size(657, 54);
			this.modePanel.TabIndex = 0;
			this.modeLabel.AutoSize = true;
			this.modeLabel.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.modeLabel.Location = new Point(6, 8);
			this.modeLabel.Name = "modeLabel";
			this.modeLabel.Size = new Size(142, 13);
			this.modeLabel.TabIndex = 5;
			this.modeLabel.Text = "";
			this.eventLogRadio.AutoSize = true;
			this.eventLogRadio.Checked = true;
			this.eventLogRadio.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.eventLogRadio.Location = new Point(9, 27);
			this.eventLogRadio.Name = "eventLogRadio";
			this.eventLogRadio.Size = new Size(103, 17);
			this.eventLogRadio.TabIndex = 0;
			this.eventLogRadio.TabStop = true;
			this.eventLogRadio.Text = "";
			this.toolTip.SetToolTip(this.eventLogRadio, "");
			this.eventLogRadio.UseVisualStyleBackColor = true;
			this.eventLogRadio.Click += new EventHandler(this.HandleChange_FilterType);
			this.triggersRadio.AutoSize = true;
			this.triggersRadio.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.triggersRadio.Location = new Point(128, 27);
			this.triggersRadio.Name = "triggersRadio";
			this.triggersRadio.Size = new Size(78, 17);
			this.triggersRadio.TabIndex = 1;
			this.triggersRadio.Text = "";
			this.toolTip.SetToolTip(this.triggersRadio, "");
			this.triggersRadio.UseVisualStyleBackColor = true;
			this.triggersRadio.Click += new EventHandler(this.HandleChange_FilterType);
			this.hotKeysRadio.AutoSize = true;
			this.hotKeysRadio.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.hotKeysRadio.Location = new Point(222, 27);
			this.hotKeysRadio.Name = "hotKeysRadio";
			this.hotKeysRadio.Size = new Size(82, 17);
			this.hotKeysRadio.TabIndex = 2;
			this.hotKeysRadio.Text = "";
			this.toolTip.SetToolTip(this.hotKeysRadio, "");
			this.hotKeysRadio.UseVisualStyleBackColor = true;
			this.hotKeysRadio.Click += new EventHandler(this.HandleChange_FilterType);
			this.filterPanel.Controls.Add(this.filterLabel);
			this.filterPanel.Controls.Add(this.showAllRadio);
			this.filterPanel.Controls.Add(this.showFilteredRadio);
			this.filterPanel.Controls.Add(this.showRedRadio);
			this.filterPanel.Dock = DockStyle.Right;
			this.filterPanel.Location = new Point(657, 0);
			this.filterPanel.Name = "filterPanel";
			this.filterPanel.Size = new Size(385, 54);
			this.filterPanel.TabIndex = 1;
			this.filterLabel.AutoSize = true;
			this.filterLabel.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.filterLabel.Location = new Point(7, 10);
			this.filterLabel.Name = "filterLabel";
			this.filterLabel.Size = new Size(138, 13);
			this.filterLabel.TabIndex = 5;
			this.filterLabel.Text = "";
			this.showAllRadio.AutoSize = true;
			this.showAllRadio.Checked = true;
			this.showAllRadio.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.showAllRadio.Location = new Point(10, 29);
			this.showAllRadio.Name = "showAllRadio";
			this.showAllRadio.Size = new Size(86, 17);
			this.showAllRadio.TabIndex = 0;
			this.showAllRadio.TabStop = true;
			this.showAllRadio.Text = "";
			this.showAllRadio.UseVisualStyleBackColor = true;
			this.showAllRadio.Click += new EventHandler(this.rdoMode_Change);
			this.showFilteredRadio.AutoSize = true;
			this.showFilteredRadio.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.showFilteredRadio.Location = new Point(112, 29);
			this.showFilteredRadio.Name = "showFilteredRadio";
			this.showFilteredRadio.Size = new Size(139, 17);
			this.showFilteredRadio.TabIndex = 1;
			this.showFilteredRadio.Text = "";
			this.showFilteredRadio.UseVisualStyleBackColor = true;
			this.showFilteredRadio.Click += new EventHandler(this.rdoMode_Change);
			this.showRedRadio.AutoSize = true;
			this.showRedRadio.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.showRedRadio.Location = new Point(267, 29);
			this.showRedRadio.Name = "showRedRadio";
			this.showRedRadio.Size = new Size(99, 17);
			this.showRedRadio.TabIndex = 2;
			this.showRedRadio.Text = "";
			this.showRedRadio.UseVisualStyleBackColor = true;
			this.showRedRadio.Click += new EventHandler(this.rdoMode_Change);
			this.triggerListView.BackColor = Color.White;
			this.triggerListView.BorderStyle = BorderStyle.FixedSingle;
			this.triggerListView.Dock = DockStyle.Fill;
			this.triggerListView.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.triggerListView.FullRowSelect = true;
			this.triggerListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.triggerListView.HideSelection = false;
			this.triggerListView.Location = new Point(0, 125);
			this.triggerListView.MultiSelect = false;
			this.triggerListView.Name = "triggerListView";
			this.triggerListView.Size = new Size(1044, 435);
			this.triggerListView.TabIndex = 0;
			this.triggerListView.UseCompatibleStateImageBehavior = false;
			this.triggerListView.View = View.Details;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(210, 210, 190);
			this.ClientSize = new Size(1044, 603);
			this.Controls.Add(this.triggerListView);
			this.Controls.Add(this.logListView);
			this.Controls.Add(this.optionsPanel);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new Font(FontConfig.FontFamily, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Name = "frmEventWatcher";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "";
			this.FormClosing += new FormClosingEventHandler(this.frmEventWatcher_FormClosing);
			this.Load += new EventHandler(this.frmEventWatcher_Load);
			this.Resize += new EventHandler(this.frmEventWatcher_Resize);
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((ISupportInitialize)this.logoPictureBox).EndInit();
			this.optionsPanel.ResumeLayout(false);
			this.modePanel.ResumeLayout(false);
			this.modePanel.PerformLayout();
			this.filterPanel.ResumeLayout(false);
			this.filterPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Given to Logger in LoadControls, which makes it the target of log entries. It is shown
		/// only in "event log + show all".
		/// </summary>
		internal ListView logListView;
		private Button cmdCloseWatcher;
		private Button cmdStop;
		private Button cmdStart;
		private IContainer components;
		internal Panel bottomPanel;
		internal LinkLabel saveLogLink;
		internal LinkLabel clearLogLink;
		internal LinkLabel hideLink;
		internal Panel headerPanel;
		internal Label titleLabel;
		internal Label subtitleLabel;
		internal PictureBox logoPictureBox;
		internal Panel optionsPanel;
		internal RadioButton showAllRadio;
		internal RadioButton showFilteredRadio;
		internal RadioButton showRedRadio;
		/// <summary>
		/// A shared view for the filtered log rows, the hot-key list and the trigger list. Its
		/// columns and rows are rebuilt on every mode or filter change.
		/// </summary>
		internal ListView triggerListView;
		internal Label modeLabel;
		internal Label filterLabel;
		internal RadioButton triggersRadio;
		internal RadioButton eventLogRadio;
		internal RadioButton hotKeysRadio;
		internal Panel filterPanel;
		internal Panel modePanel;
		internal ToolTip toolTip;
	}
}
#pragma warning restore CS0109
