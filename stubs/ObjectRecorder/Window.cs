// Stands in for the editor's window list (TALRETRA.EditorX.UI.Window, not part of this build): the windows a
// command can work on are this program's open windows (other programs' windows cannot be listed here).
using System.Collections.Generic;
using System.Windows.Forms;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.WindowModel;

namespace TALRETRA.EditorX.UI
{
    public class Window
    {
        private readonly List<string> titles = new List<string>();

        public List<string> FillWindows(ICommand command, bool includeAll, List<string> buttonTypes)
        {
            titles.Clear();
            foreach (Form form in Application.OpenForms)
                if (!string.IsNullOrEmpty(form.Text))
                    titles.Add(form.Text);
            return new List<string>(titles);
        }

        public Indicator GetWindowIndicatorFromIndx(int index, bool isChild, ICommand command, bool useClass, bool useTitle, string className, List<string> buttonTypes)
        {
            Indicator indicator = new Indicator();
            return indicator;
        }
    }
}
