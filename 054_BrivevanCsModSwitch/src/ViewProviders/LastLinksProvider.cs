/*
 * Pass-through grid column provider for LastLinks rows: each request method returns its input
 * unchanged, RequestForUpdate ignores its args, and Clone makes a new stateless instance.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using StateMachine.StateMachineEvents;
using Brivevan.Cs.Lib.Windows.Forms;
using StateMachine.StateMachineHelpers;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class LastLinksProvider : IGridColumnDataProvider<LastLinks, LastLinks>
    {
        public IGridColumnDataProvider<LastLinks, LastLinks> Clone()
        {
            return new LastLinksProvider();
        }

        public LastLinks Request(LastLinks t)
        {
            return t;
        }

        public LastLinks RequestPeriodsShown(LastLinks t)
        {
            return Request(t);
        }

        public LastLinks RequestForUpdate(LastLinks t, GridDataRequestArgs<LastLinks> e)
        {
            return t;
        }

        /// <summary>
        /// Returns 1 for every item, where NotesProvider returns 2.
        /// </summary>
        public int ExpandedLength(LastLinks t)
        {
            return 1;
        }
    }
}
