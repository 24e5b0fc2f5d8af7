/*
 * Delegate signature for handlers given a NavigationItems value; INavigationGroups.OnGroupClicked
 * uses it.
 */
namespace TALRETRA.Main.MainForm.NavigationPanel
{
	public delegate void OnGroupClickedHandler(NavigationItems ItemName);
}
