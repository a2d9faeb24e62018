/*
 * Serializable always-forward settings: whether it is on, its ForwardNumber, ForwardLevel and
 * RingSplash.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    [Serializable]
    public class CallForwardingAlways
    {
        public bool Active { get; set; }
        public string ForwardNumber { get; set; }
        public BroadWorksPresenceData.ForwardingLevel ForwardLevel { get; set; }
        public bool RingSplash { get; set; }
    }
}
