using System.Collections;
using System.Collections.Generic;
using Automation.Core.TaskModel.CommandModel;

namespace Automation.Core.TaskModel
{
    /// <summary>The commands of a task, in their order.</summary>
    public class CommandCollection : IEnumerable
    {
        private readonly List<ICommand> commands = new List<ICommand>();

        public CommandCollection(Task parentTask)
        {
            ParentTask = parentTask;
        }

        public Task ParentTask { get; private set; }

        public int Count { get { return commands.Count; } }

        public ICommand this[int index] { get { return commands[index]; } }

        public void Add(ICommand command)
        {
            commands.Add(command);
        }

        /// <summary>Adds commands in their order (a recorder's output).</summary>
        public void Add(ICommand[] newCommands)
        {
            commands.AddRange(newCommands);
        }

        public void Insert(int index, ICommand command)
        {
            commands.Insert(index, command);
        }

        public void RemoveAt(int index)
        {
            commands.RemoveAt(index);
        }

        public void Clear()
        {
            commands.Clear();
        }

        public bool Contains(ICommand command)
        {
            return commands.Contains(command);
        }

        public IEnumerator GetEnumerator()
        {
            return commands.GetEnumerator();
        }
    }
}
