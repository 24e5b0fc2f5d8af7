namespace TALRETRA.Main
{
    /// <summary>Which commands take a screenshot while a task plays.</summary>
    public enum CaptureScreenShotPlayType
    {
        None,
        All
    }
}
