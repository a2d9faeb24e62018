/*
 * Adds a call center profile lookup keyed by call center ID, not user ID.
 */
using System;
using Brivevan.Cs.Mod.Presence;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwProfile2 : IBwProfile
    {
        Data.AcdProfile GetBroadWorksCallCenterProfile(string callcenterId);
    }
}
