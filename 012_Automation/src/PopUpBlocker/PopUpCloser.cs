/*
 * Closes visible top-level windows whose titles match patterns loaded from a pop-up collection
 * file. The constructor picks the file name by product type, and UpdateCRCollectionBox loads the
 * patterns into popUpTitles. StartMonitoring runs ExeMonitor on monitorThread through the
 * inherited gen_monitor_events. That loop scans every 100 ms: it enumerates visible windows into
 * lstWindows, wildcard-matches each title and posts WM_CLOSE. StopMonitoring aborts the thread and
 * nulls popUpTitles. titleLock serialises loading, scanning and stopping.
 */
using Automation.EventWatcher.App.Event;
using Automation.EventWatcher.App.Global;
using Automation.EventWatcher.Triggers;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Automation.Common;
using Automation.EventWatcher;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Linq;
using LocalizedStrings;

namespace PopUpBlocker
{
    /// <summary>
    /// Watcher class that closes open windows whose titles match the configured pop-up titles.
    /// </summary>
    internal class PopUpCloser : Event
    {
        /// <summary>
        /// Handles found by the latest enumeration; cleared and refilled by GetOpenWindows through
        /// the enumf callback on every scan.
        /// </summary>
        List<IntPtr> lstWindows;
        /// <summary>
        /// Wildcard title patterns; null means not loaded or stopped, and ExeMonitor ends its loop
        /// when it sees null.
        /// </summary>
        internal List<string> popUpTitles;
        private string popUpFileName;
        private delegate bool EnumWindowsProc(IntPtr hWnd, int lParam);
        /// <summary>
        /// Guards popUpTitles across UpdateCRCollectionBox, the scan in ExeMonitor and
        /// StopMonitoring.
        /// </summary>
        private readonly object titleLock = new object();

        /// <summary>
        /// Constructor
        /// </summary>
        internal PopUpCloser()
        {
            lstWindows = new List<IntPtr>();

            // Default collection file name, replaced by a second one when GlobalVars.ProductType
            // equals a particular string, ignoring case.
            popUpFileName = StringTable.e7owgJ0jhs(11998);
            if (GlobalVars.ProductType.Equals(StringTable.e7owgJ0jhs(12040), StringComparison.OrdinalIgnoreCase))
            {
                popUpFileName = StringTable.e7owgJ0jhs(12048);
            }
        }

        #region Private Properties
        public Thread monitorThread;
        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the pop-up titles from the pop-up collection file
        /// </summary>
        public void UpdateCRCollectionBox()
        {
            try
            {
                lock (titleLock)
                {
                if (popUpTitles == null)
                {
                    popUpTitles = new List<string>();
                }
                else
                {
                    popUpTitles.Clear();
                }

                PopUpTriggerCollection popUpTriggers = new PopUpTriggerCollection();
                // The list is replaced by the one read from the file in the application directory,
                // so the Clear above affects only the old list object.
                popUpTitles = popUpTriggers.GetPopUpCollection(Path.Combine(Routines.GetApplicationPath(), popUpFileName));
                }
            }
            catch (Exception EX)
            {
                Log.Write(Log.Modules.EventWatcher, Log.LogTypes.Error, StringTable.e7owgJ0jhs(12090), string.Empty, EX);
            }
        }

        /// <summary>
        /// Method to start the monitor thread
        /// </summary>
        public void StartMonitoring()
        {
            try
            {
                int titleCount = 0;
                // Patterns may not be loaded yet, in which case the count passed on is zero.
                if (popUpTitles != null)
                {
                    titleCount = popUpTitles.Count;
                }
                else
                {
                    titleCount = 0;
                }

                // Start the monitor thread
                gen_monitor_events(ref monitorThread, titleCount, new ThreadStart(ExeMonitor));
            }
            catch (Exception EX)
            {
                Log.Write(Log.Modules.EventWatcher, Log.LogTypes.Error, " Error starting the Delay APPS monitor.", string.Empty, EX);
            }
        }

