namespace TALRETRA.Main
{
    /// <summary>Repeat modes of a task's Repeat tab, by the index the panel stores.</summary>
    public enum RepeatValue
    {
        ONCE = 0,
        NTIMES = 1,
        UNTIL_STOPPED = 2,
        AT = 3
    }
}
