// Stands in for the SAP BAPI manager window (not part of this product; it needs the SAP connector): it starts
// the SAPBAPIManager.exe program the client copied beside itself, if it is there.
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ElveRo.SAP.BAPIManager
{
    public class ShowBAPIManager
    {
        public void LoadBAPIManager(bool modal)
        {
            string exe = Path.Combine(Application.StartupPath, "SAPBAPIManager.exe");
            if (!File.Exists(exe))
                return;
            Process process = Process.Start(exe);
            if (modal && process != null)
                process.WaitForExit();
        }
    }
}
