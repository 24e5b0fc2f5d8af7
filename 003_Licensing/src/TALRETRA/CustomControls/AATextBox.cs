namespace TALRETRA.CustomControls
{
    /// <summary>The player controls' AATextBox under the name callers and the theme's selectors use.</summary>
    public class AATextBox : TALRETRA.PlayerControls.AATextBox
    {
    }
}
