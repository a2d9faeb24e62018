/*
 * Declares the callback that is raised with a grid column, restricted to reference types that
 * implement IEquatable.
 */
using System;
using Brivevan.Cs.Lib.Data;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates

    public delegate void GridColumnAddedHandler<T>(object sender, IGridColumn<T> column)
        where T : class, IEquatable<T>;

    #endregion
}
