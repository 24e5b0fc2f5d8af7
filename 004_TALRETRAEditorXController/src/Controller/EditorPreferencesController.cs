namespace TALRETRA.EditorX.Controller
{
    /// <summary>Editor preferences: the view the command header opens with.</summary>
    public static class EditorPreferencesController
    {
        public static string DefaultHeader = "radioButtons1";
    }
}
