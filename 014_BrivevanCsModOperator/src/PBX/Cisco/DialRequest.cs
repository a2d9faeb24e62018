/*
 * Dial request: user, destination, sourceAddress and terminalName go into the query, and any field
 * left empty drops out of both the query and the hashed key.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class DialRequest : CUXRequests
    {
        public DialRequest()
            : base(CUXRequestType.Dial)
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
