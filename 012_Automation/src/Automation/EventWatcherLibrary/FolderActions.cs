namespace Automation.EventWatcherLibrary
{
    /// <summary>
    /// What a folder trigger waits for; the spellings of 008 and 012 for one action share a value. Names that one
    /// switch of the client lists beside another of their meaning keep values of their own (9-12).
    /// </summary>
    public enum FolderActions
    {
        CreateFile = 0, FileCreated = 0, OnCreate = 0, Created = 0, TotalDirectoryContentsAdded = 0,
        DeleteFile = 1, FileDeleted = 1, OnDelete = 1, TotalDirectoryContentsRemoved = 1,
        RenameFile = 2, FileRenamed = 2, TriggerOnRename = 2, Renamed = 2,
        ModifyFile = 3, FolderModified = 3, OnModify = 3, Modification = 3, Changed = 3, TriggerOnModification = 3,
        AllFile = 4, CreatedOrModified = 4,
        CreateFolder = 5, FolderCreated = 5,
        RenameFolder = 6, FolderRenamed = 6, Rename = 6,
        DeleteFolder = 7, FolderDeleted = 7, Deletion = 7,
        NoAction = 8,
        PartialDirectoryContentsAdded = 9,
        PartialDirectoryContentsRemoved = 10,
        TriggerOnSizeChange = 11,
        CreatedOrModifiedWithNoFiles = 12
    }
}
