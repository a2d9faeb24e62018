using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates
    /// <summary>
    /// T is unconstrained here, unlike the paint and column delegates.
    /// </summary>
    public delegate void GridSourceCollectionEventHandler<T>(object sender, GridSourceCollectionEventArgs<T> e);
    #endregion
}
