using System;
using System.IO;

namespace Automation.Common
{
    /// <summary>
    /// Writes the product's diagnostic log: one line per entry, appended to LogFilePath.
    /// </summary>
    public static class Log
    {
        public enum Modules
        {
            AAAdmin, AAEditor, AAIClient, AAMain, AAOneNotePad, AAStudio, AASystem, AISCall, Admin, AdminConsole, Agent, All,
            AppPathChange, Application, Assembler, Authentication, Auto, Automation, AutomationEdge, COMMON, ClassLibrary,
            Client, Console, Control, Controller, Controls, Core, CoreComponents, DataAccess, Default, EVENT_WATCHER, EW, EWS,
            Editor, EditorLog, EditorX, EventWatcher, File, FormMain, GENERAL, General, GenericEvent, HOTKEYCONTROL, IDE, IMAP,
            IMAPCommand, Launchpad, Login, MAIN, MIQ, Main, MainApp, MainForm, MainUI, NONE, None, ObjectRecorder,
            PERFORMANCEWATCHER, PackageOptions, Player, ProjectDetails, PropertyWindow, Recorder, SYS, Schedule,
            ScheduleManager, ScheduleWatcher, Script, SendLogs, ServerCommunication, Service, Startup, Studio, SystemLog,
            TASK_EDITOR, THREAD, Task, TaskEditor, TaskProcessor, Trace, UI, Unknown, Utilities, VARIABLE_MANAGER,
            WorkspaceControlBase, windows
        }

        public enum LogTypes
        {
            Critical, Debug, ERR, ERROR, ERROR_LOG, EXCEPTION, Error, ErrorMessage, Exception, INFO, Info, Information,
            Warning, e, error
        }

        private static readonly object SyncRoot = new object();
        private static bool stopped;

        /// <summary>
        /// File the entries go to; the product folder's Automation.log until a program sets its own.
        /// </summary>
        public static string LogFilePath { get; set; } = Path.Combine(Routines.GetApplicationPath(), "Automation.log");

        public static void Write(Modules module, LogTypes logType, string method, string extraInfo)
        {
            Write(module, logType, method, extraInfo, null);
        }

        public static void Write(Modules module, LogTypes logType, string method, string extraInfo, Exception exception)
        {
            if (stopped || string.IsNullOrEmpty(LogFilePath))
                return;
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}\t{4}\t{5}", DateTime.Now, module, logType,
                method, extraInfo, exception == null ? string.Empty : exception.GetType().Name + ": " + exception.Message);
            try
            {
                lock (SyncRoot)
                {
                    File.AppendAllText(LogFilePath, line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Ends logging for this process.
        /// </summary>
        public static void Stop()
        {
            stopped = true;
        }
    }
}
