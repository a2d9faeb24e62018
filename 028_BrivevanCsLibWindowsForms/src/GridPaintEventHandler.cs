using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates

    /// <summary>
    /// Callback for grid painting
    /// </summary>
    /// <typeparam name="T">Item value type item to update</typeparam>
    public delegate void GridPaintEventHandler<T>(object sender, GridPaintEventArgs<T> e)
        where T : class, IEquatable<T>;
    #endregion
}
