using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    /// <summary>
    /// Column of the last links grid (the call history): who handled each last link.
    /// </summary>
    public class LastLinksHandledBy : GridColumn<LastLinks, LastLinks>
    {
        public LastLinksHandledBy(IGridColumnDataProvider<LastLinks, LastLinks> provider, LastLinksHandledByPainter painter) : base(provider, painter)
        {
        }
    }
}
