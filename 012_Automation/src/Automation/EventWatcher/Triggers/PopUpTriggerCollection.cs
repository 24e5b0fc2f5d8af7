using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Automation.EventWatcher.Triggers
{
    /// <summary>
    /// The pop-up title file: one window title per line (a '*' stands for any text).
    /// </summary>
    public class PopUpTriggerCollection
    {
        public List<string> GetPopUpCollection(string path)
        {
            if (!File.Exists(path))
                return new List<string>();
            return File.ReadAllLines(path).Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
        }
    }
}
