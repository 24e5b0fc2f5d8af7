namespace TALRETRA.CustomControls
{
    /// <summary>The player controls' AAPanel under the name callers and the theme's selectors use.</summary>
    public class AAPanel : TALRETRA.PlayerControls.AAPanel
    {
    }
}
