namespace ElveRo.RestService
{
    public static partial class AARestService
    {
        /// <summary>The signed-in user's session with the product's cloud service.</summary>
        public static class UserSession
        {
            public static string SSO_Token { get; set; }
            public static string AAId { get; set; }
        }
    }
}
