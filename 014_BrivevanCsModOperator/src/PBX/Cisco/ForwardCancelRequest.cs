/*
 * ForwardCancel request: the query and the key both use user and sourceAddress, with the key
 * hashing Action.Get(requestType) ahead of their key forms.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class ForwardCancelRequest : CUXRequests
    {
        public ForwardCancelRequest()
            : base(CUXRequestType.ForwardCancel)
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
