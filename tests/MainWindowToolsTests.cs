using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.Common.Configuration;
using Automation.EventWatcherLibrary.Schedules;
using Automation.EventWatcherLibrary.Triggers;
using TALRETRA.Main;
using TALRETRA.Main.EventWatcher;
using TALRETRA.Main.UserControls;
using Xunit;

namespace Tests
{
    // Tools, tray, idle time-out and command line of the client's window, through frmMain's own handlers.
    [Collection("MainWindow")]
    public class MainWindowToolsTests : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly MainWindow window;
        readonly List<string> folders = new List<string>();
        public MainWindowToolsTests(MainWindow window) { this.window = window; }

        public void Dispose()
        {
            foreach (string folder in folders)
                Directory.Delete(folder, true);
        }

        static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        static void Click(object o, string handler) =>
            o.GetType().GetMethods(All).First(m => m.Name == handler && m.GetParameters().Length == 2).Invoke(o, new object[] { o, EventArgs.Empty });

        // Runs the action; each window that opens on top (modal or not) goes to answer once;
        // message boxes are answered Yes/OK. Returns the names of the window types that opened.
        static List<string> Answering(Action action, Func<Form, bool> answer = null)
        {
            var opened = new List<string>();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var handled = new HashSet<Form>();
            var seen = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f)).ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            opened.Add((string)f.GetType().GetField("msgbox_text", All)?.GetValue(f) ?? f.Text);
                            (f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes") ?? f.Controls.OfType<Button>().First()).PerformClick();
                            return;
                        }
                        // A window is answered the tick after it is first seen: by then it has loaded.
                        if (!(f is frmLoading) && !seen.Add(f) && handled.Add(f))
                        {
                            opened.Add(f.GetType().Name);
                            f.BeginInvoke((Action)(() => { if (answer == null || !answer(f)) f.Close(); }));
                            return;
                        }
                    }
                };
                timer.Start();
                action();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f) && !handled.Contains(f)).ToArray())
            {
                opened.Add(f.GetType().Name);
                f.Close();
            }
            return opened;
        }

        ToolStripMenuItem Item(string name) => window.Field<ToolStripMenuItem>(name);

        // A task in a folder of its own, clicked in the task list.
        string SelectNewTask()
        {
            string folder = Path.Combine(window.TaskFolder, "Runtime" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            folders.Add(folder);
            string path = Path.Combine(folder, "tools.atmx");
            var task = new Automation.Core.TaskModel.Task();
            Assert.Equal("", task.Save(path));
            task.Close();
            ListView list = window.Open(folder);
            int row = Enumerable.Range(0, list.VirtualListSize).Single(i => list.Items[i].Text == "tools.atmx");
            list.Items[row].Selected = true;
            Application.DoEvents();
            return path;
        }

        // The Tools menu opens the trigger manager, the schedule manager and the system log report.
        [Theory]
        [InlineData("expandAllMenuItem", "frmTriggerManager")]
        [InlineData("moveDownMenuItem", "frmScheduleManager")]
        [InlineData("settingsMenuItem", "frmSystemLogReport")]
        public void ToolsMenuItemOpensItsWindow(string item, string form)
        {
            SelectNewTask();
            Assert.Contains(form, Answering(() => Item(item).PerformClick()));
        }

        // The schedule manager opened from the menu adds a daily schedule for the task and lists it.
        [Fact]
        public void ScheduleManagerOfTheWindowAddsADailySchedule()
        {
            string task = SelectNewTask();
            Item("moveDownMenuItem").PerformClick();
            var manager = window.Field<frmScheduleManager>("scheduleManagerForm");
            Answering(() => Click(manager, "tsbtnAddDTS_Click"), f =>
            {
                if (f is TALRETRA.Main.WindowLogin.frmWinLogin login)
                {
                    ((TextBox)Get(login, "aatxtUsername")).Text = Environment.UserName;
                    ((TextBox)Get(login, "aatxtPassword")).Text = ((TextBox)Get(login, "aatxtConfirmPassword")).Text = "pw";
                    Click(login, "OnOKButtonClick");
                    return true;
                }
                var control = (ScheduleUIControl)Get(f, "scheduleUIControl1");
                ((TextBox)Get(control, "nameTextBox")).Text = Path.GetFileName(task);
                control.TaskPath = task;
                ((ComboBox)Get(control, "scheduleTypeCombo")).SelectedValue = ScheduleMethods.ScheduleType.Daily;
                ((ComboBox)Get(control, "startHourCombo")).SelectedValue = 23;
                Click(control, "OnSaveButtonClick");
                return true;
            });
            string name = new Schedule().GetScheduleListByTask(task).Single();
            ListViewItem row = ((ListView)Get(manager, "talistSchedules")).Items.Cast<ListViewItem>().Single(i => (string)i.Tag == name);
            Assert.Equal("Daily", row.SubItems[1].Text);
            manager.Close();
            new Schedule().DeleteScheduleByTask(task);
        }

        // The trigger manager opened from the menu takes the selected task and adds a file trigger to the trigger
        // file. (The trigger's task path joins the product folder and the task by a hidden string, so the manager's next
        // listing drops it as a trigger of no task: see README.)
        [Fact]
        public void TriggerManagerOfTheWindowAddsAFileTrigger()
        {
            string task = SelectNewTask();
            string watched = Path.Combine(Path.GetTempPath(), "watched-" + Guid.NewGuid().ToString("N"));
            string taskName = null;
            FileTrigger saved = null;
            Answering(() => Item("expandAllMenuItem").PerformClick(), f =>
            {
                if (f is frmTriggerManager manager)
                {
                    Click(manager, "btnAdd_Click");
                    manager.Close();
                    return true;
                }
                var control = (TriggerUIControl)Get(f, "ctlTriggerControl");
                taskName = ((TextBox)Get(control, "TaskNameBox")).Text;
                ((ComboBox)Get(control, "triggerTypeCombo")).SelectedValue = TriggerType.File;
                ((TextBox)Get(control, "FilePathBox")).Text = watched;
                ((ComboBox)Get(control, "FileActionBox")).SelectedIndex = 0;
                Click(control, "OnSaveClick");
                saved = new TriggerCollection().GetCollection().OfType<FileTrigger>().SingleOrDefault(t => t.Id == ((frmAddUpdateTrigger)f).EditID);
                if (f.Visible) f.Close();
                return true;
            });
            Assert.Equal(Path.Combine("Tasks", Path.GetFileName(Path.GetDirectoryName(task)), "tools.atmx"), taskName.Replace('\\', '/'));
            Assert.Equal(watched, saved.FilePath);
            Assert.EndsWith(taskName, saved.TaskPath);
        }

        // Closing the window hides it to the tray; the tray's show item and a double-click bring it back; its Exit
        // lets the window close (stopped here only to keep the shared window).
        [Fact]
        public void ClosedWindowGoesToTheTrayAndComesBack()
        {
            Form form = window.Form;
            form.Close();
            Assert.False(form.Visible);
            Assert.True(window.Field<NotifyIcon>("trayIcon").Visible);
            Item("deleteFolderMenuItem").PerformClick();
            Assert.True(form.Visible);

            form.Close();
            Assert.False(form.Visible);
            typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", All).Invoke(window.Field<NotifyIcon>("trayIcon"), new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
            Assert.True(form.Visible);

            bool closes = false;
            FormClosingEventHandler keep = (s, e) => { closes = !e.Cancel; e.Cancel = true; };
            form.FormClosing += keep;
            Item("trayAboutMenuItem").PerformClick();
            form.FormClosing -= keep;
            CommonMethods.allowExitApplication = false;
            Assert.True(closes);
        }

        // With the idle time-out on, a window left idle shows the time-out pop-up.
        [Fact]
        public void IdleWindowShowsTheTimeOutPopup()
        {
            ProductConfiguration.SetValue(ProductComponents.IdleTimeOut, Const.ENABLE, Const.VALUE, "true");
            ProductConfiguration.SetValue(ProductComponents.IdleTimeOut, Const.TIMEOUT, Const.TIMEOUTVALUE, "00:00:01");
            try
            {
                window.Call("InitIdleTimeOut"); // as the window's constructor does
                Assert.True(window.Pump(() => Application.OpenForms.OfType<frmIdleTimeOutPopup>().Any(), 10));
            }
            finally
            {
                ProductConfiguration.SetValue(ProductComponents.IdleTimeOut, Const.ENABLE, Const.VALUE, "false");
                ProductConfiguration.SetValue(ProductComponents.IdleTimeOut, Const.TIMEOUT, Const.TIMEOUTVALUE, Const.DEFULT_TIMEOUT);
                window.Field<TALRETRA.IdleTimeOut.ApplicationIdle>("applicationIdle").Dispose(); // the shared window stays awake for the other tests
                foreach (Form popup in Application.OpenForms.OfType<frmIdleTimeOutPopup>().ToArray())
                    popup.Close();
            }
        }

        // The client started with a task file opens the task in the editor.
        [Fact]
        public void TaskFileOnTheCommandLineOpensInTheEditor()
        {
            string folder = NewFolder();
            string task = NewTask(folder, "started");
            Process client = StartClient(task);
            int editor = 0;
            try
            {
                editor = EditorOf(task, client);
                Assert.NotEqual(0, editor);
            }
            finally
            {
                if (editor != 0) Process.GetProcessById(editor).Kill();
                if (!client.HasExited) client.Kill();
                Directory.Delete(folder, true);
            }
        }

        // A second start with a task file hands it to the running client and ends at once; the running
        // client opens that task in the editor.
        [Fact]
        public void SecondStartHandsItsTaskToTheRunningClient()
        {
            string folder = NewFolder();
            string first = NewTask(folder, "first"), second = NewTask(folder, "second");
            Process client = StartClient(first), again = null;
            var editors = new List<int>();
            try
            {
                editors.Add(EditorOf(first, client)); // the running client has started
                Assert.NotEqual(0, editors[0]);
                again = StartClient(second);
                Assert.True(again.WaitForExit(30000));
                editors.Add(EditorOf(second, client));
                Assert.NotEqual(0, editors[1]);
            }
            finally
            {
                foreach (int editor in editors.Where(pid => pid != 0)) Process.GetProcessById(editor).Kill();
                if (again != null && !again.HasExited) again.Kill();
                if (!client.HasExited) client.Kill();
                Directory.Delete(folder, true);
            }
        }

        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cmdline" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static string NewTask(string folder, string name)
        {
            string task = Path.Combine(folder, name + ".atmx");
            var model = new Automation.Core.TaskModel.Task();
            Assert.Equal("", model.Save(task));
            model.Close();
            return task;
        }

        static Process StartClient(string task) =>
            Process.Start(new ProcessStartInfo("mono", "\"" + typeof(frmMain).Assembly.Location + "\" \"" + task + "\"") { UseShellExecute = false });

        /// <summary>The editor process started on the task, waited for while the client runs; 0 when none came.</summary>
        static int EditorOf(string task, Process client)
        {
            int editor = 0;
            DateTime end = DateTime.Now.AddSeconds(60);
            while (editor == 0 && DateTime.Now < end && !client.HasExited)
            {
                System.Threading.Thread.Sleep(500);
                editor = Directory.GetDirectories("/proc").Select(d => int.TryParse(Path.GetFileName(d), out int pid) ? pid : 0)
                    .FirstOrDefault(pid => pid != 0 && CommandLine(pid).Contains("TALRETRA.EditorX.App.exe\0" + task));
            }
            return editor;
        }

        static string CommandLine(int pid)
        {
            try { return File.ReadAllText("/proc/" + pid + "/cmdline"); }
            catch (IOException) { return ""; }
            catch (UnauthorizedAccessException) { return ""; }
        }
    }
}
