/*
 * Declares get, set and cancel for call forwarding always; setting takes the forward number and a
 * ringSplash flag.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwForwarding
    {
        Presence.BroadWorksPresence.CallForwardingAlways GetCallForwardingAlways(string userId);

        bool SetCallForwardingAlways(string userId, string forwardNumber, bool ringSplash);

        bool CancelCallForwardingAlways(string userId);
    }
}
