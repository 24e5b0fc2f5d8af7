using System;
using System.Windows.Forms;
using Automation.Common;
using System.ServiceModel;
using Microsoft.Win32;
using Automation.EventWatcherLibrary.Triggers;
using Automation.Core.TaskModel;

namespace TALRETRA.Main
{
    public partial class PropertiesControl : UserControl
    {
        #region Enums
        /// <summary>
        /// Enum decribes the names of the tab pages of the <see cref="tcOptions"/>.
        /// </summary>
        public enum TabPageName
        {
            tpGeneral,
            tpRepeat,
            tpSpeed,
            tpNotification,
            tpHotkey,
            tpSecurity,
            tpSchedule,
            tpTrigger,
        }
        #endregion

        #region Delegates
        /// <summary>
        /// The TaskPropertyUpdated is a PropertiesControl delegate to handle a task property change event.
        /// </summary>
        /// <param name="taskFilePath">Task file name for which property is updated.</param>
        public delegate void TaskPropertyUpdated(String taskFilePath);
        #endregion

        #region Private Types
        private struct LogPropertyEntry
        {
            public int Index;
            public string Label;
        }
        #endregion
    }
}
