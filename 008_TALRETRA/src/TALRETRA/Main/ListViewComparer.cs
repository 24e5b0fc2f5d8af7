using System;
using System.Collections;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    /// <summary>
    /// Sorts list view rows on one column in the list's sort order: as dates when both cells are dates, else as text.
    /// </summary>
    public class ListViewComparer : IComparer
    {
        public int SortColumn;

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            string textX = SortColumn < itemX.SubItems.Count ? itemX.SubItems[SortColumn].Text : string.Empty;
            string textY = SortColumn < itemY.SubItems.Count ? itemY.SubItems[SortColumn].Text : string.Empty;
            DateTime dateX, dateY;
            int result = DateTime.TryParse(textX, out dateX) && DateTime.TryParse(textY, out dateY)
                ? DateTime.Compare(dateX, dateY)
                : string.Compare(textX, textY, StringComparison.CurrentCultureIgnoreCase);
            return itemX.ListView != null && itemX.ListView.Sorting == SortOrder.Descending ? -result : result;
        }
    }
}
