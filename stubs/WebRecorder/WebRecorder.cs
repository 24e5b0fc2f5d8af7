// Stand-in for the Internet Explorer web recorder (TALRETRA.EditorX.UI.WebAutomation): there is no Internet
// Explorer here, so a recording opens no browser, records nothing and ends at once with no task.
using Automation.Core.TaskModel;

namespace TALRETRA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass
{
    public class MsgInfo
    {
        public ITask Task;
    }

    public class EventWatcher
    {
        public delegate void RecorderEventHandler(object sender, MsgInfo info);

        public event RecorderEventHandler OnEventHandler;

        public void Raise(MsgInfo info)
        {
            if (OnEventHandler != null)
                OnEventHandler(this, info);
        }
    }

    public class WebRecorder
    {
        public void Start(string url, EventWatcher watcher)
        {
            watcher.Raise(new MsgInfo());
        }
    }
}
