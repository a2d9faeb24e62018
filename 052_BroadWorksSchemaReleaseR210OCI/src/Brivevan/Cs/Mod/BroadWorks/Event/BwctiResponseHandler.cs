/*
 * Generic holder for a callback type taking a response and its request.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    public class BwctiResponseHandler<TBwRequest, TBwResponse>
    {
        public delegate void ProcessCtiResponse(TBwResponse response, TBwRequest request);
    }
}
