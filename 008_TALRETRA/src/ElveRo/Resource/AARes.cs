namespace ElveRo.Resource
{
    /// <summary>Texts of the client's analytics start-up.</summary>
    public static class AARes
    {
        public const string Analytics_GetAAID_Error_ExceptionMessage = "Error while reading the account id for analytics";
    }
}
