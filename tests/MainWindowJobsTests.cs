using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Common;
using Automation.EventWatcherLibrary.Triggers;
using TALRETRA.Main;
using Xunit;

namespace Tests
{
    // The client's window as Program.Main opens it: settings, globals, then frmMain shown.
    public class MainWindow : IDisposable
    {
        public readonly frmMain Form;
        public readonly string TaskFolder = Path.Combine(Routines.GetApplicationPath(), Routines.GetProductName(false), "Tasks");
        public readonly System.Collections.Generic.List<string> Folders = new System.Collections.Generic.List<string>();

        public MainWindow()
        {
            Settings.LoadSettings();
            GlobalVars.Initialize();
            Form = new frmMain();
            Form.Show();
            Application.DoEvents();
        }

        public T Field<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(frmMain).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Form, args);
        }

        // Runs the window's message loop until the condition holds (or the seconds pass).
        public bool Pump(Func<bool> until, double seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return until();
        }

        // The folder tree of the bar's Tasks group.
        public TreeView Tree
        {
            get
            {
                Control bar = (Control)Field<object>("navigationBar");
                FlowLayoutPanel panel = (FlowLayoutPanel)bar.GetType().GetField("flowPanel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bar);
                return panel.Controls.OfType<DevExpress.XtraNavBar.NavBarControl>().First().Groups[0].ControlContainer.Controls.OfType<TreeView>().Single();
            }
        }

        public TreeNode Node(string folder)
        {
            return Find(Tree.Nodes, folder);
        }

        static TreeNode Find(TreeNodeCollection nodes, string folder)
        {
            foreach (TreeNode node in nodes)
            {
                if (folder.Equals(node.Tag))
                    return node;
                TreeNode found = Find(node.Nodes, folder);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Clicks a folder in the tree, as the user does, and returns the task list.
        public ListView Open(string folder)
        {
            Pump(() => Node(folder) != null);
            Tree.SelectedNode = Tree.Nodes[0];
            Tree.SelectedNode = Node(folder);
            Application.DoEvents();
            return Field<ListView>("taskListView");
        }

        public void Dispose()
        {
            CommonMethods.allowExitApplication = true;
            Form.Close();
            Form.Dispose();
            foreach (string folder in Folders.Where(Directory.Exists))
                Directory.Delete(folder, true);
        }
    }

    [CollectionDefinition("MainWindow", DisableParallelization = true)]
    public class MainWindowCollection : ICollectionFixture<MainWindow> { }

    [Collection("MainWindow")]
    public class MainWindowJobsTests
    {
        readonly MainWindow window;
        public MainWindowJobsTests(MainWindow window) { this.window = window; }

        static string NewTask(string folder, string name)
        {
            string path = Path.Combine(folder, name + ".atmx");
            Automation.Core.TaskModel.Task task = new Automation.Core.TaskModel.Task();
            Assert.Equal("", task.Save(path));
            task.Close();
            return path;
        }

        // A folder the tree shows; its name makes the list show all of its files (the Tasks folder's own patterns
        // are hidden strings, see README).
        string NewFolder()
        {
            string folder = Path.Combine(window.TaskFolder, "Runtime" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            window.Folders.Add(folder);
            return folder;
        }

        // A folder that appears on disk is shown in the tree by the watcher; clicked, it lists its files;
        // a folder that goes leaves the tree.
        [Fact]
        public void TaskListShowsTheFolderAndFollowsItsFiles()
        {
            string folder = NewFolder();
            Assert.True(window.Pump(() => window.Node(folder) != null));
            NewTask(folder, "first");
            NewTask(folder, "second");
            ListView list = window.Open(folder);
            Assert.Equal(folder, window.Field<string>("CurrentPath"));
            Assert.Equal(4, list.VirtualListSize); // each task with its resource file

            Directory.Delete(folder, true);
            Assert.True(window.Pump(() => window.Node(folder) == null));
        }

        // A new folder with the tasks named, the folder listed and the first task's row selected; returns the task.
        string ListedTask(out string folder, params string[] names)
        {
            folder = NewFolder();
            string f = folder;
            Assert.True(window.Pump(() => window.Node(f) != null));
            string[] tasks = names.Select(n => NewTask(f, n)).ToArray();
            ListView list = window.Open(folder);
            var files = window.Field<System.Collections.Generic.List<Macros.MacroProfile>>("TaskFiles");
            list.SelectedIndices.Clear();
            list.SelectedIndices.Add(files.FindIndex(t => t.GetLabel() == tasks[0]));
            Application.DoEvents();
            return tasks[0];
        }

        // Runs the action; each dialog that it opens is handed to answer once it shows.
        static void Answering(Action action, Action<Form> answer)
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        answer(dialog);
                };
                timer.Start();
                action();
            }
        }

        static void Click(Form dialog, string button)
        {
            ((Button)dialog.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(dialog)).PerformClick();
        }

        static void Type(Form dialog, string box, string text)
        {
            ((TextBox)dialog.GetType().GetField(box, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(dialog)).Text = text;
        }

        static void Yes(Form dialog)
        {
            dialog.DialogResult = DialogResult.Yes;
        }

        // The selected task's properties show in the panel below the list.
        [Fact]
        public void SelectedTaskShowsItsProperties()
        {
            string folder;
            string task = ListedTask(out folder, "shown");
            PropertiesControl panel = window.Field<PropertiesControl>("propertiesPanel");
            Assert.Equal(task, panel._taskFilePath);
            Assert.Equal("shown.atmx", ((Label)typeof(PropertiesControl).GetField("createdLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel)).Text);
        }

        // Run hands the selected task to the player.
        [Fact]
        public void RunHandsTheSelectedTaskToThePlayer()
        {
            string folder;
            string task = ListedTask(out folder, "played");
            string record = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Player.runs.log");
            File.Delete(record);
            window.Field<Control>("backButton").GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(window.Field<Control>("backButton"), new object[] { EventArgs.Empty });
            Assert.True(window.Pump(() => File.Exists(record) && File.ReadAllText(record).Contains(task), 15));
        }

        static void Press(Control button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        // Edit hands the selected task to the task editor (007), which the client starts from its own folder
        // (Global.OpenEditor); in the test host that folder is the host's, so the client says where it looked.
        [Fact]
        public void EditLooksForTheEditorBesideTheProgram()
        {
            string folder;
            ListedTask(out folder, "edited");
            string message = null;
            Answering(() => Press(window.Field<Control>("EditButton")), dialog =>
            {
                message = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                dialog.Close();
            });
            Assert.Equal("Editor not found at: " + Path.Combine(Application.StartupPath, "TALRETRA.EditorX.App.exe"), message);
        }

        // Delete asks first; No keeps the task, Yes deletes it with its resource file and its triggers.
        [Fact]
        public void DeleteAsksAndRemovesTheTaskWithItsResources()
        {
            string folder;
            string task = ListedTask(out folder, "deleted");
            Answering(() => Press(window.Field<Control>("PlayButton")), dialog => dialog.DialogResult = DialogResult.No);
            Assert.True(File.Exists(task));
            new TriggerCollection().Add(new FileTrigger { TaskPath = Routines.ConvertToRelativePath(task), FilePath = "/tmp/x", Enabled = true });
            Answering(() => Press(window.Field<Control>("PlayButton")), Yes);
            Assert.False(File.Exists(task));
            Assert.Empty(new TriggerCollection().GetCollection(Routines.ConvertToRelativePath(task)));
            Assert.False(File.Exists(Path.ChangeExtension(task, EnvironmentVariables.EXT_TASK_RES_FILE)));
        }

        // Rename through the window's menu: the dialog's new name moves the task file; its triggers follow.
        [Fact]
        public void RenameMovesTheSelectedTask()
        {
            string folder;
            string task = ListedTask(out folder, "before");
            new TriggerCollection().Add(new FileTrigger { TaskPath = Routines.ConvertToRelativePath(task), FilePath = "/tmp/x", Enabled = true });
            Answering(() => window.Field<ToolStripMenuItem>("importMenuItem").PerformClick(), dialog =>
            {
                Type(dialog, "aaTxtTaskName", "after");
                Click(dialog, "aaCmdSave");
            });
            Assert.False(File.Exists(task));
            Assert.True(File.Exists(Path.Combine(folder, "after.atmx")));
            Assert.Single(new TriggerCollection().GetCollection(Routines.ConvertToRelativePath(Path.Combine(folder, "after.atmx"))));
        }

        // Copy puts the task and its resource file into the personal folder.
        [Fact]
        public void CopyPutsTheTaskIntoThePersonalFolder()
        {
            string folder;
            ListedTask(out folder, "copied" + Guid.NewGuid().ToString("N").Substring(0, 6));
            string name = Path.GetFileName(Directory.GetFiles(folder, "*.atmx").Single());
            window.Field<ToolStripMenuItem>("deleteMenuItem").PerformClick();
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Assert.True(File.Exists(Path.Combine(personal, name)));
            Assert.True(File.Exists(Path.Combine(personal, Path.ChangeExtension(name, EnvironmentVariables.EXT_TASK_RES_FILE))));
            File.Delete(Path.Combine(personal, name));
            File.Delete(Path.Combine(personal, Path.ChangeExtension(name, EnvironmentVariables.EXT_TASK_RES_FILE)));
        }

        // The folder tree's menu creates a folder in the selected one, renames it and deletes it.
        [Fact]
        public void FolderMenuCreatesRenamesAndDeletesAFolder()
        {
            string parent = NewFolder();
            window.Open(parent);
            string created = Path.Combine(parent, "made");
            Answering(() => window.Field<ToolStripMenuItem>("OpenFolderMenuItem").PerformClick(), dialog =>
            {
                Type(dialog, "nameTextBox", "made");
                Click(dialog, "okButton");
            });
            Assert.True(Directory.Exists(created));
            Assert.True(window.Pump(() => window.Node(created) != null));

            window.Open(created);
            string renamed = Path.Combine(parent, "renamed");
            Answering(() => window.Field<ToolStripMenuItem>("DeleteMenuItem").PerformClick(), dialog =>
            {
                Type(dialog, "nameTextBox", "renamed");
                Click(dialog, "okButton");
            });
            Assert.True(Directory.Exists(renamed));
            Assert.False(Directory.Exists(created));

            Assert.True(window.Pump(() => window.Node(renamed) != null));
            window.Open(renamed);
            Answering(() => window.Field<ToolStripMenuItem>("DeleteMenuItem2").PerformClick(), Yes);
            Assert.False(Directory.Exists(renamed));
            Assert.True(window.Pump(() => window.Node(renamed) == null));
        }

        // File > New opens the new-task choices; Recorder opens the object recorder.
        [Fact]
        public void NewTaskRecorderChoiceOpensTheObjectRecorder()
        {
            var shown = new System.Collections.Generic.List<string>();
            Answering(() => window.Field<ToolStripMenuItem>("newMenuItem").PerformClick(), dialog =>
            {
                shown.Add(dialog.GetType().Name);
                if (dialog is frmCreateNewTask)
                    Click(dialog, "openTaskButton");
                else
                    dialog.Close();
            });
            Assert.Equal(new[] { "frmCreateNewTask", "frmObjectRecorder" }, shown);
        }

        // New > web recorder opens the start-URL window (its Load brings it to the front through the
        // user32 stand-in) and hands the address to the web recorder; the client's window stays and shows again.
        [Fact]
        public void NewTaskWebRecorderChoiceOpensTheStartUrlWindow()
        {
            var shown = new System.Collections.Generic.List<Form>();
            Answering(() => window.Field<ToolStripMenuItem>("newMenuItem").PerformClick(), dialog =>
            {
                if (shown.Contains(dialog))
                    return; // hiding the start-URL window runs the message loop, which ticks the timer again
                shown.Add(dialog);
                if (dialog is frmCreateNewTask)
                    Click(dialog, "cancelButton");
                else
                {
                    ((ComboBox)dialog.GetType().GetField("urlComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = "http://127.0.0.1/start";
                    dialog.GetType().GetMethod("okButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
            });
            Assert.Equal(new[] { "frmCreateNewTask", "FrmIEStartURL" }, shown.Select(f => f.GetType().Name));
            Assert.Equal("http://127.0.0.1/start", TALRETRA.EditorX.UI.WebAutomation.CommonFiles.WRLogger.WebRecorderStartURL);
            Assert.False(window.Form.IsDisposed);
            Assert.True(window.Form.Visible);
        }
    }
}