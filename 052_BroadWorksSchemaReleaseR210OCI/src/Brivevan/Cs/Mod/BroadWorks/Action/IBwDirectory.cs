/*
 * Declares one lookup: the hotelling hosts available to a user, returned as a string array.
 */
using System;

using Brivevan.Cs.Mod.BroadWorks.Data;
using Brivevan.Cs.Mod.Presence;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwDirectory
    {
        string[] GetAvailableHotellingHosts(string userId);
    }
}
