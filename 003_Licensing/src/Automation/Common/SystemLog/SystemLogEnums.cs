namespace Automation.Common.SystemLog
{
    /// <summary>Main category of a System-Log entry (what the entry is about).</summary>
    public enum SysLogMainCat
    {
        Editor,
        Settings,
        JavaSettings,
        Directory
    }

    /// <summary>Sub category of a System-Log entry (what happened).</summary>
    public enum SysLogSubCat
    {
        CommonSubCat,
        Task,
        Properties,
        Delete,
        EnableTrigger,
        DisableTrigger,
        eTriggerEnabled,
        eTriggerDisabled,
        eTriggerDeleted,
        AddTriggerUI,
        EditTriggerUI,
        Create,
        Created,
        CreatedOnDiskFileSysLogSubCat,
        ModifiedOnDiskFileSysLogSubCat,
        Rename,
        Schedule,
        ScheduleDelete,
        ScheduleTaskAdd,
        ScheduleTaskEdited,
        ScriptExecWhileChild,
        TaskDelete
    }

    /// <summary>Log types offered by the System-Log report: all, then one per main category.</summary>
    public enum SystemLogType
    {
        All_Categories,
        Editor,
        Settings,
        Java_Settings,
        Directory
    }

    /// <summary>Columns of a System-Log row.</summary>
    public enum LogEntires
    {
        Id,
        Date,
        LogType,
        User,
        Description,
        MainCategory,
        Category
    }

    /// <summary>Task properties whose changes are written to the System Log.</summary>
    public enum PropertiesEnum
    {
        Priority,
        RunOtherWindows,
        Description,
        Repeat,
        Repeated,
        RepeatInterval,
        RepeatOnError,
        RunSpeed,
        EmailNotify,
        EmailAdress,
        EmailAddress,
        RepeatMode,
        DownTime,
        RetryOnError,
        TaskRunMode,
        EncryptMode,
        CloseRecorder,
        OwnerEmail,
        CHANGE_DESCRIPTION,
        CHANGE_EMAIL,
        CHANGE_ERROR_CONTINUE,
        CHANGE_INTERVAL_SECONDS,
        CHANGE_REPEAT_MODE,
        CHANGE_REPEAT_SPEED,
        CHANGE_REPEAT_TIMES,
        CHANGE_SENDEMAIL_FLAG
    }
}
