/*
 * Adds reading a user's device profiles and fetching a device configuration by path with the
 * user's ID and password.
 */
using System;
using Brivevan.Cs.Mod.Presence;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwProfile3 : IBwProfile2, IBwProfile
    {
        Data.DeviceProfiles GetBroadWorksDeviceProfile(string userId);

        string GetDeviceConfiguration(string path, string userId, string password);
    }
}
