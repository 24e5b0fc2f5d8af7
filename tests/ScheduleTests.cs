using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Automation.EventWatcherLibrary.Schedules;
using Automation.EventWatcherLibrary.Triggers;
using TALRETRA.Main;
using TALRETRA.Main.EventWatcher;
using TALRETRA.Main.UserControls;
using Xunit;

namespace Tests
{
    // Jobs of the schedule manager and the trigger manager, driven through the forms' own handlers.
    // Modal windows (schedule/trigger dialogs, Windows log-in, message boxes) are answered by Modal below.
    [Collection("WinForms")]
    public class ScheduleTests : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        readonly string taskFolder = CommonMethods.CurrAppPath.TrimEnd('/', '\\');
        readonly string task;

        public ScheduleTests()
        {
            TaskScheduler.ScheduledTasks.Folder = Path.Combine(Path.GetTempPath(), "schedtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(TaskScheduler.ScheduledTasks.Folder);
            Directory.CreateDirectory(taskFolder);
            task = Path.Combine(taskFolder, "sched-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".atmx");
            File.WriteAllText(task, "<Task/>");
            ScheduleMethods.FilterTypeDateTime = ScheduleMethods.TaskFilterType.All;
        }

        public void Dispose()
        {
            File.Delete(task);
            Directory.Delete(TaskScheduler.ScheduledTasks.Folder, true);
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

        static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

        /// <summary>Answers the modal windows that open while an action runs: message boxes get Yes/OK (their texts are kept),
        /// other forms go to onForm.</summary>
        sealed class Modal : IDisposable
        {
            public readonly List<string> Messages = new List<string>();
            readonly Timer timer = new Timer { Interval = 50 };
            readonly Func<Form, bool> onForm;
            readonly HashSet<Form> handled = new HashSet<Form>(), seen = new HashSet<Form>();

            public Modal(Func<Form, bool> onForm = null)
            {
                this.onForm = onForm;
                timer.Tick += Tick;
                timer.Start();
            }

            void Tick(object sender, EventArgs e)
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", All);
                        Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                        Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == "Yes")
                                   ?? f.Controls.OfType<Button>().First();
                        b.PerformClick();
                        return;
                    }
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.Modal && f.Visible && onForm != null && !seen.Add(f) && handled.Add(f))
                    {
                        // Run after this tick: the timer does not tick again while a tick runs, and the action may open modals.
                        f.BeginInvoke((Action)(() => { if (!onForm(f)) handled.Remove(f); }));
                        return;
                    }
                }
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        // Fills the open schedule dialog: task, type and start, then the form's own Save (validation, Windows log-in, save).
        Func<Form, bool> FillSchedule(ScheduleMethods.ScheduleType type, Action<ScheduleUIControl> more = null)
        {
            return f =>
            {
                if (f is TALRETRA.Main.WindowLogin.frmWinLogin login)
                {
                    ((TextBox)Get(login, "aatxtUsername")).Text = Environment.UserName;
                    ((TextBox)Get(login, "aatxtPassword")).Text = "pw";
                    ((TextBox)Get(login, "aatxtConfirmPassword")).Text = "pw";
                    Click(login, "OnOKButtonClick");
                    return true;
                }
                if (!(f is frmAddUpdateSchedule))
                    return false;
                var suc = (ScheduleUIControl)Get(f, "scheduleUIControl1");
                if (string.IsNullOrEmpty(suc.ScheduleName))
                {
                    ((TextBox)Get(suc, "nameTextBox")).Text = Path.GetFileName(task);
                    suc.TaskPath = task;
                }
                ((ComboBox)Get(suc, "scheduleTypeCombo")).SelectedValue = type;
                more?.Invoke(suc);
                Click(suc, "OnSaveButtonClick");
                return true;
            };
        }

        static frmScheduleManager OpenManager()
        {
            var sm = new frmScheduleManager();
            sm.Show();
            sm.LoadForm();
            Application.DoEvents();
            return sm;
        }

        static IEnumerable<ScheduleStripControl> Strips(Control view) =>
            view.Controls.Cast<Control>().SelectMany(c => c is ScheduleStripControl s ? new[] { s } : Strips(c));

        static ListView List(frmScheduleManager sm, string name) => (ListView)Get(sm, name);

