using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region interfaces
    /// <summary>
    /// Converts data to details.
    /// </summary>
    /// <typeparam name="T">The data type.</typeparam>
    public interface IDetails<T>
    {
        /// <summary>
        /// One data item can yield several Details entries, or none.
        /// </summary>
        IEnumerable<Details> ToDetails(T data);
    }
    #endregion
}
