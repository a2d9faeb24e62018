using System;
using System.Collections.Generic;



namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Event arguments for callcenter control eventhandlers.
    /// </summary>
    /// <typeparam name="T">Object type.</typeparam>
    public class CallCenterControlEventArgs<T>
        : EventArgs
    {
        #region private variables

        /// <summary>
        /// The collection containing object based changes.
        /// </summary>
        private System.Collections.Generic.List<T> collection;

        #endregion
        #region public variables and properties

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns>Enumerator.</returns>
        public System.Collections.Generic.IEnumerable<T> Collection
        {
            get
            {
                // Enumerates the private copy lazily; the caller gets no way to modify the stored
                // list.
                foreach (T item in collection)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Gets the number of T objects within the collection.
        /// </summary>
        /// <value>The size of the collection.</value>
        public int CollectionSize
        {
            get
            {
                return collection.Count;
            }
        }

        #endregion
        #region public methods and constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CallCenterControlEventArgs&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="collection">The collection containing object based changes.</param>
        public CallCenterControlEventArgs(System.Collections.Generic.IEnumerable<T> collection)
        {
            // The incoming sequence is copied once, so CollectionSize and Index stay consistent
            // with Collection even if the source changes.
            this.collection = new System.Collections.Generic.List<T>(collection);
        }

        /// <summary>
        /// Indexes the specified index.
        /// </summary>
        /// <param name="index">The zero-based index.</param>
        /// <returns>The object on said index.</returns>
        public T Index(int index)
        {
            // Index must be in 0 to CollectionSize - 1, otherwise the list throws
            // ArgumentOutOfRangeException.
            return collection[index];
        }

        #endregion
    }
}
