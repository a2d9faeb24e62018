using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// An enum value with the text a combo box shows for it. Items are equal when their values
    /// are; Get returns the item last created for a value.
    /// </summary>
    public class EnumItem<T>
    {
        private static readonly Dictionary<T, EnumItem<T>> items = new Dictionary<T, EnumItem<T>>();

        public T Value { get; private set; }
        public string Text { get; private set; }

        public EnumItem(T value, string text)
        {
            Value = value;
            Text = text;
            lock (items)
            {
                items[value] = this;
            }
        }

        public static EnumItem<T> Get(T value)
        {
            lock (items)
            {
                EnumItem<T> item;
                return items.TryGetValue(value, out item) ? item : new EnumItem<T>(value, value.ToString());
            }
        }

        public override bool Equals(object obj)
        {
            EnumItem<T> other = obj as EnumItem<T>;
            return other != null && EqualityComparer<T>.Default.Equals(Value, other.Value);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T>.Default.GetHashCode(Value);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
