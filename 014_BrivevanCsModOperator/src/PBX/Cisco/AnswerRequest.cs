/*
 * Answer request for CUXRequests: the query carries user and callId, and the key hashes
 * Action.Get(requestType) followed by their key forms.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class AnswerRequest : CUXRequests
    {

        public AnswerRequest()
            : base(CUXRequestType.Answer)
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
