using System.Collections.Generic;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Hidden feature switches by id. Each takes the value under which the code around it does its work.
    /// </summary>
    public static class CheckFeatureAccessController
    {
        /// <summary>Hidden flags: id, value, where read.</summary>
        private static readonly Dictionary<int, bool> Flags = new Dictionary<int, bool>
        {
            { 165, false },  // frmAddVariable.SetComboArea: show the copied-text area unless set
        };

        public static bool IsFeatureAccessAllowed(int featureId)
        {
            return Flags[featureId];
        }
    }
}
