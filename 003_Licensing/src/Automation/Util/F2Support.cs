using System.Windows.Forms;
using Automation.Common;

namespace Automation.Util
{
    /// <summary>F2 on one of the product's dialogs opens that dialog's help page.</summary>
    public static class F2Support
    {
        public static void ShowHelpOnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F2)
                return;
            Control control = sender as Control;
            Form form = control == null ? null : control.FindForm();
            Routines.ShowHelp(0, false, Routines.HelpSourceFile.PrimaryHelp, form == null ? string.Empty : form.Name);
        }
    }
}
