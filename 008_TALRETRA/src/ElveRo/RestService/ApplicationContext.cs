namespace ElveRo.RestService
{
    public static partial class AARestService
    {
        /// <summary>
        /// What the REST service needs to know of the control room this client works with.
        /// </summary>
        public static partial class ApplicationContext
        {
            public static string ServerId { get; set; }
        }
    }
}
