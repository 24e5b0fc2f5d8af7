using System;
using System.IO;
using Automation.Common;

namespace TALRETRA.Main
{
    // The main window's constructor, in the order its pieces imply (each step uses what the one before it made),
    // and the constants and fields the pieces read but no piece declares.
    public partial class frmMain
    {
        private const string STR_0F = "0.##";
        private const string STR_KB = " KB";
        private const string SPACE = " ";
        private const string STR_TASK = "Task";
        private const string STR_EXE = "Executable";
        private const string STR_bot_package = "Bot Package";
        private const string STR_META_BOT = "Meta Bot";
        private const string ROOT_FOLDER_NAME = "My Tasks";
        private const string _PACKAGECHECK = "ShowIntro";
        private const string CONFIG_ENABLED = Automation.Util.Constants.ConfigConstants.CONST_ENABLED;

        /// <summary>Kinds of DSA files as the task list shows them.</summary>
        private readonly DSANameTexts DSAName = new DSANameTexts();

        public frmMain()
        {
            CurrentFolder = Path.Combine(Routines.GetApplicationPath(), Routines.GetProductName(false));
            SettingsFilePath = Routines.GetApplicationPath();
            ReservedFolderNames = new string[] { Routines.GetProductName(false), ROOT_FOLDER_NAME };
            pendingFiles = new string[0];
            InitializeComponent();
            InitializeItemContextMenu();
            ApplyProductBranding();
            InitNavigationBar();
            LoadToolButtons();
            LoadEnvironment();
            InitIdleTimeOut();
            HandleCommandLineArgs();
            IsStartupPending = true;
        }
    }
}
