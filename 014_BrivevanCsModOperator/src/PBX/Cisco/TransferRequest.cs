/*
 * Transfer request with two call ids: user, callId1 and callId2 form the query, and the key hashes
 * Action.Get(requestType) with their key forms in that order.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class TransferRequest : CUXRequests
    {
        public TransferRequest()
            : base(CUXRequestType.Transfer)
        {
        }

        public override string Request
        {
            get { return User + CallId1 + CallId2; }
        }

        public override string Key
        {
            get { return CalculateHashKey(Action.Get(requestType) + UserKey + CallId1Key + CallId2Key); }
        }

    }
}
