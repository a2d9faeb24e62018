/*
 * Pass-through grid column provider for ChannelNote rows: each request method hands back the note
 * it receives, RequestForUpdate ignores its args, and Clone creates a new stateless instance.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class NotesProvider : IGridColumnDataProvider<ChannelNote, ChannelNote>
    {
        #region Implementation of IGridColumnDataProvider<ChannelNote,ChannelNote>

        public IGridColumnDataProvider<ChannelNote, ChannelNote> Clone()
        {
            return new NotesProvider();
        }

        public ChannelNote Request(ChannelNote t)
        {
            return t;
        }

        public ChannelNote RequestPeriodsShown(ChannelNote t)
        {
            return Request(t);
        }

        public ChannelNote RequestForUpdate(ChannelNote t, GridDataRequestArgs<ChannelNote> e)
        {
            return t;
        }

        /// <summary>
        /// Fixed at 2 for every note, unlike the other pass-through providers here, which return 1.
        /// </summary>
        public int ExpandedLength(ChannelNote t)
        {
            return 2;
        }
        #endregion
    }
}
