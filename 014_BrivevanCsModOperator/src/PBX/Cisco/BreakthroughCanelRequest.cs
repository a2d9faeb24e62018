/*
 * Builds the breakthrough-cancel request: its body is the user followed by the source address, and
 * its key hashes the action with both key parts.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class BreakthroughCanelRequest : CUXRequests
    {
        public BreakthroughCanelRequest()
            : base(CUXRequestType.BreakthroughCancel)
        { }

        public override string Request
        {
            // Plain concatenation with no separator between user and source address.
            get { return User + SourceAddress; }
        }

        public override string Key
        {
            get { return CalculateHashKey(Action.Get(requestType) + UserKey + SourceAddressKey); }
        }
    }
}
