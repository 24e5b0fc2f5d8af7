namespace TALRETRA.Main
{
    /// <summary>What happened to a file or folder the task list shows.</summary>
    public enum UpdateOperation
    {
        Default,
        Delete
    }
}
