namespace Automation.Reports
{
    /// <summary>The view the report manager (AAReportManager.exe) opens with.</summary>
    public enum ReportType
    {
        Dashboard
    }
}
