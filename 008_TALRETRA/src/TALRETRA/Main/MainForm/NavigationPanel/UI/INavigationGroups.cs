/*
 * Contract for a navigation group: raises OnGroupClicked, exposes items by string key, selects a
 * tree node, refreshes.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TALRETRA.Main.MainForm.NavigationPanel.UI
{
	public interface INavigationGroups
	{
		event OnGroupClickedHandler OnGroupClicked;
		Dictionary<string, INavigationItem> GroupItems
		{
			get;
		}
		bool SetSelectedNode(TreeNode SelectedNoe);
		void Refresh();

	}
}
