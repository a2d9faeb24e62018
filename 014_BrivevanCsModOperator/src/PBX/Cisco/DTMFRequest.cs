/*
 * DTMF request: the query sends user, callId and the dtmf digits, and the key hashes
 * Action.Get(requestType) plus the same three fields in order.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class DTMFRequest : CUXRequests
    {

        public DTMFRequest()
            : base(CUXRequestType.DTMF)
        {
        }

        public override string Request
        {
            get { return User + CallId + Dtmf; }
        }

        public override string Key
        {
            get { return CalculateHashKey(Action.Get(requestType) + UserKey + CallIdKey+DtmfKey); }
        }
    }
}
