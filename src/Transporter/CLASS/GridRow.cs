using System.Data;
using System.Windows.Forms;

namespace TRANSPORTER.CLASS
{
    /// <summary>
    /// Grid rows as .NET Framework's DataGridView handles them, on Mono too. Under Mono,
    /// Rows.RemoveAt on a data-bound grid drops the last shown row and leaves the DataTable as it
    /// was, and a click on a row header raises no RowHeaderMouseClick and leaves the current row
    /// where it was.
    /// </summary>
    public static class GridRow
    {
        /// <summary>Removes row index: a bound row through its DataRow, an unbound one with Rows.RemoveAt.</summary>
        public static void Remove(DataGridView grid, int index)
        {
            DataRowView bound = grid.Rows[index].DataBoundItem as DataRowView;
            if (bound != null)
            {
                bound.Row.Table.Rows.Remove(bound.Row);
            }
            else
            {
                grid.Rows.RemoveAt(index);
            }
        }

        /// <summary>
        /// A handler for the grid's MouseClick that passes a click on a row header on to the
        /// row-header handler, with the clicked row made current first.
        /// </summary>
        public static MouseEventHandler HeaderClick(DataGridViewCellMouseEventHandler handler)
        {
            return (sender, e) =>
            {
                DataGridView grid = (DataGridView)sender;
                DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.RowHeader)
                {
                    grid.CurrentCell = grid[grid.FirstDisplayedScrollingColumnIndex, hit.RowIndex];
                    handler(grid, new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
                }
            };
        }
    }
}
