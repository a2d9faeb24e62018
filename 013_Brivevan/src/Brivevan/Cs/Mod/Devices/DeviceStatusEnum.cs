/*
 * Device status codes; default(DeviceStatusEnum) is Unavailable, because Unavailable is 0.
 */
namespace Brivevan.Cs.Mod.Devices
{
    public enum DeviceStatusEnum
    {
        Unavailable = 0,
        Ringing = 1,
        Busy = 2,
        Idle = 3,
        Muted = 4,
    }
}
