using System;
using System.Windows.Forms;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Grid for the values of an array variable of the given size; OK hands back the size and the values.
    /// </summary>
    public class frmArrayValueDetails : Form
    {
        private readonly DataGridView grid;

        public frmArrayValueDetails(int rows, int columns, string[,] items)
        {
            Text = ControllerConstants.ElveRoTitle;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(500, 330);

            grid = new DataGridView();
            grid.SetBounds(0, 0, 500, 290);
            grid.AllowUserToAddRows = false;
            grid.ColumnCount = columns;
            grid.RowCount = rows;
            if (items != null)
                for (int i = 0; i < Math.Min(rows, items.GetLength(0)); i++)
                    for (int j = 0; j < Math.Min(columns, items.GetLength(1)); j++)
                        grid[j, i].Value = items[i, j];
            Controls.Add(grid);

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(330, 298, 75, 25);
            ok.Click += delegate { DialogResult = DialogResult.OK; Close(); };
            Controls.Add(ok);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(415, 298, 75, 25);
            Controls.Add(cancel);
        }

        public int ArrayRows { get { return grid.RowCount; } }
        public int ArrayColumns { get { return grid.ColumnCount; } }

        public string[,] ArrayItems
        {
            get
            {
                string[,] items = new string[grid.RowCount, grid.ColumnCount];
                for (int i = 0; i < grid.RowCount; i++)
                    for (int j = 0; j < grid.ColumnCount; j++)
                        items[i, j] = Convert.ToString(grid[j, i].Value);
                return items;
            }
        }
    }
}
