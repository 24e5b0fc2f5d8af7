namespace TALRETRA.Main.Properties
{
    // Values the properties panel and the object recorder read from the client's resources.
    internal partial class Resources
    {
        internal static class Values
        {
            internal const string COLON_SEPERATOR = ":";
            internal const string PROPERTIES_DEFAULT_TIME_BETWEEN_REPS = "0:0";
            internal const string INITIAL_TIMEREPS = "0:0";
            internal const string NO_VALUE = "";
        }
    }
}
