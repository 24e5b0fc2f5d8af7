using System;
using System.IO;

namespace Automation.Core.CommonFiles
{
    /// <summary>The kinds of the product's files, told by their extensions.</summary>
    public static class FileRegister
    {
        public const string EXT_TASKFILE = ".atmx";
        public const string EXT_BOTFILE = ".bot";
        public const string EXT_METABOTFILE = ".mbot";
        public const string EXT_REPORTFILE = ".rpt";

        public static bool IsTaskFile(string path)
        {
            return HasExtension(path, EXT_TASKFILE);
        }

        public static bool IsBotFile(string path)
        {
            return HasExtension(path, EXT_BOTFILE) || HasExtension(path, EXT_METABOTFILE);
        }

        private static bool HasExtension(string path, string extension)
        {
            return string.Equals(Path.GetExtension(path ?? string.Empty), extension, StringComparison.OrdinalIgnoreCase);
        }
    }
}
