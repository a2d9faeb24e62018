/*
 * Holds data for one Cisco call: a basic state, a call-control state, the called, calling,
 * redirect and modified addresses with display forms, and the call id.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco.Data
{
    public class Call
    {
        public enum CallState
        {
            /// <summary>
            /// IDLE is first, so a new Call reports IDLE for both State and CCState until they are
            /// set.
            /// </summary>
            IDLE,
            PASSIVE,
            ACTIVE,
            DROPPED,
            RINGING,
            ENDED,
            UNKNOWN
        }

        public enum CallCCState
        {
            IDLE,
            OFF_HOOK,
            RINGING,
            TALKING,
            HELD,
            INUSE,
            BRIDGED,
            DROPPED,
            UNKNOWN
        }

        #region Set/Get...
        public CallState State { get; set; }
        public CallCCState CCState { get; set; }
        /// <summary>
        /// Called and calling addresses come in original, current and display forms; all start as
        /// null.
        /// </summary>
        public string CalledAddress { get; set; }
        public string CurrentCalledAddress { get; set; }
        public string CurrentCalledAddressDisplay { get; set; }
        public string CallingAddress { get; set; }
        public string CurrentCallingAddress { get; set; }
        public string CurrentCallingAddressDisplay { get; set; }
        public string LastRedirectAddress { get; set; }
        public string ModifiedCalledAddress { get; set; }
        public string ModifiedCallingAddress { get; set; }
        public string CCid { get; set; }
        #endregion
    }
}
