/*
 * Paints the hunt group's name in its main row (expanded index 0) and leaves every expanded
 * sub-row blank.
 */
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.HuntgroupColumns
{
    class HuntgroupNamePainter : GridColumnStringPainter, IGridColumnPainter<Huntgroup>
    {
        public void Paint(Huntgroup u, IGridPaintEventArgs e)
        {
            if (e.ExpandedIndex == 0)
            {
                Paint(u.Name, e);
            }
        }
    }
}
