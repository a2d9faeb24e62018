/*
 * DialUser request with the same four fields and order as DialRequest; only the request type
 * differs, and that type feeds both CallActionMap.Get and Action.Get.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class DialUserRequest : CUXRequests
    {
        public DialUserRequest()
            : base(CUXRequestType.DialUser)
        {
        }

        public override string Request
        {
            get { return User + Destination + SourceAddress + TerminalName; }
        }

        public override string Key
        {
            get { return CalculateHashKey(Action.Get(requestType) + UserKey + DestinationKey + SourceAddressKey + TerminalNameKey); }
        }
    }
}
