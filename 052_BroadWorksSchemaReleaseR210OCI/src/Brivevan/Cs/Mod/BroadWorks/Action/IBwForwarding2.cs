/*
 * Extends IBwForwarding with get, set and cancel triples for busy, no answer and not reachable
 * forwarding, each keyed by user ID; none of these setters takes a ringSplash flag.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwForwarding2 : IBwForwarding
    {
        Presence.BroadWorksPresence.CallForwardingBusy GetCallForwardingBusy(string userId);

        bool SetCallForwardingBusy(string userId, string forwardNumber);

        bool CancelCallForwardingBusy(string userId);
        
        Presence.BroadWorksPresence.CallForwardingNoAnswer GetCallForwardingNoAnswer(string userId);

        /// <summary>
        /// The only setter here with an extra argument: the ring count before forwarding, a plain
        /// int whose range the interface does not limit.
        /// </summary>
        bool SetCallForwardingNoAnswer(string userId, string forwardNumber, int numberOfRingsBeforeForward);

        bool CancelCallForwardingNoAnswer(string userId);

        Presence.BroadWorksPresence.CallForwardingNotReachable GetCallForwardingNotReachable(string userId);

        bool SetCallForwardingNotReachable(string userId, string forwardNumber);

        bool CancelCallForwardingNotReachable(string userId);
    }
}
