/*
 * Generic contract that takes a CTI request, reports back through a response delegate and exposes
 * a channel set ID.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    public interface IBwctiRequestHandler<TBwRequest, TBwResponse>
    {
        /// <summary>
        /// The delegate type is nested in BwctiResponseHandler and carries the same two type
        /// arguments.
        /// </summary>
        void ProcessCtiRequest(TBwRequest request, BwctiResponseHandler<TBwRequest, TBwResponse>.ProcessCtiResponse responseHandler);
        string ChannelSetId { get; }
    }
}
