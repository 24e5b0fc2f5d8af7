namespace TALRETRA.CustomControls
{
    /// <summary>The player controls' AABrowseControl under the name callers and the theme's selectors use.</summary>
    public class AABrowseControl : TALRETRA.PlayerControls.AABrowseControl
    {
    }
}
