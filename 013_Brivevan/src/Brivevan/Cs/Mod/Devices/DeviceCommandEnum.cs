/*
 * Lists commands for a device, each with an explicit integer value.
 */
namespace Brivevan.Cs.Mod.Devices
{
    public enum DeviceCommandEnum
    {
        StartRinging = 0,
        StopRinging = 1,
        SetBusy = 2,
        SetIdle = 3,
        SetHold = 4,
        SetResume = 5,
        ChangeCallInfo = 6,
        /// <summary>
        /// No member has value 7, so casting 7 gives an unnamed value.
        /// </summary>
        StartRingingIfIdle = 8,
        CancelRinging = 9,
        PrepareOutgoingCall = 10,
    }
}
