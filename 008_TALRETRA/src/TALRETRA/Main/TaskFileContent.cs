using System;
using Automation.Core.TaskModel;
using static Automation.Core.Shared.Enums;

namespace TALRETRA.Main
{
    /// <summary>
    /// The properties of one task file as the properties panel shows and edits them: loaded from the
    /// task's properties, changed field by field (the panel marks the content changed) and saved back.
    /// </summary>
    public class TaskFileContent
    {
        private bool changed;
        private string createdOn = string.Empty;

        public string Status { get; set; }
        public string LastRunTime { get; set; }
        public string Description { get; set; }
        public int EncryptMode { get; set; }
        public bool ClosesAfterRun { get; set; }
        public int MaxRetry { get; set; }
        public int RetryInterval { get; set; }
        public int ErrorThreshold { get; set; }
        public int RepeatMode { get; set; }
        public string Repeat { get; set; }
        public string RetryTime { get; set; }
        public bool RepeatDownTime { get; set; }
        public int TaskRunMode { get; set; }
        public string GlobalSpeed { get; set; }
        public string Schedule { get; set; }
        public bool OwnerEmailType { get; set; }
        public string Email { get; set; }

        public void Load(string taskFilePath)
        {
            Task task = new Task(taskFilePath, TaskOpenModes.Properties);
            try
            {
                var properties = task.Properties;
                Status = properties.Status;
                LastRunTime = properties.LastRunTime;
                Description = properties.Description ?? string.Empty;
                createdOn = properties.Created ?? string.Empty;
                EncryptMode = properties.PriorityType;
                ClosesAfterRun = properties.IsRunWithSimilerWindows;
                RepeatMode = properties.RepeatType;
                Repeat = properties.RepeatTimes ?? string.Empty;
                RetryTime = properties.RepeatInterval ?? string.Empty;
                RepeatDownTime = properties.IsRepeatOnError;
                TaskRunMode = properties.ReplaySpeedType;
                GlobalSpeed = properties.ReplaySpeedType.ToString();
                Schedule = properties.Schedule ?? string.Empty;
                OwnerEmailType = properties.IsNotifyEMail;
                Email = properties.Email ?? string.Empty;
            }
            finally
            {
                task.Close();
            }
        }

        public void SaveFile(string taskFilePath)
        {
            Task task = new Task(taskFilePath, TaskOpenModes.Properties);
            try
            {
                var properties = task.Properties;
                properties.Status = Status;
                properties.LastRunTime = LastRunTime;
                properties.Description = Description;
                properties.Created = createdOn;
                properties.PriorityType = (short)EncryptMode;
                properties.IsRunWithSimilerWindows = ClosesAfterRun;
                properties.RepeatType = (short)RepeatMode;
                properties.RepeatTimes = Repeat;
                properties.RepeatInterval = RetryTime;
                properties.IsRepeatOnError = RepeatDownTime;
                properties.ReplaySpeedType = (short)TaskRunMode;
                properties.Schedule = Schedule;
                properties.IsNotifyEMail = OwnerEmailType;
                properties.Email = Email;
                string error = task.SaveProperties();
                if (!string.IsNullOrEmpty(error))
                    throw new InvalidOperationException(error);
            }
            finally
            {
                task.Close();
            }
        }

        public void SetXmlContent(bool isChanged)
        {
            changed = isChanged;
        }

        public bool IsXmlContentChanged()
        {
            return changed;
        }

        public void AssignClonedCopy(TaskFileContent content)
        {
            changed = false;
        }

        public string GetCreatedOnTime()
        {
            return createdOn;
        }

        public void SetCreatedOnTime(string value)
        {
            createdOn = value;
        }
    }
}
