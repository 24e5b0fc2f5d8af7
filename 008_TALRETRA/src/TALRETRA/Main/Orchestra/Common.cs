namespace TALRETRA.Main.Orchestra
{
    /// <summary>Messages of the orchestra panel.</summary>
    internal static class Common
    {
        public const string TaskUpdateAndReplace = "This task is already in the orchestra. Remove it before adding it again.";
    }
}
