/*
 * Opens one orchestra designer form per file path and keeps each form's window handle in a static
 * dictionary keyed by that path. Asking again for a path whose handle still maps to a live form
 * brings that form forward instead of creating another. Both entry points return at once when
 * Routines.MTPCount is 1 or less.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TALRETRA.Main;
using TALRETRA.Main.Orchestra;

namespace OrchestraDesignerWindows
{
    internal class DesignerWindowRegistry
    {
        /// <summary>
        /// Keys use the default case-sensitive comparer, so the same file written with different
        /// case or form gets a second designer.
        /// </summary>
        public static Dictionary<string, IntPtr> OpenWindows;

        public static void ShowDesigner(string filePath)
        {
            try
            {
                IntPtr i;
                if (Automation.Common.Routines.MTPCount <= 1)
                {
                    return;
                }
                if (OpenWindows.ContainsKey(filePath))
                {
                    i = OpenWindows[filePath];
                    // Control.FromHandle yields null for a handle with no live form, so a closed
                    // designer falls through and its entry is overwritten by the new one.
                    var form = (i == System.IntPtr.Zero) ? null : Control.FromHandle(i) as Form;
                    if (form != null)
                    {
                        form.BringToFront();
                        return;
                    }
                }

                frmOrchestraDesigner designer = new frmOrchestraDesigner(filePath);
                // Reading Handle creates the window handle before Show, so the stored value is the
                // one the lookup above compares against later.
                RegisterWindow(filePath, designer.Handle);
                designer.Show();
                designer.Activate();
                return;
            }
            catch (Exception exception)
            {
                Automation.Common.Log.Write(
                    Automation.Common.Log.Modules.Unknown,
                    Automation.Common.Log.LogTypes.Exception,
                    "Error while opening Orchestra.", string.Empty, exception);
                return;
            }
        }

        private static void RegisterWindow(string filePath, System.IntPtr i)
        {
            OpenWindows[filePath] = i;
        }

        public static void ShowBlankDesigner()
        {
            if (Automation.Common.Routines.MTPCount <= 1)
            {
                return;
            }
            // Blank designers are never registered, so each call opens a new form.
            var construction = new frmOrchestraDesigner();
            construction.Show();
            return;
        }

        public DesignerWindowRegistry()
        {
        }

        static DesignerWindowRegistry()
        {
            OpenWindows = new Dictionary<string, IntPtr>();
        }
    }
}
