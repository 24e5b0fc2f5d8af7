using System.Collections.Generic;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// What a task tab keeps of the task viewer's state while another tab is shown.
    /// </summary>
    public class TaskViewerStatus
    {
        public List<int> SelectedIndexCollection { get; set; }
    }

    public enum TaskActions { ChangeVariableValue, ChangevarValue, EditTask, Save }
}
