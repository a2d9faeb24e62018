using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates
    /// <summary>
    /// T is unconstrained here, unlike the paint and column delegates.
    /// </summary>
    public delegate void GridSourceCollectionEventHandler<T>(object sender, GridSourceCollectionEventArgs<T> e);
    #endregion

    /// <summary>
    /// A working copy of a grid source's unfiltered items. Handlers filter and sort the copy;
    /// the source's own list is left as it is.
    /// </summary>
    public class GridSourceCollectionEventArgs<T> : EventArgs
    {
        private readonly List<T> collection;

        public GridSourceCollectionEventArgs(IEnumerable<T> items)
        {
            collection = new List<T>(items);
        }

        public IEnumerable<T> Collection
        {
            get { return collection; }
        }

        public int RemoveAll(Predicate<T> match)
        {
            return collection.RemoveAll(match);
        }

        public void SortBy(IComparer<T> comparer)
        {
            collection.Sort(comparer);
        }
    }
}