        [Theory]
        [InlineData(ScheduleMethods.ScheduleType.Daily, "Daily")]
        [InlineData(ScheduleMethods.ScheduleType.Weekly, "Weekly")]
        [InlineData(ScheduleMethods.ScheduleType.Monthly, "Monthly")]
        public void DateTimeScheduleIsAddedEditedAndDeletedInScheduleManager(ScheduleMethods.ScheduleType type, string shown)
        {
            DateTime today = DateTime.Today;
            Action<ScheduleUIControl> today23 = suc =>
            {
                ((ComboBox)Get(suc, "startHourCombo")).SelectedValue = 23;
                ((ComboBox)Get(suc, "startMinuteCombo")).SelectedValue = 0;
                string[] dayChecks = { "mondayCheck2", "mondayCheck", "tuesdayCheck", "wednesdayCheck", "sundayCheck", "fridayCheck", "saturdayCheck" };
                ((CheckBox)Get(suc, dayChecks[(int)today.DayOfWeek])).Checked = true;
                ((ComboBox)Get(suc, "monthlyWeekCombo")).SelectedValue = today.Day;
            };
            var sm = OpenManager();
            using (new Modal(FillSchedule(type, today23)))
                Click(sm, "tsbtnAddDTS_Click");

            string name = new Schedule().GetScheduleListByTask(task).Single();
            ListViewItem row = List(sm, "talistSchedules").Items.Cast<ListViewItem>().Single(i => (string)i.Tag == name);
            Assert.Equal(shown, row.SubItems[1].Text);
            Assert.Equal("23:00", DateTime.Parse(row.SubItems[2].Text).ToString("HH:mm"));
            Assert.Contains(Strips((Control)Get(sm, "weeklyScheduleControl2")), s => s.DateTimeSchedule.scheduleName == name);

            row.Selected = true;
            using (new Modal(FillSchedule(type, suc => ((ComboBox)Get(suc, "startMinuteCombo")).SelectedValue = 30)))
                Click(sm, "talistSchedules_DoubleClick");
            Assert.Equal(30, new Schedule().getScheduleDataByName(name).StartMinute);
            Assert.Equal(name, new Schedule().GetScheduleListByTask(task).Single());

            List(sm, "talistSchedules").Items.Cast<ListViewItem>().Single(i => (string)i.Tag == name).Selected = true;
            using (new Modal())
                Click(sm, "mnuDeleteSchedule_Click");
            Assert.Empty(new Schedule().GetScheduleListByTask(task));
            Assert.DoesNotContain(List(sm, "talistSchedules").Items.Cast<ListViewItem>(), i => (string)i.Tag == name);
            sm.Close();
        }
        [Fact]
        public void BootAndLogonSchedulesAreAddedEditedAndDeleted()
        {
            var sm = OpenManager();
            Click(sm, "SystemSchedule_Click");
            using (new Modal(FillSchedule(ScheduleMethods.ScheduleType.ComputerStarts)))
                Click(sm, "tsbtnAdd_Click");
            string name = new Schedule().GetScheduleListByTask(task).Single();
            Assert.Contains("TASK_ON_SYSTEM_START", new Schedule().GetScheduleType(name));
            ListViewItem row = List(sm, "talistSystemSchedules").Items.Cast<ListViewItem>().Single(i => (string)i.Tag == name);
            Assert.Equal("When Computer starts", row.SubItems[1].Text);

            row.Selected = true;
            using (new Modal(FillSchedule(ScheduleMethods.ScheduleType.LogOn)))
                Click(sm, "tsbntEdit_Click");
            Assert.Contains("TASK_ON_SYSTEM_LOGON", new Schedule().GetScheduleType(name));
            row = List(sm, "talistSystemSchedules").Items.Cast<ListViewItem>().Single(i => (string)i.Tag == name);
            Assert.Equal("At User logon", row.SubItems[1].Text);

            row.Selected = true;
            using (new Modal())
                Click(sm, "tsbtnDelete_Click");
            Assert.Empty(new Schedule().GetScheduleListByTask(task));
            sm.Close();
        }

