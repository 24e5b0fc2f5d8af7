using System;
using System.IO;
using System.Text;

namespace Automation.Common
{
    /// <summary>
    /// Product log: one line per entry in a text file (module, type, message, detail, exception).
    /// </summary>
    public static class Log
    {
        public enum Modules
        {
            None, NONE, Default, All, Unknown, AAAdmin, AAEditor, AAIClient, AAMain, AAOneNotePad, AAStudio, AASystem, AISCall,
            Admin, AdminConsole, Agent, AppPathChange, Application, Assembler, Authentication, Auto, Automation, AutomationEdge,
            COMMON, ClassLibrary, Client, Console, Control, Controller, Controls, Core, CoreComponents, DataAccess,
            EVENT_WATCHER, EW, EWS, Editor, EditorLog, EditorX, EventWatcher, File, FormMain, GENERAL, General, GenericEvent,
            HOTKEYCONTROL, IDE, IMAP, IMAPCommand, Launchpad, Login, MAIN, MIQ, Main, MainApp, MainForm, MainUI,
            ObjectRecorder, PERFORMANCEWATCHER, PackageOptions, Player, ProjectDetails, PropertyWindow, Recorder, SYS,
            Schedule, ScheduleManager, ScheduleWatcher, Script, SendLogs, ServerCommunication, Service, Startup, Studio,
            SystemLog, TASK_EDITOR, THREAD, Task, TaskEditor, TaskProcessor, Trace, UI, Utilities, VARIABLE_MANAGER,
            WorkspaceControlBase, windows
        }

        public enum LogTypes
        {
            Info, INFO, Information, Debug, Warning, Error, ERROR, ERR, error, e, ErrorMessage, ERROR_LOG, Exception,
            EXCEPTION, Critical
        }

        private static readonly object sync = new object();
        private static bool stopped;
        private static string logFilePath;

        /// <summary>Log file; by default AutomationLog.txt in the temp folder.</summary>
        public static string LogFilePath
        {
            get { return logFilePath ?? Path.Combine(Path.GetTempPath(), "AutomationLog.txt"); }
            set { logFilePath = value; }
        }

        public static void Write(Modules module, LogTypes type, string message, string detail)
        {
            Write(module, type, message, detail, null);
        }

        public static void Write(Modules module, LogTypes type, Exception ex)
        {
            Write(module, type, string.Empty, string.Empty, ex);
        }

        public static void Write(Modules module, LogTypes type, Exception ex, string detail)
        {
            Write(module, type, string.Empty, detail, ex);
        }

        public static void Write(Modules module, LogTypes type, string message, string detail, Exception ex, params object[] args)
        {
            if (stopped)
                return;
            var line = new StringBuilder();
            line.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append('\t').Append(module).Append('\t').Append(type)
                .Append('\t').Append(message).Append('\t').Append(detail);
            if (ex != null)
                line.Append('\t').Append(ex);
            try
            {
                lock (sync)
                    File.AppendAllText(LogFilePath, line.ToString() + Environment.NewLine);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>Stops writing (at exit).</summary>
        public static void Stop()
        {
            stopped = true;
        }
    }
}
