using Automation.Core.TaskModel.CommandModel.ParameterModel;

namespace Automation.Core.TaskModel.CommandModel
{
    public partial class Command
    {
        /// <summary>
        /// A command of the given group and name in a task; its parameters come from the command catalogue.
        /// </summary>
        public Command(ITask task, string groupName, string commandName)
        {
            group = groupName;
            name = commandName;
            api = string.Empty;
            expertWord = string.Empty;
            caption = string.Empty;
            groupCaption = string.Empty;
            description = string.Empty;
            eventData = string.Empty;
            fileEventData = string.Empty;
            parentTask = (Task)task;
            parameters = new ParameterCollection(this);
            if (group.Trim().Length > 0 && name.Trim().Length > 0)
            {
                InitializeParameters();
            }
        }
    }
}
