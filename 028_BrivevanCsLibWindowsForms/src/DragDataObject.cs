using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// The payload of a drag from a grid or details display: one object, or a list of the
    /// dragged rows' values.
    /// </summary>
    public class DragDataObject
    {
        public object Data { get; private set; }

        public DragDataObject(object data)
        {
            Data = data;
        }

        public bool IsTypeOf<T>()
        {
            return Data is T;
        }

        public bool DataAs<T>(out T value)
        {
            if (Data is T)
            {
                value = (T)Data;
                return true;
            }
            value = default(T);
            return false;
        }

        /// <summary>
        /// True when Data is a list of TFrom whose items are all TTo; list then holds them.
        /// </summary>
        public bool ConvertList<TFrom, TTo>(out List<TTo> list)
        {
            list = null;
            IEnumerable<TFrom> items = Data as IEnumerable<TFrom>;
            if (items == null)
                return false;
            List<TTo> result = new List<TTo>();
            foreach (TFrom item in items)
            {
                if (!(item is TTo))
                    return false;
                result.Add((TTo)(object)item);
            }
            list = result;
            return true;
        }
    }
}
