/*
 * Paints a hunt group's active-to-total subscriber count, such as "3/5" for three active of five,
 * in the group's main row only; expanded rows stay blank.
 */
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.HuntgroupColumns
{
    class HuntgroupActivePainter : GridColumnStringPainter, IGridColumnPainter<Huntgroup>
    {
        void IGridColumnPainter<Huntgroup>.Paint(Huntgroup u, IGridPaintEventArgs e)
        {
            if (e.ExpandedIndex == 0)
            {
                Paint(u.ActiveSubscribers.ToString() + "/" + u.TotalSubscribers.ToString(), e);
            }
        }
    }
}
