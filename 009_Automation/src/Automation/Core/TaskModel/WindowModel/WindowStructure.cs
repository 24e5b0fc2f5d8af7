using System;
using System.Drawing;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.TaskModel.WindowModel
{
    /// <summary>A window as seen at recording time.</summary>
    public class WindowStructure
    {
        public IntPtr Handle { get; set; }
        public string Title { get; set; }
        public string WindowClass { get; set; }
        public string ApplicationPath { get; set; }
        public Point Location { get; set; }
        public Size WindowSize { get; set; }
        public Size Resolution { get; set; }
        public WindowStates WindowState { get; set; }
        public bool IsChildWindow { get; set; }
    }
}
