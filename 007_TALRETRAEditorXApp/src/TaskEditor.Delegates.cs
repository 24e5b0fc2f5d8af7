/*
 * Event-style helpers for the task editor form switch its buttons, menus and task view between the
 * editing, running and debugging states. Most of them end up in EnableDisableMainFormControls, and
 * the ones run after an execution also decide whether a standalone editor closes or is restored.
 * GetDebugState also saves a task whose breakpoints were changed but not yet saved. The delegate
 * types share signatures with these parameterless or single-argument methods.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Automation.Common;
using Automation.Core;
using TALRETRA.EditorX.Controller;
using Automation.Util;
using TALRETRA.CustomControls;
using System.Timers;
using Microsoft.Win32;
using Timer = System.Windows.Forms.Timer;
using System.Net.Mail;
using Automation.Theme;
using System.Management;
using DevExpress.Utils;

namespace TALRETRA.EditorX.App
{
    public partial class TaskEditor : AAForm
    {
        /// <summary>
        /// Laid out like the Win32 COPYDATASTRUCT, with lpData marshalled as a null-terminated ANSI
        /// string pointer and cbData holding a size in bytes.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)] public string lpData;
        }

    /// <summary>
    /// Always passes false, so calling this only disables the main form controls.
    /// </summary>
    private void EnableDisableMainForm()
    {
       
        EnableDisableMainFormControls(false);
    }

    private void EnableMainForm()
    {
        EnableDisableMainFormControls(true);
    }
    /// <summary>
    /// DisableMainForm and EnableFormDelegate fit parameterless void methods such as EnableMainForm
    /// or UpdateForm, so either delegate type can wrap them.
    /// </summary>
    private delegate void DisableMainForm();
    private delegate void FormEnabled(TaskViewerStatus taskstatus);
    private delegate TaskViewerStatus GetTaskViewerStatusDelegate();
    private delegate string[] GetMessagesDelegate();
    private delegate void TreeNodeDragDelegate(TreeNode treenode, DragDropEffects DragDropEffects);
    private delegate bool BoolResultDelegate();
    private delegate void EnableFormDelegate();
    private delegate void UpdateEditorDelegate();
    private delegate void UpdateValuesDelegate(SerializableDictionary<string, string> values);


    private void EnableEditorForm()
    {
        btnStop.Enabled = true;
        btnRun.Enabled = true;

        mnuEdit.Enabled = true;
    }

    /// <summary>
    /// The Debug menu comes back only if a debug run happened and the task that ran is the one now
    /// open in the viewer.
    /// </summary>
    private void EnableTaskEditor()
    {
        BtnNewTask_Click(false);
        if (debugPerformed && executingTaskId == GetTaskId(_taskViewer.Task)) 
        {
            mnuDebug.Enabled = true;
        }
    }

  

    private void UpdateForm()
    {
        EnableDisableMainFormControls(true);
    }

    private void EnableEditor()
    {
        btnStop.Enabled = true;
        btnRun.Enabled = true;
        mnuEdit.Enabled = true;
    }

    /// <summary>
    /// The return keeps RestoreEditor from running on an editor that has just been closed.
    /// </summary>
    private void CompleteExecution()
    {
        if (isStandAlone && ShouldCloseEditor())
        {
            CloseEditor();
            return;
        }
        RestoreEditor();
    }

    /// <summary>
    /// The tree is refreshed and realigned before the close-or-restore step, so a restored editor
    /// shows the task list as it is after the run.
    /// </summary>
    private void RefreshAfterExecution()
    {
        RefreshTaskTree();
        DefaultTreeViewAlignment();
        EnableDisableMainFormControls(true);
        if (isStandAlone && ShouldCloseEditor())
        {
            CloseEditor();
            return;
        }
        RestoreEditor();
    }

    /// <summary>
    /// Adding or removing variable watches is locked while debugging, and GetDebugState unlocks it
    /// again.
    /// </summary>
    private void StartDebug()
    {
        TrapLoaderCtrl.IsDebugStarted = true;
        TaskViewer tView = GetActiveTaskViewer();
        tView.NormalView.EnableDisableVarWatchAddRemove(false);
        tView.EnableDisableNormalView(true);
        EnableDisableMainFormControls(true);
    }

    /// <summary>
    /// Does nothing unless the user's permission dictionary contains key 268. A visualized view
    /// leaves run, stop and edit disabled, and otherwise the debug flag is cleared and watch
    /// editing returns.
    /// </summary>
    private void GetDebugState()
    {
        if (App.ApplicationSecurity.UsrPermission.ContainsKey(268))
        {
            try
            {
                TaskViewer tView = GetActiveTaskViewer();
                if (tView.IsVisualize)
                {
                    EnableDisableMainFormControls(false);
                    btnStop.Enabled = false;
                    btnRun.Enabled = false;
                    mnuEdit.Enabled = false;
                }
                else
                {
                    EnableDisableMainFormControls(true);
                    btnStop.Enabled = true;
                    btnRun.Enabled = true;
                    mnuEdit.Enabled = true;

                    TrapLoaderCtrl.IsDebugStarted = false;
                    tView.NormalView.EnableDisableVarWatchAddRemove(true);
                    mnuDebug.Enabled = true;

                }


                if (_taskViewer.NormalView.BreakAddedButNotSaved)
                {
                    // The EndsWith check adds the unsaved marker only once, so "Task" becomes
                    // "Task *" and a second call leaves it as it is.
                    if (!TrapLoaderCtrl.ActiveTasklabel.Text.EndsWith(" *"))
                    {
                        TrapLoaderCtrl.ActiveTasklabel.Text = TrapLoaderCtrl.ActiveTasklabel.Text + " *";
                    }
                    BtnNewTask_Click(true);
                    SaveTask(TrapLoaderCtrl.ActiveTasklabel);
                    // The flag is cleared only after SaveTask returns, so if the save throws, the
                    // catch logs the error and the breakpoints stay flagged as unsaved.
                    _taskViewer.NormalView.BreakAddedButNotSaved = false;
                    TrapLoaderCtrl.ActiveTasklabel.IsTaskUnSaved = true;
                    return;
                }


            }
            catch (Exception ex)
            {
                // Exceptions are logged here and not rethrown, so the form stays in whatever state
                // it reached before the failure.
                Log.Write(Log.Modules.Default, Log.LogTypes.Error, "TaskEditor.cs CheckDebugStatus Return\r\n", string.Empty, ex);

            }
        }
    }




    private void InitializeTaskEditorControls()
    {
        try
        {
            lnkDelete.Enabled = false;
            lnkDelete.Enabled = false;

            // Set to -1 before the view is reset, so EnableTaskEditor compares later task ids
            // against -1 and not against the last task that ran.
            executingTaskId = -1;

            DefaultTreeViewAlignment();

            if (_taskViewer != null)
            {
                _taskViewer.EnableDisableNormalView(false);
            }

            // Clearing the flag outside the inner check means a pending edit fires EditTask at
            // most once, and only while the New menu is disabled.
            if (editTaskStatus)
            {
                if (!mnuNew.Enabled)
                {
                    taskViewer_OnTaskUpdate(TaskActions.EditTask);

                }
                editTaskStatus = false;
            }


            _taskViewer.RefreshList();


        }
        catch (Exception ex)
        {
            Log.Write(Log.Modules.Default, Log.LogTypes.Error, "TaskEditor.cs InitializeTaskEditorControls Return\r\n", string.Empty, ex);
        }
    }

    #region Methods

    /// <summary>
    /// <remark>
    /// <para>Get Current Active Task ID.  (ex. if current Task is P3 then return 3)</para>
    /// </remark>
    /// </summary>
    /// <param name="task"></param>
    /// <returns>Integer</returns>
    private static int GetCurrentTaskId(String task)
    {
        // Only the leading character is dropped, so "P12" gives 12 while a single character such
        // as "7" is converted whole. A lone "P" or an empty string makes Convert.ToInt32 throw a
        // FormatException.
        if (task.Length >= 2)
        {
            task = task.Substring(1);
        }
        return Convert.ToInt32(task);
    }
    #endregion
    }
}
