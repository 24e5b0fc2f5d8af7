using System;
using System.IO;

namespace Automation.Core.CommonFiles
{
    /// <summary>The product's file kinds by extension: tasks, bots and reports.</summary>
    public static class FileRegister
    {
        public const string EXT_TASKFILE = ".atmx";
        public const string EXT_BOTFILE = ".bot";
        public const string EXT_BOT_TASKFILE = ".btmx";
        public const string EXT_REPORTFILE = ".rpt";

        public static bool IsTaskFile(string fileName)
        {
            return HasExtension(fileName, EXT_TASKFILE);
        }

        public static bool IsBotFile(string fileName)
        {
            return HasExtension(fileName, EXT_BOTFILE) || HasExtension(fileName, EXT_BOT_TASKFILE);
        }

        private static bool HasExtension(string fileName, string extension)
        {
            return string.Equals(Path.GetExtension(fileName), extension, StringComparison.OrdinalIgnoreCase);
        }
    }
}
