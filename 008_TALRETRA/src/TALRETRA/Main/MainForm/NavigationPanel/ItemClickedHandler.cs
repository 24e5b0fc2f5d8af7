/*
 * Delegate signature that passes a sender and a Windows Forms TreeNode.
 */
using System.Windows.Forms;
namespace TALRETRA.Main.MainForm.NavigationPanel
{
	
	public delegate void OnItemClickedHandler(object sender, TreeNode node);
}
