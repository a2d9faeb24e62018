/*
 * Paints the agent name of a last-link record, writing it only in the first sub-row when the row
 * is expanded.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка последней связи - кто обработал вызов.
    /// </summary>
    public class LastLinksHandledByPainter : GridColumnStringPainter, IGridColumnPainter<LastLinks>
    {
        public void Paint(LastLinks lastLink, IGridPaintEventArgs e)
        {
            if (e.IsExpanded && e.ExpandedIndex > 0)
            {
                return;
            }

            base.Paint(lastLink.AgentName, e);
        }
    }
}
