using System;
using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A narrow column with a plus or minus box on each row: a click expands the row in its grid
    /// (to the height the other columns ask for) or collapses it again.
    /// </summary>
    public class GridExpandCollapseColumn<T> : GridColumn<T, bool>
        where T : class, IEquatable<T>
    {
        private readonly Grid<T> grid;

        public GridExpandCollapseColumn(Grid<T> grid, GridExpandCollapsePainter<T> painter)
            : base(new ExpandedStateProvider(grid), painter)
        {
            this.grid = grid;
            MinimumSize = new Size(16, 0);
        }

        /// <summary>Toggles the clicked row between expanded and collapsed.</summary>
        public override void ColumnSingleClick(T item, bool isexpanded, int expandedindex)
        {
            if (item == null)
                return;
            if (grid.IsExpanded(item))
                grid.Collapse(item);
            else
                grid.Expand(item);
        }

        /// <summary>Each row's value is whether the grid shows it expanded.</summary>
        private class ExpandedStateProvider : IGridColumnDataProvider<T, bool>
        {
            private readonly Grid<T> grid;

            public ExpandedStateProvider(Grid<T> grid)
            {
                this.grid = grid;
            }

            public IGridColumnDataProvider<T, bool> Clone()
            {
                return new ExpandedStateProvider(grid);
            }

            public bool Request(T t)
            {
                return t != null && grid.IsExpanded(t);
            }

            public bool RequestPeriodsShown(T t)
            {
                return Request(t);
            }

            public bool RequestForUpdate(T t, GridDataRequestArgs<T> e)
            {
                return Request(t);
            }

            /// <summary>The column itself needs one line.</summary>
            public int ExpandedLength(T t)
            {
                return 1;
            }
        }
    }

    /// <summary>
    /// Paints the expand/collapse box on a row's first line: minus when expanded, plus otherwise.
    /// </summary>
    public class GridExpandCollapsePainter<T> : IGridColumnPainter<bool>
        where T : class, IEquatable<T>
    {
        private readonly Grid<T> grid;

        public GridExpandCollapsePainter(Grid<T> grid)
        {
            this.grid = grid;
        }

        public void Paint(bool expanded, IGridPaintEventArgs e)
        {
            if (e.IsExpanded && e.ExpandedIndex > 0)
                return;
            Rectangle r = e.ClipRectangle;
            int size = Math.Max(5, Math.Min(9, Math.Min(r.Width, r.Height) - 4));
            Rectangle box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size - 1, size - 1);
            e.Graphics.DrawRectangle(Pens.Gray, box);
            int mid = box.Y + box.Height / 2;
            e.Graphics.DrawLine(Pens.Black, box.X + 2, mid, box.Right - 2, mid);
            if (!expanded)
            {
                int center = box.X + box.Width / 2;
                e.Graphics.DrawLine(Pens.Black, center, box.Y + 2, center, box.Bottom - 2);
            }
        }
    }
}
