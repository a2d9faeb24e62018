/*
 * Serializable do-not-disturb flags: Active and RingSplash.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    [Serializable]
    public class DoNotDisturb
    {
        public bool Active { get; set; }
        public bool RingSplash { get; set; }
    }
}
