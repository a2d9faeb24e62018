using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region interfaces

    /// <summary>
    /// Grid source data provider
    /// </summary>
    /// <typeparam name="T">T is the grid row type</typeparam>
    /// <typeparam name="U">U is a type as grid column data value</typeparam>
    public interface IGridColumnDataProvider<T, U>
        where T : class, IEquatable<T> // Equatable Item type to Grid Providers
    {
        /// <summary>
        /// Returns the interface type, so a copy keeps both type parameters without a cast. T is
        /// the row key used in every request.
        /// </summary>
        IGridColumnDataProvider<T, U> Clone();

        /// <summary>
        /// Simple data request.
        /// </summary>
        /// <param name="t">row key</param>
        /// <returns>column data</returns>
        U Request(T t);

        /// <summary>
        /// Request PeriodsShown.
        /// </summary>
        /// <returns>column data</returns>
        U RequestPeriodsShown(T t);

        /// <summary>
        /// Simple data request.
        /// </summary>
        /// <param name="t">row key</param>
        /// <param name="e">column arguments</param>
        /// <returns>column data</returns>
        U RequestForUpdate(T t, GridDataRequestArgs<T> e);

        /// <summary>
        /// Used initially before any paint.
        /// </summary>
        /// <param name="t">row key</param>
        /// <returns>the maximal length</returns>
        int ExpandedLength(T t);
    }
    #endregion

}
