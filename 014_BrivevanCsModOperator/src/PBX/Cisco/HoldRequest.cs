/*
 * Hold request: user and callId go in the query, and the key hashes Action.Get(requestType) with
 * UserKey and then CallIdKey.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class HoldRequest : CUXRequests
    {

        public HoldRequest()
            : base(CUXRequestType.Hold)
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
