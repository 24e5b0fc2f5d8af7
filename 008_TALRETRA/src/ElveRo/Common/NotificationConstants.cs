namespace ElveRo.Common.Constants
{
    /// <summary>
    /// Defaults of the notification push service.
    /// </summary>
    public static class Notification
    {
        public const string NOTIFICATION_SERVICE_PORT = "8082";
    }
}
