using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Automation.Common;
using Automation.Common.Configuration;
using TALRETRA.Player;
using Xunit;

namespace Tests
{
    // Jobs of the client's smaller pieces: auto-login hand-over, system-log upgrade, licence dialogs.
    [Collection("ProductConfiguration")]
    public class RestTests
    {
        // The auto-login hand-over writes the task, the application folder and the log-off/lock choice
        // to the auto-login service's pipe.
        [Fact]
        public void AutologinIsHandedToThePipe()
        {
            string pipe = Automation.Common.Constants.AutoLoginPipeName + Routines.ProductVersion;
            Task<string> reader = Task.Run(() =>
            {
                using (var client = new NamedPipeClientStream(".", pipe, PipeDirection.In))
                {
                    client.Connect(10000);
                    return new StreamReader(client).ReadToEnd();
                }
            });
            WorkstationPower.SessionController.ScheduleAutologin("Daily.atmx", 2);
            var control = (AutologinControl)new AutologinSerializeDeserialize().DeserializeObject(reader.Result);
            Assert.Equal("Daily.atmx", control.TaskName);
            Assert.Equal(Routines.GetApplicationPath(), control.ApplicationPath);
            Assert.Equal(2, control.LogOfforLock);
        }

        // The Enterprise system-log upgrade backs the log up, marks it and gives each entry its date as text;
        // it runs once, and not at all for other products.
        [Fact]
        public void SystemLogIsUpgradedOnceForEnterprise()
        {
            string log = new Automation.Common.SystemLog.LogXml().SystemLogPath;
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            File.WriteAllText(log, "<SystemLog><Log Date=\"3/4/2020\" /></SystemLog>");
            string type = ProductConfiguration.GetValue(ProductComponents.Common, "Product", "ProductType", "Standard");
            try
            {
                Assert.True(new SystemLogRepair.SystemLogFixer().ApplyLogFix());
                Assert.DoesNotContain("DateString", File.ReadAllText(log));

                ProductConfiguration.SetValue(ProductComponents.Common, "Product", "ProductType", "Enterprise");
                ProductConfiguration.SetValue(ProductComponents.Enterprise, CommonConstants.ApplicationConfigurationKey, CommonConstants.SystemLogUpdationKey, "");
                Assert.True(new SystemLogRepair.SystemLogFixer().ApplyLogFix(), File.ReadAllText(log));
                var doc = new XmlDocument();
                doc.Load(log);
                Assert.Equal("03/04/2020", doc.SelectSingleNode("/SystemLog/Log/@DateString").Value);
                Assert.NotEmpty(Directory.GetFiles(Path.GetDirectoryName(log), "SystemLog_V_4.0.0.0_BackupOn*.xml"));

                File.WriteAllText(log, "<SystemLog><Log Date=\"3/4/2020\" /></SystemLog>");
                Assert.True(new SystemLogRepair.SystemLogFixer().ApplyLogFix());
                Assert.DoesNotContain("DateString", File.ReadAllText(log));
            }
            finally
            {
                ProductConfiguration.SetValue(ProductComponents.Common, "Product", "ProductType", type);
                File.Delete(log);
            }
        }

        // With no licence file the licence dialog still opens, and Exit closes it.
        [Fact]
        public void LicenceDialogOpensWithoutLicenceAndExitCloses()
        {
            using (var dialog = new TALRETRA.Main.LicenseValidationDialog("no licence"))
            {
                dialog.Show();
                Assert.True(dialog.Visible);
                dialog.GetType().GetMethod("btnExit_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.False(dialog.Visible);
            }
        }

        // Saving an open task writes it again and enters "modified" for it in the system log.
        [Fact]
        public void SavedTaskIsEnteredInTheSystemLog()
        {
            string path = NewFileInMyTasks(".atmx");
            var task = new Automation.Core.TaskModel.Task();
            Assert.Equal("", task.Save(path));
            Assert.Equal(path, TaskFileSaver.SaveTask(task, false));
            task.Close();
            string log = File.ReadAllText(new Automation.Common.SystemLog.LogXml().SystemLogPath);
            Assert.Contains(Path.GetFileName(path), log);
        }

        // A save the task refuses (a database connection left open) is not reported as saved.
        [Fact]
        public void RefusedSaveIsNotReportedAsSaved()
        {
            var task = new Automation.Core.TaskModel.Task();
            task.Commands.Add(new Automation.Core.TaskModel.CommandModel.Command(task, "Database", "Connect"));
            task.FilePath = NewFileInMyTasks(".atmx");
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open.GetType().Name == "MessageBoxForm") { open.Close(); break; }
            };
            timer.Start();
            Assert.Equal("", TaskFileSaver.SaveTask(task, false));
            timer.Dispose();
            Assert.False(File.Exists(task.FilePath));
        }

