/*
 * Defines a named grid skin whose colours, row height, fonts and selection decoration are
 * write-only, so callers can apply a skin's values but cannot read them back through this
 * interface.
 */
using System.Drawing;
namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region interfaces
    public interface IGridSkin
    {
        string Name { get; }
        Color BackColor { set; }
        Color HeaderBackColor { set; }
        Color HeaderBorderColor { set; }
        Color SplitterColor1 { set; }
        Color SplitterColor2 { set; }
        Color BackColorRow1 { set; }
        Color BackColorRow2 { set; }
        Color SelectionColor { set; }
        Color FocusColor { set; }
        int RowHeight { set; }
        Font GridFont { set; }
        Font HeaderFont { set; }
        Font ContextMenuFont { set; }
        GridSelectionDecoration SelectionDecoration { set; }
    }
    #endregion
}
