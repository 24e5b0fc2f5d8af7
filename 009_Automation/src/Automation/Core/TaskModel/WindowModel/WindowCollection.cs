using System.Collections;
using System.Collections.Generic;

namespace Automation.Core.TaskModel.WindowModel
{
    /// <summary>The windows captured in a task.</summary>
    public class WindowCollection : IEnumerable
    {
        private readonly List<TaskWindow> windows = new List<TaskWindow>();

        public WindowCollection(Task parentTask)
        {
            ParentTask = parentTask;
        }

        public Task ParentTask { get; private set; }

        public int Count { get { return windows.Count; } }

        public TaskWindow this[int index] { get { return windows[index]; } }

        public void Add(TaskWindow window)
        {
            windows.Add(window);
        }

        public void Clear()
        {
            windows.Clear();
        }

        /// <summary>The indicator of a matching captured window; a new window is captured when none matches.</summary>
        public Indicator GetIndicator(WindowStructure window)
        {
            int nextId = 1;
            foreach (TaskWindow taskWindow in windows)
            {
                Indicator indicator = taskWindow.FindMatchingIndicator(window);
                if (indicator.Id != -1 && indicator.LocationId > 0 && indicator.SizeId > 0 && indicator.StateId > 0 && indicator.ResolutionId > 0)
                {
                    return indicator;
                }
                if (taskWindow.ID >= nextId)
                {
                    nextId = taskWindow.ID + 1;
                }
            }
            TaskWindow newWindow = new TaskWindow();
            Indicator created = newWindow.CreateIndicator(window, nextId, null);
            windows.Add(newWindow);
            return created;
        }

        public IEnumerator GetEnumerator()
        {
            return windows.GetEnumerator();
        }
    }
}
