/*
 * Turns on owner drawing for a ListView and paints it. Column headers get a brown fill under the
 * default header text. Subitems of the focused row are painted in system highlight colours using
 * ItemFont, and every other row falls back to default drawing.
 */
using System.Drawing;
using System.Windows.Forms;
namespace ListViewStyling
{
	internal class ListViewOwnerDrawer
	{
		public System.Drawing.Font ItemFont;
		public void EnableOwnerDraw(System.Windows.Forms.ListView listView)
		{
			if (listView != null)
			{
				listView.OwnerDraw = true;
				listView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.OnDrawColumnHeader);
				listView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.OnDrawSubItem);
			}
		}
		private void OnDrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			e.Graphics.FillRectangle(System.Drawing.Brushes.Brown, e.Bounds);
			e.DrawText();
		}
		private void OnDrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			// ItemState is a set of flags, so the mask picks out only Focused. A selected row that
			// is not focused is drawn the default way.
			if ((int)(e.ItemState & System.Windows.Forms.ListViewItemStates.Focused) > 0)
			{
				e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Bounds);
				e.Graphics.DrawString(e.SubItem.Text, this.ItemFont, System.Drawing.SystemBrushes.HighlightText, e.Bounds);
			}
			else
			{
				e.DrawBackground();
				e.DrawText();
			}
		}
	}
}
