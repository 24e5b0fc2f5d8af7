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
    public class EditorTests
    {
        /// <summary>Answers modal windows: clicks the named button of a message box, closes other dialogs.</summary>
        sealed class Responder : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 200 };
            public readonly List<string> Seen = new List<string>();
            public string Answer = "OK";

            public Responder()
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                    {
                        Seen.Add(form.GetType().Name + ":" + form.Text);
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

        [Fact]
        public void AddVariableRefusesEmptyNameAndHandsBackTheVariable()
        {
            Task task = new Task();
            using (Responder responder = new Responder())
            using (frmAddVariable dialog = new frmAddVariable(task, null))
            {
                dialog.Show();
                Call(dialog, "AddVariable");
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.Null(dialog.VariableAdded);
                Assert.Single(responder.Seen);

                Field<TextBox>(dialog, "txtVarName").Text = "city";
                Field<TextBox>(dialog, "txtString").Text = "Paris";
                Call(dialog, "AddVariable");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("$city$", dialog.VariableAdded.Name);
                Assert.Equal("Paris", dialog.VariableAdded.Value.ToString());
            }
        }

        [Fact]
        public void EditedVariableValueIsSavedAndReadBack()
        {
            string path = NewTaskFile("Edit", "greeting=hello");
            using (Responder responder = new Responder())
            using (TaskEditor editor = StartEditor())
            {
                TaskViewer viewer = Field<TaskViewer>(editor, "_taskViewer");
                Assert.True((bool)Call(editor, "createNewTask", "Edit", false, path));
                IVariable greeting = viewer.Task.Variables.First(v => v.Name == "$greeting$");
                using (frmAddVariable dialog = new frmAddVariable(viewer.Task, greeting))
                {
                    dialog.Show();
                    Assert.Equal("hello", Field<TextBox>(dialog, "txtString").Text);
                    Field<TextBox>(dialog, "txtString").Text = "bye";
                    Call(dialog, "AddVariable");
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    viewer.Task.Variables.Remove(greeting);
                    viewer.Task.Variables.Add(dialog.ModifiedVariable);
                }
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
    }
}
