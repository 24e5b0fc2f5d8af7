namespace AARestServiceDLL
{
    /// <summary>
    /// File names shared with the REST service.
    /// </summary>
    public static class Constants
    {
        public const string SERVER_CONFIG_FILE = "ServerConfig.xml";
    }
}
