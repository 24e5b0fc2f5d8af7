using System.Collections.Generic;

namespace Automation.Common
{
    /// <summary>
    /// File kinds and names of the product's data folder.
    /// </summary>
    public static class EnvironmentVariables
    {
        public const string EXT_TASKFILE = ".atmx";
        public const string EXT_TASKFILE_ATMX = ".atmx";
        public const string EXT_TASK_RES_FILE = ".atmr";
        public const string EXT_TASK_TMP_RES_FILE = ".atmt";
        public const string EXT_TASKFILE_UI = ".atui";
        public const string EXT_TASKFILE_UIZIP = ".atuz";
        public const string EXT_TASKFILE_ZIP = ".zip";
        public const string EXT_TASKIMPORT_FILE = ".atim";
        public const string EXT_BOT = ".bot";
        public const string EXT_BOTFILE = ".bot";
        public const string EXT_BOT_TASKFILE = ".btmx";
        public const string EXT_BOT_RES_FILE = ".botr";
        public const string EXT_BOTLET = ".botlet";
        public const string EXT_BOT_CREATOR_WORKFLOW = ".wlgx";
        public const string EXT_METABOTFILE = ".mbot";
        public const string EXT_METABOT_RES_FILE = ".mbotr";
        public const string EXT_METAFILE = ".meta";
        public const string EXT_PACKAGEFILE = ".pkg";
        public const string EXT_PACKAGE_RES_FILE = ".pkgr";
        public const string EXT_BUNDLE_AAB = ".aab";
        public const string EXT_DSAFILE = ".dsa";
        public const string EXT_DSA_REPORT = ".dsar";
        public const string EXT_REPORTFILE = ".rpt";
        public const string EXT_MACROFILE = ".mcr";
        public const string EXT_EXEFILE = ".exe";
        public const string EXT_LOGFILE = ".log";
        public const string EXT_TEMP_FILE = ".tmp";
        public const string EXT_ZIPFILE = ".zip";
        public const string EXT_REALIZED_FILE = ".rlz";
        public const string EXT_BPO_FILE = ".bpo";
        public const string EXT_BPO_ADAPTER_FILE = ".bpoa";
        public const string PKG_FILE_EXTENSION = EXT_PACKAGEFILE;

        public const string PATH_SEPARATOR = "/";
        public const string PATH_SEPARATOR_OPP = "\\";
        /// <summary>Folders of an exported task package: the task, its resources, the files it needs.</summary>
        public const string TASK_PATH = "Task/";
        public const string RES_PATH = "Resource/";
        public const string DEF_PATH = "Files/";
        public const string TASKS_FOLDER = "Tasks";
        public const string TaskWord = "Task";
        public const string TriggerFileName = "Triggers.xml";
        public const string ApplicationName = "ElveRo";
        public const string APPLICATION_NAME = ApplicationName;

        /// <summary>Extensions of the files the product lists and manages as its own.</summary>
        public static readonly IList<string> ValidProductExtensions = new List<string>
        {
            EXT_TASKFILE, EXT_BOT, EXT_METABOTFILE, EXT_PACKAGEFILE, EXT_REPORTFILE, EXT_DSAFILE, EXT_MACROFILE,
            EXT_BOT_CREATOR_WORKFLOW, EXT_BUNDLE_AAB
        };
    }
}
