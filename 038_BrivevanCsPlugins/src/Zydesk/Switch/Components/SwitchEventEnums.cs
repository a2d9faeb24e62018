/*
 * Two enums label switch events: actions that notify, and states of target devices and user
 * channels.
 */
using Brivevan.Cs.App.Zydesk;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    enum SwitchEventNotifiers
    {
        Dial,
        PickIncoming,
        PickTransfer,
        Hold,
        Resume,
        Withdraw
    }

    enum SwitchEventStateTypes
    {
        TargetDeviceSolved,
        TargetDeviceRinging,
        TargetDeviceActive,
        TargetDeviceEnd,
        /// <summary>
        /// Channel states start at 10, so UserChannelOutgoing is 11 through UserChannelUnlinked 13,
        /// apart from device states 0 to 3.
        /// </summary>
        UserChannelIncoming = 10,
        UserChannelOutgoing,
        UserChannelLinked,
        UserChannelUnlinked
    }
}
