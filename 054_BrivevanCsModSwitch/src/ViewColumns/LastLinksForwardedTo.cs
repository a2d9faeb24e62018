using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    /// <summary>
    /// Column of the last links grid (the call history): whom each last link was transferred to.
    /// </summary>
    public class LastLinksForwardedTo : GridColumn<LastLinks, LastLinks>
    {
        public LastLinksForwardedTo(IGridColumnDataProvider<LastLinks, LastLinks> provider, LastLinksForwardedToPainter painter) : base(provider, painter)
        {
        }
    }
}
