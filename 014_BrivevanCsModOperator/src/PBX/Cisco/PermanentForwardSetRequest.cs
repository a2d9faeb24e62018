/*
 * PermanentForwardSet request with user, destination and sourceAddress in the query, the same
 * fields as ForwardSetRequest, hashed after Action.Get(requestType) for the key.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class PermanentForwardSetRequest : CUXRequests
    {
        public PermanentForwardSetRequest()
            : base(CUXRequestType.PermanentForwardSet)
        {
        }

        public override string Request
        {
            get { return User + Destination + SourceAddress;}
        }

        public override string Key
        {
            get { return CalculateHashKey(Action.Get(requestType) + UserKey + DestinationKey + SourceAddressKey); }
        }
    }
}
