namespace Automation.Common.ROI
{
    /// <summary>One ROI entry: the task, its new name when renamed, what happened and the time it saves (minutes).</summary>
    public class TaskROIProperty
    {
        public string taskName;
        public string renameTaskName;
        public TaskStatusEnum taskStatus;
        public double taskRoi;
    }
}
