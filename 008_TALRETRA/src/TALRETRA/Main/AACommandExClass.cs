using System;
using System.IO;

namespace TALRETRA.Main
{
    /// <summary>Shell commands of the client: a shortcut (internet-shortcut file) that opens a task file.</summary>
    public class AACommandExClass
    {
        public void CreateShortcut(string targetPath, string shortcutPath)
        {
            File.WriteAllText(shortcutPath, "[InternetShortcut]" + Environment.NewLine + "URL=" + new Uri(Path.GetFullPath(targetPath)).AbsoluteUri + Environment.NewLine);
        }
    }
}
