using System.Windows.Forms;

namespace TRANSPORTER.CLASS
{
    /// <summary>
    /// A click on a grid's row header, as .NET reports it. Mono's DataGridView raises no
    /// RowHeaderMouseClick and leaves the current row where it was, so the screens wire their
    /// row-header handler to the grid's MouseClick through this: on a row header, the row becomes
    /// current and the handler runs, on either runtime.
    /// </summary>
    public static class RowHeaderClick
    {
        public static MouseEventHandler Raise(DataGridViewCellMouseEventHandler handler)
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
