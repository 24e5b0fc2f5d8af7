namespace TALRETRA.CustomControls
{
    /// <summary>The player controls' AALineControl under the name callers and the theme's selectors use.</summary>
    public class AALineControl : TALRETRA.PlayerControls.AALineControl
    {
    }
}
