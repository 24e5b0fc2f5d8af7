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
            // A task saved with an edit password opens with it and is refused with a wrong one.
        [Fact]
        public void PasswordProtectedTaskOpensOnlyWithItsPassword()
        {
            string path = TempPath(".atmx");
            Task task = new Task();
            Assert.Equal("", task.Save(path, "secret", true, false));
            task.Close();

            Task opened = new Task(path, "secret");
            Assert.Equal("", opened.LastErrorMessage);
            Assert.True(opened.IsPasswordRequired(PasswordOptions.EditTime));
            opened.Close();
            Task refused = new Task(path, "wrong");
            Assert.Contains("Password is required", refused.LastErrorMessage);
            refused.Close();
        }

        // The command catalogue loads and lists its groups and commands; a Premier group shows only
        // when the installed certificate is Premier.
        [Fact]
        public void CatalogueListsGroupsAndCommandsOfTheCertificate()
        {
            Automation.Core.BaseXML.XMLMap map = new Automation.Core.BaseXML.XMLMap();
            Assert.Equal("", map.Load());
            MyTreeNode tree = new MyTreeNode("Commands", "Commands");
            map.LoadTreeView(tree, Automation.Core.BaseXML.XMLMap.Level.Group);
            // a group of one command is shown as its command
            Assert.Equal(new[] { "Insert Keystrokes", "Delay" }, tree.Nodes.ConvertAll(n => n.Text).ToArray());

            CertificateTypes installed = Common.CertificateType;
            try
            {
                Common.CertificateType = CertificateTypes.Premier;
                map = new Automation.Core.BaseXML.XMLMap();
                map.Load();
                map.LoadTreeView(tree, Automation.Core.BaseXML.XMLMap.Level.Group);
            }
            finally
            {
                Common.CertificateType = installed;
            }
            Assert.Equal(new[] { "Insert Keystrokes", "Delay", "Connect" }, tree.Nodes.ConvertAll(n => n.Text).ToArray());
        }

        // A command is described in words from its catalogue entry and its parameter values.
        [Fact]
        public void CommandIsDescribedInWords()
        {
            Task task = new Task();
            Command command = new Command(task, "Keystrokes", "SendKeys");
            command.SetParameter("WindowTitle", "Notepad");
            command.SetParameter("Keystrokes", "hello");
            Assert.Equal("Insert keystrokes hello in window Notepad", command.EventData);
            task.Close();
        }

        // A variable name must start with a letter and hold only letters, digits, '-' and '_'.
        [Fact]
        public void VariableNameIsValidated()
        {
            Assert.Equal("", Validation.isValidVariableName("Total_1"));
            Assert.NotEqual("", Validation.isValidVariableName("1Total"));
            Assert.NotEqual("", Validation.isValidVariableName("To$tal"));
        }
    }
}
