using System;
using System.Data;
using System.Diagnostics;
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

        // Create EXE (behind the client's licence gate): TaskExporter packs the task with the player found in the
        // client's Resources folder, compiles the task program with the C# compiler and logs it in the System Log;
        // the program runs the task through that player (the stand-in player records the run beside itself).
        [Fact]
        public void CreateExeWritesProgramThatRunsTheTask()
        {
            string resources = Path.Combine(Application.StartupPath, "Resources");
            Directory.CreateDirectory(resources);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Automation.Player.exe"), Path.Combine(resources, "Enhanced.exe"), true);
            if (!File.Exists(Path.Combine(resources, "AACert.cer")))
                File.WriteAllBytes(Path.Combine(resources, "AACert.cer"), new byte[0]);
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
