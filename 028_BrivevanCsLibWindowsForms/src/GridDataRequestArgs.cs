/*
 * Bundles what a data provider or painter needs about one grid cell: the grid, the column, the row
 * item, its clip rectangle, whether the row is expanded and which sub-row this is, and whether
 * cached values may be used. GridPaintEventArgs adds the drawing surface, selection state, colors,
 * row index and font, plus tooltip registration clipped to the cell. Equality rests on the clip
 * rectangle, and the paint subclass also requires equal data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class GridDataRequestArgs<T> : EventArgs
        where T : class, IEquatable<T>
    {
        protected Grid<T> grid;
        public Grid<T> Grid { get { return grid; } }

        protected IGridColumn<T> column;
        public IGridColumn<T> Column { get { return column; } }

        protected Rectangle clipRect;
        protected T data;
        public T Data { get { return data; } }

        private bool isexpanded;
        public bool IsExpanded { get { return isexpanded; } }

        private int expandindex;
        public int ExpandedIndex { get { return expandindex; } }

        /// <summary>
        /// The initializer is always replaced by the constructor argument.
        /// </summary>
        private bool onlydrawfirstrowatexpand = true;
        public bool OnlyDrawFirstRowAtExpand { get { return onlydrawfirstrowatexpand; } }

        private bool usecache;
        public bool UseCache { get { return usecache; } }

       

        public GridDataRequestArgs(Grid<T> grid, T data, Rectangle clipRect, IGridColumn<T> column, bool isexpanded, int expandedindex, bool onlydrawfirstrowatexpand, bool usecache)
        {
            this.grid = grid;
            this.data = data;
            this.clipRect = clipRect;
            this.column = column;
            this.isexpanded = isexpanded;
            this.expandindex = expandedindex;
            this.usecache = usecache;
            this.onlydrawfirstrowatexpand = onlydrawfirstrowatexpand;
        }

        public void Invalidate()
        {
            // Asks the owning grid to redraw this item in this column.
            grid.Invalidate(data, column);
        }

        public override bool Equals(object obj)
        {
            // Matches any IGridPaintEventArgs with the same clip rectangle and ignores data and
            // column; GetHashCode below uses the same rectangle, so the two agree.
            if (obj is IGridPaintEventArgs)
            {
                var e = obj as IGridPaintEventArgs;

                return clipRect.Equals(e.ClipRectangle);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return clipRect.GetHashCode();
        }
    }

    public class GridPaintEventArgs<T> : GridDataRequestArgs<T>, IGridPaintEventArgs
        where T : class, IEquatable<T>
    {
        private object tag;
        public object Tag { get { return tag; } set { tag = value; } }

        private Graphics graphics;
        public Graphics Graphics { get { return graphics; } }

        public Rectangle ClipRectangle { get { return clipRect;} }

        private Color backColor;
        public Color BackColor { get { return backColor; } set { backColor = value; } }

        private int rowIndex;
        public int RowIndex { get { return rowIndex; } }

        private bool isSelected;
        public bool IsSelected { get { return isSelected; } }

        private bool lastlocked;
        public bool LastLocked { get { return lastlocked; } }

        private Font gridfont;
        public Font GridFont { get { return gridfont; } }

        public GridPaintEventArgs(Grid<T> grid, T data, Graphics graphics, Rectangle clipRectangle, IGridColumn<T> column, bool isexpanded, int expandindex, bool isSelected, Color backColor, int rowIndex, bool lastlocked, bool onlydrawfirstrowatexpand, bool usecache, Font gridfont)
            : base(grid, data, clipRectangle, column, isexpanded, expandindex, onlydrawfirstrowatexpand, usecache)
        {
            this.graphics = graphics;
            this.isSelected = isSelected;
            this.backColor = backColor;
            this.rowIndex = rowIndex;
            this.lastlocked = lastlocked;
            this.gridfont = gridfont;
        }

        public bool Convert<TData>(out GridDataRequestArgs<TData> e) where TData : class, IEquatable<TData>
        {
            // Because this is a GridPaintEventArgs<T>, the cast succeeds only when TData is T;
            // otherwise e is null and false is returned.
            e = this as GridDataRequestArgs<TData>;
            return e != null;
        }

        public void RegisterToolTip(string caption)
        {
            grid.ToolTipHandler.Register(caption, clipRect);
        }
        public void RegisterToolTip(string caption, Rectangle rect)
        {
            // Keeps the tooltip inside this cell. With clip (0,0,100,20), rect (90,0,20,20)
            // registers as (90,0,10,20). A rect wholly inside is registered as is, and one wholly
            // outside is dropped.
            if (clipRect.Contains(rect))
            {
                grid.ToolTipHandler.Register(caption, rect);
            }
            else if (clipRect.IntersectsWith(rect))
            {
                Rectangle intersection = new Rectangle(rect.Location, rect.Size);
                intersection.Intersect(clipRect);
                grid.ToolTipHandler.Register(caption, intersection);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj is GridPaintEventArgs<T>)
            {
                var e = obj as GridPaintEventArgs<T>;

                // Requires the same paint-argument type, the same clip rectangle and equal items.
                return clipRect.Equals(e.clipRect) && data.Equals(e.data);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Combines both hashes through a formatted string, so arguments that are equal under
            // Equals hash alike.
            return string.Format("{0} {1}", clipRect.GetHashCode(), data.GetHashCode()).GetHashCode();
        }
    }
}
