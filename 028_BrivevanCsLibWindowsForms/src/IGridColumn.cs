/*
 * Defines the contracts for a grid column and a column painter. A column is also an IDesignable,
 * and its members cover per-row expansion, selection, sorting, clicks, drag and drop, hit-testing,
 * painting and context menus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Draws a column value of type U through the untyped IGridPaintEventArgs, so the painter is
    /// not tied to the grid's row type.
    /// </summary>
    public interface IGridColumnPainter<U>
    {
        void Paint(U u, IGridPaintEventArgs e);
    }

    public interface IGridColumn<T> : IDesignable
        where T : class, IEquatable<T>
    {
        
        DragDropEffects DragDropEffects { get; }

        /// <summary>
        /// Takes a row item, so the expanded length is decided per row rather than once for the
        /// whole column.
        /// </summary>
        int ExpandedLength(T item);
        bool ExpandedClearFirstRow { get; set; }
        bool OnlyDrawFirstRowAtExpand { get; set; }

        string Text { get;  }
        string TextId { get; set; }
        void Select(int index, T item);
        void Unselect(int index);
        bool SortEnabled { get; set; }
        bool SortSelected { get; set; }

        bool AcceptsDrop(DragEventArgs e);
        void Click(T t);
        void Drop(DragEventArgs e);
        object ToDragValue(IEnumerable<T> keyCollection);
        void ColumnClick(T t);
        /// <summary>
        /// Single and double clicks receive the row's expanded state and expanded index, and the
        /// double-click variant returns a bool to its caller.
        /// </summary>
        void ColumnSingleClick(T t, bool isexpanded, int expandedindex);
        bool ColumnDoubleClick(T t, bool isexpanded, int expandedindex);
        void ColumnHeaderClick(Point p);

        double InvalidateInterval { get; set; }
        bool Intersepts(Rectangle rectangle);
        void PaintBackground(T t, GridPaintEventArgs<T> e);
        void Paint(T t, GridPaintEventArgs<T> e);

        void PaintHeader(GridHeaderPaintEventArgs<T> e);
        bool Spans(Point point);
        bool SpansFirstHalf(Point point);
        bool SpansSecondHalf(Point point);
        void GridContextMenuStripOpening(GridContextMenuStripOpeningEventArgs<T> e);

        event InvalidateEventHandler Invalidated;

        string FollowTextId { get; set; }
        bool IsPrimary { get; }
        bool IsFollower { get; }

        bool DoubleClickWhenNotExpanded { get; }
    }

}
