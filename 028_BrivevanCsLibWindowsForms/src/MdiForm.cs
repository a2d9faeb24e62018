/*
 * Declares the delegate signature for events that pass MdiFormEventArgs to handlers.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region events, enums and delegates

    public delegate void MdiFormEventHandler(object sender, MdiFormEventArgs e);

    #endregion
}
