/*
 * Holds one process-wide startup mode as a static field that any code can read or set.
 */
using System.Windows.Forms;

namespace TALRETRA.EditorX.App.Shared
{
    public class Routines
    {
        #region Enums

        public enum StartUpModes { Normal, SilentStartUp, CloseRequest };

        #endregion

        #region Public Static Variables

        public static StartUpModes StartUpMode;

        #endregion

    }
}