        // The schedule's Windows log-in with autologin on: a ticked Disable Autologin is written as off.
        [Fact]
        public void ScheduleLoginWritesAutologinOffWhenDisableIsTicked()
        {
            var options = Automation.Common.Configuration.ProductComponents.Options;
            string before = Automation.Common.Configuration.ProductConfiguration.GetValue(options, "Autologin", "Autologin", "No");
            Automation.Common.Configuration.ProductConfiguration.SetValue(options, "Autologin", "Autologin", "Yes");
            try
            {
                var login = new TALRETRA.Main.WindowLogin.frmWinLogin { IsFromSchedule = true };
                using (new Modal())
                {
                    login.Show();
                    // its Load handler, not hooked here: the designer code stops at the form's resources, not in this build
                    Click(login, "OnWindowsLoginLoad");
                    ((CheckBox)Get(login, "aacbAutologin")).Checked = true;
                    ((TextBox)Get(login, "aatxtUsername")).Text = Environment.UserName;
                    ((TextBox)Get(login, "aatxtPassword")).Text = ((TextBox)Get(login, "aatxtConfirmPassword")).Text = "pw";
                    Click(login, "OnOKButtonClick");
                }
                Assert.Equal("No", Automation.Common.Configuration.ProductConfiguration.GetValue(options, "Autologin", "Autologin", "Yes"));
            }
            finally
            {
                Automation.Common.Configuration.ProductConfiguration.SetValue(options, "Autologin", "Autologin", before);
            }
        }

        [Fact]
        public void ScheduleListsAreFilteredByTask()
        {
            var s = new Schedule();
            string other = Path.Combine(taskFolder, "other-" + Path.GetFileName(task));
            s.AddDailySchedule("a\\1", task, 22, 0, 1, DateTime.Today, false, DateTime.MaxValue, 0, 0, 0, 0);
            s.AddDailySchedule("b\\1", other, 22, 0, 1, DateTime.Today, false, DateTime.MaxValue, 0, 0, 0, 0);
            var sm = OpenManager();
            using (new Modal(f =>
            {
                if (!(f is frmChangeFilter)) return false;
                ((RadioButton)Get(f, "rbtnFiles")).Checked = true;
                ((TextBox)Get(f, "txtFilesPath")).Text = task;
                Click(f, "btnOK_OnButtonClick");
                return true;
            }))
                Click(sm, "lblChangeFilterSch_Click");
            var rows = List(sm, "talistSchedules").Items.Cast<ListViewItem>().Select(i => (string)i.Tag).ToArray();
            Assert.Equal(new[] { "a\\1" }, rows);
            sm.Close();
        }

        [Fact]
        public void ScheduleEndingBeforeItsStartIsRefused()
        {
            var form = new frmAddUpdateSchedule { ParentModeForControl = frmAddUpdateSchedule.ParentMode.DateTimeSchedule };
            form.Show();
            var suc = (ScheduleUIControl)Get(form, "scheduleUIControl1");
            ((TextBox)Get(suc, "nameTextBox")).Text = Path.GetFileName(task);
            suc.TaskPath = task;
            ((ComboBox)Get(suc, "scheduleTypeCombo")).SelectedValue = ScheduleMethods.ScheduleType.Daily;
            ((ComboBox)Get(suc, "startYearCombo")).SelectedValue = DateTime.Today.Year + 1;
            ((CheckBox)Get(suc, "endDateCheck")).Checked = true;
            using (var modal = new Modal())
            {
                Click(suc, "OnSaveButtonClick");
                Assert.Equal(new[] { "kRTHIRTYFOUR" }, modal.Messages);
            }
            Assert.Empty(new Schedule().GetScheduleListByTask(task));
            form.Close();
        }

        Func<Form, bool> FillTrigger(TriggerType type, string path)
        {
            return f =>
            {
                if (!(f is frmAddUpdateTrigger)) return false;
                var tuc = (TriggerUIControl)Get(f, "ctlTriggerControl");
                ((TextBox)Get(tuc, "TaskNameBox")).Text = Path.GetFileName(task);
                ((ComboBox)Get(tuc, "triggerTypeCombo")).SelectedValue = type;
                ((TextBox)Get(tuc, type == TriggerType.File ? "FilePathBox" : "folderPathTextBox")).Text = path;
                ((ComboBox)Get(tuc, type == TriggerType.File ? "FileActionBox" : "folderActionCombo")).SelectedIndex = 0;
                Click(tuc, "OnSaveClick");
                if (f.Visible) f.Close();
                return true;
            };
        }

