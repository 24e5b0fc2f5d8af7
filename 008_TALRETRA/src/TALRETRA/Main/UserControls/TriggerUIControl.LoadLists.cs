/*
 * Fills the trigger editor's combo boxes and lays out its panels for the mode the control is
 * hosted in. SetPanelsToDisplay is the entry point: it stores the mode, starts a fresh trigger
 * collection, then calls each Load method, and finally sizes and shows panels for ControlRoom or
 * TriggerManager. Each Load method either builds a fixed key-to-label dictionary or reads live
 * windows, processes, services or drives, then binds the result with Key as the stored value and
 * Value as the shown text. Every method catches its own exceptions and writes them to the client
 * log, so one failing list does not stop the others. SetDefaultTaskFile can then put a task path
 * into the name box.
 */
using Automation.Common;
using Automation.EventWatcherLibrary;
using Automation.EventWatcherLibrary.Triggers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TALRETRA.Main.UserControls
{
    public partial class TriggerUIControl
    { 
        /// <summary>
        /// Prepares the control for one hosting mode. The mode must be stored before the Load
        /// calls, because LoadTriggerTypes and LoadWindowList read it. The work is split into two
        /// separate try blocks, so an exception while loading lists is logged and the panel layout
        /// still runs. Focus goes to the trigger type combo whether or not either block failed.
        /// </summary>
        public void SetPanelsToDisplay(ParentMode parentMode)
        {
            try
            {
                // Each call starts from an empty trigger collection, so anything held from an
                // earlier setup is dropped.
                triggers = new TriggerCollection();
                this.parentMode = parentMode;

                // Turns off the text boxes' built-in editing shortcuts for the port and
                // polling-minutes fields.
                this.PortBox.ShortcutsEnabled = false;
                this.PollMinsBox.ShortcutsEnabled = false;
                this.fileDialog.Title = "Open Task file to be started";
                // The task file dialog opens in the "Repository Files" folder under the
                // application path; the path is joined by plain concatenation, with no separator
                // added here. CheckFileExists is off, so a name that does not exist yet can be
                // returned.
                this.fileDialog.InitialDirectory = Automation.Common.Routines.GetApplicationPath() + "Repository Files";
                this.fileDialog.CheckFileExists = false;
                LoadTriggerTypes();
                LoadActions();
                LoadFileActions();
                LoadFolderActions();
                LoadPerformanceCategories();
                LoadPerformanceActions();
                LoadDrives();
                LoadAlternateActions();
                LoadServiceActions();
                LoadEmailActions();
                LoadWindowList();
                LoadProcessList();
                LoadServiceList();

                // ControlRoom gets a flat footer colour and a fixed left offset; TriggerManager
                // keeps the designer values.
                if (this.parentMode == ParentMode.ControlRoom)
                {
                    footerPanel.BackColor = Color.FromArgb(238, 238, 230);
                    footerPanel.Left = 20;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }

            try
            {
                // ctrTop is the vertical position given to topPanel. It stays 0 in ControlRoom and
                // in any mode other than the two handled below. The starting height of 80 is
                // replaced by 60 before any panel uses it.
                int ctrTop = 0, ctrHeight = 80;

                // ControlRoom hides the enabled check box, the file label and mainPanel, shows the
                // edit-image browse button, and uses a 33-pixel top bar. TriggerManager shows the
                // file label and mainPanel, hides that button, and uses a 44-pixel top bar.
                if (this.parentMode == ParentMode.ControlRoom)
                {
                    this.EnabledCheckBox.Visible = false;
                    this.fileLabel.Visible = false;
                    this.browseButton2.ButtonBackGroundImage = Routines.GetImage("Edit_16px.png");
                    this.browseButton2.Visible = true;
                    this.browsePanel.BackColor = Color.FromArgb(238, 238, 230);
                    this.browsePanel.OuterBorderColor = Color.Transparent;
                    this.browsePanel.IsRoundedPanel = false;
                    this.triggerTypeCombo.Width = 170;
                    this.topPanel.Height = 33;
                    this.mainPanel.Top = 0;
                    this.mainPanel.Visible = false;
                }
                else if (this.parentMode == ParentMode.TriggerManager)
                {
                    this.EnabledCheckBox.Visible = false;
                    this.fileLabel.Top = 34;
                    this.fileLabel.Visible = true;
                    this.browseButton2.Visible = false;
                    this.mainPanel.Visible = true;
                    this.mainPanel.Top = 10;
                    this.triggerTypeCombo.Width = 150;
                    this.topPanel.Height = 44;
                    // topPanel is placed just under mainPanel. For example, with mainPanel.Top at
                    // 10 and a height of 50, topPanel.Top becomes 60.
                    ctrTop = this.mainPanel.Top + this.mainPanel.Height;
                }

                // With ctrHeight at 60, the header, middle, details and settings panels are 60
                // pixels high, and the type-one and lower panels are 80.
                ctrHeight = 60;
                this.headerPanel.Height = ctrHeight;
                this.middlePanel.Height = ctrHeight;
                this.typeOnePanel.Height = ctrHeight + 20;
                this.lowerPanel.Height = ctrHeight + 20;
                this.detailsPanel.Height = ctrHeight;
                this.settingsPanel.Height = ctrHeight;

                // topPanel is brought to the front and made visible after its height is set, so it
                // is drawn above the other panels at its new position.
                this.topPanel.BringToFront();
                this.topPanel.Visible = true;
                this.topPanel.Top = ctrTop;
                ctrTop += this.topPanel.Height;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
            this.triggerTypeCombo.Select();
        }


        /// <summary>
        /// A null or empty path leaves TaskFile and the name box unchanged. Otherwise the name box
        /// shows the path made relative and, when it starts with the product name, with that name
        /// and the one character after it removed. For example, if the product name were "P" and
        /// the relative path "P\x.task", Remove(0, 2) leaves "x.task".
        /// </summary>
        public void SetDefaultTaskFile(string defaultTaskPath)
        {
            if (!string.IsNullOrEmpty(defaultTaskPath))
            {
                this.TaskFile = defaultTaskPath;
                string str = Routines.ConvertToRelativePath(TaskFile);
                if (str.StartsWith(Routines.GetProductName(false)))
                {
                    str = str.Remove(0, Routines.GetProductName(false).Length + 1);
                }

                this.TaskNameBox.Text = str;

                this.triggerTypeCombo.Focus();
            }
        }

        /// <summary>
        /// In TriggerManager mode, pending window messages are pumped before and after reading the
        /// window list, so the form can repaint during the call. The final pump sits outside the
        /// try block, so it also runs after an error.
        /// </summary>
        private void LoadWindowList()
        {
            try
            {
                if (this.parentMode == ParentMode.TriggerManager)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                this.WindowTitleBox.Items.Clear();
                Automation.Core.TaskModel.WindowModel.WindowStructure[] windowModel = Automation.Core.Shared.Common.GetWindowInfo(false);
                // Only the first Length - 6 entries are added; the last six are left out. With 10
                // windows, indices 0 to 3 are added, and with six or fewer windows the list stays
                // empty.
                for (int i = 0; i < (windowModel.Length - 6); i++)
                {
                    this.WindowTitleBox.Items.Add(windowModel[i].Title);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }

            if (this.parentMode == ParentMode.TriggerManager)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Process names are upper-cased and given ".EXE", and each name appears once. Two running
        /// "notepad" processes, for example, give a single "NOTEPAD.EXE" entry. FindStringExact
        /// returns -1 when no item matches, and only then is the name added.
        /// </summary>
        private void LoadProcessList()
        {
            try
            {
                this.ProcessNameBox.Items.Clear();
                
                foreach (Process curProc in Process.GetProcesses())
                {
                    string activeProcessName = curProc.ProcessName.ToUpper() + ".EXE";
                    if (this.ProcessNameBox.FindStringExact(activeProcessName) == -1)
                    {
                        this.ProcessNameBox.Items.Add(activeProcessName);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// The service combo's value is the service name and its text is the caption. A "- None -"
        /// entry with an empty key always comes first, followed by services sorted by caption, and
        /// index 0 selects that entry. Two services with the same name make Dictionary.Add throw;
        /// the exception is logged and the combo keeps its previous binding.
        /// </summary>
        private void LoadServiceList()
        {
            try
            {
                AAService[] services = Routines.GetServicesInfo();
                Dictionary<string, string> serviceDictionary = new Dictionary<string, string>();
                Dictionary<string, string> serviceDictionary1 = new Dictionary<string, string>();
                serviceDictionary1.Add(string.Empty,"- None -");
                foreach (AAService service in services)
                {
                    serviceDictionary.Add(service.Name, service.Caption);
                }

                // Only the services are sorted, and Concat appends them after the none entry, so
                // "- None -" stays first whatever the captions are.
                var sortedLst = serviceDictionary.OrderBy(k => k.Value);
                var finalLst = serviceDictionary1.Concat(sortedLst);
                this.ServiceNameBox.ValueMember = "Key";
                this.ServiceNameBox.DisplayMember = "Value";
                // The sequence is turned into a List before binding, so the BindingSource gets a
                // concrete list of key/value pairs.
                this.ServiceNameBox.DataSource = new BindingSource(finalLst.ToList(), null);
                this.ServiceNameBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// Builds the trigger types offered in the combo. Idle Time is offered only in ControlRoom
        /// mode. Service and E-Mail appear only when their availability checks return true, and the
        /// rest are always present. Most labels are the enum names, but Idle Time and E-Mail have
        /// their own text.
        /// </summary>
        private void LoadTriggerTypes()
        {
            try
            {
                Dictionary<TriggerType, string> triggerTypes = new Dictionary<TriggerType, string>();
                if (this.parentMode == ParentMode.ControlRoom)
                {
                    triggerTypes.Add(TriggerType.IdleTime, "Idle Time");
                }

                triggerTypes.Add(TriggerType.File, TriggerType.File.ToString());
                triggerTypes.Add(TriggerType.FolderWatcher, TriggerType.FolderWatcher.ToString());
                triggerTypes.Add(TriggerType.Drive, TriggerType.Drive.ToString());
                triggerTypes.Add(TriggerType.Radar, TriggerType.Radar.ToString());
                triggerTypes.Add(TriggerType.ThirdParty, TriggerType.ThirdParty.ToString());

                if (GlobalMembers.IsServiceTriggerAvailable() == true)
                {
                    triggerTypes.Add(TriggerType.Service, TriggerType.Service.ToString());
                }

                if (GlobalMembers.IsEmailTriggerAvailable() == true)
                {
                    triggerTypes.Add(TriggerType.EMail, "E-Mail");
                }

                // isPopulating is true only while the DataSource is assigned. Assigning a data
                // source can raise the combo's selection-change events, and this flag lets
                // handlers tell those events apart from a user's choice.
                this.isPopulating = true;

                this.triggerTypeCombo.ValueMember = "Key";
                this.triggerTypeCombo.DisplayMember = "Value";
                this.triggerTypeCombo.DataSource = (new BindingSource(triggerTypes, null));

                this.isPopulating = false;
                triggerTypes.Clear();

            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// The window action combo offers two actions, execute or play the task file, each keyed by
        /// its Actions value.
        /// </summary>
        private void LoadActions()
        {
            try
            {
                Dictionary<Automation.EventWatcherLibrary.Actions, string> lstAction = new Dictionary<Automation.EventWatcherLibrary.Actions, string>();
                lstAction.Add(Automation.EventWatcherLibrary.Actions.ExecuteTaskFile, "Execute task file");
                lstAction.Add(Automation.EventWatcherLibrary.Actions.PlayTaskFile, "Play task file");

                this.WindowActionBox.ValueMember = "Key";
                this.WindowActionBox.DisplayMember = "Value";
                this.WindowActionBox.DataSource = (new BindingSource(lstAction, null));
                lstAction.Clear();

            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// Fills FileActionBox with the four file change kinds (added, deleted, modified, renamed),
        /// keyed by FileActions.
        /// </summary>
        private void LoadFileActions()
        {
            try
            {
                Dictionary<FileActions, string> notifiTypes = new Dictionary<FileActions, string>();

                notifiTypes.Add(FileActions.Added, "New File(s) added");
                notifiTypes.Add(FileActions.Deleted, "File(s) deleted");
                notifiTypes.Add(FileActions.Modified, "File(s) modified");
                notifiTypes.Add(FileActions.Renamed, "File(s) renamed");

                this.FileActionBox.ValueMember = "Key";
                this.FileActionBox.DisplayMember = "Value";
                this.FileActionBox.DataSource = (new BindingSource(notifiTypes, null));

                notifiTypes.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// Fills folderActionCombo with three file events and four folder events, keyed by
        /// FolderActions.
        /// </summary>
        private void LoadFolderActions()
        {
            try
            {
                Dictionary<FolderActions, string> folderActions = new Dictionary<FolderActions, string>();

                folderActions.Add(FolderActions.FileCreated, "File created");
                folderActions.Add(FolderActions.FileDeleted, "File deleted");
                folderActions.Add(FolderActions.FileRenamed, "File renamed");
                folderActions.Add(FolderActions.FolderCreated, "Folder created");
                folderActions.Add(FolderActions.FolderDeleted, "Folder deleted");
                folderActions.Add(FolderActions.FolderRenamed, "Folder renamed");
                folderActions.Add(FolderActions.FolderModified, "Folder modified");

                this.folderActionCombo.ValueMember = "Key";
                this.folderActionCombo.DisplayMember = "Value";
                this.folderActionCombo.DataSource = (new BindingSource(folderActions, null));

                folderActions.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// The category combo offers CPU, memory and hard disk usage, keyed by
        /// PerformanceCategories.
        /// </summary>
        private void LoadPerformanceCategories()
        {
            try
            {
                Dictionary<PerformanceCategories, string> triggerTypes = new Dictionary<PerformanceCategories, string>();
                triggerTypes.Add(PerformanceCategories.CPU, "CPU Usage");
                triggerTypes.Add(PerformanceCategories.Memory, "Memory Usage");
                triggerTypes.Add(PerformanceCategories.HardDisk, "HardDisk Usage");

                this.CategoryBox.ValueMember = "Key";
                this.CategoryBox.DisplayMember = "Value";
                this.CategoryBox.DataSource = new BindingSource(triggerTypes, null);

                triggerTypes.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// The comparison combo offers the two threshold directions, below or above the usage
        /// threshold.
        /// </summary>
        private void LoadPerformanceActions()
        {
            try
            {
                Dictionary<PerformaceActions, string> lstActionType = new Dictionary<PerformaceActions, string>();
                lstActionType.Add(PerformaceActions.PerfUsageLessThnThrshld, "Less than");
                lstActionType.Add(PerformaceActions.PerfUsageGreaterThnThrshld, "Greater than");

                this.PerformanceActionBox.ValueMember = "Key";
                this.PerformanceActionBox.DisplayMember = "Value";
                this.PerformanceActionBox.DataSource = (new BindingSource(lstActionType, null));
                lstActionType.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// Only drives whose IsReady is true are listed. The key drops every backslash and is
        /// lower-cased, and the text adds the volume label. For example, a ready drive "C:\"
        /// labelled "Data" gets key "c:" and text "c: (Data)". A drive that is not ready is skipped
        /// before its volume label is read.
        /// </summary>
        private void LoadDrives()
        {
            try
            {
                Dictionary<string, string> driveNames = new Dictionary<string, string>();
                DriveInfo[] drives = DriveInfo.GetDrives();
                foreach (DriveInfo drive in drives)
                {
                    if (drive.IsReady)
                    {
                        string driveNameValue = drive.Name.Replace("\\", string.Empty).ToLower();
                        driveNames.Add(driveNameValue, driveNameValue + " (" + drive.VolumeLabel + ")");
                    }
                }

                this.DriveBox.ValueMember = "Key";
                this.DriveBox.DisplayMember = "Value";
                this.DriveBox.DataSource = (new BindingSource(driveNames, null));
                driveNames.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// Binds the two threshold Actions values to ProcessActionBox. Less-than is labelled with
        /// free space and greater-than with used space.
        /// </summary>
        private void LoadAlternateActions()
        {
            try
            {
                Dictionary<Automation.EventWatcherLibrary.Actions, string> conditionNames = new Dictionary<Automation.EventWatcherLibrary.Actions, string>();
                conditionNames.Add(Automation.EventWatcherLibrary.Actions.LessThanThreshold, "Less than (Free space)");
                conditionNames.Add(Automation.EventWatcherLibrary.Actions.GreaterThanThreshold, "Greater than (Used space)");

                this.ProcessActionBox.ValueMember = "Key";
                this.ProcessActionBox.DisplayMember = "Value";
                this.ProcessActionBox.DataSource = (new BindingSource(conditionNames, null));
                conditionNames.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// Fills ServiceActionBox with the four service state changes (installed, uninstalled,
        /// stopped, started), keyed by ServiceActions.
        /// </summary>
        private void LoadServiceActions()
        {
            try
            {
                Dictionary<ServiceActions, string> notifiTypes = new Dictionary<ServiceActions, string>();

                notifiTypes.Add(ServiceActions.Installed, "Service(s) installed");
                notifiTypes.Add(ServiceActions.Uninstalled, "Service(s) uninstalled");
                notifiTypes.Add(ServiceActions.Stopped, "Service(s) stopped");
                notifiTypes.Add(ServiceActions.Started, "Service(s) started");

                this.ServiceActionBox.ValueMember = "Key";
                this.ServiceActionBox.DisplayMember = "Value";
                this.ServiceActionBox.DataSource = (new BindingSource(notifiTypes, null));

                notifiTypes.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }

        /// <summary>
        /// The e-mail action combo holds a single entry, new-mail count. It is selected explicitly
        /// after binding, so the combo always shows that entry.
        /// </summary>
        private void LoadEmailActions()
        {
            try
            {
                Dictionary<EmailActions, string> lstActionType = new Dictionary<EmailActions, string>();
                lstActionType.Add(EmailActions.ReceivedMailCount, "Number of new mails");

                this.EmailActionBox.ValueMember = "Key";
                this.EmailActionBox.DisplayMember = "Value";
                this.EmailActionBox.DataSource = new BindingSource(lstActionType, null);
                this.EmailActionBox.SelectedIndex = 0;

                lstActionType.Clear();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Error, "GetTriggers", string.Empty, ex);
            }
        }
    }
}
