using System;
using System.IO;
using System.Drawing;
using System.IO.Packaging;
using Automation.Core.CommonFiles.Report;
using Automation.Core.CommonFiles.RunSuiteLog;
using Automation.Core.CommonFiles.TestLog;
using Automation.Core.CommonFiles.VisualLog;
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
            IVariable grid = new Variable(task, "Grid", false, Variable.ValueTypes.Value, Variable.ArrayOptions.TwoDimention);
            grid.Value = new string[,] { { "a", "b" } };
            task.Variables.Add(grid);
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
            IVariable city = null, table = null;
            foreach (IVariable v in opened.Variables) if (v.Name == "City") city = v; else if (v.Name == "Grid") table = v;
            Assert.Equal("Pune", city.Value.ToString());
            Assert.NotNull(table);
            opened.Close();
        }
            // A task file whose sealed section was changed on disk is refused.
        [Fact]
        public void ChangedTaskFileIsRefused()
        {
            string path = TempPath(".atmx");
            Task task = new Task();
            task.Variables.Add(new Variable(task, "City", Variable.ValueTypes.Value, "Pune"));
            Assert.Equal("", task.Save(path));
            task.Close();
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(path);
            System.Xml.XmlNode checksums = document.DocumentElement["Checksums"];
            checksums["VariablesChecksum"].InnerText = "changed";
            document.Save(path);

            Task opened = new Task(path, TaskOpenModes.Edit);
            Assert.NotEqual("", opened.LastErrorMessage);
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

            Task properties = new Task(path, TaskOpenModes.Properties);
            Assert.True(properties.IsPasswordRequired(PasswordOptions.EditTime));
            properties.Close();
            Assert.Equal("", Task.ResetPassword(path, "secret", "changed", PasswordOptions.EditTime));
            Task reopened = new Task(path, "changed");
            Assert.Equal("", reopened.LastErrorMessage);
            reopened.Close();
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
            Assert.Equal("WindowTitle=Notepad,Keystrokes=hello", command.InputText);
            task.Close();
        }

        // A report file, a test log and a run-suite log are written and read back with their entries.
        [Fact]
        public void ReportAndLogFilesAreWrittenAndReadBack()
        {
            string reportPath = TempPath(".rtdx");
            ReportFile report = new ReportFile(reportPath);
            report.Properties.Description = "Weekly";
            Report entry = new Report(report);
            entry.OptionVal = "Run";
            report.Logs.Add(entry);
            report.Save(reportPath);
            report.Close();
            ReportFile reportRead = new ReportFile(reportPath);
            Assert.Equal("Weekly", reportRead.Properties.Description);
            Assert.Equal("Run", ((Report)new System.Collections.Generic.List<Automation.Core.CommonFiles.AbstractEntry>(reportRead.Logs)[0]).OptionVal);
            reportRead.Close();

            string testLogPath = TempPath(".tlgx");
            TestLogFile testLog = new TestLogFile(testLogPath);
            testLog.Properties.Name = "Smoke";
            TestLog line = new TestLog(testLog, testLog.Document.CreateElement("TestLog"));
            line.Status = "Passed";
            testLog.Logs.Add(line);
            testLog.Save(testLogPath);
            testLog.Close();
            TestLogFile testLogRead = new TestLogFile(testLogPath);
            Assert.Equal("Smoke", testLogRead.Properties.Name);
            Assert.Equal("Passed", ((TestLog)new System.Collections.Generic.List<Automation.Core.CommonFiles.AbstractEntry>(testLogRead.Logs)[0]).Status);
            testLogRead.Close();
            // a save that cannot write the properties (a log opened for its properties alone) is not taken as done
            TestLogFile propertiesOnly = new TestLogFile(testLogPath, 0);
            Assert.ThrowsAny<Exception>(() => propertiesOnly.Save());
            propertiesOnly.Close();

            string runLogPath = TempPath(".rlgx");
            RunSuiteLogFile runLog = new RunSuiteLogFile(runLogPath);
            runLog.Properties.RunSuiteName = "Nightly";
            runLog.Save(runLogPath);
            runLog.Close();
            RunSuiteLogFile runLogRead = new RunSuiteLogFile(runLogPath);
            Assert.Equal("Nightly", runLogRead.Properties.RunSuiteName);
            runLogRead.Close();
        }

        // A visual log is read from a package of screenshots, one entry per image, its line from the name.
        [Fact]
        public void VisualLogIsReadFromItsScreenshots()
        {
            string path = TempPath(".vlgx");
            using (Package package = Package.Open(path, FileMode.Create))
            using (Bitmap shot = new Bitmap(4, 4))
            {
                PackagePart part = package.CreatePart(new Uri("/shot_7.png", UriKind.Relative), "image/png");
                shot.Save(part.GetStream(), System.Drawing.Imaging.ImageFormat.Png);
            }
            VisualLogFile visualLog = new VisualLogFile(path);
            VisualLog shotEntry = (VisualLog)new System.Collections.Generic.List<Automation.Core.CommonFiles.AbstractEntry>(visualLog.Logs)[0];
            Assert.Equal("Line#7.png", shotEntry.LineNumber);
            Assert.Equal(4, shotEntry.VisualImage.Width);
            visualLog.Close();
            // a missing log is refused, and no package is made in its place
            string missing = TempPath(".vlgx");
            Assert.Throws<IOException>(() => new VisualLogFile(missing));
            Assert.False(File.Exists(missing));
        }

        // A run suite lists the tests added to it by file, name and state.
        [Fact]
        public void RunSuiteListsItsTests()
        {
            Automation.Core.CommonFiles.RunSuite.RunSuite suite = new Automation.Core.CommonFiles.RunSuite.RunSuite();
            suite.AddTestEntry(new Automation.Core.CommonFiles.RunSuite.TestInfo("login.atmx", "Login", false));
            Automation.Core.CommonFiles.RunSuite.TestInfo test = suite.TestFiles[0];
            Assert.Equal(new object[] { "login.atmx", "Login", false }, new object[] { test.TestFilePath, test.TestName, test.Enabled });
            suite.Close();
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

    // Swaps the process-wide licence context, so it runs alone.
    [CollectionDefinition("LicenceContext", DisableParallelization = true)]
    public class LicenceContextCollection { }

    [Collection("LicenceContext")]
    public class CoreLicenceTests
    {
        class SavedKeyContext : System.ComponentModel.LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, System.Reflection.Assembly resourceAssembly)
            {
                return Convert.ToBase64String(new byte[] { 1, 2, 3 });
            }
        }

        // With no licence the task classes are usable (the product's own gates decide); licence data that
        // cannot be verified is refused.
        [Fact]
        public void UnverifiableLicenceIsRefused()
        {
            Assert.True(System.ComponentModel.LicenseManager.IsValid(typeof(Task)));
            System.ComponentModel.LicenseContext current = System.ComponentModel.LicenseManager.CurrentContext;
            System.ComponentModel.LicenseManager.CurrentContext = new SavedKeyContext();
            try
            {
                Assert.False(System.ComponentModel.LicenseManager.IsValid(typeof(Task)));
            }
            finally
            {
                System.ComponentModel.LicenseManager.CurrentContext = current;
            }
        }
    }
}
