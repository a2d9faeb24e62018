/*
 * Channel-data provider that adds only Clone, which builds a new instance on the same state
 * machine; unlike QueueChannelLinkProvider, it subscribes to no event.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class TransferChannelProvider : Provider<ChannelData>
    {
        public TransferChannelProvider(StateMachine.StateMachine newStateMachine) : base(newStateMachine)
        {
        }

        public override IGridColumnDataProvider<ChannelData, ChannelData> Clone()
        {
            return new TransferChannelProvider(NewStateMachine);
        }
    }
}
