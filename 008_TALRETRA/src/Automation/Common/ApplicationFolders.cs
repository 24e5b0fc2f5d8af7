using System.IO;

namespace Automation.Common
{
    /// <summary>Folders below the product's data folder whose files the task list leaves out.</summary>
    public static class ApplicationFolders
    {
        public static readonly string UserDataFolder = Path.Combine(Routines.GetApplicationPath(), "UserData");
        public static readonly string TempFolder = Path.Combine(Routines.GetApplicationPath(), "Temp");
        public static readonly string UserAuditReportFolder = Path.Combine(Routines.GetApplicationPath(), "AuditReports");
    }
}
