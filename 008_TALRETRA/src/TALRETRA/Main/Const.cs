namespace TALRETRA.Main
{
    /// <summary>Settings of the idle time-out (component IdleTimeOut) and its pop-up program.</summary>
    public static class Const
    {
        public const string ENABLE = "Enable";
        public const string VALUE = "Value";
        public const string TRUE = "true";
        public const string TIMEOUT = "TimeOut";
        public const string TIMEOUTVALUE = "Value";
        public const string DEFULT_TIMEOUT = "00:30:00";
        public const string IDLETIMEOUT_ASS = "TALRETRA.IdleTimeOut.exe";
    }
}
