/*
 * Generic delegates whose sender type is chosen by the caller and that carry one or two tag
 * arguments.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates
    public delegate void TagEventHandler<T, A0>(T sender, TagEventArgs<A0> e);
    public delegate void TagEventHandler<T, A0, A1>(T sender, TagEventArgs<A0, A1> e);
    #endregion
}
