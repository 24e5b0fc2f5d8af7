/*
 * Names the four navigation groups: Automate, Manage, Define and Discover.
 */
namespace TALRETRA.Main.MainForm.NavigationPanel.UI
{
	public enum NavigationGroups
	{
		Automate,
		Manage,
		Define,
		Discover
	}
}
