using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.VariableModel;
using TALRETRA.EditorX.App;
using TALRETRA.EditorX.Controller;
using Xunit;

namespace Tests
{
    // The task editor (007) and its variable dialogs (004), driven through their own classes. With no
    // licence file Main stops at its licence gate; the editor's jobs are tried behind it on the real
    // TaskEditor. Modal boxes are answered by Responder.
    [CollectionDefinition("Editor", DisableParallelization = true)]
    public class EditorCollection { }

    // The editor's forms run their own message loops (modal boxes, the start-up worker): they run alone.
    [Collection("Editor")]
    public class EditorTests
    {
        /// <summary>Answers modal windows: clicks the named button of a message box, closes other dialogs.</summary>
        sealed class Responder : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 200 };
            public readonly List<string> Seen = new List<string>();
            public string Answer = "OK";
            public Action<Form> Fill;
            readonly HashSet<Form> filled = new HashSet<Form>();

            public Responder()
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !filled.Contains(f)).ToArray())
                    {
                        Seen.Add(form.GetType().Name + ":" + form.Text);
                        if (Fill != null && !form.GetType().Name.StartsWith("MessageBox"))
                        {
                            filled.Add(form);
                            form.BeginInvoke((Action)(() => Fill(form)));
                            continue;
                        }
                        Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == Answer);
                        if (button != null) button.PerformClick(); else form.Close();
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Dispose(); }
        }

        static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return info.Invoke(target, args);
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        static string NewTaskFile(string name, params string[] variables)
        {
            string dir = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Task task = new Task();
            foreach (string variable in variables)
                task.Variables.Add(new Variable(task, "$" + variable.Split('=')[0] + "$", Variable.ValueTypes.Value, variable.Split('=')[1]));
            string path = Path.Combine(dir, name + Automation.Common.EnvironmentVariables.EXT_TASKFILE);
            Assert.Equal(string.Empty, task.Save(path));
            return path;
        }

        /// <summary>Shows the editor and waits for its start (LoadTask on the background worker) to open the first tab.</summary>
        static TaskEditor StartEditor()
        {
            TaskEditor editor = new TaskEditor(new frmLoading());
            editor.Show();
            MultiTaskViewControl tabs = Field<MultiTaskViewControl>(editor, "TrapLoaderCtrl");
            DateTime until = DateTime.Now.AddSeconds(20);
            while (tabs.Controls.Count == 0 && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.Single(tabs.Controls);
            return editor;
        }

        // A category view's filter takes the add, edit, delete, read and write entries out of its own tree.
        [Fact]
        public void CategoryViewFilterTakesTheDataEntriesOutOfItsTree()
        {
            TreeView tree = new TreeView();
            foreach (string name in new[] { "Add", "Read", "Open" })
                tree.Nodes.Add(name, name);
            CatagoryViewControl view = new CatagoryViewControl();
            view.AddCategory(tree);
            view.Filter();
            Assert.Equal(new[] { "Open" }, view.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Select(node => node.Name));
        }

        [Fact]
        public void MainWithoutLicenceFileShowsRestrictionDialogAndEnds()
        {
            using (Responder responder = new Responder())
            {
                Type main = typeof(TaskEditor).Assembly.GetType("TALRETRA.EditorX.App.clsMainClass");
                main.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                Assert.Contains("frmOSRestrictionDialog:", string.Join("|", responder.Seen));
                Assert.Empty(Application.OpenForms.OfType<TaskEditor>());
            }
        }

        [Fact]
        public void EditorOpensTasksInTabsAndClosesOne()
        {
            string first = NewTaskFile("First", "greeting=hello");
            string second = NewTaskFile("Second");
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                MultiTaskViewControl tabs = Field<MultiTaskViewControl>(editor, "TrapLoaderCtrl");
                TaskViewer viewer = Field<TaskViewer>(editor, "_taskViewer");
                Assert.True((bool)Call(editor, "createNewTask", "First", false, first));
                Assert.Equal(first, viewer.Task.FilePath);
                Assert.Equal(viewer.Task.Commands.Count, viewer.NormalView.CommandList.Items.Count);
                TreeView variables = Field<TreeView>(viewer.NormalView.VariableManager, "treeView");
                Assert.Contains("greeting", variables.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                Assert.True((bool)Call(editor, "createNewTask", "Second", false, second));
                Assert.Equal(3, tabs.Controls.Count);
                Assert.Equal("Second", tabs.ActiveTasklabel.Text);
                Assert.Equal(second, viewer.Task.FilePath);

                responder.Answer = "No";
                Assert.True(tabs.ActiveTasklabel.RaiseClosing());
                Assert.Equal(2, tabs.Controls.Count);
                Assert.DoesNotContain(tabs.Controls.Cast<TaskTab>(), t => t.Task != null && t.Task.FilePath == second);
            }
        }

        // A task protected for editing (its password set as the client's properties panel sets it) opens after the
        // editor's password prompt; with a wrong password the editor says so and opens no tab.
        [Fact]
        public void ProtectedTaskOpensAfterItsPasswordPrompt()
        {
            string path = NewTaskFile("Locked");
            Assert.Equal("", Task.ResetPassword(path, "", "secret", Automation.Core.Shared.Enums.PasswordOptions.Both));
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                MultiTaskViewControl tabs = Field<MultiTaskViewControl>(editor, "TrapLoaderCtrl");
                string password = "wrong";
                responder.Fill = form =>
                {
                    form.Controls.OfType<TextBox>().Single().Text = password;
                    form.Controls.OfType<Button>().Single().PerformClick();
                };
                Assert.False((bool)Call(editor, "createNewTask", "Locked", false, path));
                Assert.Equal(new[] { "Form:Locked.atmx", "MessageBoxForm:Open Task" }, responder.Seen);
                Assert.Single(tabs.Controls);

                password = "secret";
                Assert.True((bool)Call(editor, "createNewTask", "Locked", false, path));
                Assert.Equal(2, tabs.Controls.Count);
                Assert.Equal(path, Field<TaskViewer>(editor, "_taskViewer").Task.FilePath);
            }
        }

        // A task made by the e-mail notification feature is refused while the feature is off; the editor stays shown
        // with the tabs it has open.
        [Fact]
        public void NotificationTaskIsRefusedAndTheEditorStaysWithItsTabs()
        {
            string path = NewTaskFile("Notify");
            Task task = new Task(path, Automation.Core.Shared.Enums.TaskOpenModes.Properties);
            task.Properties.IsNotifyEMail = true;
            Assert.Equal("", task.SaveProperties());
            task.Close();
            Automation.Common.FeatureAvailibility.EmailNotificationFeature = false;
            try
            {
                using (Responder responder = new Responder())
                using (TaskEditor editor = StartEditor())
                {
                    Assert.False((bool)Call(editor, "createNewTask", "Notify", false, path));
                    Assert.Single(Field<MultiTaskViewControl>(editor, "TrapLoaderCtrl").Controls);
                    Assert.True(editor.Visible);
                }
            }
            finally
            {
                Automation.Common.FeatureAvailibility.EmailNotificationFeature = true;
            }
        }

        // The variable manager's New opens frmAddVariable: an empty name is refused, a named one is handed
        // back, added to the task and listed, and the tab is marked unsaved.
        [Fact]
        public void VariableManagerAddsVariableThroughTheDialog()
        {
            string path = NewTaskFile("Add");
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                TaskViewer viewer = Field<TaskViewer>(editor, "_taskViewer");
                Assert.True((bool)Call(editor, "createNewTask", "Add", false, path));
                responder.Fill = form =>
                {
                    Call(form, "AddVariable");
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Field<TextBox>(form, "txtVarName").Text = "city";
                    Field<TextBox>(form, "txtString").Text = "Paris";
                    Call(form, "AddVariable");
                };
                Call(viewer.NormalView.VariableManager, "NewVariable_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "frmAddVariable:Add Variable", "MessageBoxForm:" + ControllerConstants.ElveRoTitle }, responder.Seen);
                Assert.Equal("Paris", viewer.Task.Variables["$city$"].Value.ToString());
                TreeView variables = Field<TreeView>(viewer.NormalView.VariableManager, "treeView");
                Assert.Contains("city", variables.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.True(Field<MultiTaskViewControl>(editor, "TrapLoaderCtrl").ActiveTasklabel.IsTaskUnSaved);
            }
        }

        // The variable manager's Edit opens frmAddVariable on the variable; the new value is saved with the task and read back.
        [Fact]
        public void EditedVariableValueIsSavedAndReadBack()
        {
            string path = NewTaskFile("Edit", "greeting=hello");
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                TaskViewer viewer = Field<TaskViewer>(editor, "_taskViewer");
                Assert.True((bool)Call(editor, "createNewTask", "Edit", false, path));
                VariableManagerControl manager = viewer.NormalView.VariableManager;
                TreeView variables = Field<TreeView>(manager, "treeView");
                variables.SelectedNode = variables.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "greeting");
                string shown = null;
                responder.Fill = form =>
                {
                    shown = Field<TextBox>(form, "txtString").Text;
                    Field<TextBox>(form, "txtString").Text = "bye";
                    Call(form, "AddVariable");
                };
                Call(manager, "EditVariable_Click", null, EventArgs.Empty);
                Assert.Equal("hello", shown);
                Assert.Equal("bye", viewer.Task.Variables["$greeting$"].Value.ToString());
                responder.Fill = null;
                responder.Answer = "Yes";
                Call(editor, "mnuSaveTask_Click", null, EventArgs.Empty);
            }
            Task back = new Task(path, Automation.Core.Shared.Enums.TaskOpenModes.Edit);
            Assert.Equal("bye", back.Variables["$greeting$"].Value.ToString());
        }

        /// <summary>Double-clicks the first command of the editor's command tree, as the tree's NodeMouseDoubleClick does.</summary>
        static void AddFirstCommandFromTree(TaskEditor editor)
        {
            TreeView tree = Field<TreeView>(editor, "tveTaskEdit");
            TreeNode command = tree.Nodes[0].Nodes[0];
            tree.SelectedNode = command;
            Call(editor, "treeViewChildTask_nodemouseclick", tree, new TreeNodeMouseClickEventArgs(command, MouseButtons.Left, 2, command.Bounds.X, command.Bounds.Y));
        }

        // A command picked in the command tree is added to the open task, shown, marks the tab unsaved and is saved with the task.
        [Fact]
        public void CommandPickedInTheTreeIsAddedAndSaved()
        {
            string path = NewTaskFile("Picked");
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                TaskViewer viewer = Field<TaskViewer>(editor, "_taskViewer");
                Assert.True((bool)Call(editor, "createNewTask", "Picked", false, path));
                AddFirstCommandFromTree(editor);
                Assert.Equal(1, viewer.Task.Commands.Count);
                Assert.Single(viewer.NormalView.CommandList.Items);
                Assert.True(Field<MultiTaskViewControl>(editor, "TrapLoaderCtrl").ActiveTasklabel.IsTaskUnSaved);
                responder.Answer = "Yes";
                Call(editor, "mnuSaveTask_Click", null, EventArgs.Empty);
            }
            Task back = new Task(path, Automation.Core.Shared.Enums.TaskOpenModes.Edit);
            Assert.Equal(1, back.Commands.Count);
            Assert.Equal("Keystrokes.SendKeys", back.Commands[0].Group + "." + back.Commands[0].Name);
        }

        // Undo takes back the command just added; Redo brings it back.
        [Fact]
        public void UndoTakesBackTheAddedCommandAndRedoBringsItBack()
        {
            string path = NewTaskFile("Undo");
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                TaskViewer viewer = Field<TaskViewer>(editor, "_taskViewer");
                Assert.True((bool)Call(editor, "createNewTask", "Undo", false, path));
                AddFirstCommandFromTree(editor);
                ICommand added = viewer.Task.Commands[0];
                Call(editor, "MSUndo_Click", null, EventArgs.Empty);
                Assert.Equal(0, viewer.Task.Commands.Count);
                Assert.Empty(viewer.NormalView.CommandList.Items);
                Call(editor, "MSRedo_Click", null, EventArgs.Empty);
                Assert.Same(added, viewer.Task.Commands[0]);
                Assert.Single(viewer.NormalView.CommandList.Items);
            }
        }

        // The variable manager's Delete takes the variable out of the task and out of the list.
        [Fact]
        public void DeletedVariableLeavesTheList()
        {
            string path = NewTaskFile("Delete", "greeting=hello");
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                TaskViewer viewer = Field<TaskViewer>(editor, "_taskViewer");
                Assert.True((bool)Call(editor, "createNewTask", "Delete", false, path));
                // the tab's activation shows the task again from the editor's worker: let it finish first
                System.ComponentModel.BackgroundWorker worker = Field<System.ComponentModel.BackgroundWorker>(editor, "bgwLoadTask");
                while (worker.IsBusy) Application.DoEvents();
                Application.DoEvents();
                TreeView variables = Field<TreeView>(viewer.NormalView.VariableManager, "treeView");
                variables.SelectedNode = variables.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "greeting");
                responder.Answer = "Yes";
                Call(viewer.NormalView.VariableManager, "DeleteVariable_Click", null, EventArgs.Empty);
                Assert.Null(viewer.Task.Variables["$greeting$"]);
                Assert.DoesNotContain("greeting", variables.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        // Paste over a variable whose name differs only in letter case replaces it, in the task and in the list.
        [Fact]
        public void PastedVariableReplacesOneNamedInOtherCase()
        {
            string path = NewTaskFile("Paste", "city=Paris");
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                TaskViewer viewer = Field<TaskViewer>(editor, "_taskViewer");
                Assert.True((bool)Call(editor, "createNewTask", "Paste", false, path));
                VariableManagerControl.CopyVariablesList.Clear();
                VariableManagerControl.CopyVariablesList.Add(new Variable(viewer.Task, "$City$", Variable.ValueTypes.Value, "Rome"));
                responder.Answer = "Yes";
                Call(viewer.NormalView.VariableManager, "PasteVariable_Click", null, EventArgs.Empty);
                Assert.Equal("Rome", viewer.Task.Variables["$city$"].Value.ToString());
                TreeView variables = Field<TreeView>(viewer.NormalView.VariableManager, "treeView");
                Assert.Contains("City", variables.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        // A task with a list variable read from a file lists its variables.
        [Fact]
        public void TaskWithAListVariableFromAFileListsItsVariables()
        {
            string path = NewTaskFile("List", "greeting=hello");
            Task task = new Task(path, Automation.Core.Shared.Enums.TaskOpenModes.Edit);
            task.Variables.Add(new Variable(task, "$names$", false, Variable.ValueTypes.FromFile, Variable.ArrayOptions.OneDimension) { FilePath = "names.txt" });
            Assert.Equal(string.Empty, task.Save(path));
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                Assert.True((bool)Call(editor, "createNewTask", "List", false, path));
                TreeView variables = Field<TreeView>(Field<TaskViewer>(editor, "_taskViewer").NormalView.VariableManager, "treeView");
                Assert.Contains("names", variables.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        // The editor's first tab is a new task (009 Task.Create): its default variables are listed by their names.
        [Fact]
        public void NewTaskListsItsDefaultVariablesByName()
        {
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                TreeView variables = Field<TreeView>(Field<TaskViewer>(editor, "_taskViewer").NormalView.VariableManager, "treeView");
                Assert.Equal(new[] { "ProcessName", "Return" }, variables.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        // Run (btnRun → mnuStepInto_Click) hands the open task to the player, which records the run.
        [Fact]
        public void RunHandsTheTaskToThePlayer()
        {
            string path = NewTaskFile("Run");
            string record = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Player.runs.log");
            File.Delete(record);
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                Assert.True((bool)Call(editor, "createNewTask", "Run", false, path));
                Call(editor, "mnuStepInto_Click", null, EventArgs.Empty);
                DateTime until = DateTime.Now.AddSeconds(15);
                while (!(File.Exists(record) && File.ReadAllText(record).Contains(path)) && DateTime.Now < until) System.Threading.Thread.Sleep(100);
                Assert.Contains("ran\t" + path, File.ReadAllText(record));
            }
        }

        // Silent start (command-line token S7612): the editor loads without opening a task, waiting for requests.
        [Fact]
        public void SilentStartLoadsWithoutOpeningATask()
        {
            TALRETRA.EditorX.App.Shared.Routines.StartUpMode = TALRETRA.EditorX.App.Shared.Routines.StartUpModes.SilentStartUp;
            try
            {
                using (Responder responder = new Responder())
                using (TaskEditor editor = new TaskEditor(new frmLoading()))
                {
                    editor.Opacity = 0;
                    editor.Show();
                    DateTime until = DateTime.Now.AddSeconds(20);
                    while (editor.Opacity < 1 && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    Assert.Equal(1d, editor.Opacity);
                    Assert.Empty(Field<MultiTaskViewControl>(editor, "TrapLoaderCtrl").Controls);
                }
            }
            finally
            {
                TALRETRA.EditorX.App.Shared.Routines.StartUpMode = TALRETRA.EditorX.App.Shared.Routines.StartUpModes.Normal;
            }
        }

        // A second start hands its task file to the running editor, which opens it in a new tab. The second start's
        // steps past the licence gate are taken here: its SingleInstanceApplication notifies this one's listener
        // (started as Main starts it) from another thread, as SendMessage waits for this window's thread.
        [Fact]
        public void TaskFileHandedOverByASecondStartOpensInANewTab()
        {
            string path = NewTaskFile("Handed");
            typeof(TALRETRA.Main.SingleInstanceApplication).GetField("NewInstanceMessage", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null); // editors of earlier tests
            TALRETRA.Main.SingleInstanceApplication.Initialize();
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                object secondStart = typeof(TALRETRA.Main.SingleInstanceApplication).GetField("_singleInstanceApplication", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                var sent = System.Threading.Tasks.Task.Run(() => (bool)Call(secondStart, "NotifyOtherInstance", (object)new[] { "TALRETRA.EditorX.App.exe", path }));
                while (!sent.IsCompleted) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.True(sent.Result);
                Assert.Equal(2, Field<MultiTaskViewControl>(editor, "TrapLoaderCtrl").Controls.Count);
                Assert.Equal(path, Field<TaskViewer>(editor, "_taskViewer").Task.FilePath);
            }
        }

        // frmEditValue (one value of a list variable): an empty value or one with '$' is refused; OK hands the value back.
        [Fact]
        public void EditValueDialogRefusesEmptyValueAndHandsBackTheValue()
        {
            using (Responder responder = new Responder())
            using (frmEditValue dialog = new frmEditValue("Paris"))
            {
                dialog.Show();
                TextBox value = Field<TextBox>(dialog, "valueTextBox");
                Assert.Equal("Paris", value.Text);
                value.Text = "";
                Call(dialog, "footerPanel_OnSaveClick", null, EventArgs.Empty);
                value.Text = "$x";
                Call(dialog, "footerPanel_OnSaveClick", null, EventArgs.Empty);
                Assert.Equal(2, responder.Seen.Count);
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                value.Text = "Rome";
                Call(dialog, "footerPanel_OnSaveClick", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("Rome", dialog.Value);
            }
        }
    }
}