        // A new file name in the product's own task folder.
        static string NewFileInMyTasks(string extension)
        {
            string folder = Path.Combine(Routines.GetApplicationPath(), "My Tasks");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, Guid.NewGuid().ToString("N") + extension);
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        // The update settings chosen in the check-for-updates window are saved and shown again when it next opens.
        [Fact]
        public void UpdateSettingsAreShownAgainNextTime()
        {
            using (var form = new TALRETRA.Main.frmCheckForUpdate())
            {
                form.Show();
                Field<RadioButton>(form, "rdbManualUpdate").Checked = true;
                Field<RadioButton>(form, "rdbOnlyNewerComponents").Checked = true;
                Click(form, "btnCancel_Click");
            }
            using (var form = new TALRETRA.Main.frmCheckForUpdate())
            {
                form.Show();
                Assert.True(Field<RadioButton>(form, "rdbManualUpdate").Checked);
                Assert.True(Field<RadioButton>(form, "rdbOnlyNewerComponents").Checked);
                Field<RadioButton>(form, "rdbAutoUpdate").Checked = true;
                Field<RadioButton>(form, "rdbAllComponents").Checked = true;
                Click(form, "btnCancel_Click");
            }
        }

        // The idle pop-up's "show next time" box is kept in the licence settings; the OS-restriction notice
        // shows the product's restriction message.
        [Fact]
        public void IdlePopupChoiceIsKeptAndRestrictionNoticeShowsItsMessage()
        {
            using (var popup = new TALRETRA.Main.frmIdleTimeOutPopup())
            {
                Field<CheckBox>(popup, "checkBoxShowPopupNextTime").Checked = true;
                Assert.Equal("false", ProductConfiguration.GetValue(ProductComponents.License, "Common", "IdleTimeRemainderPopup", ""));
                Field<CheckBox>(popup, "checkBoxShowPopupNextTime").Checked = false;
                Assert.Equal("true", ProductConfiguration.GetValue(ProductComponents.License, "Common", "IdleTimeRemainderPopup", ""));
            }
            using (var notice = new TALRETRA.Main.frmOSRestrictionDialog())
            {
                notice.Show();
                Assert.Equal(Routines.GetOSRestrictionMessage(), Field<LinkLabel>(notice, "lblMessage").Text);
                Click(notice, "btnOK_OnButtonClick");
                Assert.False(notice.Visible);
            }
        }

        // The properties sheet's record of a bot keeps its properties in the client's property store:
        // written for a new bot, read back when the bot is opened again.
        [Fact]
        public void BotPropertiesAreWrittenAndReadBack()
        {
            string path = NewFileInMyTasks(".mbot");
            File.WriteAllText(path, "");

            var record = new TaskManager.TaskRecord();
            record.SetFilePath(path);
            record.SetIsActive(true);
            record.Description = "nightly";
            record.SetRepeatType(2);
            record.SaveToFile(record);

            var reread = new TaskManager.TaskRecord();
            reread.OpenFile(path);
            Assert.Equal("nightly", reread.Description);
            Assert.Equal(2, reread.GetRepeatType());
        }

        // The record of a task file read from the file writes its changed properties back into the task.
        [Fact]
        public void TaskPropertiesAreWrittenAndReadBack()
        {
            string path = NewFileInMyTasks(".atmx");
            var task = new Automation.Core.TaskModel.Task();
            Assert.Equal("", task.Save(path));
            task.Close();

            var record = new TaskManager.TaskRecord();
            record.OpenFile(path);
            record.SetIsActive(true);
            record.Description = "nightly";
            record.SaveToFile(record);

            var reread = new TaskManager.TaskRecord();
            reread.OpenFile(path);
            Assert.Equal("nightly", reread.Description);
        }

