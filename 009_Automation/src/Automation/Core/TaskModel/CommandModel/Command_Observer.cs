namespace Automation.Core.TaskModel.CommandModel
{
    /// <summary>A command that observes the run of a task; not checked for block nesting.</summary>
    public class Command_Observer : Command
    {
        public Command_Observer(ITask task, string group, string name) : base(task, group, name) { }
    }
}
