/*
 * TransferDirect request: user, callId and destination appear in that order, both in the query and
 * after Action.Get(requestType) in the hashed key.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class TransferDirectRequest : CUXRequests
    {

	    public TransferDirectRequest()
		    : base(CUXRequestType.TransferDirect)
	    {
	    }
	
        public override string Request
        {
            get { return User + CallId + Destination; }
        }

        public override string Key
        {
            get { return CalculateHashKey(Action.Get(requestType) + UserKey + CallIdKey + DestinationKey); }
        }

    }
}
