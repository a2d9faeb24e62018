/*
 * Declares reading, setting and cancelling do not disturb for a user; only setting takes the
 * ringSplash flag.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwDoNotDisturb
    {
        Presence.BroadWorksPresence.DoNotDisturb GetDoNotDisturb(string userId);

        bool SetDoNotDisturb(string userId, bool ringSplash);

        bool CancelDoNotDisturb(string userId);
    }
}
