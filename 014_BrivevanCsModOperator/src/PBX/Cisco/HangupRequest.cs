/*
 * Hangup request: the query carries user and callId, and the key hashes Action.Get(requestType)
 * followed by UserKey and CallIdKey.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class HangupRequest : CUXRequests
    {
        public HangupRequest()
            : base(CUXRequestType.Hangup)
        {
        }

        public override string Request
        {
            get { return User + CallId; }
        }

        public override string Key
        {
            get { return CalculateHashKey(Action.Get(requestType) + UserKey + CallIdKey); }
        }
    }
}
