namespace TALRETRA.CustomControls
{
    /// <summary>The player controls' AAListView under the name callers and the theme's selectors use.</summary>
    public class AAListView : TALRETRA.PlayerControls.AAListView
    {
    }
}
