/*
 * Delegate signature for handlers given the active section's name as a string.
 */
namespace TALRETRA.Main.MainForm.NavigationPanel
{
    public delegate void OnActiveGroupChangedHandler(string ActiveSectionName);
}
