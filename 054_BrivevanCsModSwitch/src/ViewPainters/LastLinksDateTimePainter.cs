/*
 * Paints the parsed timestamp of a last-link record, formatted with the current culture.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка последней связи - время.
    /// </summary>
    public class LastLinksDateTimePainter : GridColumnStringPainter, IGridColumnPainter<LastLinks>
    {
        public void Paint(LastLinks LastLink, IGridPaintEventArgs e)
        {
            // In an expanded row only the first sub-row (index 0) gets the value; later sub-rows
            // stay blank.
            if (e.IsExpanded && e.ExpandedIndex > 0)
            {
                return;
            }

            base.Paint(LastLink.ParsedTimestamp.ToString(System.Globalization.CultureInfo.CurrentCulture), e);
        }
    }
}