        private void ExeMonitor()
        {
            try
            {
                // Runs until popUpTitles is null or the thread is aborted; an exception in one
                // pass is logged and the next pass still runs.
                while (true)
                {
                    try
                    {
                        // The lock is held for a whole scan, including the 300 ms pauses after
                        // each close, so loading or stopping waits for the scan to finish.
                        lock (titleLock)
                        {
                        if (popUpTitles == null)
                            break;

                        CheckExeWindows();
                        }
                    }
                    catch (Exception ex1)
                    {
                        Log.Write(Log.Modules.EventWatcher, Log.LogTypes.Error, "Error in DelayAppsEventWatcher.ExeMonitor()", string.Empty, ex1);
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception EX)
            {
                Log.Write(Log.Modules.EventWatcher, Log.LogTypes.Error, "Error in DelayAppsEventWatcher.ExeMonitor()", string.Empty, EX);
            }
        }

        private void CheckExeWindows()
        {
            // The scan is skipped entirely while StringTable.eO3weXQ9iK(112) is true.
            if (StringTable.eO3weXQ9iK(112)) return;

            try
            {
                // Get the latest windows openend on the desktop
                GetOpenWindows();

                // Loop thru the open windows found
                if (lstWindows.Count > 0)
                {
                    // Setup temporary variables.
                    int i = 0;
                    string strTitle = "";

                    // Loop thru the windows
                    for (i = 0; i <= lstWindows.Count - 1; i++)
                    {
                        // Get the title
                        StringBuilder title = new StringBuilder(255);

                        // Reads the title into the 255-character buffer; the return value is the
                        // number of characters copied.
                        int length = GetWindowText(lstWindows[i], title, title.Capacity + 1);
                        // Cuts the builder to the copied length so no stale characters follow the
                        // title.
                        title.Length = length;
                        strTitle = title.ToString();

                        if (!string.IsNullOrEmpty(strTitle) && strTitle.Trim().Length > 0)
                        {
                            //Wildcard check for string match
                            for (int j = 0; j < popUpTitles.Count; j++)
                            {
                                // Every pattern is tested with no break, so a title matching two
                                // patterns gets WM_CLOSE posted twice.
                                if (StringMatch(popUpTitles[j].ToLower(), strTitle.Trim().ToLower()))
                                {
                                    // PostMessage only queues the close request and returns
                                    // without waiting for the window to react.
                                    PostMessage(lstWindows[i], WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                                    // Pumps this thread's messages around a 300 ms pause, which
                                    // gives the window time to process the close before the scan
                                    // continues.
                                    System.Windows.Forms.Application.DoEvents();
                                    Thread.Sleep(300);
                                    System.Windows.Forms.Application.DoEvents();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.EventWatcher, Log.LogTypes.Error, "Error in DelayAppsEventWatcher.Monitor_Exe_DisplayDIalogbox()", string.Empty, ex);
            }
        }

        private bool StringMatch(string wildcard, string strDialogTitle)
        {

            // All whitespace is removed from both strings before comparison, so spacing
            // differences in titles never affect a match.
            wildcard = System.Text.RegularExpressions.Regex.Replace(wildcard, @"\s+", "").ToLower();

            strDialogTitle = System.Text.RegularExpressions.Regex.Replace(strDialogTitle, @"\s+", "").ToLower();

            String pattern = @".*";
            // Escaping makes every character literal; then each escaped "*" becomes ".*". E.g.
            // "save *changes" becomes "save\*changes", then "save.*changes".
            wildcard = Regex.Escape(wildcard).Replace(@"\*", pattern);

            // The regex is not anchored, so "save.*changes" matches "doyouwanttosaveyourchanges?"
            // anywhere inside the title.
            return Regex.Match(strDialogTitle, wildcard, RegexOptions.Compiled).Success;
        }

        private List<IntPtr> GetOpenWindows()
        {
            // Reuses the shared list, so the returned reference is the same lstWindows field that
            // CheckExeWindows reads.
            lstWindows.Clear();
            // List all the open windows
            EnumWindowsProc enumfunc = new EnumWindowsProc(enumf);

            // EnumWindows calls enumf once per top-level window before it returns, so lstWindows
            // is complete when this line finishes.
            EnumWindows(enumfunc, 0);
            // Return the found windows
            return lstWindows;
        }

        [DllImport("user32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int EnumWindows(EnumWindowsProc hWnd, int lParam);

        /// <summary>
        /// Adds each visible window to the window list
        /// </summary>
        private bool enumf(IntPtr hWnd, int lParam)
        {
            if (IsWindowVisible(hWnd))
            {
                lstWindows.Add(hWnd);
            }

            // Returning true tells EnumWindows to continue to the next window.
            return true;
        }

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        #endregion

        #region Disposer
        public void StopMonitoring()
        {
            try
            {
                // Cleanup any resources
                // Stop the monitor thread
                if (monitorThread != null && monitorThread.ThreadState != System.Threading.ThreadState.Aborted)
                {
                    // An already aborted thread is left alone; otherwise it is aborted without
                    // waiting for it to end.
                    monitorThread.Abort();
                }

                // Clearing the field lets a later StartMonitoring hand gen_monitor_events a null
                // thread reference.
                monitorThread = null;

                // Free up the collection box listing
                lock (titleLock)
                if (popUpTitles != null)
                {
                    popUpTitles.Clear();
                    // Setting the list to null under the lock also ends any running ExeMonitor
                    // loop at its next null check.
                    popUpTitles = null;
                }
            }
            catch (Exception EX)
            {
                Log.Write(Log.Modules.EventWatcher, Log.LogTypes.Error, "Error in DelayAppsEventWatcher.~DelayAutomationEventWatcher()", string.Empty, EX);
            }
        }

        #endregion

        #region Native Windows Methods and Constants
        /// <summary>
        /// Standard Windows message that asks a window to close, letting the owning application
        /// react as it would to its close button.
        /// </summary>
        private const uint WM_CLOSE = 0x0010;

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern bool PostMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam);

        #endregion

    }
}
