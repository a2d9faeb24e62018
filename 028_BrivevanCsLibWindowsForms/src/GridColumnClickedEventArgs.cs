/*
 * Event data carrying the clicked grid column, fixed at construction and read-only afterwards.
 */
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class GridColumnClickedEventArgs<T> : EventArgs where T : class, IEquatable<T>
    {
        private IGridColumn<T> col;
        public IGridColumn<T> Col
        {
            get
            {
                return col;
            }
        }
        
        public GridColumnClickedEventArgs(IGridColumn<T> data) : base()
        {
            col = data;
        }
    }
}
