using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    /// <summary>
    /// Column of the last links grid (the call history): the time of each last link.
    /// </summary>
    public class LastLinksDateTime : GridColumn<LastLinks, LastLinks>
    {
        public LastLinksDateTime(IGridColumnDataProvider<LastLinks, LastLinks> provider, LastLinksDateTimePainter painter) : base(provider, painter)
        {
        }
    }
}