        // An orchestra opens in its designer window, one window per file, where tasks take the slots;
        // with a single task slot licensed no designer opens.
        [Fact]
        public void OrchestraOpensInItsDesignerWhenSeveralTasksMayRun()
        {
            string task = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".atmx");
            string orchestra = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mtlx");
            string count = ProductConfiguration.GetValue(ProductComponents.Common, "Product", "MTPCount", "1");
            try
            {
                ProductConfiguration.SetValue(ProductComponents.Common, "Product", "MTPCount", "1");
                OrchestraDesignerWindows.DesignerWindowRegistry.ShowDesigner(orchestra);
                Assert.False(OrchestraDesignerWindows.DesignerWindowRegistry.OpenWindows.ContainsKey(orchestra));

                ProductConfiguration.SetValue(ProductComponents.Common, "Product", "MTPCount", "2");
                OrchestraDesignerWindows.DesignerWindowRegistry.ShowDesigner(orchestra);
                IntPtr handle = OrchestraDesignerWindows.DesignerWindowRegistry.OpenWindows[orchestra];
                var window = (TALRETRA.Main.Orchestra.frmOrchestraDesigner)Control.FromHandle(handle);
                Assert.True(window.Visible);
                window.Panel.Set(task);
                Assert.True(window.Panel.CheckList(task));
                OrchestraDesignerWindows.DesignerWindowRegistry.ShowDesigner(orchestra);
                Assert.Equal(handle, OrchestraDesignerWindows.DesignerWindowRegistry.OpenWindows[orchestra]);
                window.Close();
            }
            finally
            {
                ProductConfiguration.SetValue(ProductComponents.Common, "Product", "MTPCount", count);
            }
        }

        // The e-mail notification notice keeps "do not show again" in the user's settings.
        [Fact]
        public void EmailNoticeKeepsDoNotShowAgain()
        {
            foreach (bool hide in new[] { true, false })
            {
                using (var notice = new TALRETRA.Main.FrmEmailNotificationMSG())
                {
                    Field<CheckBox>(notice, "chkDisplayMsg").Checked = hide;
                    Click(notice, "OkClick");
                }
                Assert.Equal(hide ? "False" : "True", UserConfiguration.GetValue(ProductComponents.Assembler,
                    TALRETRA.Main.Constants.EmailNotificationConstant, TALRETRA.Main.Constants.ValidateFieldValueConstant, ""));
            }
        }

        // Trial notice: with no licence file "Continue" shows the restriction notice and the trial answers Cancel.
        [Fact]
        public void TrialContinueWithoutLicenceIsRefused()
        {
            using (var trial = new TALRETRA.Main.frmTrial())
            {
                trial.Show();
                Form notice = null;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                        if (open is TALRETRA.Main.frmOSRestrictionDialog) { timer.Stop(); notice = open; open.Close(); break; }
                };
                timer.Start();
                Click(trial, "btnClose_Click");
                timer.Dispose();
                Assert.NotNull(notice);
                Assert.Equal(DialogResult.Cancel, trial.DialogResult);
            }
        }

        // Web recorder start window: an empty address is refused in its log; an address is handed to the recorder.
        [Fact]
        public void WebRecorderStartNeedsAnAddress()
        {
            using (var start = new WebAutomation.WebAutomationForms.FrmIEStartURL())
            {
                start.Show();
                var urls = Field<ComboBox>(start, "urlComboBox");
                urls.Text = "";
                Click(start, "okButton_Click");
                Assert.Single(Field<ListView>(start, "logListView").Items);
                Assert.NotEqual(DialogResult.OK, start.DialogResult);

                urls.Text = "http://127.0.0.1/start";
                Click(start, "okButton_Click");
                Assert.Equal(DialogResult.OK, start.DialogResult);
                Assert.Equal("http://127.0.0.1/start", TALRETRA.EditorX.UI.WebAutomation.CommonFiles.WRLogger.WebRecorderStartURL);
            }
        }

        // A workflow opens in one designer window per task for a product that may create tasks, and closing the
        // window forgets it; without the create permission no designer opens.
        [Fact]
        public void WorkflowDesignerOpensOnceWhenTasksMayBeCreated()
        {
            string workflow = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wkfx");
            string type = ProductConfiguration.GetValue(ProductComponents.Common, "Product", "ProductType", "Standard");
            try
            {
                ProductConfiguration.SetValue(ProductComponents.Common, "Product", "ProductType", "Standard");
                WorkflowWindows.WorkflowLauncher.ShowWorkflow(workflow);
                Assert.False(WorkflowWindows.WorkflowLauncher.WindowHandles.ContainsKey(workflow));

                ProductConfiguration.SetValue(ProductComponents.Common, "Product", "ProductType", "Bot");
                WorkflowWindows.WorkflowLauncher.ShowWorkflow(workflow);
                IntPtr handle = WorkflowWindows.WorkflowLauncher.WindowHandles[workflow];
                WorkflowWindows.WorkflowLauncher.ShowWorkflow(workflow);
                Assert.Equal(handle, WorkflowWindows.WorkflowLauncher.WindowHandles[workflow]);
                ((Form)Control.FromHandle(handle)).Close();
                Assert.False(WorkflowWindows.WorkflowLauncher.WindowHandles.ContainsKey(workflow));
            }
            finally
            {
                ProductConfiguration.SetValue(ProductComponents.Common, "Product", "ProductType", type);
            }
        }
    }
}
