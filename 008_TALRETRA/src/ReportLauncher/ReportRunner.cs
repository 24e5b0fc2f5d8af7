/*
 * Starts the reporting executable found beside the running application and passes it one argument
 * string whose sections are joined by SEPARATOR. It then reads the child's redirected standard
 * output line by line and treats each line as a command. These commands add or remove entries in
 * windowHandles, set ReportTypeSelected, open the ROI options dialog on the UI thread captured in
 * uiContext, or show a help page. ShowReport first looks in windowHandles and brings an already
 * known window to the front instead of launching again. LaunchWithPathCheck first checks access to
 * the application path. Output events arrive on thread-pool threads, so windowHandles is locked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Automation.Common;
using Automation.Reports;


namespace ReportLauncher
{
    internal class ReportRunner
    {
        #region Constants

        /// <summary>
        /// Resolved against Application.StartupPath in LaunchReport and LaunchRoiSetting, so the
        /// executable must sit in the same folder as the running application.
        /// </summary>
        public const string ExecutableName = "AAReportManager.exe";
        
        /// <summary>
        /// A string constant for marking the start of each section in the passed arguments
        /// </summary>
        private const string SEPARATOR = "<sep>";
        /// <summary>
        /// First section of an output line from the child process;
        /// "add&lt;sep&gt;key&lt;sep&gt;handle" caches a handle and "remove&lt;sep&gt;key" drops
        /// it.
        /// </summary>
        private const string ADD_KEY = "add";
        private const string REMOVE_KEY = "remove";

        #endregion

        #region Enums

        /// <summary>
        /// The enum member's name becomes the first argument section, because concatenating an enum
        /// value with a string calls ToString, which gives the name, e.g. "ReportDesigner".
        /// </summary>
        public enum ArgumentOptions
        {
            ROI,
            ReportDesigner,
            ReportDashboard,
            GetReportType
        }

        #endregion

        /// <summary>
        /// These values are matched as the first section of an output line in
        /// ProcessOutputDataReceived.
        /// </summary>
        public const string ReportTypeCommand = "reporttype";
        public const string ArgROIType = "roisetting";
        public const string ShowHelpCommand = "showhelp";

        /// <summary>
        /// Overwritten whenever the child writes a reporttype line; the text must name a ReportType
        /// member or Enum.Parse throws.
        /// </summary>
        static ReportType ReportTypeSelected = ReportType.Dashboard;
        /// <summary>
        /// When true, every output line is ignored and AddHandle adds nothing, so ShowReport always
        /// launches a new process.
        /// </summary>
        static bool DisableReportingWindowCache = false;
        /// <summary>
        /// Captured in ExecuteProcess just before Start, so it is set by the time the first output
        /// line is handled off the UI thread.
        /// </summary>
        static System.Threading.SynchronizationContext uiContext;

        #region Methods

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Returns the first process named appName whose main module's folder equals
        /// Application.StartupPath (ordinal, case-sensitive string comparison), or null if none
        /// matches or if listing processes fails.
        /// </summary>
        public static Process FindProcessInStartupPath(string appName)
        {
            Process appInstance = null;
            if (string.IsNullOrEmpty(appName))
            {
                throw new ArgumentNullException("fileName");
            }

            try
            {
                Process[] appProcesses = Process.GetProcessesByName(appName);
                if (appProcesses.Length > 0)
                {
                    foreach (Process appProcess in appProcesses)
                    {
                        string exePath;
                        try
                        {
                            // Reading MainModule can throw, e.g. for processes the caller has no
                            // access to; such processes are skipped rather than ending the search.
                            exePath = Path.GetDirectoryName(appProcess.MainModule.FileName);
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        if (Application.StartupPath.Equals(exePath))
                        {
                            appInstance = appProcess;
                            break;
                        }
                    }
                }
            }
            catch(Exception) { }
            return appInstance;
        }

        /// <summary>
        /// Uses additionalArgs as the cache key. A cached non-zero handle is brought to the front
        /// and nothing is launched. A missing key or a zero handle falls through to LaunchReport.
        /// Errors are logged and not rethrown.
        /// </summary>
        public static void ShowReport(string additionalArgs = "", bool showDialogBox = false, bool isValidateCredentails = false)
        {
            IntPtr AAReportManagerProcessHandle;

            try
            {
                // The lock is needed because AddHandle and RemoveHandle change the dictionary from
                // output-event threads.
                lock (windowHandles)
                {
                    if (windowHandles.ContainsKey(additionalArgs))
                    {
                        AAReportManagerProcessHandle = windowHandles[additionalArgs];
                        if (AAReportManagerProcessHandle != IntPtr.Zero)
                        {
                            SetForegroundWindow(AAReportManagerProcessHandle);
                            return;
                        }
                    }
                }

                LaunchReport(additionalArgs, showDialogBox, isValidateCredentails);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.COMMON, Log.LogTypes.ERROR, "AutomationReports.StartDefaultReporting()", string.Empty, ex);
            }
        }

        /// <summary>
        /// Unlike ShowReport, this does not consult windowHandles. NewApplicationPath is set before
        /// CheckAccessOfApplicationPath runs. Any non-empty result is shown as an error, and the
        /// report is then not launched.
        /// </summary>
        public static void LaunchWithPathCheck(string additionalArgs = "", bool showDialogBox = false, bool isValidateCredentails = false)
        {

            try
            {
                TALRETRA.Main.ApplicationPathMethods objApplicationPathMethods = new TALRETRA.Main.ApplicationPathMethods();
                TALRETRA.Main.ApplicationPathMethods.NewApplicationPath = Automation.Common.Routines.GetApplicationPath();

                string strCheckAccessOfApplicationPath = objApplicationPathMethods.CheckAccessOfApplicationPath(false);

                if (!string.IsNullOrEmpty(strCheckAccessOfApplicationPath))
                {
                    MessageBox.Show(strCheckAccessOfApplicationPath, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                LaunchReport(additionalArgs, showDialogBox, isValidateCredentails);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.COMMON, Log.LogTypes.ERROR, "AutomationReports.StartDefaultReportingInvokeRequired()", string.Empty, ex);
            }
        }

        public static void LaunchReport(string additionalArgs = "", bool showDialogBox = false, bool isValidateCredentails = false)
        {
            // When IsEnterpriseVersion is true, nothing is launched.
            if (Routines.IsEnterpriseVersion())
            {
                return;
            }

            string AAReportManagerPath = Path.Combine(System.Windows.Forms.Application.StartupPath, ExecutableName);
            // With the defaults the string is "ReportDesigner<sep>False<sep>False<sep><sep>",
            // since bool.ToString gives "True"/"False". With additionalArgs "X" and showDialogBox
            // true it becomes "ReportDesigner<sep>True<sep>False<sep>X<sep>". The trailing empty
            // strings add nothing, so the string always ends with a separator.
            string args = "" + ArgumentOptions.ReportDesigner + SEPARATOR + showDialogBox.ToString() + SEPARATOR + isValidateCredentails.ToString() + SEPARATOR + additionalArgs + SEPARATOR + "" +
                "";
            ExecuteProcess(AAReportManagerPath, args);
        }

        public static void LaunchRoiSetting(IntPtr Handle)
        {
            string AAReportManagerPath = Path.Combine(System.Windows.Forms.Application.StartupPath, ExecutableName);
            // The handle is appended as its decimal text, e.g. "ROI<sep>1234"; GetIntPtr reads
            // handles back in the same decimal form.
            string args = "" + ArgumentOptions.ROI + SEPARATOR + Handle;
            ExecuteProcess(AAReportManagerPath, args);
        }

        /// <summary>
        /// UseShellExecute must be false for RedirectStandardOutput to work. The handler is
        /// attached before Start, and BeginOutputReadLine begins the asynchronous reads that raise
        /// OutputDataReceived once per line.
        /// </summary>
        private static void ExecuteProcess(string processPath, string args, bool waitForExit = false)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = processPath;
            process.StartInfo.Arguments = args;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.OutputDataReceived += new DataReceivedEventHandler(ProcessOutputDataReceived);
            process.StartInfo.CreateNoWindow = true;

            uiContext = System.Threading.SynchronizationContext.Current;
            process.Start();
            process.BeginOutputReadLine();

            // Pumps pending UI messages so the calling form stays responsive right after the
            // launch.
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.DoEvents();

            // When waitForExit is set, the loop keeps pumping messages until the child exits; the
            // shown callers all use the default false and return at once.
            if (waitForExit)
            {
                while (!process.HasExited)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        private static void ProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (DisableReportingWindowCache)
            {
                return;
            }

            // Data is null when the output stream closes, which is not a command.
            if (e.Data == null)
                return;

            // Each line is split on every separator, e.g. "remove<sep>abc" gives ["remove",
            // "abc"]; a line whose first section matches no case is ignored.
            string[] Arguments = e.Data.Split(new string[] { SEPARATOR }, StringSplitOptions.None);
            switch (Arguments[0])
            {
                case ADD_KEY:
                    AddHandle(Arguments[1], GetIntPtr(Arguments[2]));
                    break;
                case REMOVE_KEY:
                    RemoveHandle(Arguments[1]);
                    break;
                case ReportTypeCommand:
                    ReportTypeSelected = (Automation.Reports.ReportType)Enum.Parse(typeof(Automation.Reports.ReportType), Arguments[1]);
                    break;
                case ArgROIType:
                    IntPtr owner = GetIntPtr(Arguments[1]);
                    // The dialog must be created on the UI thread, so it is posted to uiContext;
                    // owner is copied to a local first so the lambda uses the parsed value.
                    uiContext.Post(state => OpenROISettingsInMDI(owner), null);
                    break;
                case ShowHelpCommand:
                    ShowHelpPage(Arguments[1]);
                    break;
            }
        }

        /// <summary>
        /// Opens the options form with the ROI settings button preselected, shown modally with the
        /// given foreign window handle as its owner through the Win32Window wrapper.
        /// </summary>
        private static void OpenROISettingsInMDI(IntPtr Handle)
        {
            TALRETRA.Main.frmOptions ss = new TALRETRA.Main.frmOptions();
            ss.OptionSetectedfrmPropertyBtn = "btnROISettings";
            IWin32Window ReportingWindow = new TALRETRA.Main.Reports.Win32Window(Handle);
            ss.ShowDialog(ReportingWindow);
        }

        private static void ShowHelpPage(string PageNo)
        {
            try
            {
                if (string.IsNullOrEmpty(PageNo))
                {
                    return;
                }

                // The page number must be decimal integer text; conversion or help errors are
                // written to the console and do not reach the output handler.
                Automation.Common.Routines.ShowHelp(Convert.ToInt32(PageNo),true, Automation.Common.Routines.HelpSourceFile.Default, "");
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Null or empty text gives IntPtr.Zero; otherwise the text is read as a decimal Int32,
        /// e.g. "1234" becomes 1234.
        /// </summary>
        private static IntPtr GetIntPtr(string IntPtrAsString)
        {
            IntPtr retVal = IntPtr.Zero;
            if (!string.IsNullOrEmpty(IntPtrAsString))
            {
                retVal = (IntPtr)Convert.ToInt32(IntPtrAsString);
            }
            return retVal;
        }

        private static void AddHandle(string AppHandle, IntPtr PtrAppHandle)
        {
            lock (windowHandles)
            {
                // The first handle stored for a key is kept; a later add for the same key is
                // ignored.
                if ((!DisableReportingWindowCache) && (!windowHandles.ContainsKey(AppHandle)))
                {
                    windowHandles.Add(AppHandle, PtrAppHandle);
                }
            }
        }

        private static void RemoveHandle(string AppHandle)
        {
            lock (windowHandles)
            {
                // Empty or unknown keys are ignored, so a repeated remove is harmless.
                if ((!string.IsNullOrEmpty(AppHandle)) && (windowHandles.ContainsKey(AppHandle)))
                {
                    windowHandles.Remove(AppHandle);
                }
            }
        }
        #endregion

        #region Public members

        /// <summary>
        /// Maps the argument string of a launched report to its window handle. It is shared between
        /// ShowReport and the output-event threads, and every access locks on the dictionary
        /// itself.
        /// </summary>
        public static Dictionary<string, IntPtr> windowHandles = new Dictionary<string, IntPtr>();
        #endregion
    }
}
