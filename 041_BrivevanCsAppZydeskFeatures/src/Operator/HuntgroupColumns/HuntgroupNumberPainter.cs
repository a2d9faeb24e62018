/*
 * Paints the hunt group's number in the main row only, after passing it through a phone-number
 * formatter supplied at construction; expanded sub-rows get nothing.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.HuntgroupColumns
{
    using StringFormatter = Brivevan.Cs.Lib.Data.StringFormatter;
    class HuntgroupNumberPainter : GridColumnStringPainter, IGridColumnPainter<Huntgroup>
    {
        private StringFormatter phonenumberformatter;
        public HuntgroupNumberPainter(StringFormatter phonenumberformatter) : base()
        {
            this.phonenumberformatter = phonenumberformatter;
        }

        void IGridColumnPainter<Huntgroup>.Paint(Huntgroup u, IGridPaintEventArgs e)
        {
            if (e.ExpandedIndex == 0)
            {
                // The raw number goes through the injected formatter, so the displayed form
                // depends entirely on that formatter's rules.
                Paint(phonenumberformatter.FormatString(u.Number), e);
            }
        }
    }
}
