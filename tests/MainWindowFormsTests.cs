using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Common.Configuration;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using static Automation.Core.Shared.Enums;
using TALRETRA.Main;
using Xunit;

namespace Tests
{
    // The forms the client's window opens from its menu, its buttons and its properties panel.
    [Collection("MainWindow")]
    public class MainWindowFormsTests
    {
        readonly MainWindow window;
        public MainWindowFormsTests(MainWindow window)
        {
            this.window = window;
            if (CommonMethods.loadingForm == null)
                CommonMethods.loadingForm = new frmLoading(); // as Program.Main has it before the window
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        // Runs the click; each form it opens is handed once to answer, each message box is answered OK.
        // Returns the texts of the message boxes.
        static List<string> Answering(Action click, Action<Form> answer, DialogResult reply = DialogResult.OK)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var messages = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible || !seen.Add(form))
                            continue;
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add(Field<string>(form, "msgbox_text"));
                            form.DialogResult = reply;
                        }
                        else // posted: the timer does not tick again while a tick's handler runs a dialog
                            form.BeginInvoke(answer, form);
                    }
                };
                timer.Start();
                click();
            }
            return messages;
        }

        // A selected task in the window's list (a "Runtime" folder lists all its files, see MainWindowJobsTests).
        string SelectNewTask(string name)
        {
            string folder = Path.Combine(window.TaskFolder, "Runtime" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            window.Folders.Add(folder);
            Assert.True(window.Pump(() => window.Node(folder) != null));
            string path = Path.Combine(folder, name + ".atmx");
            Automation.Core.TaskModel.Task task = new Automation.Core.TaskModel.Task();
            Assert.Equal("", task.Save(path));
            task.Close();
            ListView list = window.Open(folder);
            list.SelectedIndices.Clear();
            list.SelectedIndices.Add(window.Field<List<Macros.MacroProfile>>("TaskFiles").FindIndex(t => t.GetLabel() == path));
            Application.DoEvents();
            return path;
        }

        // The window's server-communication item, with an unregistered client, opens the registration;
        // registered with the control room (the stand-in on 127.0.0.1), the repository window shows its folders.
        [Fact]
        public void ServerCommunicationMenuRegistersAndShowsTheRepository()
        {
            string root = Path.Combine(Path.GetTempPath(), "crwin" + Guid.NewGuid().ToString("N"));
            string settings = ProductConfiguration.AAConfigurationFilePath, clientConfig = Global.ClientConfigurationPath;
            string product = Automation.Common.Routines.GetProductName(false);
            string serverData = Path.Combine(root, "server");
            ProductConfiguration.AAConfigurationFilePath = Path.Combine(root, "AA.Settings.xml");
            Global.ClientConfigurationPath = Path.Combine(root, "ClientConfig.xml");
            ServerTests.Unregister();
            new ControlRoom.ControlRoomService(serverData).AddUser("bob", "secret", "CULD");
            Directory.CreateDirectory(Path.Combine(serverData, "Repository", product, TALRETRA.Main.Constants.Tasks));
            int port = ServerTests.FreePort();
            var host = ControlRoom.ControlRoomHost.Start(port, serverData);
            try
            {
                var folders = new List<string>();
                List<string> messages = Answering(window.Field<ToolStripMenuItem>("renameMenuItem").PerformClick, form =>
                {
                    if (form is frmClientRegistration)
                    {
                        Field<TextBox>(form, "txtServerIP").Text = "127.0.0.1";
                        Field<TextBox>(form, "txtPort").Text = port.ToString();
                        Field<TextBox>(form, "txtLoginUserName").Text = "bob";
                        Field<TextBox>(form, "txtPassword").Text = "secret";
                        Field<Button>(form, "btnRegsiter").PerformClick();
                    }
                    else if (form is frmServerCommunication)
                    {
                        TreeNode top = Field<TreeView>(form, "ServerTreeView").Nodes[0];
                        folders.Add(top.Text);
                        folders.AddRange(top.Nodes.Cast<TreeNode>().Select(n => n.Text));
                        form.Close();
                    }
                });
                Assert.True(Global.IsOnline, string.Join("|", messages));
                Assert.Equal(new[] { product, TALRETRA.Main.Constants.Tasks }, folders);
            }
            finally
            {
                host.Close();
                CommonMethods.loadingForm.Hide(); // the login shows the start-up loading box again at its end
                Global.IsOnline = false;
                Global.ClientInfo = null;
                ServerTests.Unregister();
                ProductConfiguration.AAConfigurationFilePath = settings;
                Global.ClientConfigurationPath = clientConfig;
                try { Directory.Delete(root, true); } catch (IOException) { }
            }
        }

        // The task list's Upload to server item sends the selected task with its resource file to the
        // same folder on the control room (the stand-in on 127.0.0.1), the client registered there.
        [Fact]
        public void UploadToServerItemSendsTheSelectedTask()
        {
            string root = Path.Combine(Path.GetTempPath(), "crup" + Guid.NewGuid().ToString("N"));
            string settings = ProductConfiguration.AAConfigurationFilePath, clientConfig = Global.ClientConfigurationPath;
            string serverData = Path.Combine(root, "server");
            ProductConfiguration.AAConfigurationFilePath = Path.Combine(root, "AA.Settings.xml");
            Global.ClientConfigurationPath = Path.Combine(root, "ClientConfig.xml");
            ServerTests.Unregister();
            new ControlRoom.ControlRoomService(serverData).AddUser("bob", "secret", "CULD");
            int port = ServerTests.FreePort();
            var host = ControlRoom.ControlRoomHost.Start(port, serverData);
            try
            {
                Answering(() => Global.svrCommunication.RegisterClientUsingReRegister(string.Empty, "127.0.0.1", port.ToString(), "bob", "secret", false, string.Empty, "127.0.0.1", false), form => { });
                string task = SelectNewTask("upload");
                File.WriteAllText(Path.ChangeExtension(task, Automation.Common.EnvironmentVariables.EXT_TASK_RES_FILE), "resources");
                List<string> messages = Answering(window.Field<ToolStripMenuItem>("UploadtoADMServerToolStripItem").PerformClick, form => { });
                string relative = Automation.Common.Routines.ConvertToRelativePath(task);
                Assert.True(File.Exists(Path.Combine(serverData, "Repository", relative)), string.Join("|", messages));
                Assert.True(File.Exists(Path.Combine(serverData, "Repository", Path.ChangeExtension(relative, Automation.Common.EnvironmentVariables.EXT_TASK_RES_FILE))));
                Directory.Delete(Path.GetDirectoryName(task), true);
            }
            finally
            {
                host.Close();
                Global.IsOnline = false;
                Global.ClientInfo = null;
                Global.Proxy = null;
                Global.IsServerChanged = true;
                ServerTests.Unregister();
                ProductConfiguration.AAConfigurationFilePath = settings;
                Global.ClientConfigurationPath = clientConfig;
                try { Directory.Delete(root, true); } catch (IOException) { }
            }
        }

        // The window's Options item opens the options; a changed option is saved by OK and read
        // back (changed twice, so the setting ends as it was).
        [Fact]
        public void OptionsMenuSavesAChangedOption()
        {
            for (int pass = 0; pass < 2; pass++)
            {
                AAoptions before = new AAoptions();
                before.GetOptionsFromSettings();
                bool showError = before._optView.val_aaOpt_View_ShowError != "1";
                bool opened = false;
                Answering(window.Field<ToolStripMenuItem>("toolbarMenuItem").PerformClick, form =>
                {
                    if (!(form is frmOptions))
                        return;
                    opened = true;
                    Field<CheckBox>(form, "ShowErrorCheckBox").Checked = showError;
                    Field<Button>(form, "okButton").PerformClick();
                });
                Assert.True(opened);
                AAoptions after = new AAoptions();
                after.GetOptionsFromSettings();
                Assert.Equal(showError ? "1" : "0", after._optView.val_aaOpt_View_ShowError);
            }
        }

        // A start hotkey chosen in Options (shown for Controller products) is the one the window registers
        // when they close: another window can no longer take that combination.
        [Fact]
        public void OptionsStartHotkeyIsRegisteredByTheWindow()
        {
            string type = ProductConfiguration.GetValue(ProductComponents.Common, "Product", "ProductType", "Standard");
            string start = ProductConfiguration.GetValue(ProductComponents.Studio, "HotKeys", "Start", "120");
            ProductConfiguration.SetValue(ProductComponents.Common, "Product", "ProductType", "Controller");
            try
            {
                Answering(window.Field<ToolStripMenuItem>("toolbarMenuItem").PerformClick, form =>
                {
                    if (!(form is frmOptions))
                        return;
                    Field<TALRETRA.Main.UserControls.HotkeyControl>(form, "StartHotkey").SelectedKey = "Ctrl + Shift + F6";
                    Field<Button>(form, "okButton").PerformClick();
                });
                Assert.False(CommonMethods.RegisterHotKey(new IntPtr(-18), 1, KeyModifiers.Control | KeyModifiers.Shift, Keys.F6));
            }
            finally
            {
                ProductConfiguration.SetValue(ProductComponents.Common, "Product", "ProductType", type);
                ProductConfiguration.SetValue(ProductComponents.Studio, "HotKeys", "Start", start);
                window.Call("RegisterStartRecordingHotkey");
            }
        }

        // A description typed into the properties panel of the selected task is written into the
        // task file when the focus leaves the panel for the task list.
        [Fact]
        public void PropertiesPanelSavesTheDescriptionOfTheSelectedTaskWhenLeft()
        {
            string path = SelectNewTask("described");
            PropertiesControl panel = window.Field<PropertiesControl>("propertiesPanel");
            TextBox description = Field<TextBox>(panel, "searchTextBox");
            description.Focus();
            description.Text = "Monthly report";
            Answering(() => { window.Field<ListView>("taskListView").Focus(); Application.DoEvents(); }, form => form.Close());
            Automation.Core.TaskModel.Task task = new Automation.Core.TaskModel.Task(path, Automation.Core.Shared.Enums.TaskOpenModes.Properties);
            Assert.Equal("Monthly report", task.Properties.Description);
            // the general tab's texts for a task that never ran are not written as its status and last run
            Assert.True(string.IsNullOrEmpty(task.Properties.Status) && string.IsNullOrEmpty(task.Properties.LastRunTime));
            task.Close();
        }

        // File > save a copy writes the selected task under the name chosen in the save dialog; the copy
        // opens with the task's commands and description and is entered in the system log.
        [Fact]
        public void SaveACopyWritesTheTaskWithItsCommandsAndDescription()
        {
            string path = SelectNewTask("original");
            Task task = new Task(path, TaskOpenModes.Edit);
            Command wait = new Command(task, "Delay", "Wait");
            wait.SetParameter("Milliseconds", 500);
            task.Commands.Add(wait);
            Assert.Equal("", task.Save(path));
            task.Close();
            task = new Task(path, TaskOpenModes.Properties);
            task.Properties.Description = "Weekly report";
            Assert.Equal("", task.SaveProperties());
            task.Close();
            string copy = Path.Combine(Path.GetDirectoryName(path), "copied.atmx");
            List<string> messages = Answering(window.Field<ToolStripMenuItem>("openMenuItem").PerformClick, form =>
            {
                // the save dialog: the name box holds the proposed file name
                ComboBox name = form.Controls.OfType<ComboBox>().Single(c => c.Text.EndsWith(".atmx") && !c.Text.StartsWith("*"));
                name.Text = copy;
                form.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            Assert.Empty(messages);
            task = new Task(copy, TaskOpenModes.Edit);
            Assert.Equal("", task.LastErrorMessage);
            Assert.Equal("Wait", task.Commands.Cast<ICommand>().Single().Name);
            Assert.Equal("Weekly report", task.Properties.Description);
            task.Close();
            Assert.Contains("copied.atmx", File.ReadAllText(new Automation.Common.SystemLog.LogXml().SystemLogPath));
        }

        // A password set in the properties panel's Security tab is written into the task file; save a copy then
        // asks for it (frmLoginBoxUI), and the panel clears it again with the password.
        [Fact]
        public void PasswordSetInThePropertiesPanelIsInTheFileAskedOnCopyAndCleared()
        {
            string path = SelectNewTask("locked");
            PropertiesControl panel = window.Field<PropertiesControl>("propertiesPanel");
            MethodInfo navigate = typeof(PropertiesControl).GetMethod("OnNavigationMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            navigate.Invoke(panel, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 40, 170, 0) }); // the Security tab
            Field<TextBox>(panel, "hoursTextBox").Text = "secret";
            Field<TextBox>(panel, "minutesTextBox").Text = "secret";
            Assert.Empty(Answering(Field<Button>(panel, "applyButton").PerformClick, form => form.Close()));
            Task task = new Task(path, TaskOpenModes.Edit);
            Assert.Equal("Password is required to edit this atmx file", task.LastErrorMessage);
            task.Close();

            var forms = new List<string>();
            Answering(window.Field<ToolStripMenuItem>("openMenuItem").PerformClick, form =>
            {
                forms.Add(form.GetType().Name);
                if (form is frmLoginBoxUI)
                {
                    Field<TextBox>(form, "txtPassword").Text = "secret";
                    Field<Button>(form, "btnOk").PerformClick();
                }
                else
                    form.Close();
            });
            Assert.Equal(new[] { "frmLoginBoxUI", "DialogForm" }, forms);

            navigate.Invoke(panel, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 40, 170, 0) });
            Field<TextBox>(panel, "groupTextBox").Text = "secret";
            Assert.Empty(Answering(Field<Button>(panel, "applyButton").PerformClick, form => form.Close()));
            task = new Task(path, TaskOpenModes.Edit);
            Assert.Equal("", task.LastErrorMessage);
            task.Close();
        }

        // Create EXE for the selected task, with no licence, goes through the window's own gates: no
        // trial certificate, so no evaluation dialog; the files an EXE is built from are not installed beside the
        // client, so it refuses with its message and opens no save dialog.
        [Fact]
        public void CreateExeButtonRefusesWithoutTheInstalledFiles()
        {
            SelectNewTask("packed");
            var forms = new List<string>();
            List<string> messages = Answering(window.Field<Button>("CreateExeButton").PerformClick, form => { forms.Add(form.GetType().Name); form.Close(); });
            Assert.Equal(new[] { "Please contact TALRETRA support for this update." }, messages);
            Assert.Empty(forms);
        }

        // A made-up licence file installed through the client's install step (what its install-licence items
        // run) stands beside the program, yet no gate opens on it: the licence menu's licensed branch shows the
        // restriction notice, and the editor's start stops at its gate.
        [Fact]
        public void MadeUpLicenceInstalledLeavesTheGatesRefusing()
        {
            string madeUp = Path.Combine(Path.GetTempPath(), "madeup" + Guid.NewGuid().ToString("N") + Applications.LicenseExt);
            string installed = Path.Combine(Application.StartupPath, Automation.Common.Routines.GetLicenseName());
            File.WriteAllText(madeUp, "not a licence");
            try
            {
                string result = null;
                Answering(() => result = CommonMethods.InstallLicense(), dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = madeUp;
                    dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                });
                Assert.Equal("", result);
                Assert.Equal("not a licence", File.ReadAllText(installed));

                var forms = new List<string>();
                List<string> messages = Answering(window.Field<ToolStripMenuItem>("helpLicenseMenuItem").PerformClick, form => { forms.Add(form.GetType().Name); form.Close(); });
                Assert.Equal(new[] { Automation.Common.Routines.GetOSRestrictionMessage() }, messages);
                MethodInfo editorMain = typeof(TALRETRA.EditorX.App.TaskEditor).Assembly.GetType("TALRETRA.EditorX.App.clsMainClass").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                Answering(() => editorMain.Invoke(null, null), form => { forms.Add(form.GetType().Name); form.Close(); });
                Assert.Equal(new[] { "frmOSRestrictionDialog", "frmOSRestrictionDialog" }, forms);
            }
            finally
            {
                File.Delete(installed);
                File.Delete(madeUp);
            }
        }

        // Create EXE: the window's steps after its installed-files check (above). The save dialog takes the
        // default EXE folder, which the client's start makes in the data folder, and the exporter packs the player and
        // certificate that the build puts in the client's Resources folder (see DialogTests.PutBuiltResources).
        [Fact]
        public void CreateExeSavesIntoTheDefaultFolder()
        {
            string path = SelectNewTask("exported");
            DialogTests.PutBuiltResources();
            var task = new Automation.Core.TaskModel.Task(path, Automation.Core.Shared.Enums.TaskOpenModes.Edit);
            TaskExporter exporter = new TaskExporter(task);
            Assert.Equal("", exporter.ValidateAndPrepareExe(path));
            var file = new TALRETRA.EditorX.UI.SaveFile { DefaultPath = Automation.Common.Routines.GetApplicationPath() + TALRETRA.Main.StringLib.StringContants.ATOMATION_BASEEXEFOLDER };
            var save = new TALRETRA.Main.CreateExe.frmSaveExe(file) { Exename = "exported" };
            List<string> messages = Answering(() => save.ShowDialog(), form =>
            {
                form.GetType().GetMethod("AASaveSave_OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                form.Close(); // a refused save leaves the dialog open
            });
            Assert.Empty(messages);
            Assert.Equal(DialogResult.OK, save.DialogResult);
            string exe = file.DefaultPath + "\\" + file.Filename;
            Assert.Equal("", exporter.CreateExe(path, exe));
            task.Close();
            Assert.True(File.Exists(exe));
            File.Delete(exe);
        }

        // A new application folder set in Options and confirmed by the window is moved there
        // (frmProcessIndicator): the data folder's files stand in the new folder, which the product then uses.
        [Fact]
        public void OptionsMoveTheApplicationFolder()
        {
            string current = Automation.Common.Routines.GetApplicationPath(), moved = ServerTests.ApplicationPathValue();
            string target = Path.Combine(Path.GetTempPath(), "move" + Guid.NewGuid().ToString("N"), "ElveRo");
            string marker = Path.Combine(current, "moved.txt");
            File.WriteAllText(marker, "data");
            try
            {
                List<string> messages = Answering(window.Field<ToolStripMenuItem>("toolbarMenuItem").PerformClick, form =>
                {
                    if (!(form is frmOptions))
                        return;
                    Field<TextBox>(form, "txtDirPath").Text = target;
                    Field<CheckBox>(form, "showStatusBarCheckBox").Checked = true;
                    Field<Button>(form, "okButton").PerformClick();
                }, DialogResult.Yes);
                Assert.True(File.Exists(Path.Combine(target, "moved.txt")), string.Join("|", messages));
                Assert.Equal(target, Automation.Common.Routines.GetApplicationPath().TrimEnd(Path.DirectorySeparatorChar));
            }
            finally
            {
                ApplicationPathMethods.IsChangeApplicationPath = false;
                ProductConfiguration.SetValue(ProductComponents.Studio, "Advanced", "ApplicationPath", current);
                ServerTests.PointApplicationPath(moved);
                window.Field<FileSystemWatcher>("appFolderWatcher").EnableRaisingEvents = true;
                File.Delete(marker);
                Directory.Delete(Path.GetDirectoryName(target), true);
            }
        }
    }
}