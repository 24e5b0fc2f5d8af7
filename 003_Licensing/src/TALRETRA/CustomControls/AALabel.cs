namespace TALRETRA.CustomControls
{
    /// <summary>The player controls' AALabel under the name callers and the theme's selectors use.</summary>
    public class AALabel : TALRETRA.PlayerControls.AALabel
    {
    }
}
