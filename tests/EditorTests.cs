using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Core.TaskModel;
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
