using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Generic ListItem for listing objects with descriptive item within list like: combobox lists...
    /// </summary>
    /// <typeparam name="T">Object type for data of this list object</typeparam>
    public class ListItem<T>
    {
        #region Private Local
        private T data;
        private string description;
        #endregion

        #region Public Accessor

        /// <summary>
        /// Get the data of this list item
        /// </summary>
        public T Data
        {
            get {return data;}
            set {data = value;}
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor - Creates a list item with data and description
        /// for listing in any control requiering display of a descriptive item.
        /// </summary>
        /// <param name="data">The actual data of this list item</param>
        /// <param name="description">A descriptive item to describe the item in a list</param>
        public ListItem(T data, string description)
        {
            this.data = data;
            this.description = description;
        }
        #endregion

        #region Functions
        /// <summary>
        /// To string convertion for displaying output of this list item
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A list control shows this text while Data stays the value it stands for.
            return description;
        }
        /// <summary>
        /// Equal operator between this list item and some other list item, which performs an ordinary equal
        /// operation on the data of this list item.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Two items are equal when their data is equal, whatever their descriptions; items
            // with null data are equal to each other.
            ListItem<T> item = obj as ListItem<T>;
            if (item != null)
                return object.Equals(this.data, item.data);
            return false;
        }
        /// <summary>
        /// Get the hashcode of this list item
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Matches Equals by hashing only the data, so items with equal data hash alike in
            // dictionaries and lists.
            return this.data == null ? 0 : this.data.GetHashCode();
        }
        #endregion
    }
}
