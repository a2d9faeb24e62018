using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region interfaces
    /// <summary>
    /// Paints data rows for printing.
    /// </summary>
    /// <typeparam name="T">The row data type.</typeparam>
    public interface IPrintable<T>
    {
        void PaintHeader(Graphics g, Rectangle r);
        /// <summary>
        /// row gives the row position; the header is painted separately by PaintHeader.
        /// </summary>
        void Paint(T data, Graphics g, Rectangle r, int row);
    }
    #endregion
}
