using System.IO;

namespace Automation.Util
{
    /// <summary>File helpers shared by the product's dialogs.</summary>
    public static class CommonMethods
    {
        /// <summary>True when the file exists and another program holds it open so that it cannot be written.</summary>
        public static bool FileInUse(string filePath)
        {
            if (!File.Exists(filePath))
                return false;
            try
            {
                using (new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    return false;
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
