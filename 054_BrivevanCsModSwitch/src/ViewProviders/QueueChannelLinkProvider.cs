/*
 * Channel-data provider that calls its inherited Invalidate whenever the state machine raises
 * ChannelsChanged.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using StateMachine.StateMachineEvents;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class QueueChannelLinkProvider : Provider<ChannelData>
    {
        public QueueChannelLinkProvider(StateMachine.StateMachine newStateMachine) : base(newStateMachine)
        {
            NewStateMachine.ChannelsChanged += NewStateMachine_ChannelsChanged;
        }

        private void NewStateMachine_ChannelsChanged(object sender, ChannelsChangedEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// The clone subscribes to ChannelsChanged on the same state machine in its own
        /// constructor, so each clone adds one more handler.
        /// </summary>
        public override IGridColumnDataProvider<ChannelData, ChannelData> Clone()
        {
            return new QueueChannelLinkProvider(NewStateMachine);
        }
    }
}
