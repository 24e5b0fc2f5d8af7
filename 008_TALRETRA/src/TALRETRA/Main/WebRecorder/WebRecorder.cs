/*
 * Runs a web recording session from the main window. Once the user confirms a start URL, the main
 * form is hidden and a new event watcher is passed to a recorder started at the logged start URL.
 * When the watcher raises its event, the form is shown again and any recorded task is saved.
 * frmMainForm is the shared form that every visibility call acts on.
 */
using System;
using System.Windows.Forms;
using TALRETRA.EditorX.UI.WebAutomation;
using TALRETRA.EditorX.UI.WebAutomation.CommonFiles;
using TALRETRA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass;
using Automation.Common;
using System.Resources;
using Automation.Core.TaskModel;

namespace TALRETRA.Main.WebRecorder
{
using EventWatcher = TALRETRA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass.EventWatcher; // TALRETRA.Main.EventWatcher is a namespace
public static class WebRecorder
{
public static EventWatcher ObjWebRecordereventWatcher;
public static frmMain ObjMainForm;
public static Form frmMainForm;
public static void StartWebRecorder()
{
global::WebAutomation.WebAutomationForms.FrmIEStartURL frmStartURL = new global::WebAutomation.WebAutomationForms.FrmIEStartURL();
if (frmStartURL.ShowDialog() == DialogResult.OK)
{
// frmMainForm is filled from ObjMainForm only once, and a form already set is kept.
if (frmMainForm == null)
frmMainForm = ObjMainForm;
ShowHideToolBarPrivate(false);
ObjWebRecordereventWatcher = new EventWatcher();
// The handler is attached before Start, so the watcher already has it when recording begins.
ObjWebRecordereventWatcher.OnEventHandler += ObjWebRecordereventWatcherOnEventHandler;
global::TALRETRA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass.WebRecorder rec = new global::TALRETRA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass.WebRecorder();
rec.Start(WRLogger.WebRecorderStartURL, ObjWebRecordereventWatcher);
}
}
static void ObjWebRecordereventWatcherOnEventHandler(object sender, MsgInfo info)
{
ShowHideToolBarPrivate(true);
// When Task is null the form is still shown, but nothing is saved.
if (info.Task != null)
{
RunWebRecordedTaskAfterRecording(info.Task);
}
}

private static void RunWebRecordedTaskAfterRecording(ITask task)
{
TaskFileSaver.SaveTask(task, true);
task.Close();
}
#region
private delegate void VisibilityDelegate(bool isShow);
private static void ShowHideToolBarPrivate(bool isShow)
{
try
{
if (isShow)
{
frmMainForm.Show();
frmMainForm.BringToFront();
frmMainForm.Activate();
}
else
frmMainForm.Hide();
}
catch (Exception ex)
{
// Any failure to show or hide the form, including a null frmMainForm, is logged as a warning
// instead of thrown.
Log.Write(Log.Modules.Recorder, Log.LogTypes.Warning, "Unable to access Automation360 Result Window", string.Empty, ex);
}
}
#endregion
public static void ShowHideToolBarForm(bool isShow)
{
// From a non-UI thread the call is marshalled through Invoke, with VisibilityDelegate wrapping the
// private method.
if (frmMainForm.InvokeRequired)
{
frmMainForm.Invoke(new VisibilityDelegate(ShowHideToolBarPrivate), new object[] { isShow });
}
else
{
ShowHideToolBarPrivate(isShow);
}
}

}
}
