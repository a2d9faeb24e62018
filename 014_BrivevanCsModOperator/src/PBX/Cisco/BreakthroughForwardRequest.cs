/*
 * BreakthroughForward request: the query carries user and sourceAddress, and the key hashes
 * Action.Get(requestType) with UserKey and then SourceAddressKey.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class BreakthroughForwardRequest : CUXRequests
    {
        public BreakthroughForwardRequest()
            : base(CUXRequestType.BreakthroughForward)
        {
        }

        public override string Request
        {
            get { return User + SourceAddress; }
        }

        public override string Key
        {
            get { return CalculateHashKey(Action.Get(requestType) + UserKey + SourceAddressKey); }
        }
    }
}
