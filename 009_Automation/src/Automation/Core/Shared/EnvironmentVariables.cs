using System;

namespace Automation.Core.Shared
{
    /// <summary>Settings of the running product that the task files depend on.</summary>
    public static class EnvironmentVariables
    {
        public static string ApplicationName = "Automation";

        public static string APPLICATION_NAME { get { return ApplicationName; } }

        /// <summary>Name of the task file kind, used in messages.</summary>
        public static string PKG_FILE_EXTENSION = "ATMX";

        /// <summary>Manifest resource name of the command catalogue.</summary>
        public const string BaseXmlResourceName = "Automation.Core.BaseXML.BaseXML.xml";

        /// <summary>Whether tasks carry local avatars (TestMax products).</summary>
        public static bool AvatarSupport = false;

        public static bool IsObjectCleanupEnabled = false;

        /// <summary>Part of the resource package that holds the resource configuration.</summary>
        public static string ResourceConfigurationFile = "/ResourceConfiguration.xml";

        /// <summary>Identifies this installation (names the avatar file lock).</summary>
        public static string UUID = ApplicationName + "-1D6C0B1E-5F0A-4C1B-9E51-7A7E5B0C2D31";
    }
}
