/*
 * Names device buttons with fixed integer codes; Unknown is -1.
 */
namespace Brivevan.Cs.Mod.Devices
{
    public enum DeviceButtonEnum
    {
        Unknown = -1,
        Hook = 0,
        Mute = 1,
        Reject = 2,
        MuteEnd = 3,
        Hold = 4,
    }
}
