/*
 * Screen sides with distinct single-bit values, so sides can be combined bitwise, and None is
 * zero.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region enumerations
    public enum ScreenSide
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8
    }
    #endregion
}
