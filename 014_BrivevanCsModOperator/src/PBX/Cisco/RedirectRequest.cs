/*
 * Redirect request: the query carries user, destination and callId, and the key hashes
 * Action.Get(requestType) followed by those fields in the same order.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class RedirectRequest : CUXRequests
    {
	    public RedirectRequest()
		    : base(CUXRequestType.Redirect)
	    {
	    }
		
        public override string Request
        {
            get { return User + Destination + CallId; }
        }

        public override string Key
        {
            get { return CalculateHashKey(Action.Get(requestType) + UserKey + DestinationKey + CallIdKey); }
        }
	
    }
}
