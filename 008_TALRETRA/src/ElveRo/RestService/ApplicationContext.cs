namespace ElveRo.RestService.AARestService
{
    /// <summary>
    /// What the REST service needs to know of the control room this client works with.
    /// </summary>
    public static class ApplicationContext
    {
        public static string ServerId { get; set; }
    }
}
