using System;
using System.IO;
using Automation.Core.Shared;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.VariableModel;
using Xunit;
using static Automation.Core.Shared.Enums;

namespace Tests
{
    public class CoreTests
    {
        static string TempPath(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        // Jobs of 009: a new task with variables and commands is saved (task XML and resource package)
        // and opened again with the same content.
        [Fact]
        public void TaskSavedAndOpenedAgainKeepsItsContent()
        {
            string path = TempPath(".atmx");
            Task task = new Task();
            Assert.Equal("", task.LastErrorMessage);
            task.Variables.Add(new Variable(task, "City", Variable.ValueTypes.Value, "Pune"));
            Command command = new Command(task, "Delay", "Wait");
            Assert.Equal("", command.SetParameter("Milliseconds", 2500));
            task.Commands.Add(command);
            Assert.Equal("", task.Save(path));
            task.Close();
            Assert.True(File.Exists(path));
            Assert.True(File.Exists(task.ResourceFilePath));

            Task opened = new Task(path, TaskOpenModes.Edit);
            Assert.Equal("", opened.LastErrorMessage);
            Assert.Equal(1, opened.Commands.Count);
            Assert.Equal("Wait", opened.Commands[0].Name);
            Assert.Equal("2500", opened.Commands[0].Parameters["Milliseconds"].Value.ToString());
            IVariable city = null;
            foreach (IVariable v in opened.Variables) if (v.Name == "City") city = v;
            Assert.Equal("Pune", city.Value.ToString());
            opened.Close();
        }
    }
}
