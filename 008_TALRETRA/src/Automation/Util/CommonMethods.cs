using System.IO;

namespace Automation.Util
{
    /// <summary>File and version helpers the product's programs share.</summary>
    public static class CommonMethods
    {
        /// <summary>Whether another program holds the file open (it cannot be opened for exclusive use).</summary>
        public static bool FileInUse(string path)
        {
            if (!File.Exists(path))
                return false;
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        /// <summary>The build number of a version "major.minor.revision.build" (its last part).</summary>
        public static string GetBuildNumber(string version)
        {
            if (string.IsNullOrEmpty(version))
                return string.Empty;
            return version.Substring(version.LastIndexOf('.') + 1);
        }
    }
}