        [Fact]
        public void FileAndFolderTriggersAreAddedSwitchedAndDeletedInTheTriggerFile()
        {
            string watched = Path.Combine(Path.GetTempPath(), "watched-" + Path.GetFileName(task));
            string file = Automation.Common.Routines.GetApplicationPath() + Automation.Common.EnvironmentVariables.TriggerFileName;
            foreach (TriggerType type in new[] { TriggerType.File, TriggerType.Folder })
            {
                var add = new frmAddUpdateTrigger();
                using (var modal = new Modal(FillTrigger(type, watched)))
                    Assert.True(add.ShowDialog() == DialogResult.Yes, string.Join("|", modal.Messages));
                ITrigger saved = new TriggerCollection().GetCollection().Single(t => t.Id == add.EditID);
                Assert.Equal(watched, saved is FileTrigger ft ? ft.FilePath : ((FolderTrigger)saved).FolderPath);
                Assert.Contains("Id=\"" + add.EditID + "\"", File.ReadAllText(file));
                new TriggerCollection().Delete(add.EditID);
            }

            // The manager lists, switches and deletes the triggers of an existing task.
            string rel = Automation.Common.Routines.ConvertToRelativePath(task);
            string id = new TriggerCollection().Add(new FileTrigger { TaskPath = rel, FilePath = watched, Enabled = true });
            new TriggerCollection().Add(new FolderTrigger { TaskPath = rel, FolderPath = Path.GetTempPath(), Enabled = true });
            var tm = new frmTriggerManager();
            tm.Show();
            ListViewItem row = ((ListView)Get(tm, "lstTriggers")).Items.Cast<ListViewItem>().Single(i => (string)i.Tag == id);
            using (new Modal())
                row.Checked = false;
            Assert.False(new TriggerCollection().GetCollection(rel).OfType<FileTrigger>().Single().Enabled);
            row.Checked = true;
            Assert.True(new TriggerCollection().GetCollection(rel).OfType<FileTrigger>().Single().Enabled);
            row.Selected = true;
            using (new Modal())
                Click(tm, "aacbDelete_SingleClick");
            Assert.Empty(new TriggerCollection().GetCollection(rel).OfType<FileTrigger>());
            Assert.Single(new TriggerCollection().GetCollection(rel).OfType<FolderTrigger>());
            tm.Close();
            foreach (ITrigger t in new TriggerCollection().GetCollection(rel))
                new TriggerCollection().Delete(t.Id);
        }

        [Fact]
        public void TriggerWithEmptyPathIsRefused()
        {
            var tm = new frmTriggerManager();
            tm.Show();
            using (var modal = new Modal(FillTrigger(TriggerType.File, "")))
            {
                Click(tm, "btnAdd_Click");
                Assert.Single(modal.Messages);
            }
            Assert.Empty(new TriggerCollection().GetCollection(Automation.Common.Routines.ConvertToRelativePath(task)));
            tm.Close();
        }

        [Fact]
        public void RenamingAndDeletingATaskCarriesOverToSchedulesAndTriggers()
        {
            string rel = Automation.Common.Routines.ConvertToRelativePath(task);
            new Schedule().AddDailySchedule("t\\1", task, 22, 0, 1, DateTime.Today, false, DateTime.MaxValue, 0, 0, 0, 0);
            new TriggerCollection().Add(new FileTrigger { TaskPath = rel, FilePath = "/tmp/x", Enabled = true });
            string renamed = task.Replace(".atmx", "-new.atmx");
            File.Move(task, renamed);
            object installer = Activator.CreateInstance(typeof(frmScheduleManager).Assembly.GetType("ApplicationSetup.ApplicationInstaller"), true);
            Call(installer, "ChangeTaskPath", task, renamed, Environment.UserName, "pw");
            Assert.Equal(new[] { "t\\1" }, new Schedule().GetScheduleListByTask(renamed));
            Assert.Single(new TriggerCollection().GetCollection(Automation.Common.Routines.ConvertToRelativePath(renamed)));

            Call(installer, "DeleteTask", renamed);
            Assert.Empty(new Schedule().GetScheduleListByTask(renamed));
            Assert.Empty(new TriggerCollection().GetCollection(Automation.Common.Routines.ConvertToRelativePath(renamed)));
            File.Move(renamed, task);
        }
    }
}
