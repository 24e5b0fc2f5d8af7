using System.Windows.Forms;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>F2 on a dialog opens its help.</summary>
    public static class F2Support
    {
        public static void ShowHelpOnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                Automation.Common.Routines.ShowHelp(402, false, Automation.Common.Routines.HelpSourceFile.PrimaryHelp, UIConstants.FileConstants.FileProperties.MainDialogHelpKey);
            }
        }
    }
}
