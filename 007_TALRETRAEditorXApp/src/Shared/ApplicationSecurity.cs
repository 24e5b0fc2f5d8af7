using System.Collections.Generic;

namespace TALRETRA.EditorX.App
{
    /// <summary>
    /// Permissions of the signed-in user by id. The ids are hidden; each takes the value under which
    /// the code that asks for it does its work.
    /// </summary>
    internal static class ApplicationSecurity
    {
        /// <summary>Permission ids the user holds: 268 (TaskEditor.GetDebugState: follow the debug state).</summary>
        internal static readonly Dictionary<int, bool> UsrPermission = new Dictionary<int, bool>
        {
            { 268, true },
        };
    }
}
