namespace Automation.Common.ROI
{
    /// <summary>What happened to a task when its ROI entry was logged.</summary>
    public enum TaskStatusEnum
    {
        None,
        TaskAdded,
        Add,
        Created,
        Edit,
        Renamed,
        DryRun,
        ExeCreated,
        success
    }
}
