using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A list whose indexer returns OutOfIndexValue for an index outside the list instead of
    /// throwing, so grid rows that vanish between a count and a read give the fallback value.
    /// </summary>
    public class SList<T> : List<T>
    {
        public T OutOfIndexValue { get; set; }

        public SList(T outOfIndexValue)
        {
            OutOfIndexValue = outOfIndexValue;
        }

        public SList(T outOfIndexValue, IEnumerable<T> items) : base(items)
        {
            OutOfIndexValue = outOfIndexValue;
        }

        public new T this[int index]
        {
            get { return index >= 0 && index < Count ? base[index] : OutOfIndexValue; }
            set { base[index] = value; }
        }

        public bool IsOutOfIndexValue(T t)
        {
            return EqualityComparer<T>.Default.Equals(t, OutOfIndexValue);
        }

        public IEnumerable<T> AsIEnumerable
        {
            get { return this; }
        }
    }
}
