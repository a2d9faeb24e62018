/*
 * Call states numbered 0 to 2; they differ from the DeviceStatusEnum codes.
 */
namespace Brivevan.Cs.Mod.Devices.Devices
{
    public enum PhoneState
    {
        Idle = 0,
        Ringing = 1,
        Talking = 2,
    }
}
