/*
 * Defines a grid column over ChannelData rows. It takes values from a TransferChannelProvider and
 * draws them with ChannelDataCallerPainter.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class ChannelDataCaller : GridColumn<ChannelData, ChannelData>
    {
        /// <summary>
        /// Requires the concrete TransferChannelProvider rather than the general provider
        /// interface. Both arguments go unchanged to the base column.
        /// </summary>
        public ChannelDataCaller(TransferChannelProvider provider, ChannelDataCallerPainter painter) : base(provider, painter)
        {

        }
    }
}
