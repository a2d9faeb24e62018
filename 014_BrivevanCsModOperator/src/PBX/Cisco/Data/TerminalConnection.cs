/*
 * Records, unchangeably, a terminal's part in a call: the terminal name, basic state and
 * call-control state, all fixed by the constructor.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco.Data
{
    public class TerminalConnection
    {
        public enum TCState { ACTIVE, DROPPED, IDLE, PASSIVE, RINGING, UNKNOWN }
        /// <summary>
        /// Separate from Call.CallCCState and lacking OFF_HOOK, so values move between them only by
        /// explicit mapping.
        /// </summary>
        public enum CCState { IDLE, RINGING, TALKING, HELD, INUSE, BRIDGED, DROPPED, UNKNOWN }

        private string
          terminal;

        private TCState
          state;

        private CCState
          ccstate;

        /// <summary>
        /// Values are stored without checks; a null terminal is kept as null.
        /// </summary>
        public TerminalConnection(string terminal, TCState state, CCState ccstate)
        {
            this.terminal = terminal;
            this.state = state;
            this.ccstate = ccstate;
        }

        public string Terminal
        { get { return this.terminal; } }

        public TCState State
        { get { return this.state; } }

        public CCState CCstate
        { get { return this.ccstate; } }
    }
}
