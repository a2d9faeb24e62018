/*
 * Gives a cell painter its paint context without the row type: the drawing surface, clip area,
 * colours, font, expansion and selection state, and tooltip registration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region interfaces
    public interface IGridPaintEventArgs
    {
        Graphics Graphics { get; }
        Rectangle ClipRectangle { get; }
        Color BackColor { get; }
        Font GridFont { get;  }
        
        bool IsExpanded { get; }
        int ExpandedIndex { get; }
        bool OnlyDrawFirstRowAtExpand { get; }
        
        bool IsSelected { get; }
        int RowIndex { get; }
        void Invalidate();
        
        void RegisterToolTip(string caption);
        void RegisterToolTip(string caption, Rectangle rect);

        object Tag { get; }
        /// <summary>
        /// Lets a painter try to recover typed data-request arguments, and the bool result reports
        /// whether that worked.
        /// </summary>
        bool Convert<TData>(out GridDataRequestArgs<TData> e)
            where TData: class, IEquatable<TData>;
    }
    #endregion
}
