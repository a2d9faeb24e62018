/*
 * Supplies switch channel events to a grid column, with a row count per event that can be swapped.
 * The short constructor fixes it at one row per event, and the parameterless Clone uses that
 * default too, whereas Clone with a calculator uses the one it is given.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Zap;

using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class SwitchChannelEventProvider : Provider<SwitchChannelEvent>
    {
        public SwitchChannelEventProvider(IQueueManager queuemanager, IConnectionManager connectionmanager, Provider<SwitchChannelEvent>.ExpandedLengthCalculator elc)
            : base(queuemanager, connectionmanager, elc)
        { 
        }

        public SwitchChannelEventProvider(IQueueManager queuemanager, IConnectionManager connectionmanager)
            : this(queuemanager, connectionmanager, delegate(SwitchChannelEvent item) { return 1; })
        {
        }

        public override IGridColumnDataProvider<SwitchChannelEvent, SwitchChannelEvent> Clone()
        {
            return new SwitchChannelEventProvider(this.QueueManager, this.ConnectionManager);
        }

        public IGridColumnDataProvider<SwitchChannelEvent, SwitchChannelEvent> Clone(Provider<SwitchChannelEvent>.ExpandedLengthCalculator elc)
        {
            return new SwitchChannelEventProvider(this.QueueManager, this.ConnectionManager, elc);
        }
    }
}
