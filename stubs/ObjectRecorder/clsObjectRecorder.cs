// Stands in for the object recorder of the UI-automation library AA.Primer.MWC (not part of this product; it
// reads the controls of Windows windows through UI automation, which does not exist here): a recording records
// no objects and stops at once, so it hands back no commands.
using System;
using System.Windows.Forms;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.WindowModel;

namespace AA.Primer.MWC
{
    public class AAAutomation
    {
        public static AAAutomation CreateObject(string technology)
        {
            return new AAAutomation();
        }
    }

    public class frmStopRecording : Form
    {
    }

    public static class clsObjectRecorder
    {
        public static ITask ITask;
        public static ICommand MyCommand;
        public static ICommand[] ICommands;
        public static Form frmObjectRecord;
        public static Form mainform;
        public static frmStopRecording frmStop;
        public static IntPtr HwndfrmStop;
        public static string WindowTitle;
        public static Indicator WndInd;
        public static bool isIntermediateDelay;
        public static bool isStopRecording;

        public static void ResetAll()
        {
            ICommands = new ICommand[0];
            isStopRecording = false;
        }

        public static void Record(string title, IntPtr recorderHandle, AAAutomation automation)
        {
            ICommands = new ICommand[0];
            Stop();
        }

        public static void Stop()
        {
            isStopRecording = true;
            if (frmStop != null && !frmStop.IsDisposed)
                frmStop.Close();
        }
    }
}
