using System;
using System.IO;

namespace Automation.Common
{
    /// <summary>
    /// Shortcuts to a task. Windows .lnk files need the shell's COM objects, which are not here; the shortcut is
    /// written as an Internet-shortcut text file (URL=file:///target) at the given path, which desktops open.
    /// </summary>
    public class AACommandExClass
    {
        public void CreateShortcut(string targetPath, string shortcutPath)
        {
            File.WriteAllText(shortcutPath, "[InternetShortcut]" + Environment.NewLine + "URL=" + new Uri(Path.GetFullPath(targetPath)).AbsoluteUri + Environment.NewLine);
        }
    }
}
