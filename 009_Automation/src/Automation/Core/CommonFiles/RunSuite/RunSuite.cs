/*
 * A task of type RunSuite whose list of tests is stored as its Commands. Each test is a
 * "TestExecute" command carrying TEST_FILE_PATH, ALIAS, PARAM_SUBTYPE and VALUE_TYPE parameters,
 * and a test's enabled state is stored as the inverse of IsDisabled. The entry methods add,
 * insert, update, remove, reorder and toggle those commands by index. TestFiles rebuilds TestInfo
 * objects from the commands on every read, and DomainName, ProjectName and TestSet pass through to
 * Properties.
 */
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.PropertiesModel;
using System;
using System.ComponentModel;
using Automation.Core.TaskModel.CommandModel;

namespace Automation.Core.CommonFiles.RunSuite
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public sealed class RunSuite : Task
    {
        /// <summary>
        /// Array last built by TestFiles; it is returned unchanged when Commands is null.
        /// </summary>
        private TestInfo[] testInfo;

        /// <summary>
        /// ManageRunSuite required the DomainName.
        /// </summary>
        public string DomainName
        {
            get
            {
                // Reading never creates Properties; a missing Properties object reads as an empty
                // string.
                return this.Properties == null ? string.Empty : this.Properties.DomainName;
            }
            set
            {
                // The first write creates TaskProperties, so setting any one of these three values
                // creates the holder the other two use.
                if (this.Properties == null)
                {
                    Properties = new TaskProperties();
                }
                Properties.DomainName = value;
            }
        }

        /// <summary>
        /// ManageRunSuite required the ProjectName.
        /// </summary>
        public string ProjectName
        {
            get
            {
                return this.Properties == null ? string.Empty : this.Properties.ProjectName;
            }
            set
            {
                if (this.Properties == null)
                {
                    Properties = new TaskProperties();
                }
                Properties.ProjectName = value;
            }
        }

        /// <summary>
        /// ManageRunSuite required the TestSet.
        /// </summary>
        public string TestSet
        {
            get
            {
                return this.Properties == null ? string.Empty : this.Properties.TestSet;
            }
            set
            {
                if (this.Properties == null)
                {
                    this.Properties = new TaskProperties();
                }
                this.Properties.TestSet = value;
            }
        }

        /// <summary>
        /// RunSuite required the tests file path to run.
        /// </summary>
        public TestInfo[] TestFiles
        {
            get
            {
                // With no Commands, this returns the previously built array, or null if none was
                // ever built.
                if (this.Commands == null) return this.testInfo;

                // Rebuilt on every read, so the array matches the current commands. A null
                // parameter Value throws when ToString is called on it.
                this.testInfo = new TestInfo[this.Commands.Count];
                for (int i = 0; i < this.Commands.Count; i++)
                {
                    // Enabled is the inverse of IsDisabled, matching how AddTestEntry stores it.
                    this.testInfo[i] = new TestInfo(this.Commands[i].Parameters["TEST_FILE_PATH"].Value.ToString(), this.Commands[i].Parameters["ALIAS"].Value.ToString(), !this.Commands[i].IsDisabled);
                }
                return testInfo;
            }
        }

        static RunSuite()
        {
            LicenseManager.Validate(typeof(RunSuite));
        }

        public RunSuite()
            : base()
        {
            this.TaskType = TaskTypes.RunSuite;
        }

        /// <summary>
        /// Add New Test Entry.
        /// </summary>
        /// <param name="testInfo"></param>
        public void AddTestEntry(TestInfo testInfo)
        {
            // A new test command is appended to the end of the list; the same parameter set is
            // built in InsertTestEntry.
            Command command = new Command(this, "TestExecute", "Execute Test");
            command.SetParameter("TEST_FILE_PATH", testInfo.TestFilePath);
            command.SetParameter("PARAM_SUBTYPE", "Test File");
            command.SetParameter("ALIAS", testInfo.TestName);
            command.SetParameter("VALUE_TYPE", TestAttributes.UINoValue);
            // The enabled state is stored inverted as IsDisabled.
            command.IsDisabled = !testInfo.Enabled;
            this.Commands.Add((ICommand)command);
        }

        public void InsertTestEntry(TestInfo testInfo, int index)
        {
            // Accepts only indexes 0 to Count-1, so this cannot append at the end. For example,
            // with 3 commands, index 3 is rejected and throws, and with an empty list every call
            // throws; use AddTestEntry to append.
            if (index >= 0 & index < this.Commands.Count)
            {
                Command command = new Command(this, "TestExecute", "Execute Test");
                command.SetParameter("TEST_FILE_PATH", testInfo.TestFilePath);
                command.SetParameter("PARAM_SUBTYPE", "Test File");
                command.SetParameter("ALIAS", testInfo.TestName);
                command.SetParameter("VALUE_TYPE", TestAttributes.UINoValue);
                command.IsDisabled = !testInfo.Enabled;
                this.Commands.Insert(index, (ICommand)command);
            }
            else
            {
                // Logs the problem and then throws a general Exception, unlike UpdateTestEntry,
                // which returns false.
                Common.Log("Trying to access wrong commands index @ - ");
                throw new Exception("Not able to Insert Command");
            }
        }

        public bool UpdateTestEntry(TestInfo testInfo, int index)
        {
            // An out-of-range index returns false without changing anything.
            if (index >= 0 && index < this.Commands.Count)
            {
                // Overwrites the existing command's parameters in place; VALUE_TYPE is left as it
                // was.
                this.Commands[index].SetParameter("TEST_FILE_PATH", testInfo.TestFilePath);
                this.Commands[index].SetParameter("PARAM_SUBTYPE", "Test File");
                this.Commands[index].SetParameter("ALIAS", testInfo.TestName);
                this.Commands[index].IsDisabled = !testInfo.Enabled;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Remove Test Entry at the index.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // An index that is out of range, or a null Commands, is silently ignored.
            if (index >= 0 & this.Commands != null && this.Commands.Count > index)
            {
                this.Commands.RemoveAt(index);
            }
        }

        public void MoveUp(int index)
        {
            // Index 0 is excluded because it cannot move up. With [A,B,C], MoveUp(2) removes C and
            // inserts a clone of it at 1, giving [A,C,B]. The list then holds the clone, not the
            // original command object.
            if (index > 0 & this.Commands != null && this.Commands.Count > index)
            {
                ICommand tempCommand = this.Commands[index].Clone();
                this.Commands.RemoveAt(index);

                index = index - 1;

                this.Commands.Insert(index, tempCommand);
            }
        }

        public void MoveDown(int index)
        {
            // The last index is excluded. With [A,B,C], MoveDown(0) removes A, leaving [B,C], and
            // inserts A's clone at 1, giving [B,A,C].
            if (index >= 0 && index < this.Commands.Count - 1 && this.Commands != null && this.Commands.Count > index)
            {
                ICommand tempCommand = this.Commands[index].Clone();
                this.Commands.RemoveAt(index);

                index = index + 1;

                this.Commands.Insert(index, tempCommand);
            }
        }

        public void ChangeStatus(int index, bool Enabled)
        {
            // There is no bounds check here; the index goes straight to the Commands indexer.
            this.Commands[index].IsDisabled = !Enabled;
        }
    }
}
