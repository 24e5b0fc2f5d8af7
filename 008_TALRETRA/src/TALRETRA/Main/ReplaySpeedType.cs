namespace TALRETRA.Main
{
    /// <summary>Replay speeds of a task as its property record stores them.</summary>
    public enum ReplaySpeedType
    {
        Slow,
        Normal,
        VeryFast
    }
}
