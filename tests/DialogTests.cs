using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Automation.Common.SystemLog;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using TALRETRA.Main;
using Xunit;

namespace Tests
{
    public class DialogTests
    {
        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dlg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static string NewTask(string folder, string name)
        {
            string path = Path.Combine(folder, name + ".atmx");
            Task task = new Task();
            Command command = new Command(task, "Delay", "Wait");
            command.SetParameter("Milliseconds", 100);
            task.Commands.Add(command);
            Assert.Equal("", task.Save(path));
            task.Close();
            return path;
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        // New task: each of frmCreateNewTask's buttons closes the dialog with the choice the client's window acts on.
        [Theory]
        [InlineData("createButton", "Editor")]
        [InlineData("createAndRunButton", "Smart Recorder")]
        [InlineData("openTaskButton", "Recorder")]
        [InlineData("cancelButton", "WebRecorder")]
        public void NewTaskDialogReturnsTheChosenWayToCreateATask(string button, string choice)
        {
            using (frmCreateNewTask dialog = new frmCreateNewTask())
            {
                dialog.Show();
                Field<Button>(dialog, button).PerformClick();
                Assert.Equal(choice, dialog.ButtonText);
                Assert.False(dialog.Visible);
            }
        }

        // Runs the action, answering each message box it opens; returns how many opened.
        static int AnsweringMessageBoxes(Action action, DialogResult answer = DialogResult.OK)
        {
            int opened = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        opened++;
                        box.DialogResult = answer;
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return opened;
        }

        // Rename task: an empty name or the name of another task is refused; a new name moves the task file.
        [Fact]
        public void RenameTaskRefusesEmptyOrTakenNamesAndMovesTheTask()
        {
            string folder = NewFolder();
            string first = NewTask(folder, "First");
            NewTask(folder, "Second");
            using (frmRenameTask dialog = new frmRenameTask(first))
            {
                dialog.Show();
                TextBox name = Field<TextBox>(dialog, "aaTxtTaskName");
                Button save = Field<Button>(dialog, "aaCmdSave");
                name.Text = " ";
                Assert.Equal(1, AnsweringMessageBoxes(save.PerformClick));
                name.Text = "Second";
                Assert.Equal(1, AnsweringMessageBoxes(save.PerformClick));
                Assert.True(File.Exists(first));
                name.Text = "Third";
                Assert.Equal(0, AnsweringMessageBoxes(save.PerformClick));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.False(File.Exists(first));
            Assert.True(File.Exists(Path.Combine(folder, "Third.atmx")));
        }

        // System log: the report lists today's entries of all categories and exports them as CSV.
        [Fact]
        public void SystemLogReportListsAndExportsTodaysEntries()
        {
            LogXml entry = new LogXml();
            entry.SetDateTime();
            entry.SysLogMainC = (int)SysLogMainCat.Settings;
            string marker = "Options." + Guid.NewGuid().ToString("N");
            entry.Description = marker;
            entry.WriteToSystemLog();
            string csv = Path.Combine(NewFolder(), "log.csv");
            using (frmSystemLogReport report = new frmSystemLogReport())
            {
                report.Show();
                Assert.Equal(0, AnsweringMessageBoxes(Field<Button>(report, "btnGenerateLog").PerformClick));
                ListView list = Field<ListView>(report, "lvloglist");
                Assert.True(list.VirtualListSize > 0);
                Field<TALRETRA.CustomControls.AABrowseControl>(report, "ebrfp").SelectedPath = csv;
                AnsweringMessageBoxes(Field<Button>(report, "btnExport").PerformClick);
            }
            Assert.Contains(marker, File.ReadAllText(csv));
        }

        // Hotkey picker: it lists the key combinations and returns the one chosen.
        [Fact]
        public void HotkeyPickerReturnsTheChosenKey()
        {
            using (frmHotkey picker = new frmHotkey(null))
            {
                picker.Show();
                ListView keys = Field<ListView>(picker, "lvHotkeys");
                Assert.True(keys.Items.Count > 100);
                ListViewItem choice = keys.Items[5];
                choice.Selected = true;
                AnsweringMessageBoxes(Field<Button>(picker, "btnOk").PerformClick);
                Assert.Equal(choice.Text, picker.SelectedHotKey);
            }
        }

        // Tools > Options: a change on each page (record, view, play, e-mail server, e-mail notification) is saved
        // to the product configuration by OK and read back by the options.
        [Fact]
        public void OptionsSavesAChangeOnEachPage()
        {
            AAoptions before = new AAoptions();
            before.GetOptionsFromSettings();
            string mark = Guid.NewGuid().ToString("N").Substring(0, 8);
            using (frmOptions options = new frmOptions())
            {
                AnsweringMessageBoxes(options.Show);
                CheckBox record = Field<CheckBox>(options, "showToolbarCheckBox");
                record.Checked = before._optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord != "true";
                CheckBox view = Field<CheckBox>(options, "ShowErrorCheckBox");
                view.Checked = before._optView.val_aaOpt_View_ShowError != "1";
                CheckBox play = Field<CheckBox>(options, "pluginEnabledCheckBox");
                play.Checked = before._optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay != "true";
                Field<TextBox>(options, "proxyUserTextBox").Text = "smtp" + mark;
                Field<TextBox>(options, "txtFrom").Text = "from" + mark + "@example.org";
                Field<TextBox>(options, "EmailToTextBox").Text = "to" + mark + "@example.org";
                Field<TextBox>(options, "EmailSubjectTextBox").Text = "Subject " + mark;
                Field<TextBox>(options, "EmailMessageTextBox").Text = "Message " + mark;
                AnsweringMessageBoxes(Field<Button>(options, "okButton").PerformClick);
                Assert.Equal(DialogResult.OK, options.DialogResult);
                AAoptions after = new AAoptions();
                after.GetOptionsFromSettings();
                Assert.Equal(record.Checked ? "true" : "false", after._optAdvanceSettings.val_aaOpt_Advanced_CaptureScreenShotRecord);
                Assert.Equal(view.Checked ? "1" : "0", after._optView.val_aaOpt_View_ShowError);
                Assert.Equal(play.Checked ? "true" : "false", after._optRuntimeSettings.val_aaOpt_Runtime_CaptureScreenShotPlay);
                Assert.Equal("smtp" + mark, after._optEmailSettings.val_aaOpt_HostServer);
                Assert.Equal("to" + mark + "@example.org", after._optEmailNotification.val_aaOpt_EmailNotification_To);
            }
        }

        // Tools > Options: a box ticked or cleared on the record and play pages shows so when the options
        // reopen (toggled twice, so the settings end as they were).
        [Fact]
        public void OptionsShowTheTicksTheySaved()
        {
            for (int pass = 0; pass < 2; pass++)
            {
                bool record, play;
                using (frmOptions options = new frmOptions())
                {
                    AnsweringMessageBoxes(options.Show);
                    CheckBox box = Field<CheckBox>(options, "showToolbarCheckBox");
                    record = box.Checked = !box.Checked;
                    box = Field<CheckBox>(options, "pluginEnabledCheckBox");
                    play = box.Checked = !box.Checked;
                    AnsweringMessageBoxes(Field<Button>(options, "okButton").PerformClick);
                }
                using (frmOptions options = new frmOptions())
                {
                    AnsweringMessageBoxes(options.Show);
                    Assert.Equal(record, Field<CheckBox>(options, "showToolbarCheckBox").Checked);
                    Assert.Equal(play, Field<CheckBox>(options, "pluginEnabledCheckBox").Checked);
                }
            }
        }

        // Tools > Options > Deployment: a new application folder is staged and the move is handed to the main window.
        [Fact]
        public void OptionsStagesMovingTheApplicationFolder()
        {
            string current = Automation.Common.Routines.GetApplicationPath();
            string target = Path.Combine(NewFolder(), "ElveRo");
            try
            {
                using (frmOptions options = new frmOptions())
                {
                    AnsweringMessageBoxes(options.Show);
                    Field<TextBox>(options, "txtDirPath").Text = target;
                    Field<CheckBox>(options, "showStatusBarCheckBox").Checked = true;
                    AnsweringMessageBoxes(Field<Button>(options, "okButton").PerformClick);
                }
                Assert.True(ApplicationPathMethods.IsChangeApplicationPath);
                Assert.Equal(target, ApplicationPathMethods.NewApplicationPath.TrimEnd(Path.DirectorySeparatorChar));
                Assert.Equal(current, Automation.Common.Routines.GetApplicationPath()); // until the window moves the data
            }
            finally
            {
                ApplicationPathMethods.IsChangeApplicationPath = false;
                Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Studio, "Advanced", "ApplicationPath", current);
            }
        }

        static PropertiesControl NewPanel(Form host)
        {
            PropertiesControl panel = new PropertiesControl();
            host.Controls.Add(panel);
            AnsweringMessageBoxes(host.Show);
            return panel;
        }

        static void Call(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        // Properties panel: changed repeat, speed and notification settings are written into the task file, with a
        // System-Log line for each change.
        [Fact]
        public void PropertiesPanelSavesRepeatSpeedAndNotificationIntoTheTask()
        {
            string taskPath = NewTask(NewFolder(), "Props");
            using (Form host = new Form())
            {
                PropertiesControl panel = NewPanel(host);
                panel._taskFilePath = taskPath;
                panel.loadrepeatTab();
                Field<RadioButton>(panel, "radioOption3").Checked = true;
                Field<TextBox>(panel, "emailAddressTextBox").Text = "3";
                AnsweringMessageBoxes(panel.saveRepeatTab);
                panel.loadspeedtab();
                Field<RadioButton>(panel, "radioOption5").Checked = true;
                AnsweringMessageBoxes(panel.saveSpeedTab);
                panel.CurrentTab = PropertiesControl.TabPageName.tpNotification;
                Field<CheckBox>(panel, "emailNotifyCheckBox").Checked = true;
                Field<TextBox>(panel, "limitValueTextBox").Text = "ops@example.org";
                AnsweringMessageBoxes(() => Call(panel, "OnTabDeactivated"));
            }
            Task task = new Task(taskPath, Automation.Core.Shared.Enums.TaskOpenModes.Properties);
            Assert.Equal(1, task.Properties.RepeatType);
            Assert.Equal("3", task.Properties.RepeatTimes);
            Assert.Equal(2, task.Properties.ReplaySpeedType);
            Assert.True(task.Properties.IsNotifyEMail);
            Assert.Equal("ops@example.org", task.Properties.Email);
            task.Close();
            string relative = Automation.Common.Routines.ConvertToRelativePath(taskPath);
            Assert.True(new LogXml().GenerateLog(0, DateTime.Now, DateTime.Now).Count(row => row["Description"].ToString().Contains(relative)) >= 3);
        }

        // A script's properties live in the property record: its time between repetitions (minutes:seconds) loads
        // back into its two boxes, and a changed time of its at-time repetition is saved.
        [Fact]
        public void ScriptPropertiesLoadTheirIntervalAndSaveAChangedRepeatTime()
        {
            string script = Path.Combine(NewFolder(), "job.js");
            File.WriteAllText(script, "");
            string relative = Automation.Common.Routines.ConvertToRelativePath(script);
            new Property { RepeatMode = 3, RepeatTimes = "10:00:00", IsTimeBetReps = true, TimeBetRepsInterval = "2:30", Description = "nightly" }.SaveEntry(relative);
            using (Form host = new Form())
            {
                PropertiesControl panel = NewPanel(host);
                panel._taskFilePath = script;
                AnsweringMessageBoxes(panel.SetPropertyTabForScripts);
                Assert.Equal(new[] { "2", "30", "nightly" }, new[] { "delayValueTextBox", "delayUnitTextBox", "searchTextBox" }.Select(name => Field<TextBox>(panel, name).Text));
                Field<TextBox>(panel, "authorTextBox").Text = "30";
                AnsweringMessageBoxes(() => typeof(PropertiesControl).GetMethod("UpdateEntry", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, null));
            }
            Assert.Equal("10:00:30", Property.LoadEntry(relative, false).RepeatTimes);
        }

        // Security tab: a password set on a task is required afterwards, and cleared with the old one.
        [Fact]
        public void PropertiesPanelSetsAndClearsATaskPassword()
        {
            string taskPath = NewTask(NewFolder(), "Locked");
            using (Form host = new Form())
            {
                PropertiesControl panel = NewPanel(host);
                panel._taskFilePath = taskPath;
                panel.Task = new Task(taskPath, Automation.Core.Shared.Enums.TaskOpenModes.Properties);
                Field<CheckBox>(panel, "protectCheckBox").Checked = true;
                Field<CheckBox>(panel, "lockCheckBox").Checked = true;
                Field<TextBox>(panel, "hoursTextBox").Text = "secret";
                Field<TextBox>(panel, "minutesTextBox").Text = "secret";
                AnsweringMessageBoxes(() => Call(panel, "OnTaskChanged"));
                Assert.True(new Task(taskPath, Automation.Core.Shared.Enums.TaskOpenModes.Properties).IsPasswordRequired(Automation.Core.Shared.Enums.PasswordOptions.Both));

                Field<TextBox>(panel, "groupTextBox").Text = "secret";
                Field<CheckBox>(panel, "protectCheckBox").Checked = true;
                AnsweringMessageBoxes(() => Call(panel, "OnTaskChanged"));
            }
            Task opened = new Task(taskPath, "");
            Assert.Equal("", opened.LastErrorMessage);
            opened.Close();
        }

        // Security tab: with both options unticked and going on without protection confirmed, the password is removed.
        [Fact]
        public void PropertiesPanelRemovesThePasswordWhenGoingOnWithoutProtection()
        {
            string taskPath = NewTask(NewFolder(), "Unlocked");
            Assert.Equal("", Task.ResetPassword(taskPath, "", "secret", Automation.Core.Shared.Enums.PasswordOptions.Both));
            using (Form host = new Form())
            {
                PropertiesControl panel = NewPanel(host);
                panel._taskFilePath = taskPath;
                panel.Task = new Task(taskPath, Automation.Core.Shared.Enums.TaskOpenModes.Properties);
                Field<CheckBox>(panel, "protectCheckBox").Checked = false;
                Field<CheckBox>(panel, "lockCheckBox").Checked = false;
                Field<TextBox>(panel, "groupTextBox").Text = "secret";
                AnsweringMessageBoxes(() => Call(panel, "OnTaskChanged"), DialogResult.Yes);
            }
            Task opened = new Task(taskPath, Automation.Core.Shared.Enums.TaskOpenModes.Properties);
            Assert.False(opened.IsPasswordRequired(Automation.Core.Shared.Enums.PasswordOptions.Any));
            opened.Close();
        }

        // Hotkey tab: the key chosen for a task is kept as the task's hotkey trigger.
        [Fact]
        public void PropertiesPanelGivesATaskItsHotkey()
        {
            string taskPath = NewTask(NewFolder(), "Keyed");
            using (Form host = new Form())
            {
                PropertiesControl panel = NewPanel(host);
                panel._taskFilePath = taskPath;
                Field<TALRETRA.Main.UserControls.HotkeyControl>(panel, "hotkeyControl").SelectedKey = "Ctrl + Shift + F7";
                AnsweringMessageBoxes(() => panel.GetType().GetMethod("OnHotkeyChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, null));
            }
            var triggers = new Automation.EventWatcherLibrary.Triggers.TriggerCollection().GetCollection(
                Automation.EventWatcherLibrary.Triggers.TriggerType.HotKey, Automation.Common.Routines.ConvertToRelativePath(taskPath));
            Assert.Equal("Ctrl + Shift + F7", ((Automation.EventWatcherLibrary.Triggers.HotKeyTrigger)triggers.Single()).Key);
        }

        // Hotkey box: a function key pressed while Ctrl is held down is taken as Ctrl and that key.
        [Fact]
        public void HotkeyBoxTakesAFunctionKeyPressedWithCtrl()
        {
            using (Form host = new Form())
            {
                var box = new TALRETRA.Main.UserControls.HotkeyControl();
                host.Controls.Add(box);
                host.Show();
                TextBox text = Field<TextBox>(box, "txtSelectedKey");
                MethodInfo keyDown = box.GetType().GetMethod("SelectedKey_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                AnsweringMessageBoxes(() =>
                {
                    keyDown.Invoke(box, new object[] { text, new KeyEventArgs(Keys.ControlKey | Keys.Control) });
                    keyDown.Invoke(box, new object[] { text, new KeyEventArgs(Keys.F5 | Keys.Control) });
                });
                Assert.Equal("Ctrl+F5", text.Text);
            }
        }

        // The client's Resources folder as the build makes it (008's output); under the test host the client's folder
        // is the host's own, so the built files are put beside it.
        internal static void PutBuiltResources()
        {
            string resources = Path.Combine(Application.StartupPath, "Resources");
            Directory.CreateDirectory(resources);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources")))
                File.Copy(file, Path.Combine(resources, Path.GetFileName(file)), true);
        }

        // Report manager: a report file the client opens is handed to the report manager program beside the
        // client (the stand-in records it), with the report designer option and the file.
        [Fact]
        public void ReportFileStartsTheReportManager()
        {
            string manager = Path.Combine(Application.StartupPath, ReportLauncher.ReportRunner.ExecutableName);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ReportLauncher.ReportRunner.ExecutableName), manager, true);
            string record = Path.Combine(Application.StartupPath, "AAReportManager.runs.log");
            File.Delete(record);
            string report = Path.Combine(NewFolder(), "sales.zip");
            ReportLauncher.ReportRunner.ShowReport(report, false, true);
            for (int wait = 0; wait < 300 && !(File.Exists(record) && File.ReadAllText(record).EndsWith("\n")); wait++)
                System.Threading.Thread.Sleep(100);
            Assert.Contains("ReportDesigner\tFalse\tTrue\t" + report, File.ReadAllText(record));
        }

        // Create EXE (behind the client's licence gate): TaskExporter packs the task with the player found in the
        // client's Resources folder, compiles the task program with the C# compiler and logs it in the System Log;
        // the program runs the task through that player (the stand-in player records the run beside itself).
        [Fact]
        public void CreateExeWritesProgramThatRunsTheTask()
        {
            PutBuiltResources();
            string folder = NewFolder();
            string taskPath = NewTask(folder, "Greet");
            string exePath = Path.Combine(folder, "Greet.exe");

            Task task = new Task(taskPath, Automation.Core.Shared.Enums.TaskOpenModes.Edit);
            TaskExporter exporter = new TaskExporter(task);
            Assert.Equal("", exporter.ValidateAndPrepareExe(taskPath));
            Assert.Equal("", exporter.CreateExe(taskPath, exePath));
            task.Close();
            Assert.True(File.Exists(exePath));
            DataRow[] logged = new LogXml().GenerateLog(0, DateTime.Now, DateTime.Now);
            Assert.Contains(logged, row => row["Description"].ToString().Contains(exePath));

            using (Process run = Process.Start(new ProcessStartInfo(exePath) { UseShellExecute = false }))
            {
                Assert.True(run.WaitForExit(60000));
                Assert.Equal(0, run.ExitCode);
            }
            string record = File.ReadAllText(Path.Combine(folder, "Greet_files", "Player.runs.log"));
            Assert.Contains("\tran\t", record);
            Assert.Contains(".atmx", record);
        }
    }
}
