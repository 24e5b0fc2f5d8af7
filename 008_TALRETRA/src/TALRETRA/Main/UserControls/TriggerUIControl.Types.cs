/*
 * Declares nested types for the partial TriggerUIControl: parameterless save and cancel callback
 * signatures, a host-mode enum, and a value struct holding one trigger's fields.
 */
using System;
using System.Windows.Forms;

namespace TALRETRA.Main.UserControls
{
    public partial class TriggerUIControl : UserControl
    {
        public delegate void OnSaveButtonClickedHandler();
        public delegate void OnCancelButtonClickedHandler();

        public enum ParentMode
        {
            PropertyTab,
            TriggerManager,
            ControlRoom,
            /// <summary>
            /// Shares value 0 with PropertyTab, so the two compare equal and a switch cannot treat
            /// them separately.
            /// </summary>
            SchedulingMode = PropertyTab
        }

        public struct TriggerDetails
        {
            public string TriggerId;
            public string TriggerType;
            public string Action;
            public string FileName;
            public bool IsEnabled;
        }
    }
}
