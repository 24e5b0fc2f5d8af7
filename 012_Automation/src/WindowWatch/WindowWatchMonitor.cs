/*
 * Polls the visible top-level windows every 100 ms and runs a configured task when a watched
 * window title opens or closes. LoadTriggers builds the trigger list under triggerLock.
 * StartMonitoring passes MonitorTriggers and the trigger count to gen_monitor_events. Each pass of
 * MonitorTriggers refreshes every trigger's open/closed state and instance count, then compares
 * them with the values stored on the previous pass. Stop aborts the thread and sets Triggers to
 * null under the same lock, which also ends the loop at the start of its next pass. hWndList and
 * strList are scratch lists rebuilt by each enumeration, and readers of strList depend on a
 * preceding EnumerateWindows call.
 */
namespace WindowWatch
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Threading;
	using Automation.Common;
    using Automation.EventWatcher.App.Global;
	using Automation.EventWatcherLibrary.Triggers;
	using Messages;
	
	internal class WindowWatchMonitor : Automation.EventWatcher.App.Event.Event
	{
		/// <summary>
		/// Filled by EnumWindowsProc during GetVisibleWindows and cleared at the start of each
		/// call.
		/// </summary>
		private List<IntPtr> hWndList;
        /// <summary>
        /// Titles from the most recent EnumerateWindows. GetWindowInstanceCount reads this list
        /// without refreshing it.
        /// </summary>
        private List<string> strList;
		/// <summary>
		/// Guarded by triggerLock. A null value tells MonitorTriggers to exit its loop.
		/// </summary>
		internal List<WindowTrigger> Triggers;
		public Thread monitorThread;
		private readonly object triggerLock = new object();
		
		/// <summary>
		/// Callback shape for EnumWindows. Returning true asks for the enumeration to continue.
		/// </summary>
		private delegate bool WindowEnumProc(IntPtr hWnd, int lParam);

		[DllImport("user32", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true)]
		private static extern int EnumWindows(WindowEnumProc x, int y);

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true)]
		private static extern bool IsWindowVisible( IntPtr hWnd );		

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Auto)]
		private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);
		

		/// <summary>
		/// Rebuilds strList from the visible windows' titles, with surrounding whitespace and
		/// trailing NUL characters removed. Windows whose cleaned title is empty are left out.
		/// </summary>
		private List<string> EnumerateWindows()
		{

			int i;
			string sTitle;
			string sNewTitle;
			int j;
			bool bVisibleChar;
            strList.Clear();

            GetVisibleWindows();

            
            if(hWndList.Count > 0)
            {
                for (i = 0; i <= hWndList.Count - 1; i++)
                {
                    StringBuilder builder = new StringBuilder(255);
                    int nRet = GetWindowText(hWndList[i], builder, builder.Capacity + 1 ) ;
                    // Cuts the buffer to the character count GetWindowText returned. A window with
                    // no title gives 0 and so an empty string.
                    builder.Length = nRet;
                    sTitle = builder.ToString().Trim();

                    sNewTitle = "";
                    bVisibleChar = false;
                    // Walks backward and collects characters only once a non-NUL character has
                    // been seen, which drops trailing '\0' characters. For example, "Notepad\0\0"
                    // becomes "dapetoN".
                    for (j = sTitle.Length - 1; j >= 0; j--)
                    {
                        if (!string.IsNullOrEmpty(sTitle[j].ToString()))
                        {
                            if (!((int)sTitle[j] == 0))
                            {
                                bVisibleChar = true;
                            }
                            if (bVisibleChar)
                            {
                                sNewTitle = sNewTitle + sTitle[j].ToString();
                            }
                        }
                    }
                    sTitle = "";
                    // Reverses the collected characters back into reading order, so "dapetoN"
                    // becomes "Notepad".
                    for (j = sNewTitle.Length - 1; j >= 0; j--)
                    {
                        sTitle = sTitle + sNewTitle[j].ToString();
                    }

                    if (sTitle.Trim().Length > 0)
                    {
                        strList.Add(sTitle.Trim());
                    }
                }
            }
            return strList;
		}

		private List<IntPtr> GetVisibleWindows()
		{
			hWndList.Clear();
			// EnumWindows calls back synchronously for each top-level window, so hWndList is
			// complete when it returns.
			EnumWindows(new WindowEnumProc(this.EnumWindowsProc), 0);
			return hWndList;
		}

		private bool EnumWindowsProc(IntPtr hRemote, int lParam)
		{
			// Only visible windows are kept, so hidden windows never count as open.
			if (IsWindowVisible(hRemote))
			{
                hWndList.Add(hRemote);
			}
			return true;
		}


		/// <summary>
		/// Any exception is logged and swallowed, so a caller cannot tell whether shutdown
		/// succeeded.
		/// </summary>
		public void Stop()
		{
			try
			{
                Logger.writeEventLogEntry(TaskMessages.GetMessageText(109), 1);
				if (monitorThread != null)
				{
					if (monitorThread.ThreadState != ThreadState.Aborted)
					{
                        monitorThread.Abort();
					}
					monitorThread = null;
				}
				// Sets Triggers to null under the lock, so a MonitorTriggers pass already running
				// finishes before the list disappears.
				lock (triggerLock)
				if (Triggers != null)
				{
					Triggers.Clear();
					Triggers = null;
				}
			}
			catch (Exception ex)
			{
                Log.Write(Log.Modules.EW, Log.LogTypes.Error, "Error occurred while closing eventwatcher", string.Empty, ex);
                Logger.writeEventLogEntry("Error occurred while closing eventwatcher." + ex.Message, 0);
			}
		}


		/// <summary>
		/// Reuses the existing list when there is one, so a reload replaces the triggers in place.
		/// Failures are logged and leave whatever triggers had been added up to that point.
		/// </summary>
		public void LoadTriggers()
		{
			try
			{
				lock (triggerLock)
				{
                if (Triggers == null)
                {
                    Triggers = new List<WindowTrigger>();
                }
                else
                {
                    Triggers.Clear();
                }
				TriggerCollection oTriggerCollection = new TriggerCollection();
				ITrigger[] triggerList = oTriggerCollection.GetCollection(TriggerType.ProcessWindow);
				if(triggerList != null)
				{
					foreach (ITrigger childTrigger in triggerList)
					{
						// Disabled triggers are skipped and not monitored.
						if(childTrigger.Enabled == true)
						{
							WindowTrigger oWindowTrigger = (WindowTrigger)childTrigger;
							// Overwrites the trigger's TaskPath with the combined path. If the
							// stored path is already rooted, Path.Combine returns it unchanged.
							oWindowTrigger.TaskPath = System.IO.Path.Combine(GlobalVars.ApplicationPath, oWindowTrigger.TaskPath);
							
							if (File.Exists(oWindowTrigger.TaskPath))
							{
								// Seeds the previous state from the current windows. Without this,
								// a window already open at load time would look like a fresh Open
								// on the first pass.
								oWindowTrigger.PreviousAction = CheckWindowExistence(oWindowTrigger.WindowTitle);
								Triggers.Add(oWindowTrigger);
							}
							else
							{
								Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(12), System.IO.Path.GetFileName(oWindowTrigger.TaskPath), oWindowTrigger.TaskPath), 0);
								// A trigger whose task file is missing is logged and deleted from
								// the stored collection, not just ignored.
								oTriggerCollection.Delete(oWindowTrigger.Id);
							}
						}
					}
				}
				triggerList = null;
				}
			}
			catch(Exception ex)
			{
				Log.Write(Log.Modules.EW, Log.LogTypes.Error, "", string.Empty, ex);
				Logger.writeEventLogEntry("Error occurred while querying window triggers." + ex.Message, 0);
			}
		}

		public void StartMonitoring()
		{
			try
			{
				int lngCount = 0;
                if (Triggers != null)
                {
                    lngCount = Triggers.Count;
                }
                else
                {
                    lngCount = 0;
                }
				// The ref argument lets the callee assign monitorThread. A count of 0 is passed
				// when no triggers are loaded.
				gen_monitor_events(ref monitorThread, lngCount, new ThreadStart(MonitorTriggers));
			}
            catch (Exception ex)
            {
                Log.Write(Log.Modules.EW, Log.LogTypes.Error, "Erorr occurred while i starting monitoring window", string.Empty, ex);
                Logger.writeEventLogEntry("Erorr occurred while starting monitoring window" + ex.Message, 0);
            }
		}

		/// <summary>
		/// Re-enumerates windows and compares titles case-insensitively through ToUpper, returning
		/// Open on the first match. Close is returned when nothing matches and also after a logged
		/// error.
		/// </summary>
		private Automation.EventWatcherLibrary.Actions CheckWindowExistence(string windowTitle)
		{
			try
			{
                EnumerateWindows();
				int i;
				for (i = 0; i <= strList.Count - 1; i++)
				{
                    if (strList[i].ToUpper() == windowTitle.ToUpper())
					{
                        return Automation.EventWatcherLibrary.Actions.Open;
					}
				}
			}
			catch (Exception ex)
			{
                Log.Write(Log.Modules.EW, Log.LogTypes.Error, "Error occurred while enumerating windows", string.Empty, ex);
                Logger.writeEventLogEntry("Error occurred while enumerating windows" + ex.Message, 0);
			}
			return Automation.EventWatcherLibrary.Actions.Close;
		}

		/// <summary>
		/// Each pass runs two loops: the first refreshes state and counts, and the second decides
		/// whether to run each task. A failure in one trigger is logged and the loop moves on to
		/// the next.
		/// </summary>
		private void MonitorTriggers()
		{
			int i;
			int intCount;
			bool blnExecuteTask;
			try
			{
				while (true)
				{
					lock (triggerLock)
					{
					if (Triggers == null)
					{
						break;
					}
					for (i = 0; i <= Triggers.Count - 1; i++)
					{
						try
						{
							Triggers[i].CurrentAction = CheckWindowExistence(Triggers[i].WindowTitle);
							
							if ((i < Triggers.Count))
							{
								// Counts matches in the strList that CheckWindowExistence has just
								// rebuilt, so the state and the count come from the same snapshot.
								Triggers[i].CurrentInstanceCount = GetWindowInstanceCount(Triggers[i].WindowTitle);
							}
						}
						catch (Exception ex)
						{
                            Log.Write(Log.Modules.EW, Log.LogTypes.Error, "Error occurred while monitoring window opened and closed events", string.Empty, ex);
                            Logger.writeEventLogEntry("Error occurred while monitoring window opened and closed events" + ex.Message, 0);
                        } 
					}
					for (i = 0; i <= Triggers.Count - 1; i++)
					{
						try
						{
							blnExecuteTask = false;
							
							// A state change fires only when the new state equals the trigger's
							// configured Action. The previous state is updated either way.
							if (Triggers[i].CurrentAction != Triggers[i].PreviousAction)
							{
								if (Triggers[i].CurrentAction == Triggers[i].Action)
								{
									blnExecuteTask = true;
								}
								Triggers[i].PreviousAction = Triggers[i].CurrentAction;
							}
							// With no state change, a change in count can still fire. For a Close
							// trigger, 3 to 2 fires. For an Open trigger, 1 to 2 fires, but 0 to 1
							// does not, because the state check above handles that case.
							if (!blnExecuteTask)
							{
								if (Triggers[i].CurrentInstanceCount < Triggers[i].PreviousInstanceCount)
								{
									if (Triggers[i].Action == Automation.EventWatcherLibrary.Actions.Close)
									{
										blnExecuteTask = true;
									}
								}
								else if (Triggers[i].CurrentInstanceCount > Triggers[i].PreviousInstanceCount)
								{
									if ((Triggers[i].PreviousInstanceCount > 0) && (Triggers[i].Action == Automation.EventWatcherLibrary.Actions.Open))
									{
										blnExecuteTask = true;
									}
								}
							}
							
							// Sets how many times the task runs. For an Open trigger going from 1
							// to 3 windows, the difference is 2, so the task runs twice.
							int intCopies = Math.Abs(Triggers[i].CurrentInstanceCount - Triggers[i].PreviousInstanceCount);
							if (Triggers[i].PreviousInstanceCount != Triggers[i].CurrentInstanceCount)
							{
								Triggers[i].PreviousInstanceCount = Triggers[i].CurrentInstanceCount;
							}
							
							if (blnExecuteTask)
							{
								// Aligns CurrentAction with Action so that the logged event word
								// matches the configured trigger.
								if (Triggers[i].CurrentAction != Triggers[i].Action)
								{
									Triggers[i].CurrentAction = Triggers[i].Action;
								}
                                string sEvent = Automation.EventWatcherLibrary.Actions.Open.ToString();
								
								
                                if (Triggers[i].CurrentAction == Automation.EventWatcherLibrary.Actions.Close)
								{
									sEvent = "Closed";
								}
								
								for (intCount = 0; intCount < intCopies; intCount++)
								{
                                    Logger.writeEventLogEntry(string.Format(TaskMessages.GetMessageText(111), Triggers[i].WindowTitle, sEvent), 1);
                                    Automation.EventWatcher.App.Global.GlobalVars.ExecuteTask(Triggers[i].TaskPath, Triggers[i].WindowTitle);                                    
								}
							}
						}
						catch (Exception ex)
						{
                            Log.Write(Log.Modules.EW, Log.LogTypes.Error, "Error occurred while monitoring window opened or closed events", string.Empty, ex);
                            Logger.writeEventLogEntry("Error occurred while monitoring window opened or closed events" + ex.Message, 0);
                        }
					}
					}
					// Sleeps outside the lock so that Stop and LoadTriggers can take triggerLock
					// between passes.
					Thread.Sleep(100);
				}
			}
			catch (Exception ex)
			{
                Log.Write(Log.Modules.EW, Log.LogTypes.Error, "Error occurred while monitoring window events", string.Empty, ex);
                Logger.writeEventLogEntry("Error occurred while monitoring window events" + ex.Message, 0);
            }
		}

		/// <summary>
		/// Counts case-insensitive title matches in the current strList without re-enumerating.
		/// Returns 0 if strList is null or an error occurs.
		/// </summary>
		private int GetWindowInstanceCount(string windowTitle)
		{
			int i;
			int intCount = 0;
			try
			{
                if (strList != null)
				{
                    for (i = 0; i <= strList.Count - 1; i++)
					{
                        if (strList[i].ToUpper() == windowTitle.ToUpper())
						{
							intCount++;
						}
					}
				}
			}
			catch (Exception ex)
			{
                Log.Write(Log.Modules.EW, Log.LogTypes.Error, "Error occurred while getting window instances count", string.Empty, ex);
			}
			return intCount;
		}

		/// <summary>
		/// Creates only the scratch lists. Triggers stays null until LoadTriggers runs.
		/// </summary>
		public WindowWatchMonitor()
		{
			hWndList = new List<IntPtr>();
            strList = new List<string>();
		}
		

	}
}
