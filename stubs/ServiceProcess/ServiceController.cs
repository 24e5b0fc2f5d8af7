// Stand-in for System.ServiceProcess.ServiceController. Linux has no Windows service control manager, and
// Mono's ServiceController throws NotImplementedException there. Here a service is the daemon process of that
// name: Running while such a process runs, Paused while all of them are stopped (SIGSTOP, state T in
// /proc/<pid>/stat), Stopped when there is none.
using System.Diagnostics;
using System.IO;

namespace System.ServiceProcess
{
    public class ServiceController : IDisposable
    {
        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; private set; }

        public ServiceControllerStatus Status
        {
            get
            {
                Process[] processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ServiceName));
                if (processes.Length == 0)
                    return ServiceControllerStatus.Stopped;
                foreach (Process process in processes)
                {
                    string stat = Path.Combine("/proc", process.Id.ToString(), "stat");
                    string text = File.Exists(stat) ? File.ReadAllText(stat) : string.Empty;
                    int end = text.LastIndexOf(')');
                    if (end < 0 || end + 2 >= text.Length || text[end + 2] != 'T')
                        return ServiceControllerStatus.Running;
                }
                return ServiceControllerStatus.Paused;
            }
        }

        public void Dispose()
        {
        }
    }
}
