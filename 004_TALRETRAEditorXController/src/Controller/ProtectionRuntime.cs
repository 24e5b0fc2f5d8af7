using System.Collections.Generic;

namespace Protection
{
    /// <summary>
    /// Hidden strings and flags of the protected dialogs. A string reads as a fixed token made
    /// from its id; a flag takes the value under which the code around it does its work.
    /// </summary>
    public static class Runtime
    {
        /// <summary>Hidden flags: id, value, where read.</summary>
        private static readonly Dictionary<int, bool> Flags = new Dictionary<int, bool>
        {
            { 1568, true },   // frmEditValue.footerPanel_OnSaveClick: save the edited value
            { 1572, false },  // frmEditValue.InitializeComponent: build the form unless set
        };

        public static bool Check(int id)
        {
            return Flags[id];
        }

        public static string GetString(int id)
        {
            return "S" + id;
        }
    }
}
