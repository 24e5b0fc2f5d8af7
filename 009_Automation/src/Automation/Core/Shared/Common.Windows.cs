using System;
using System.Collections.Generic;
using System.Diagnostics;
using Automation.Core.TaskModel.WindowModel;

namespace Automation.Core.Shared
{
    public static partial class Common
    {
        /// <summary>
        /// The open top-level windows (handle, title). The Win32 window enumeration is not on these machines: the main
        /// windows that the running processes report stand in for it.
        /// </summary>
        public static WindowStructure[] GetWindowInfo(bool includeChildWindows)
        {
            List<WindowStructure> windows = new List<WindowStructure>();
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    if (!string.IsNullOrEmpty(process.MainWindowTitle))
                        windows.Add(new WindowStructure { Handle = process.MainWindowHandle, Title = process.MainWindowTitle });
                }
                catch (Exception)
                {
                }
            }
            return windows.ToArray();
        }
    }
}
