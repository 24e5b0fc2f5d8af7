using Automation.Core.TaskModel.CommandModel;

namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>A WebSocket response step of a load-test task, stored as a command.</summary>
    public class WebSocketResponse : Command
    {
        public WebSocketResponse(ITask task, string group, string name)
            : base(task, group, name)
        {
        }
    }
}
