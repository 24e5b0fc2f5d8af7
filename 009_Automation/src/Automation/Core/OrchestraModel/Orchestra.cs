/*
 * Keeps an ordered list of task files to run in sequence, each stored as an execute command on the
 * underlying task. AddTaskEntry appends a command with the task file, a Play action, an empty test
 * and SLOWMO set to Constants.FALSE. The move methods reorder commands by cloning, removing and
 * reinserting them. TaskFiles rebuilds a snapshot of paths and enabled flags from the commands on
 * every read.
 */
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.OrchestraModel
{
    using Constants = Automation.Core.Shared.Constants;
    public class OrchestraTaskInfo
    {
        public string TaskFilePath;
        public bool Enabled;
        
        public OrchestraTaskInfo(string TaskFilePath, bool Enabled)
        {
            this.TaskFilePath = TaskFilePath;
            this.Enabled = Enabled;
        }
    }

    public class Orchestra : Task
    {

        private OrchestraTaskInfo[] taskFiles;

        /// <summary>
        /// Each read builds a new array, so editing it changes no command. While Commands is null,
        /// the array from the last read is returned, which starts as null.
        /// </summary>
        public OrchestraTaskInfo[] TaskFiles {
            get
            {
                if (Commands != null)
                {
                    taskFiles = new OrchestraTaskInfo[Commands.Count];
                    for (int i = 0; i < Commands.Count; i++)
                    {
                        // Enabled is the inverse of the command's IsDisabled.
                        taskFiles[i] = new OrchestraTaskInfo(Commands[i].Parameters[OrchestratorParameterNames.TASKFILE].Value.ToString(), !Commands[i].IsDisabled);
                    }
                }
                return taskFiles;
            }
        }


        public Orchestra()
        {
            this.TaskType = TaskTypes.Orchestra;
        }

        public void AddTaskEntry(string TaskFilePath)
        {
            Command command = new Command(this, CLI.EXECUTE_COMMAND, "");
            command.SetParameter(OrchestratorParameterNames.TASKFILE, TaskFilePath);
            command.SetParameter(OrchestratorParameterNames.ACTION, CommonOperations.ApplicationOperations.Play);
            command.SetParameter(OrchestratorParameterNames.TEST, "");
            command.SetParameter(OrchestratorParameterNames.SLOWMO, Constants.FALSE);

            Commands.Add(command);

        }

        public void RemoveAt(int index)
        {
            if (index >= 0 && Commands != null && Commands.Count > index)
            {
                Commands.RemoveAt(index);                
            }
        }


        public void MoveUp(int index)
        {
            if (index > 0 && Commands != null && Commands.Count > index)
            {
                // For index 2, the clone of item 2 is inserted at position 1 and the old item 1
                // shifts to 2. The list then holds the copy rather than the original command
                // object.
                ICommand command = Commands[index].Clone();
                Commands.RemoveAt(index);
                index--;
                Commands.Insert(index, command);                
            }
        }

        public void MoveDown(int index)
        {
            // The last item (index Count - 1) is left in place; with three commands, only indexes
            // 0 and 1 move.
            if (index >= 0 && index < Commands.Count - 1 && Commands != null && Commands.Count > index)
            {
                ICommand command = Commands[index].Clone();
                Commands.RemoveAt(index);
                index++;
                Commands.Insert(index, command);
            }
        }

        public void ChangeStatus(int index, bool Enabled)
        {
            // Enabled is stored inverted as IsDisabled. This method has no range guard, so the
            // index must be valid.
            Commands[index].IsDisabled = !Enabled;
        }


    }
}
