/*
 * Holds a Call together with the connection's basic state and its call-control state.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco.Data
{
    public class Connection
    {
        public enum ConnectionState
        {
            IDLE, DISCONNECTED, INPROGRESS, ALERTING, CONNECTED, FAILED, UNKNOWN
        }

        public enum ConnectionCCState
        {
            IDLE, OFFERED, QUEUED, NETWORK_REACHED, NETWORK_ALERTING, DIALING, ALERTING,
            ESTABLISHED, INITIATED, DISCONNECTED, FAILED, UNKNOWN
        }

        /// <summary>
        /// Both states default to IDLE, the first member of each enum, until set.
        /// </summary>
        private ConnectionState state;
        public ConnectionState State
        {
            get { return state; }
            set { state = value; }
        }

        private ConnectionCCState ccstate;
        public ConnectionCCState CCState
        {
            get { return ccstate; }
            set { ccstate = value; }
        }

        /// <summary>
        /// Null until assigned, so readers must allow for a connection with no call.
        /// </summary>
        private Call call;
        public Call Call
        {
            get { return call; }
            set { call = value; }
        }


    }
}
