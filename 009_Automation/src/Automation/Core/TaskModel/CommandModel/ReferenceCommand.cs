namespace Automation.Core.TaskModel.CommandModel
{
    /// <summary>A command that refers to another task; not checked for block nesting.</summary>
    public class ReferenceCommand : Command
    {
        public ReferenceCommand(ITask task, string group, string name) : base(task, group, name) { }
    }
}
