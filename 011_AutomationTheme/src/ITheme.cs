/*
 * A stylesheet source that loads a file, then answers lookups for each control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Automation.Theme
{
    public interface ITheme
    {
        void LoadFile(string fileName);

        Dictionary<string, object> GetProperties(Control control);

        bool HasCustomProperty(Control control);


    }
}
