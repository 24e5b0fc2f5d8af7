namespace Automation.EventWatcherLibrary
{
    /// <summary>
    /// What a file trigger waits for; the spellings of 008 and 012 for one action share a value.
    /// </summary>
    public enum FileActions
    {
        Created = 0, Creattion = 0, Added = 0, OnCreate = 0,
        Changed = 1, Modification = 1, Modified = 1, OnModify = 1,
        Deleted = 2, Deletion = 2, OnDelete = 2,
        Renamed = 3, Rename = 3,
        NoAction = 4
    }
}
