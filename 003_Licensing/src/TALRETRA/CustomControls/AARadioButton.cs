namespace TALRETRA.CustomControls
{
    /// <summary>The player controls' AARadioButton under the name callers and the theme's selectors use.</summary>
    public class AARadioButton : TALRETRA.PlayerControls.AARadioButton
    {
    }
}
