/*
 * PermanentForwardCancel request using user and sourceAddress, like ForwardCancelRequest but with
 * its own request type feeding CallActionMap.Get and Action.Get.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class PermanentForwardCancelRequest : CUXRequests
    {
        public PermanentForwardCancelRequest()
            : base(CUXRequestType.PermanentForwardCancel)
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
