namespace TALRETRA.Main
{
    /// <summary>Values the client keeps about its user (section names of the client configuration).</summary>
    public enum AppRegKeys
    {
        UserName
    }
}
