/*
 * Resume request: user and callId form the query, and the key hashes Action.Get(requestType) with
 * UserKey and CallIdKey.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class ResumeRequest : CUXRequests
    {


        public ResumeRequest()
            : base(CUXRequestType.Resume)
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
