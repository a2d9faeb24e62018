/*
 * Supplies a string-valued grid column. The translator delegate is wrapped in a private data
 * provider and paired with a string painter, and both are handed to the general two-parameter
 * column, which drives requests and painting.
 */
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class GridColumn<T> : GridColumn<T, string>
        where T : class, IEquatable<T>
    {
        public GridColumn(StringTranslator translator)
            : base(new StringDataProvider(translator), new GridColumnStringPainter())
        {
        }

        public delegate string StringTranslator(T t);

        private class StringDataProvider : IGridColumnDataProvider<T, string>
        {
            private StringTranslator translator;

            public StringDataProvider(StringTranslator translator)
            {
                this.translator = translator;
            }

            public IGridColumnDataProvider<T, string> Clone()
            {
                return new StringDataProvider(translator);
            }

            public string Request(T t)
            {
                if (t == null) { return ""; }
                return translator(t);
            }

            public string RequestPeriodsShown(T t)
            {
                throw new NotSupportedException("Method not implemented");
            }

            public virtual string RequestForUpdate(T t, GridDataRequestArgs<T> e)
            {
                // Blank text for a null item or for any expanded sub-row past index 0, so an
                // expanded item shows its text only once; for example, ExpandedIndex 2 yields "".
                // The && binds before the ||.
                if (t == null || e.IsExpanded && e.ExpandedIndex > 0) { return ""; }
                return translator(t);
            }

            public virtual int ExpandedLength(T t)
            {
                return 1;
            }
        }
    }
}
