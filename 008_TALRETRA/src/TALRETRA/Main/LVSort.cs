using System.Windows.Forms;

namespace TALRETRA.Main
{
    /// <summary>
    /// Marks the sorted column of a list view: its header text ends with an arrow in the list's sort order.
    /// </summary>
    public static class LVSort
    {
        private const string Ascending = " \u25B2";
        private const string Descending = " \u25BC";

        public static void SetSortIcons(ListView listView, ref int previouslySortedColumn, int newSortColumn)
        {
            if (previouslySortedColumn >= 0 && previouslySortedColumn < listView.Columns.Count)
            {
                ColumnHeader previous = listView.Columns[previouslySortedColumn];
                previous.Text = previous.Text.Replace(Ascending, string.Empty).Replace(Descending, string.Empty);
            }
            if (newSortColumn >= 0 && newSortColumn < listView.Columns.Count)
            {
                ColumnHeader column = listView.Columns[newSortColumn];
                column.Text = column.Text.Replace(Ascending, string.Empty).Replace(Descending, string.Empty)
                    + (listView.Sorting == SortOrder.Descending ? Descending : Ascending);
            }
            previouslySortedColumn = newSortColumn;
        }
    }
}
