using System.IO;
using System.Windows.Forms;

namespace Automation.Util
{
    /// <summary>
    /// The separate help viewer program (HelpViewer.exe beside the product) and its command line.
    /// </summary>
    public static class HelpViewer
    {
        public const string ExeName = "HelpViewer.exe";

        public enum Action { Open, Close }

        public static bool IsHelpViewerExeExists()
        {
            return File.Exists(Path.Combine(Application.StartupPath, ExeName));
        }

        public static string CreateCommandLine(Action action)
        {
            return "/" + action.ToString().ToLowerInvariant();
        }
    }
}
