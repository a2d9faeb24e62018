/*
 * Declares three public delegate signatures for details double-click and fix-point events, and an
 * internal callback that receives one DetailsDragItem.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region event delegates
    public delegate void DetailsDoubleClickEventHandler(object sender, DetailsDoubleClickEventArgs e);
    public delegate void FixPointEventHandler(object sender, FixPointEventArgs e);
    public delegate void BeforeFixPointEventHandler(object sender, BeforeFixPointEventArgs e);

    internal delegate void DetailsDragItemHandler(DetailsDragItem dragItem);

    #endregion
}
