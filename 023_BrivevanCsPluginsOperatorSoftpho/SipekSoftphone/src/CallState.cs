namespace Brivevan.Cs.Mod.SipekSoftphone
{
    /// <summary>
    /// State of one softphone call. RINGING is an outgoing call whose far end rings, INCOMING an
    /// incoming call that rings here. The lc names are the same states under the names the
    /// switch plug-in uses.
    /// </summary>
    public enum PhoneState
    {
        PHONE_STATE_IDLE,
        PHONE_STATE_CONNECTING,
        PHONE_STATE_RINGING,
        PHONE_STATE_INCOMING,
        PHONE_STATE_CALL_IN_PROGRESS,
        PHONE_STATE_HOLDING,
        lcPhoneRinging = PHONE_STATE_INCOMING,
        lcPhoneOnCall = PHONE_STATE_CALL_IN_PROGRESS,
    }

    /// <summary>
    /// One call of the softphone: Session is the native call id.
    /// </summary>
    public class CallState
    {
        public int Session = -1;
        public PhoneState State = PhoneState.PHONE_STATE_IDLE;
        public string CallingNumber = "";
        public string CallingName = "";
        public bool CallIsIncoming;
    }
}
