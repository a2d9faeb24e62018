/*
 * Declares fetching a user's Data.Profile and checking a user ID and password pair.
 */
using System;
using Brivevan.Cs.Mod.Presence;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwProfile
    {
        Data.Profile GetBroadWorksProfile(string userId);

        bool AuthenticateProfile(string userId, string password);
    }
}
