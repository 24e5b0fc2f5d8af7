namespace Automation.Util
{
    /// <summary>
    /// Result codes the control room returns with a failed request.
    /// </summary>
    public static class ErrorCodes
    {
        public enum ClientLoginErrors
        {
            None = 0,
            InvalidArguments = 1
        }
    }
}
