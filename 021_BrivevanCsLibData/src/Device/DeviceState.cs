/*
 * Device call states; Active is an alias equal to Talking.
 */
namespace Brivevan.Cs.Lib.Data.Device
{
    public enum DeviceState { Idle, Ringing, Talking, None, Active = Talking }
}
